/*
 * Lists locally stored goods page by page in a filtered grid and starts fission, split, log
 * viewing, goods download, record clearing and local deletion from that grid. The constructor only
 * builds the layout and starts a one-shot timer; its first tick fills the filter combos, adds the
 * grid columns, hooks the pager and cell-click handlers and loads page one. Every filter change,
 * pager event and finished action goes back through SearchData, which reads all filters, asks
 * ItemFissionUploadGoodService for one page and rebuilds the rows. The pageSize field is shared by
 * these paths and is refreshed from user config whenever IntialControl runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using garnoro.entity;
using garnoro.service;
using CommonUtil;
using garnoro.common;
using CCWin;
using garnoro.view.ItemControl;
using System.Threading.Tasks;

namespace garnoro.view
{
    public partial class ItemFissionControl : UserControl
    {
        public ItemFissionControl(MainView mainView)
        {
            InitializeComponent();

            // The field initializer runs before this constructor, so this replaces BasePageSize
            // with 100 until IntialControl loads the configured size on the first timer tick.
            pageSize = 100;
            // Each time the main view raises its shop-list refresh, IntialControl runs again, so
            // the shop combo and filters are rebuilt from the current shop list.
            mainView.RefreshShopListEvent += RefreshAllEvent;

            // DoubleBuffered is non-public on DataGridView, so reflection is the only way to
            // switch it on for the inner grid.
            typeof(DataGridView).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(this.dgvItem.MyDataGridView, true, null);

            // This is the Windows Forms timer, so Tick runs on the UI thread; Tmi_Tick stops it on
            // the first tick, making the delayed initialization run exactly once, about 10 ms
            // after construction.
            Timer tmi = new Timer();
            tmi.Interval = 10;  //（单位：毫秒）
            tmi.Tick += new EventHandler(Tmi_Tick);
            tmi.Start();
        }

        /// <summary>
        /// Shared page size used by every reload that restarts at page one; the pager passes its
        /// own size through dgvItem_SearchDataEvent instead.
        /// </summary>
        private int pageSize = PageSizeSetFissionGoodView.BasePageSize;

        /// <summary>
        /// One service instance per control, kept for its whole lifetime and used by the click
        /// handlers and SearchData.
        /// </summary>
        private ItemFissionService fissionGoodService = new ItemFissionService();
        private ItemSplitService itemSplitService = new ItemSplitService();
        private ShopService shopService = new ShopService();
        private ItemFissionUploadGoodService fissionGoodUploadService = new ItemFissionUploadGoodService();

        private void RefreshAllEvent()
        {
            // Re-running the whole initialization is safe for the grid because CreateColumn
            // returns early once the columns exist.
            IntialControl();
        }

        public void CreateColumn()
        {
            // IntialControl can run several times (timer tick and each shop-list refresh); this
            // guard keeps the columns from being added twice.
            if (dgvItem.MyDataGridView.Columns.Contains("colId"))
            {
                return;
            }

            dgvItem.MyDataGridView.RowTemplate.Height = 28;

            DataGridViewCellStyle style = new System.Windows.Forms.DataGridViewCellStyle();
            style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // Hidden column holding the local record Id; deletegoodsBtn_Click reads it, while the
            // fission, split and copy actions use colGoodId instead.
            dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colId",
                HeaderText = "id",
                ReadOnly = true,
                MinimumWidth = 80,
                Visible = false,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
            });

            dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colGoodName",
                HeaderText = "商品名称",
                ReadOnly = true,
                MinimumWidth = 80,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
            });
            dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colGoodId",
                HeaderText = "商品id",
                ReadOnly = true,
                DefaultCellStyle = new DataGridViewCellStyle()
                {
                    Alignment = DataGridViewContentAlignment.MiddleCenter
                },
            });

            dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colcreateTime",
                HeaderText = "创建时间",
                Width = 120,
                ReadOnly = true,
                DefaultCellStyle = new DataGridViewCellStyle()
                {
                    Alignment = DataGridViewContentAlignment.MiddleCenter
                },
            });

            dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colIsOnsale",
                HeaderText = "上架状态",
                Width = 80,
                ReadOnly = true,
                DefaultCellStyle = new DataGridViewCellStyle()
                {
                    Alignment = DataGridViewContentAlignment.MiddleCenter
                },
            });

            dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colFissionCount",
                HeaderText = "裂变数量",
                Width = 80,
                ReadOnly = true,
                DefaultCellStyle = new DataGridViewCellStyle()
                {
                    Alignment = DataGridViewContentAlignment.MiddleCenter
                },
            });

            dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colSpiltCount",
                HeaderText = "拆分数量",
                Width = 80,
                ReadOnly = true,
                DefaultCellStyle = new DataGridViewCellStyle()
                {
                    Alignment = DataGridViewContentAlignment.MiddleCenter
                },
            });

            // The four link columns below only show fixed text; MyDataGridView_CellMouseClick
            // dispatches on their column Name, so renaming a column breaks its action.
            dgvItem.MyDataGridView.Columns.Add(new DataGridViewLinkColumn()
            {
                Name = "colSplit",
                HeaderText = "拆分",
                Width = 80,
                ReadOnly = true,
                DefaultCellStyle = new DataGridViewCellStyle()
                {
                    Alignment = DataGridViewContentAlignment.MiddleCenter
                },
            });

            dgvItem.MyDataGridView.Columns.Add(new DataGridViewLinkColumn()
            {
                Name = "colSpiltLog",
                HeaderText = "拆分记录",
                Width = 120,
                ReadOnly = true,
                DefaultCellStyle = new DataGridViewCellStyle()
                {
                    Alignment = DataGridViewContentAlignment.MiddleCenter
                },
            });

            dgvItem.MyDataGridView.Columns.Add(new DataGridViewLinkColumn()
            {
                Name = "colFission",
                HeaderText = "裂变",
                Width = 80,
                ReadOnly = true,
                DefaultCellStyle = new DataGridViewCellStyle()
                {
                    Alignment = DataGridViewContentAlignment.MiddleCenter
                },
            });

            dgvItem.MyDataGridView.Columns.Add(new DataGridViewLinkColumn()
            {
                Name = "colFissionLog",
                HeaderText = "裂变记录",
                Width = 120,
                ReadOnly = true,
                DefaultCellStyle = new DataGridViewCellStyle()
                {
                    Alignment = DataGridViewContentAlignment.MiddleCenter
                },
            });
            // The link look is set once the columns are in the grid: Mono's DataGridViewLinkColumn
            // setters fail on a column that has no grid yet.
            foreach (DataGridViewLinkColumn link in dgvItem.MyDataGridView.Columns.OfType<DataGridViewLinkColumn>())
            {
                // Applied to every link column, so all four links share the same blue,
                // never-underlined look even after being clicked.
                link.LinkBehavior = LinkBehavior.NeverUnderline;
                link.VisitedLinkColor = Color.Blue;
            }
        }

        public void IntialControl()
        {
            // Reads the size saved by the page-size menu item under the same
            // Setting/FissionGoodPageSize key.
            pageSize = DataConvert.ToInt(ConfigUtil.GetUserConfig("Setting", "FissionGoodPageSize"));
            // Any stored value outside MinPageSize..MaxPageSize falls back to MinPageSize, so a
            // size above the maximum does not become the maximum but the minimum.
            if (pageSize < PageSizeSetView.MinPageSize || pageSize > PageSizeSetView.MaxPageSize)
            {
                pageSize = PageSizeSetView.MinPageSize;
            }

            //店铺信息
            var shops = shopService.GetShopBySysid((int)SysidEnum.拼多多);
            // The search handler is removed while the combo is refilled so filling it does not
            // start a search, and the -= before += keeps exactly one subscription no matter how
            // often this method runs.
            cmbShop.SelectedIndexChanged -= ShopSearch;
            // With no shops the combo keeps its previous items, and SearchData then uses whatever
            // is still selected, or shop 0 if nothing is.
            if (shops != null && shops.Count > 0)
            {
                // Display name is the shop name plus the remark in brackets when it is set, e.g.
                // name A with remark B shows as "A(B)"; the value is the shop Id as a string.
                var listShops = shops.Select(p => new Bean() { Name = p.ShopName + (string.IsNullOrEmpty(p.Remark2) ? "" : "(" + p.Remark2 + ")"), Value = DataConvert.ToString(p.Id) }).ToList();
                cmbShop.DrawPanel(listShops);
            }
            cmbShop.SelectedIndexChanged += ShopSearch;

            //是否
            cmbIsOnsale.SelectedIndexChanged -= OnSaleSelect;
            // Unlike the fission and split filters this list has no "all" entry, so the on-sale
            // filter always narrows to 1 or 0.
            var flist = new List<Bean>();
            flist.Add(new Bean("已上架", "1"));
            flist.Add(new Bean("已下架", "0"));
            cmbIsOnsale.DrawPanel(flist);
            cmbIsOnsale.SelectedIndexChanged += OnSaleSelect;

            //是否裂变
            var islist = new List<Bean>();
            // "-1" stands for no filtering; SearchData passes it to the service as -1 alongside 1
            // and 0.
            islist.Add(new Bean("全部", "-1"));
            islist.Add(new Bean("是", "1"));
            islist.Add(new Bean("否", "0"));
            cmbFission.SelectedIndexChanged -= FissionSelected;
            cmbFission.DrawPanel(islist);
            cmbFission.SelectedIndexChanged += FissionSelected;

            //是否拆分
            var islist1 = new List<Bean>();
            islist1.Add(new Bean("全部", "-1"));
            islist1.Add(new Bean("是", "1"));
            islist1.Add(new Bean("否", "0"));
            cmbSplit.SelectedIndexChanged -= SplitSelected;
            cmbSplit.DrawPanel(islist1);
            cmbSplit.SelectedIndexChanged += SplitSelected;

            // Columns are created last, after the filters are in place, so the first search can
            // fill them.
            CreateColumn();
        }

        private void FissionSelected(object sender, EventArgs e)
        {
            // Any filter change restarts at page one because the old page number may not exist
            // under the new filter.
            this.SearchData(1, pageSize);
        }

        private void SplitSelected(object sender, EventArgs e)
        {
            this.SearchData(1, pageSize);
        }

        //搜索条件改变
        public void SearchData(int page, int pageSize)
        {
            // Rows are cleared before the query so the grid is empty while the service call runs.
            dgvItem.MyDataGridView.Rows.Clear();

            var goodId = txtGoodid.Text;
            var goodName = txbGoodName.Text;
            // Each filter is read as an int from the combo's selected Value string, e.g. "-1", "0"
            // or "1".
            var isOnsale = DataConvert.ToInt(cmbIsOnsale.SelectedValue);
            var fission = DataConvert.ToInt(cmbFission.SelectedValue);
            var split = DataConvert.ToInt(cmbSplit.SelectedValue);

            // Shop 0 is passed when no shop is selected.
            int shopId = 0;
            if (cmbShop.SelectedValue != null)
            {
                shopId = DataConvert.ToInt(cmbShop.SelectedValue.ToString());
            }

            int totalCount = 0;
            int pageCount = 0;

            // The service fills totalCount and pageCount through out parameters; they are pushed
            // into the pager together with the page and size so its display matches the returned
            // page.
            IList<FissionGood> goods = fissionGoodUploadService.GetGoodsByCondition(isOnsale, shopId, page, pageSize, out totalCount, out pageCount, goodId, goodName, fission, split);
            dgvItem.TotalCount = totalCount;
            dgvItem.PageCount = pageCount;
            dgvItem.PageSize = pageSize;
            dgvItem.PageNum = page;

            ReloadDataGridView(goods);

            // Called after the rows are loaded so the footer reflects the numbers just set.
            dgvItem.DisplayTotalInfo();
        }

        private void ReloadDataGridView(IList<FissionGood> goods)
        {
            // Double buffering is set again before every reload, the same reflection call as in
            // the constructor.
            typeof(DataGridView).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(this.dgvItem.MyDataGridView, true, null);
            // Lets pending window messages run before layout is suspended for the bulk row insert.
            Application.DoEvents();
            this.dgvItem.MyDataGridView.SuspendLayout();

            dgvItem.MyDataGridView.Rows.Clear();

            // A null result leaves the grid empty rather than failing.
            if (goods != null)
            {
                foreach (var good in goods)
                {
                    int n = dgvItem.MyDataGridView.Rows.Add();
                    System.Windows.Forms.DataGridViewRow dataGridViewRow = dgvItem.MyDataGridView.Rows[n];
                    // The whole FissionGood is kept in the row Tag so the click handler can
                    // recover it without re-querying.
                    dataGridViewRow.Tag = good;
                    dataGridViewRow.Cells["colId"].Value = good.Id;
                    dataGridViewRow.Cells["colGoodName"].Value = good.GoodsName;
                    dataGridViewRow.Cells["colGoodId"].Value = good.GoodsId;
                    dataGridViewRow.Cells["colcreateTime"].Value = good.CreateTime.ToString("yyyy-MM-dd HH:mm:ss");
                    // Only IsOnsale == 1 counts as on sale; any other value is shown as off sale.
                    dataGridViewRow.Cells["colIsOnsale"].Value = good.IsOnsale == 1 ? "已上架" : "已下架";
                    dataGridViewRow.Cells["colFissionCount"].Value = good.FissionCount;
                    dataGridViewRow.Cells["colSpiltCount"].Value = good.SplitCount;
                    dataGridViewRow.Cells["colFission"].Value = "裂变";
                    dataGridViewRow.Cells["colFissionLog"].Value = "查看裂变记录";

                    dataGridViewRow.Cells["colSplit"].Value = "拆分";
                    dataGridViewRow.Cells["colSpiltLog"].Value = "查看拆分记录";
                }
            }
            this.dgvItem.MyDataGridView.ResumeLayout();
        }

        //复制选中id
        public IList<string> GetSelectedItemsId()
        {
            // Goods ids come back in SelectedRows order and may include empty strings;
            // copyGoodId_Click filters those out.
            IList<string> itemIds = new List<string>();
            foreach (DataGridViewRow item in dgvItem.MyDataGridView.SelectedRows)
            {
                itemIds.Add(DataConvert.ToString(item.Cells["colGoodId"].Value));
                Application.DoEvents();
            }

            return itemIds;
        }

        private async void ItemFissionBtn_Click(object sender, EventArgs e)
        {
            // The shop for the batch comes from the shop filter combo, not from the selected rows,
            // so all selected goods are sent under the currently selected shop.
            var shopId = DataConvert.ToInt(cmbShop.SelectedValue);
            var selectedItems = new List<string>();
            foreach (System.Windows.Forms.DataGridViewRow row in this.dgvItem.MyDataGridView.SelectedRows)
            {
                //勾选状态
                if (row.Selected)
                {
                    selectedItems.Add(DataConvert.ToString(row.Cells["colGoodId"].Value));
                }
            }

            // Without a selection nothing is sent and no dialog opens.
            if (selectedItems == null || selectedItems.Count == 0)
            {
                MessageBox.Show("请先选择需要裂变的商品");
                return;
            }

            await FissionItem(shopId, selectedItems);
        }

        /// <summary>
        /// 裂变商品
        /// </summary>
        /// <returns></returns>
        private async Task FissionItem(int shopId, IList<string> fissionGoodsIds)
        {
            // The settings dialog is built for the shop; isMultiple is called only when more than
            // one goods id is sent.
            ItemFissionSettingView view = new ItemFissionSettingView(shopId);
            if(fissionGoodsIds.Count > 1)
            {
                view.isMultiple();
            }
            // Cancelling the dialog ends the operation with no service call and no reload.
            if (view.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            var setting = view.ItemFissionSetting;

            // Usage is logged under the shop's code before the fission call starts.
            APIUtil.UseLog(shopService.GetShopById(shopId).ShopCode, "商品裂变");
            // The await keeps the UI responsive; the result text is appended to the completion
            // message.
            string result = await fissionGoodService.ItemFission(shopId, fissionGoodsIds, setting);
            MessageBoxEx.Show("商品裂变完成，" + result);
            //更新裂变状态
            fissionGoodUploadService.UpdateFissionCount(shopId, fissionGoodsIds);

            SearchData(1, pageSize);
        }

        private void Tmi_Tick(object sender, EventArgs e)
        {
            // Stopping the timer first makes this body run only once.
            Timer t = sender as Timer;
            t.Stop();

            this.SuspendLayout();
            // IntialControl must come first: ReloadDataGridView addresses cells by column name,
            // which throws if CreateColumn has not added the columns yet.
            IntialControl();

            // Pager and click handlers are attached here, not in the designer, and only once
            // because this tick runs only once.
            dgvItem.SearchDataEvent += dgvItem_SearchDataEvent;
            this.dgvItem.MyDataGridView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(MyDataGridView_CellMouseClick);
            // First load of page one with the page size just read from config.
            dgvItem_SearchDataEvent(1, pageSize);
            this.ResumeLayout();
        }

        #region --事件处理
        //店铺改变
        private void ShopSearch(object sender, EventArgs e)
        {
            SearchData(1, pageSize);
        }

        //是否上新改变
        private void OnSaleSelect(object sender, EventArgs e)
        {
            this.SearchData(1, pageSize);
        }

        private void cmbIsOnsale_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The designer wires this handler to cmbIsOnsale as well, in addition to OnSaleSelect
            // added by IntialControl.
            SearchData(1, pageSize);
        }

        //查询
        private void btnSearch_Click(object sender, EventArgs e)
        {
            SearchData(1, pageSize);
        }

        //分页改变时
        private void dgvItem_SearchDataEvent(int page, int pageSize)
        {
            // The pager supplies its own page and size, so this path does not change the pageSize
            // field.
            SearchData(page, pageSize);
        }

        //操作
        private async void MyDataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Index -1 means a header cell, so clicks on row or column headers are ignored.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                if (e.Button == MouseButtons.Right)
                {
                    // The context menu is shown at the screen cursor position on a right click
                    // over any data cell.
                    this.dgvContextMenuStrip.Show(Control.MousePosition.X, Control.MousePosition.Y);
                }
                else if (e.Button == MouseButtons.Left)
                {
                    // Rows without a FissionGood in their Tag are ignored.
                    var good = dgvItem.MyDataGridView.Rows[e.RowIndex].Tag as FissionGood;
                    if (good == null)
                    {
                        return;
                    }

                    if (dgvItem.MyDataGridView.Columns[e.ColumnIndex].Name == "colFission")
                    {
                        // As with the batch button, the shop comes from the combo, and only the
                        // clicked row's goods id is sent.
                        var shopId = DataConvert.ToInt(cmbShop.SelectedValue);
                        List<string> selectedItems = new List<string>();

                        selectedItems.Add(good.GoodsId);

                        await FissionItem(shopId, selectedItems);

                    }
                    else if (dgvItem.MyDataGridView.Columns[e.ColumnIndex].Name == "colFissionLog")
                    {
                        // The second argument is 0 from the fission log link and 1 from the split
                        // log link; the same log view serves both.
                        ItemFissionLogView view = new ItemFissionLogView(good.GoodsId,0);
                        view.ShowDialog();
                    }
                    else if (dgvItem.MyDataGridView.Columns[e.ColumnIndex].Name == "colSpiltLog")
                    {
                        ItemFissionLogView view = new ItemFissionLogView(good.GoodsId,1);
                        view.ShowDialog();
                    }
                    else if (dgvItem.MyDataGridView.Columns[e.ColumnIndex].Name == "colSplit")
                    {
                        // The split dialog receives the goods id and the shop resolved from the
                        // current combo selection.
                        var view = new ItemSplitView();
                        var shop = shopService.GetShopById(DataConvert.ToInt(cmbShop.SelectedValue));
                        view.InitItem(good.GoodsId, shop);
                        if (view.ShowDialog() == DialogResult.OK)
                        {
                            // A confirmed dialog with no split entries ends here without calling
                            // the service or reloading.
                            if (view.ItemSplitEditEntities == null || view.ItemSplitEditEntities.Count <= 0)
                            {
                                return;
                            }

                            // The split is logged under the shop code before the service runs,
                            // then the grid reloads from page one.
                            APIUtil.UseLog(shop.ShopCode,"商品裂变");
                            string result = await itemSplitService.ItemSplit(shop, good.GoodsId, view.ItemSplitEditEntities);
                            MessageBoxEx.Show("拆分商品完成，" + result);
                            SearchData(1, pageSize);
                        }
                    }
                }
            }
        }

        private void cmbIsOnsale_DrawItem(object sender, DrawItemEventArgs e)
        {
            // All four combos share one owner-draw routine in CommonHelper.
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void cmbShop_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void cmbFission_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void cmbSplit_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        /// <summary>
        /// 复制商品Id
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void copyGoodId_Click(object sender, EventArgs e)
        {
            // Ids come from the selected rows' colGoodId cells.
            var ids = GetSelectedItemsId();
            if (ids == null || ids.Count == 0)
            {
                MessageBox.Show("请先勾选需要复制的商品");
                return;
            }

            // Empty ids are dropped, so ["123", "", "456"] is copied as "123\r\n456".
            IList<string> goodIds = new List<string>();
            foreach (var id in ids)
            {
                if (!string.IsNullOrEmpty(id))
                {
                    goodIds.Add(id);
                }
            }
            Clipboard.SetText(string.Join("\r\n", goodIds));
            MessageBox.Show("已经复制所选商品Id，直接粘贴即可");
        }

        /// <summary>
        /// 删除日志
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 清空所有裂变记录ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Nothing is cleared unless the user confirms with OK.
            if (MessageBox.Show("当前操作将清空全部裂变记录，确定要清空吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // Clearing runs through the progress-bar helper, then the grid reloads page one so
                // the counts reflect the cleared log.
                CommonUtil.ExcuteUseProgessBar.Excute("清空裂变记录", false, fissionGoodService.ClearFissionLog);
                this.dgvItem_SearchDataEvent(1, pageSize);
            }
        }

        private void 清空所有拆分记录ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("当前操作将清空全部拆分记录，确定要清空吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // Same confirm, clear and reload sequence as the fission log, using the split
                // service.
                CommonUtil.ExcuteUseProgessBar.Excute("清空拆分记录", false, itemSplitService.ClearSplitLog);
                this.dgvItem_SearchDataEvent(1, pageSize);
            }
        }

        /// <summary>
        /// 下载商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void 下载商品toolStripButton_Click(object sender, EventArgs e)
        {
            await DownloadGood();
        }

        private async Task DownloadGood()
        {
            // The download dialog supplies the statuses, shop choice and optional time range;
            // cancelling it ends the download.
            DownloadStateView view = new DownloadStateView(false);
            if (view.ShowDialog() != DialogResult.OK)
            {
                return;
            }



            // Status is a comma-separated list, e.g. "1,0" becomes [1, 0].
            int[] status = view.Status.Split(',').Select(p => DataConvert.ToInt(p)).ToArray();
            int shopId = view.ShopId;

            var isByTime = view.IsByTime;
            var startTime = view.StartTime;
            var endTime = view.EndTime;

            IList<int> shopIds = new List<int>();

            // A shop Id of -1 means every shop returned for that sysid.
            if (shopId == -1)
            {
                var shops = shopService.GetShopBySysid((int)SysidEnum.拼多多);
                shopIds = shops.Select(p => p.Id).ToList();
            }
            else
            {
                shopIds.Add(shopId);
            }


            if (shopIds != null && shopIds.Count > 0)
            {
                // One trial shop in the set is enough to show the 1000-item warning; cancelling it
                // aborts the whole download.
                bool test = false;
                foreach (var item in shopIds)
                {
                    if (ShopUtil.IsTest(item))
                    {
                        test = true;
                        break;
                    }
                }
                if (test)
                {
                    if (MessageBox.Show("当前选择的店铺包含试用店铺，最多同步1000条商品，超过1000条请订购付费版本，是否继续？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                    {
                        return;
                    }
                }
            }

            List<string> result = new List<string>();
            foreach (var statu in status)
            {
                // Only statuses 0 and 1 are downloaded; any other value in the list is skipped.
                if (statu >= 0 && statu <= 1)
                {
                    // Downloads run one after another for every status and shop pair, e.g.
                    // statuses [1, 0] with two shops make four calls and four result lines.
                    foreach (var id in shopIds)
                    {
                        string s = await fissionGoodUploadService.DownLoadGood(statu, id, isByTime, startTime, endTime);
                        result.Add(s);
                    }
                }
            }

            // All result strings are shown together, one per line, before the grid reloads page
            // one.
            MessageBox.Show(string.Join(Environment.NewLine, result));

            this.dgvItem_SearchDataEvent(1, pageSize);
        }

        private void 设置每页显示数量ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PageSizeSetFissionGoodView view = new PageSizeSetFissionGoodView();
            if (view.ShowDialog() == DialogResult.OK)
            {
                // Saved under the key IntialControl reads, so the size survives the next
                // initialization.
                ConfigUtil.SaveUserConfig("Setting", "FissionGoodPageSize", DataConvert.ToString(view.PageSize));
                this.pageSize = view.PageSize;
                this.dgvItem_SearchDataEvent(1, pageSize);
            }
        }

        private async void deletegoodsBtn_Click(object sender, EventArgs e)
        {
            // Deletion uses the hidden local Id column, not the goods id.
            List<long> localIds = new List<long>();
            foreach (System.Windows.Forms.DataGridViewRow row in this.dgvItem.MyDataGridView.SelectedRows)
            {
                //勾选状态
                if (row.Selected)
                {
                    localIds.Add(DataConvert.ToLong(row.Cells["colId"].Value));
                }
            }

            // Only a non-empty selection reaches the service; the grid reloads page one after the
            // deletion finishes.
            if (localIds.Count > 0)
            {
                await fissionGoodUploadService.DeleteLocalGoods(localIds);
                SearchData(1, this.pageSize);
            }
            else
            {
                MessageBox.Show("请选选择需要删除的商品");
            }
        }

        #endregion
    }
}
