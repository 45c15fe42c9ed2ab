/*
 * A WinForms user control for the item list that fills its filter and upload-setting controls from
 * saved user configuration and reaches its services through properties that create each one on
 * first use. InitData is the setup path: it reads the page size, builds columns, fills the shop
 * and logistics template lists, loads saved item settings, fills the filter lists, then applies
 * timing defaults and button visibility. Order matters here: the template list depends on the shop
 * selection made just before it, and InitTimingDays overwrites a date set by LoadItemConfig.
 * Filter combos drop their searchCmd_Click handler while being refilled, so filling them does not
 * start a search.
 */
using CommonUtil;
using CommonControl;
using garnoro.entity;
using garnoro.service;
using garnoro.view.ItemControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Web;
using System.Windows.Forms;

namespace garnoro.view
{
	public partial class ItemListMainControl : UserControl
	{
		private ItemListMainService itemListMainService;

		private CopyToMoreShopService copyToMoreShopService;

		private ItemService itemService;

		private CheckItemService checkItemService;

		private SetPropertyTipService setPropertyTipService;

		private ShopService shopService;

		private ItemTaskService itemTaskService;

		private PddItemSettingInfoService pddItemSettingInfoService;

		private Dictionary<int, Shop> shopDict;

		private bool taskRunning = false;

		private bool stopRequested = false;

		private bool initialized = false;

		private SplitContainer splitContainer1;

		private SplitContainer splitContainer2;

		private TextBox textBox1;

		private SplitContainer splitContainer3;

		private TableLayoutPanel tableLayoutPanel2;

		private EldaniaCombox sxkCombox1;

		private EldaniaCombox sxkCombox2;

		private EldaniaCombox sxkCombox3;

		private EldaniaCombox sxkCombox4;

		private LinkLabel linkLabel1;

		private ContextMenuStrip contextMenuStrip1;

		private ToolStripMenuItem toolStripMenuItem1;

		private TableLayoutPanel tableLayoutPanel3;

		private TextBox textBox2;

		private ToolStripMenuItem toolStripMenuItem2;

		private LinkLabel linkLabel2;

		private LinkLabel linkLabel3;

		private ToolStripMenuItem toolStripMenuItem3;

		private ToolStripMenuItem toolStripMenuItem4;

		private Button button1;

		private ToolStripMenuItem toolStripMenuItem5;

		private ToolStripMenuItem toolStripMenuItem6;

		private SxkButton sxkButton3;

		private SxkButton sxkButton4;

		private SxkButton sxkButton5;

		private SxkButton sxkButton6;

		private SxkButton sxkButton7;

		private SplitContainer splitContainer4;

		private ToolStripButton toolStripButton4;

		private ToolStripMenuItem toolStripMenuItem7;

		private ToolStripMenuItem toolStripMenuItem8;

		private ToolStripMenuItem toolStripMenuItem9;

		private ToolStripMenuItem toolStripMenuItem10;

		private ToolStripMenuItem toolStripMenuItem11;

		private ToolStripMenuItem toolStripMenuItem12;

		private ToolStripMenuItem toolStripMenuItem13;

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

		private ToolStripMenuItem toolStripMenuItem28;

		private SxkButton sxkButton8;

		private ToolStripButton toolStripButton6;

		private ToolStripButton toolStripButton7;

		private SxkButton sxkButton9;

		private ToolStripMenuItem toolStripMenuItem29;

		private ToolStripMenuItem toolStripMenuItem30;

		private ToolStripMenuItem toolStripMenuItem31;

		private ToolStripMenuItem toolStripMenuItem32;

		private ToolStripMenuItem toolStripMenuItem33;

		private ToolStripMenuItem toolStripMenuItem34;

		private ToolStripMenuItem toolStripMenuItem35;

		private ToolStripMenuItem toolStripMenuItem36;

		private ToolStripMenuItem toolStripMenuItem37;

		private ToolStripMenuItem toolStripMenuItem38;

		private SxkButton sxkButton10;

		private SxkButton sxkButton11;

		private ToolStripMenuItem toolStripMenuItem39;

		private RadioButton radioButton1;

		private RadioButton radioButton2;

		private RadioButton radioButton3;

		private Label label16;

		private ToolStripButton toolStripButton8;

		private SxkButton sxkButton12;

		private ToolStripMenuItem toolStripMenuItem40;

		private ToolStripMenuItem toolStripMenuItem41;

		private ToolStripMenuItem toolStripMenuItem42;

		private SxkButton sxkButton13;

		private ToolStripButton toolStripButton9;

		private ToolStripButton toolStripButton10;

		private ToolStripButton toolStripButton11;

		private SxkButton sxkButton14;

