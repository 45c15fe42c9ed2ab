/*
 * Shows a shop's online goods in a paged grid, filtered by shop, sale state and keyword, and runs
 * bulk actions on the rows the user has checked. The constructor reads and clamps the page size,
 * subscribes to shop-list refresh events, and starts a timer whose tick calls
 * OnlineGoodsView_Load. Services are created on first use through Get/Set pairs. A query flows
 * from LoadGoods, which reads the filters and calls GetGoodsByCondition, into BindGoods, which
 * fills rows by column name. CreateColumn must therefore have built the columns first, and the
 * pageSize <= 500 test must match in both methods.
 */
using CommonControl;
using CommonUtil;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using garnoro.common;
using garnoro.entity;
using garnoro.service;
using garnoro.view.ItemControl;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace garnoro.view
{
public partial class OnlineGoodControlNew : UserControl
{
		/// <summary>
		/// Static, so every instance of this control shares one value.
		/// </summary>
		private static bool loadFlag;

		/// <summary>
		/// Created on first use by GetShopService; SetShopService can replace it, and the other
		/// service fields below follow the same pattern.
		/// </summary>
		private ShopService shopService;

		private VideoUploadService videoUploadService;

		private OnlineGoodNewService onlineGoodNewService;

		private OnlineGoodControlNewService onlineGoodControlNewService;

		private BatchEditShopSaleStateService batchEditShopSaleStateService;

		private ItemImgReplaceOrAddService itemImgReplaceOrAddService;



		/// <summary>
		/// Forwards to the designer's dgvItem, so every grid access in this class reaches the same
		/// control.
		/// </summary>
		private DataGridViewAndPage dgvGoods => dgvItem;

		private Label lblSaleState;


		private ContextMenuStrip contextMenuStrip1;


		/// <summary>
		/// Forwards to cmbSearchShop; its selected value is a shop id string built by
		/// IntialSearchShop.
		/// </summary>
		private EldaniaCombox cmbShop => cmbSearchShop;

		private Label lblShop;

		/// <summary>
		/// Forwards to txbKeyWords; LoadGoods treats its placeholder text as an empty keyword.
		/// </summary>
		private TextBox txtKeyword => txbKeyWords;

		private Label lblKeyword;


		private SplitContainer splitContainer2;


		private ToolStripButton toolStripButton1;


		private ToolStripMenuItem toolStripMenuItem3;

		private ToolStripMenuItem toolStripMenuItem4;

		private ToolStripMenuItem toolStripMenuItem5;

		private ToolStripMenuItem toolStripMenuItem6;

		private ToolStripMenuItem toolStripMenuItem7;


		private ToolStripMenuItem toolStripMenuItem8;

		private ToolStripMenuItem toolStripMenuItem9;



		private ToolStripMenuItem toolStripMenuItem10;

		private ToolStripMenuItem toolStripMenuItem11;


		private ToolStripMenuItem toolStripMenuItem12;

		private ToolStripMenuItem toolStripMenuItem13;

		private ToolStripDropDownButton toolStripDropDownButton5;

		private ToolStripMenuItem toolStripMenuItem14;

		private ToolStripMenuItem toolStripMenuItem15;
		private ToolStripMenuItem toolStripMenuItem16;
		private ToolStripMenuItem toolStripMenuItem17;
		private ToolStripMenuItem toolStripMenuItem18;
		private ToolStripMenuItem toolStripMenuItem19;
		private ToolStripMenuItem toolStripMenuItem20;
		private ToolStripMenuItem toolStripMenuItem21;
		private ToolStripMenuItem toolStripMenuItem22;
		private ToolStripMenuItem toolStripMenuItem23;
		private ToolStripMenuItem toolStripMenuItem24;
		private ToolStripMenuItem toolStripMenuItem25;
		private ToolStripMenuItem toolStripMenuItem26;
		private ToolStripMenuItem toolStripMenuItem27;
		private ToolStripDropDownButton toolStripDropDownButton7;
		private ToolStripMenuItem toolStripMenuItem28;
		private ToolStripMenuItem toolStripMenuItem29;
		private ToolStripMenuItem toolStripMenuItem30;
		private ToolStripMenuItem toolStripMenuItem31;
		private ToolStripDropDownButton toolStripDropDownButton8;
		private ToolStripMenuItem toolStripMenuItem32;
		private ToolStripMenuItem toolStripMenuItem33;

		private ToolStripDropDownButton toolStripDropDownButton9;

		private ToolStripMenuItem toolStripMenuItem34;

		private ToolStripMenuItem toolStripMenuItem35;


		private ToolStripMenuItem toolStripMenuItem36;

		private ToolStripMenuItem toolStripMenuItem37;

		private ToolStripDropDownButton toolStripDropDownButton10;
		private ToolStripMenuItem toolStripMenuItem38;

		private ToolStripMenuItem toolStripMenuItem39;

		private ToolStripMenuItem toolStripMenuItem40;

		private LinkLabel linkLabel1;

		private LinkLabel linkLabel2;

		private ToolStripMenuItem toolStripMenuItem41;

		private ToolStripMenuItem toolStripMenuItem42;


		private ToolStripButton toolStripButton4;

		private ToolStripMenuItem toolStripMenuItem43;

		private ToolStripMenuItem toolStripMenuItem44;

		private ToolStripMenuItem toolStripMenuItem45;

		private ToolStripMenuItem toolStripMenuItem46;

		/// <summary>
		/// Builds the service on the first call and returns the same instance on later calls, until
		/// SetShopService replaces it.
		/// </summary>
		private ShopService GetShopService()
		{
			if (shopService == null)
			{
				shopService = new ShopService();
			}
			return shopService;
		}

		/// <summary>
		/// Setting null makes the next GetShopService call build a fresh instance.
		/// </summary>
		private void SetShopService(ShopService value)
		{
			shopService = value;
		}

		private VideoUploadService GetVideoUploadService()
		{
			if (videoUploadService == null)
			{
				videoUploadService = new VideoUploadService();
			}
			return videoUploadService;
		}

		private void SetVideoUploadService(VideoUploadService value)
		{
			videoUploadService = value;
		}

		private OnlineGoodNewService GetOnlineGoodNewService()
		{
			if (onlineGoodNewService == null)
			{
				onlineGoodNewService = new OnlineGoodNewService();
			}
			return onlineGoodNewService;
		}

		private void SetOnlineGoodNewService(OnlineGoodNewService value)
		{
			onlineGoodNewService = value;
		}

		private OnlineGoodControlNewService GetOnlineGoodControlNewService()
		{
			if (onlineGoodControlNewService == null)
			{
				onlineGoodControlNewService = new OnlineGoodControlNewService();
			}
			return onlineGoodControlNewService;
		}

		private void SetOnlineGoodControlNewService(OnlineGoodControlNewService value)
		{
			onlineGoodControlNewService = value;
		}

		private BatchEditShopSaleStateService GetBatchEditShopSaleStateService()
		{
			if (batchEditShopSaleStateService == null)
			{
				batchEditShopSaleStateService = new BatchEditShopSaleStateService();
			}
			return batchEditShopSaleStateService;
		}

		private void SetBatchEditShopSaleStateService(BatchEditShopSaleStateService value)
		{
			batchEditShopSaleStateService = value;
		}

		private ItemImgReplaceOrAddService GetItemImgReplaceOrAddService()
		{
			if (itemImgReplaceOrAddService == null)
			{
				itemImgReplaceOrAddService = new ItemImgReplaceOrAddService();
			}
			return itemImgReplaceOrAddService;
		}

		private void SetItemImgReplaceOrAddService(ItemImgReplaceOrAddService value)
		{
			itemImgReplaceOrAddService = value;
		}

		/// <summary>
		/// Starts at BasePageSize; the constructor overwrites it from the user's configuration.
		/// </summary>
		private int pageSize = PageSizeSetView.BasePageSize;

		public OnlineGoodControlNew(SPYHMainView sPYHMainView, MainView mainView)
		{
			InitializeComponent();
			// The configured value is kept only inside [MinPageSize, MaxPageSize]; a value below
			// MinPageSize or above MaxPageSize falls back to BasePageSize.
			pageSize = CommonUtil.DataConvert.ToInt(garnoro.service.ConfigUtil.GetUserConfig("Setting", "PageSize"));
			if (pageSize < PageSizeSetView.MinPageSize || pageSize > PageSizeSetView.MaxPageSize)
			{
				pageSize = PageSizeSetView.BasePageSize;
			}
			// Either main view may be null; each one that is given triggers RefreshSearchShop when
			// its shop list changes.
			if (sPYHMainView != null)
			{
				sPYHMainView.RefreshShopListEvent += RefreshSearchShop;
			}
			if (mainView != null)
			{
				mainView.RefreshShopListEvent += RefreshSearchShop;
			}
			// A Windows Forms timer ticks on the UI thread once the message loop runs, so
			// OnlineGoodsView_Load starts after this constructor has returned rather than inside
			// it.
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 10;
			timer.Tick += OnlineGoodsView_Load;
			timer.Start();
		}

		/// <summary>
		/// The only public refresh entry point; it rebuilds just the shop combo box.
		/// </summary>
		public void init()
		{
			IntialSearchShop();
		}

		/// <summary>
		/// The values -1 (all), 1 (on sale) and 0 (off sale) reach GetGoodsByCondition through
		/// LoadGoods as its first argument.
		/// </summary>
		private void InitSaleStateCombox()
		{
			IList<Bean> list = new List<Bean>();
			list.Add(new Bean("全部", "-1"));
			list.Add(new Bean("上架", "1"));
			list.Add(new Bean("下架", "0"));
			cmbSaleState.DrawPanel(list);
		}

		public void IntialSearchShop()
		{
			// Each shop of the SysidEnum.拼多多 system becomes a Bean holding its name and its id as
			// a string; LoadGoods parses that id back to an int.
			IList<Shop> shopBySysid = GetShopService().GetShopBySysid((int)SysidEnum.拼多多);
			IList<Bean> list = new List<Bean>();
            foreach (Shop shop in shopBySysid)
			{
				list.Add(new Bean(shop.ShopName, shop.Id.ToString()));
			}
			cmbShop.DrawPanel(list);
		}

		public void CreateColumn()
		{
			// DoubleBuffered is not public on DataGridView, so reflection is used to turn it on
			// and reduce repainting of the tall image rows.
			this.dgvGoods.MyDataGridView.GetType().GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(this.dgvGoods.MyDataGridView, true, null);
			this.dgvGoods.MyDataGridView.RowTemplate.Height = 50;
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			// Removing index 1 repeatedly keeps only column 0, so the method can run again without
			// duplicating columns; with 15 columns, 14 removals leave one.
			if (this.dgvGoods.MyDataGridView.Columns.Count > 1)
			{
				int count = this.dgvGoods.MyDataGridView.Columns.Count;
				for (int i = 1; i < count; i++)
				{
					this.dgvGoods.MyDataGridView.Columns.RemoveAt(1);
				}
			}
			// The image column exists only for page sizes up to 500. BindGoods applies the same
			// test before writing colGoodImage, so changing one threshold without the other would
			// address a missing column.
			if (pageSize <= 500)
			{
                this.dgvGoods.MyDataGridView.Columns.Add(new DataGridViewImageColumn
                {
                    Name = "colGoodImage",
                    HeaderText = "商品图片",
                    ReadOnly = true,
                    MinimumWidth = 60,
                    Width = 60
                });
			}
            // Link column texts are filled per row by BindGoods; clicks are handled outside this
            // method.
            this.dgvGoods.MyDataGridView.Columns.Add(new DataGridViewLinkColumn
            {
                Name = "colEditImg",
                HeaderText = "",
                Width = 80,
                ReadOnly = true,
                Resizable = DataGridViewTriState.False,
                DefaultCellStyle = dataGridViewCellStyle
            });
            this.dgvGoods.MyDataGridView.Columns.Add(new DataGridViewLinkColumn
            {
                Name = "colEditTitle",
                HeaderText = "",
                Width = 80,
                ReadOnly = true,
                Resizable = DataGridViewTriState.False,
                DefaultCellStyle = dataGridViewCellStyle
            });
            this.dgvGoods.MyDataGridView.Columns.Add(new DataGridViewLinkColumn
            {
                Name = "colDel",
                HeaderText = "",
                Width = 80,
                ReadOnly = true,
                Resizable = DataGridViewTriState.False,
                DefaultCellStyle = dataGridViewCellStyle
            });
            this.dgvGoods.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "colGoodName",
                HeaderText = "商品名称",
                ReadOnly = true,
                MinimumWidth = 80,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
            });
            this.dgvGoods.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "colGoodId",
                HeaderText = "商品id",
                ReadOnly = true
            });
            this.dgvGoods.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "colGoodCode",
                HeaderText = "商品编码",
                ReadOnly = true
            });
            this.dgvGoods.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "colGoodQuantity",
                HeaderText = "商品数量",
                ReadOnly = true
            });
            this.dgvGoods.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "colMultPrice",
                HeaderText = "团购价",
                ReadOnly = true
            });
            this.dgvGoods.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "colCreateTime",
                HeaderText = "创建时间",
                ReadOnly = true
            });
            this.dgvGoods.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "colSaleState",
                HeaderText = "上下架状态",
                ReadOnly = true,
                DefaultCellStyle = dataGridViewCellStyle
            });
            this.dgvGoods.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "colisPreSale",
                HeaderText = "预售状态",
                Width = 80,
                ReadOnly = true,
                DefaultCellStyle = dataGridViewCellStyle
            });
            this.dgvGoods.MyDataGridView.Columns.Add(new DataGridViewLinkColumn
            {
                Name = "colUploadVideo",
                HeaderText = "上传主图视频",
                Width = 160,
                ReadOnly = true,
                DefaultCellStyle = dataGridViewCellStyle
            });
            // The check-result column exists only when AppType is 1, and BindGoods writes it under
            // the same condition.
            if (CommonData.AppType == 1)
			{
				this.dgvGoods.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn
				{
					Name = "colCheckResult",
					HeaderText = "体检结果",
					ReadOnly = true
				});
			}
			this.dgvGoods.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn
			{
				Name = "colResult",
				HeaderText = "操作信息",
				ReadOnly = true
			});
			// Link styles are set once the columns belong to the grid: Mono's DataGridViewLinkColumn
			// throws when they are set on a column that has no grid yet.
			foreach (DataGridViewLinkColumn linkColumn in this.dgvGoods.MyDataGridView.Columns.OfType<DataGridViewLinkColumn>())
			{
				// Only the upload-video links remember that they were visited; all link columns
				// hide the underline.
				linkColumn.TrackVisitedState = linkColumn.Name == "colUploadVideo";
				linkColumn.LinkBehavior = LinkBehavior.NeverUnderline;
			}
		}

		/// <summary>
		/// d is the page number and e the page size, as the assignments to PageNum and PageSize
		/// show. Any exception is logged and swallowed, leaving the grid unchanged.
		/// </summary>
		private void LoadGoods(int d, int e)
		{
			try
			{
				// shopId takes the sale-state value and shopId2 the shop id; both stay -1 when
				// their combo box has no selection.
				int shopId = -1;
				int shopId2 = -1;
				int TotalCount = 0;
				int PageCount = 0;
				string text = string.Empty;
				if (this.cmbSaleState.SelectedValue != null)
				{
					shopId = CommonUtil.DataConvert.ToInt(this.cmbSaleState.SelectedValue.ToString());
				}
				if (this.cmbShop.SelectedValue != null)
				{
					shopId2 = CommonUtil.DataConvert.ToInt(this.cmbShop.SelectedValue.ToString());
				}
				if (!string.IsNullOrEmpty(this.txtKeyword.Text))
				{
					// The placeholder hint shown in the box is not a search term, so it is sent as
					// an empty keyword.
					if (this.txtKeyword.Text == "可查询商品名称/商品编码/商品ID信息，多个编码或ID需用英文逗号 , 隔开")
					{
						text = string.Empty;
					}
					else
					{
						text = this.txtKeyword.Text.Trim();
					}
				}
				// The service returns one page of goods and fills the total row and page counts
				// through out parameters.
				IList<garnoro.entity.SpyhGood> goodsByCondition = this.GetOnlineGoodNewService().GetGoodsByCondition(shopId, shopId2, d, e, out TotalCount, out PageCount, text);
				this.dgvGoods.TotalCount = TotalCount;
				this.dgvGoods.PageCount = PageCount;
				this.dgvGoods.PageSize = e;
				this.dgvGoods.PageNum = d;
				this.BindGoods(goodsByCondition);
				// Called after all four paging properties are set, so the summary reflects this
				// query.
				this.dgvGoods.DisplayTotalInfo();
			}
			catch (Exception ex)
			{
                CommonUtil.Log.WriteLog(ex);
			}
		}

		/// <summary>
		/// Awaits the remote statistics, stores them synchronously, then reads the stored
		/// statistics back.
		/// </summary>
		private async Task LoadShopStatisticsAsync()
		{
			ShopStatisticsService shopStatisticsService = new ShopStatisticsService();
			IList<SpyhShopStatistics> list = await shopStatisticsService.LoadShopStatistics();
			shopStatisticsService.SaveShopStatistics(list);
			IList<SpyhShopStatistics> list2 = shopStatisticsService.GetShopStatistics();
		}

		private void BindGoods(IList<garnoro.entity.SpyhGood> list)
		{
			Application.DoEvents();
			// Rows are cleared even when list is null, so a null result leaves an empty grid.
			this.dgvGoods.MyDataGridView.Rows.Clear();
			if (list != null)
			{
				this.dgvGoods.SuspendLayout();
				foreach (garnoro.entity.SpyhGood item in list)
				{
					// The row index is passed as the download's user token, which the Completed
					// handler receives as UserState to locate the row for the image.
					int index = this.dgvGoods.MyDataGridView.Rows.Add();
					DataGridViewRow dataGridViewRow = this.dgvGoods.MyDataGridView.Rows[index];
					// The entity kept in the row Tag is what GetSelectedGoods later returns for
					// checked rows.
					dataGridViewRow.Tag = item;
					if (pageSize <= 500 && !string.IsNullOrEmpty(item.MainUrl))
					{
						dataGridViewRow.Cells["colGoodImage"].Tag = item.MainUrl;
                        using (WebClient webClient = new WebClient())
                        {
                            webClient.DownloadDataCompleted += Completed;
                            webClient.DownloadDataAsync(new Uri(item.MainUrl), index);
                        }
					}
					dataGridViewRow.Cells["colEditImg"].Value = "编辑图片";
					dataGridViewRow.Cells["colUploadVideo"].Value = "上传视频";
					dataGridViewRow.Cells["colEditTitle"].Value = "修改名称";
					dataGridViewRow.Cells["colGoodName"].Value = item.GoodsName;
					dataGridViewRow.Cells["colGoodId"].Value = item.GoodsId;
					dataGridViewRow.Cells["colGoodCode"].Value = item.GoodsCode;
					dataGridViewRow.Cells["colGoodQuantity"].Value = item.GoodsQuantity;
					// 0 shows as off sale; any other value shows as on sale.
					if (item.IsOnsale == 0)
					{
						dataGridViewRow.Cells["colSaleState"].Value = "下架中";
					}
					else
					{
						dataGridViewRow.Cells["colSaleState"].Value = "上架中";
					}
					// 0 means not presale and 2 means spec presale; any other value, such as 1,
					// shows as plain presale.
					if (item.isPreSale == 0)
					{
						dataGridViewRow.Cells["colisPreSale"].Value = "非预售";
					}
					else if (item.isPreSale == 2)
					{
						dataGridViewRow.Cells["colisPreSale"].Value = "规格预售";
					}
					else
					{
						dataGridViewRow.Cells["colisPreSale"].Value = "预售";
					}
					dataGridViewRow.Cells["colCreateTime"].Value = item.CreateTime.ToString("yyyy-MM-dd HH:mm:ss");
					dataGridViewRow.Cells["colDel"].Value = "删除";
					// An empty or null group price shows as not synced instead of a blank cell.
					if (string.IsNullOrEmpty(item.MultiPrice))
					{
						dataGridViewRow.Cells["colMultPrice"].Value = "未同步";
					}
					else
					{
						dataGridViewRow.Cells["colMultPrice"].Value = item.MultiPrice;
					}
					dataGridViewRow.Cells["colResult"].Value = item.Result;
					if (CommonData.AppType == 1)
					{
						dataGridViewRow.Cells["colCheckResult"].Value = item.Check_result;
					}
				}
				this.dgvGoods.ResumeLayout();
			}
		}

		/// <summary>
		/// A row counts as selected when its checkBox cell's text, lowercased, equals "true", so a
		/// bool true ("True") matches and null cells are skipped. Rows with a non-matching Tag add
		/// a null entry.
		/// </summary>
		private IList<garnoro.entity.SpyhGood> GetSelectedGoods()
		{
			IList<garnoro.entity.SpyhGood> list = new List<garnoro.entity.SpyhGood>();
			foreach (DataGridViewRow item in this.dgvGoods.MyDataGridView.Rows)
			{
				if (item.Cells["checkBox"].Value != null && item.Cells["checkBox"].Value.ToString().ToLower() == "true")
				{
					garnoro.entity.SpyhGood item2 = item.Tag as garnoro.entity.SpyhGood;
					list.Add(item2);
				}
			}
			return list;
		}

		private void ExportSalesItems()
		{
			// Records the use against the selected shop id before opening the modal export dialog.
			UseLog(CommonUtil.DataConvert.ToInt(this.cmbShop.SelectedValue), "批量导出有销量商品");
			ExportSalesItemView exportSalesItemView = new ExportSalesItemView();
			exportSalesItemView.ShowDialog();
		}

		private void OptimizeProperties()
		{
			// The steps run in order: a selection is required, then the shop version check, then
			// user confirmation. Each step can stop the action before the service runs.
			IList<garnoro.entity.SpyhGood> list = GetSelectedGoods();
			if (list.Count > 0)
			{
				if (!garnoro.service.ShopUtil.CheckShopVersoin(list))
				{
					return;
				}
				if (MessageBox.Show("是否一键优化商品属性？（目前仅支持单选和多选属性补全，品牌属性不补全，补全时，默认选择第一项）", "属性补全提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
				{
					// An empty returned string means success; any other text is shown to the user
					// as the error.
					string text = GetOnlineGoodControlNewService().BatchSetPropertis(list);
					if (!string.IsNullOrEmpty(text))
					{
						MessageBox.Show(text);
					}
					else
					{
						MessageBox.Show("优化商品属性完成！！！");
					}
					// Reloads the current page with the configured pageSize so the rows show the
					// updated goods.
					LoadGoods(this.dgvGoods.PageNum, pageSize);
				}
			}
			else
			{
				MessageBox.Show("请选择需要优化商品属性的商品");
			}
		}
	}
}