		/// <summary>
		/// Each service property below follows the same pattern: the getter creates the service on
		/// first read and reuses it afterwards, and setting null makes the next read create a fresh
		/// instance.
		/// </summary>
		private ItemListMainService ItemListMainService
		{
			get
			{
				if (itemListMainService == null)
				{
					itemListMainService = new ItemListMainService();
				}
				return itemListMainService;
			}
			set
			{
				itemListMainService = value;
			}
		}

		private CopyToMoreShopService CopyToMoreShopService
		{
			get
			{
				if (copyToMoreShopService == null)
				{
					copyToMoreShopService = new CopyToMoreShopService();
				}
				return copyToMoreShopService;
			}
			set
			{
				copyToMoreShopService = value;
			}
		}

		private ItemService ItemService
		{
			get
			{
				if (itemService == null)
				{
					itemService = new ItemService();
				}
				return itemService;
			}
			set
			{
				itemService = value;
			}
		}

		private CheckItemService CheckItemService
		{
			get
			{
				if (checkItemService == null)
				{
					checkItemService = new CheckItemService();
				}
				return checkItemService;
			}
			set
			{
				checkItemService = value;
			}
		}

		private SetPropertyTipService SetPropertyTipService
		{
			get
			{
				if (setPropertyTipService == null)
				{
					setPropertyTipService = new SetPropertyTipService();
				}
				return setPropertyTipService;
			}
			set
			{
				setPropertyTipService = value;
			}
		}

		private ShopService ShopService
		{
			get
			{
				if (shopService == null)
				{
					shopService = new ShopService();
				}
				return shopService;
			}
			set
			{
				shopService = value;
			}
		}

		private ItemTaskService ItemTaskService
		{
			get
			{
				if (itemTaskService == null)
				{
					itemTaskService = new ItemTaskService();
				}
				return itemTaskService;
			}
			set
			{
				itemTaskService = value;
			}
		}

		private PddItemSettingInfoService PddItemSettingInfoService
		{
			get
			{
				if (pddItemSettingInfoService == null)
				{
					pddItemSettingInfoService = new PddItemSettingInfoService();
				}
				return pddItemSettingInfoService;
			}
			set
			{
				pddItemSettingInfoService = value;
			}
		}

		/// <summary>
		/// Starts at BasePageSize, but InitData replaces it with the saved setting or, if that is
		/// out of range, with MinPageSize.
		/// </summary>
		private int pageSize = PageSizeSetView.BasePageSize;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ItemListMainControl()
		{
			InitializeComponent();
			// DoubleBuffered is not public on DataGridView, so reflection is the only way to turn
			// it on here; this cuts flicker when the grid redraws.
			dgvItem.MyDataGridView.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
				.SetValue(dgvItem.MyDataGridView, true, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitData()
		{
			// A stored value below MinPageSize, or above MaxPageSize minus 10000, falls back to
			// MinPageSize rather than to BasePageSize.
			pageSize = DataConvert.ToInt(ConfigUtil.GetUserConfig("Setting", "PageSize"));
			if (pageSize < PageSizeSetView.MinPageSize || pageSize > PageSizeSetView.MaxPageSize - 10000)
			{
				pageSize = PageSizeSetView.MinPageSize;
			}
			CreateColumn();
			InitShops();
			InitLogisticsTemplates();
			LoadItemConfig();
			InitFilterShops();
			InitUploadStatus();
			// This runs after LoadItemConfig, so its dtpresaleTime value (today + 3 days, at midnight)
			// replaces the one LoadItemConfig set (now + 2 days).
			InitTimingDays();
			ShowButtons();
			CatchAllService catchAllService = new CatchAllService();
			// btnCatchAll is only ever made visible here, when IsWhite returns true; otherwise it
			// keeps its designer visibility.
			if (catchAllService.IsWhite())
			{
				btnCatchAll.Visible = true;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitTimingDays()
		{
			// Uses today's date at midnight, so the time of day when the control loads does not
			// matter.
			dtpresaleTime.Value = DateTime.Now.Date.AddDays(3.0);
			IList<Bean> list = new List<Bean>();
			// Builds 13 entries for 3 to 15 days; the text is the day count and the value is that
			// span in seconds, e.g. 3 gives "259200" and 15 gives "1296000".
			for (int i = 3; i < 16; i++)
			{
				Bean value = new Bean(i.ToString(), DataConvert.ToString(i * 24 * 60 * 60));
				list.Add(value);
			}
			cmbSendDay.DrawPanel(list);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitFilterShops()
		{
			// Detached while the list is redrawn, so any selection change made by DrawPanel does
			// not run a search; it is reattached once the list is filled.
			cmbFromShop.SelectedIndexChanged -= new EventHandler(searchCmd_Click);
			IList<Bean> list = ItemListMainService.RlushShop();
			// The "-1" entry at index 0 stands for every shop in the filter.
			Bean value = new Bean("所有店铺", "-1");
			list.Insert(0, value);
			cmbFromShop.DrawPanel(list);
			cmbFromShop.SelectedIndexChanged += new EventHandler(searchCmd_Click);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitShops()
		{
			// Gets a separate shop list from the one InitFilterShops gets, so inserting the
			// placeholder here does not affect the filter list.
			IList<Bean> list = ItemListMainService.RlushShop();
			Bean value = new Bean("请选择店铺", "-1");
			list.Insert(0, value);
			cmbShop.DrawPanel(list);
			AdjustDropDownWidth(cmbShop);
			// Because the placeholder is inserted first, list.Count is at least 1, so only the
			// stored "xieyi" flag decides whether it is saved as "true"; ckbImportant ends up
			// checked on both paths.
			if (!DataConvert.ToBoolean(ConfigUtil.GetUserConfig("AppConfig", "xieyi")) && list.Count > 0)
			{
				ConfigUtil.SaveUserConfig("AppConfig", "xieyi", "true");
				ckbImportant.Checked = true;
			}
			else
			{
				ckbImportant.Checked = true;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitUploadStatus()
		{
			// Same detach-and-reattach pattern as InitFilterShops, so setting the default below
			// does not start a search.
			cmbState.SelectedIndexChanged -= new EventHandler(searchCmd_Click);
			IList<Bean> list = new List<Bean>();
			list.Add(new Bean("所有状态", "-1"));
			list.Add(new Bean("未上传", "0"));
			list.Add(new Bean("已上传", "1"));
			cmbState.DrawPanel(list);
			// The list starts filtered to value "0", the second entry, rather than to the "-1"
			// all-states entry.
			cmbState.SelectedValue = "0";
			cmbState.SelectedIndexChanged += new EventHandler(searchCmd_Click);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadItemConfig()
		{
			// A missing or empty setting falls back to a multiplier of "1.08" and an added amount
			// of "0"; the stored text is shown as it is, without parsing.
			string userConfig = ConfigUtil.GetUserConfig("item", "itemmultipliedby");
			txbMultipliedBy.Text = (string.IsNullOrEmpty(userConfig) ? "1.08" : userConfig);
			string userConfig2 = ConfigUtil.GetUserConfig("item", "itemaddto");
			txbAddTo.Text = (string.IsNullOrEmpty(userConfig2) ? "0" : userConfig2);
			string userConfig3 = ConfigUtil.GetUserConfig("item", "AutoSetProperty");
			// Defaults to checked when nothing is stored.
			if (string.IsNullOrEmpty(userConfig3))
			{
				ckbAutoSetProperty.Checked = true;
			}
			else
			{
				// The comparison ignores case, so "True" counts as checked; any other non-empty
				// text unchecks the box.
				ckbAutoSetProperty.Checked = (((userConfig3.ToLower() == "true")?true:false));
			}
			dtpresaleTime.Value = DateTime.Now.AddDays(2.0);
			string userConfig4 = ConfigUtil.GetUserConfig("item", "isautocategory");
			// A missing or empty setting counts as checked; any other value goes through
			// DataConvert.ToBoolean.
			chkAutoCategory.Checked = (string.IsNullOrEmpty(userConfig4) || DataConvert.ToBoolean(userConfig4));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitLogisticsTemplates()
		{
			// The "-1" placeholder and any value that is not positive skip loading, so the
			// template list stays as it was.
			int num = DataConvert.ToInt(cmbShop.SelectedValue);
			if (num > 0)
			{
				IList<Bean> list = ItemListMainService.GetLogisticsTemplate(num);
				if (list != null && list.Count > 0)
				{
					cmbTemplate.DrawPanel(list);
					string userConfig = ConfigUtil.GetUserConfig("item", "itemtemplate");
					if (!string.IsNullOrEmpty(userConfig))
					{
						// A saved template value takes precedence over the index-based default.
						cmbTemplate.SelectedValue = userConfig;
					}
					else
					{
						// With no saved value, the second template is chosen when there are two or
						// more, e.g. 3 templates give index 1, and a single template gives index
						// 0.
						cmbTemplate.SelectedIndex = ((list.Count == 1) ? 0 : 1);
					}
				}
				// Runs for any positive shop id, even when no templates came back.
				AdjustDropDownWidth(cmbTemplate);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ShowButtons()
		{
			// Only this button's visibility is forced here; other buttons keep their designer
			// settings.
			btnGetUrlBySearch.Visible = true;
		}
	}
}
