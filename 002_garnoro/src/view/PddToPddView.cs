/*
 * Lists cross-shop goods migration (or copy) records in a paged grid and lets the user filter,
 * copy ids from, delete, clear and start migrations. The constructor only wires things up and arms
 * a one-shot timer; InitialView then builds the columns, fills the three filter combo boxes and
 * runs the first search. Every filter change, button and page event goes through SearchDataAction,
 * then SearchData, then QueryItems, which runs under a progress bar and leaves totals in shared
 * fields that SearchData pushes into the pager before DisplayProduct fills the rows. Each grid row
 * keeps its ItemMove in Tag, and the copy and delete actions read the records back from there.
 */
using CCWin;
using CommonControl;
using CommonUtil;
using garnoro.common;
using garnoro.entity;
using garnoro.service;
using garnoro.view.ItemControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace garnoro.view
{
    public partial class PddToPddView : UserControl
    {
        /// <summary>
        /// Total record count written by QueryItems through an out parameter; SearchData reads it
        /// only after that call has returned.
        /// </summary>
        private int totalCount;

        /// <summary>
        /// Page count written by QueryItems through an out parameter, in the same way as
        /// totalCount.
        /// </summary>
        private int pageCount;

        /// <summary>
        /// Shop cache keyed by shop code, rebuilt on every DisplayProduct call, so each distinct
        /// shop is looked up at most once per displayed page when the lookup succeeds.
        /// </summary>
        private Dictionary<string, global::garnoro.entity.Shop> DictShop;

        private ShopService shopService = new ShopService();

        private OnlineGoodNewService onlineGoodService = new OnlineGoodNewService();

        private OnlineGoodControlNewService onlineGoodControlService = new OnlineGoodControlNewService();

        private BatchEditOffsaleNoBrandItemService batchEditOffsaleNoBrandItemService = new BatchEditOffsaleNoBrandItemService();

        private PreSaleService preSaleUploadService = new PreSaleService();

        private UpdateTemplateService preViewService = new UpdateTemplateService();

        private BatchEditGoodService batchEditGoodService = new BatchEditGoodService();

        private BatchEditShopSaleStateService batchEditShopSaleStateService = new BatchEditShopSaleStateService();

        /// <summary>
        /// Serves the shop lists, the record query, single and bulk deletes, and the shop-by-code
        /// lookups.
        /// </summary>
        private PDDToPDDService mPDDToPDDService = new PDDToPDDService();

        /// <summary>
        /// Used only by the whole-shop migration: it counts the shop's goods and runs MoveItem.
        /// </summary>
        private PDDToPDDServiceNew mPDDToPDDServiceNew = new PDDToPDDServiceNew();

        /// <summary>
        /// Only one of this and mainView is set, whichever non-null host the constructor receives;
        /// this one is passed on to MoveItem.
        /// </summary>
        private SPYHMainView spyhMainView = null;

        private MainView mainView = null;

        /// <summary>
        /// Starts at the base size and is then replaced by the saved user setting or by the page
        /// size-set dialog.
        /// </summary>
        private int pageSize = PageSizeSetView.BasePageSize;

        public PddToPddView(SPYHMainView sPYHMainView, MainView mainView)
        {
            InitializeComponent();
            // Reads the saved page size; the check below covers a missing or out-of-range value.
            pageSize = CommonUtil.DataConvert.ToInt(ConfigUtil.GetUserConfig("Setting", "PageSize"));
            // Any value outside MinPageSize..MaxPageSize, for example a stored 0 when it is below
            // MinPageSize, falls back to BasePageSize.
            if (pageSize < PageSizeSetView.MinPageSize || (pageSize > PageSizeSetView.MaxPageSize))
            {
                pageSize = PageSizeSetView.BasePageSize;
            }
            // The first non-null host wins: with both given, only sPYHMainView is subscribed, so
            // its shop-list refresh reloads both shop combo boxes here.
            if (sPYHMainView != null)
            {
                sPYHMainView.RefreshShopListEvent += RefreshShopList;
                spyhMainView = sPYHMainView;
            }
            else if (mainView != null)
            {
                mainView.RefreshShopListEvent += RefreshShopList;
                this.mainView = mainView;
            }
            // DoubleBuffered is a protected Control property, so it is set through reflection with
            // NonPublic | Instance to cut flicker while rows are redrawn.
            this.dgvItem.MyDataGridView.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance
                | System.Reflection.BindingFlags.NonPublic).SetValue(this.dgvItem.MyDataGridView, true, null);
            // A Windows Forms timer ticks on the UI message loop, so InitialView runs only after
            // the constructor has returned and the control is set up.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer() { Interval = 10 };
            // InitialView stops the timer on its first tick, so the setup and first search run
            // once.
            timer.Tick += InitialView;
            timer.Start();
        }

        /// <summary>
        /// 创建表格列
        /// </summary>
        public void CreateColumn()
        {
            // Set before any rows are added so every row made from the template gets this height.
            dgvItem.MyDataGridView.RowTemplate.Height = 28;
            //设置单个Cell样式
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // The column Names are the keys DisplayProduct and the click handler index by;
            // renaming one here without changing them breaks the row fill or the delete link.
            this.dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "colItemName",
                HeaderText = "商品名称",
                ReadOnly = true,
                MinimumWidth = 80,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
            });
            this.dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "cololdProductId",
                HeaderText = "商品Id",
                ReadOnly = true,
                MinimumWidth = 80,
                Width = 150,
                DefaultCellStyle = cellStyle,
            });
            // Both branches add the same three column names; only the header wording differs,
            // "copy" wording when AppType is 0 and "migration" wording otherwise.
            if (CommonData.AppType == 0)
            {
                this.dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn
                {
                    Name = "colOldShopName",
                    HeaderText = "复制前店铺",
                    ReadOnly = true,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
                });
                this.dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn
                {
                    Name = "colNewShopName",
                    HeaderText = "复制后店铺",
                    ReadOnly = true,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
                });
                this.dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn
                {
                    Name = "colnewProductId",
                    HeaderText = "复制后商品Id",
                    ReadOnly = true,
                    MinimumWidth = 80,
                    Width = 150,
                    DefaultCellStyle = cellStyle,
                });
            }
            else
            {
                this.dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn
                {
                    Name = "colOldShopName",
                    HeaderText = "迁移前店铺",
                    ReadOnly = true,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
                });
                this.dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn
                {
                    Name = "colNewShopName",
                    HeaderText = "迁移后店铺",
                    ReadOnly = true,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
                });
                this.dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn
                {
                    Name = "colnewProductId",
                    HeaderText = "迁移后商品Id",
                    ReadOnly = true,
                    MinimumWidth = 80,
                    Width = 150,
                    DefaultCellStyle = cellStyle,
                });
            }
            this.dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "colState",
                HeaderText = "商品状态",
                ReadOnly = true,
                DefaultCellStyle = cellStyle,
            });

            this.dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "colErrorMsg",
                HeaderText = "错误信息",
                ReadOnly = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
            });
            this.dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = "colCreateTime",
                HeaderText = "上传时间",
                ReadOnly = true,
                Width = 150,
                DefaultCellStyle = cellStyle,
            });
            // Link column whose cells DisplayProduct fills with the delete text; a left click on
            // it is handled in dgvItemCellMouseClickAction.
            this.dgvItem.MyDataGridView.Columns.Add(new DataGridViewLinkColumn
            {
                Name = "colDel",
                Width = 80,
                HeaderText = "",
                DefaultCellStyle = cellStyle
            });
            // Set once the column is in the grid: Mono's DataGridViewLinkColumn setters fail on a
            // column that has no grid yet.
            ((DataGridViewLinkColumn)this.dgvItem.MyDataGridView.Columns["colDel"]).LinkBehavior = LinkBehavior.NeverUnderline;
        }

        /// <summary>
        /// 初始化文本
        /// </summary>
        private void ResetText()
        {
            // Called only when AppType is 0, switching the toolbar button and shop labels to the
            // copy wording, matching the column headers.
            this.btnOnlineMove.Text = "跨店复制";
            this.lableNewShop.Text = "复制后的店铺";
            this.label13.Text = "复制前的店铺";
        }

        /// <summary>
        /// 初始化商品状态下拉框
        /// </summary>
        private void InitCmbState()
        {
            // Detached while the list is rebuilt so that filling it and preselecting a value do
            // not each start a search.
            this.cmbState.SelectedIndexChanged -= CmbStateSelectedIndexChanged;
            IList<Bean> condition = new List<Bean>();
            // Values are strings: "-1" means no state filter, "1" success and "0" failure;
            // SearchData converts the chosen value to an int.
            condition.Add(new Bean("所有状态", "-1"));
            condition.Add(new Bean("成功", "1"));
            condition.Add(new Bean("失败", "0"));
            cmbState.DrawPanel(condition);
            // Preselects "all states" while the handler is still detached, so no search runs here.
            cmbState.SelectedValue = "-1";
            this.cmbState.SelectedIndexChanged += CmbStateSelectedIndexChanged;
        }

        /// <summary>
        /// 初始化旧店铺下拉框
        /// </summary>
        private void InitOldShopCombox()
        {
            this.cmbOldShop.SelectedIndexChanged -= CmbOldShopSelectedIndexChanged;
            // The service list gets an "all shops" entry with value "-1" at index 0; SearchData
            // passes that -1 on as "no shop filter".
            IList<Bean> condition = mPDDToPDDService.GetShops();
            condition.Insert(0, new Bean("所有店铺", "-1"));
            cmbOldShop.DrawPanel(condition);
            this.cmbOldShop.SelectedIndexChanged += CmbOldShopSelectedIndexChanged;
        }

        /// <summary>
        /// 初始化新店铺下拉框
        /// </summary>
        private void InitNewShopCombox()
        {
            // Same pattern as the old-shop box: detach, refill from the service with "all shops"
            // first, reattach.
            this.cmbNewShop.SelectedIndexChanged -= CmbNewShopSelectedIndexChanged;
            IList<Bean> condition = mPDDToPDDService.GetShops();
            condition.Insert(0, new Bean("所有店铺", "-1"));
            cmbNewShop.DrawPanel(condition);
            this.cmbNewShop.SelectedIndexChanged += CmbNewShopSelectedIndexChanged;
        }

        /// <summary>
        /// 查询数据
        /// </summary>
        /// <param name="page">页码</param>
        /// <param name="pageSize">页大小</param>
        public void SearchData(int page, int pageSize)
        {
            // Each filter defaults to -1 (no filter) and stays so when the matching combo box has
            // no selected value.
            int State = -1;
            int oldShopId = -1;
            int newShopId = -1;
            string condition = string.Empty;
            if (this.cmbState.SelectedValue != null)
            {
                State = CommonUtil.DataConvert.ToInt(this.cmbState.SelectedValue.ToString());
            }
            if (this.cmbNewShop.SelectedValue != null)
            {
                newShopId = CommonUtil.DataConvert.ToInt(this.cmbNewShop.SelectedValue.ToString());
            }
            if (cmbOldShop.SelectedValue != null)
            {
                oldShopId = CommonUtil.DataConvert.ToInt(cmbOldShop.SelectedValue.ToString());
            }
            // The text box starts with the placeholder "请输入商品标题"; while it still shows that, the
            // title filter stays empty instead of searching for the placeholder.
            if (txtSearchCondition.Text != "请输入商品标题")
            {
                condition = txtSearchCondition.Text;
            }
            // QueryItems reads the array by position, so this order (state, new shop, old shop,
            // title, page, size) must match it. If the result is not an IList<ItemMove>, the
            // as-cast yields null and DisplayProduct only clears the grid.
            IList<ItemMove> products = CommonUtil.ExcuteUseProgessBar
                .Excute("查询迁移信息", false, QueryItems,
                new object[] { State, newShopId, oldShopId, condition, page, pageSize }) as IList<ItemMove>;
            // totalCount and pageCount were just written by QueryItems through its out parameters,
            // so this must come after the query.
            this.dgvItem.TotalCount = totalCount;
            this.dgvItem.PageCount = pageCount;
            this.dgvItem.PageSize = pageSize;
            this.dgvItem.PageNum = page;
            // Rows are filled before DisplayTotalInfo so the pager summary is shown alongside the
            // new page.
            DisplayProduct(products);
            this.dgvItem.DisplayTotalInfo();
        }

        /// <summary>
        /// 按条件查询迁移信息
        /// </summary>
        /// <param name="args">状态、迁移后店铺、迁移前店铺、标题、页码、页大小</param>
        /// <returns></returns>
        private object QueryItems(object[] args)
        {
            // Example: choosing "成功" and leaving both shops on "all shops" gives args {1, -1, -1,
            // "", 1, pageSize}, so state=1, newShopId=-1, oldShopId=-1.
            int state = CommonUtil.DataConvert.ToInt(args[0]);
            int newShopId = CommonUtil.DataConvert.ToInt(args[1]);
            int oldShopId = CommonUtil.DataConvert.ToInt(args[2]);
            string condition = CommonUtil.DataConvert.ToString(args[3]);
            int page = CommonUtil.DataConvert.ToInt(args[4]);
            int size = CommonUtil.DataConvert.ToInt(args[5]);
            // The service takes the old shop before the new shop, the reverse of the args order;
            // the out values land in the fields SearchData reads next.
            return mPDDToPDDService.GetItemsByCondition
                (state, oldShopId, newShopId, page, size, out totalCount, out pageCount, condition);
        }

        /// <summary>
        /// 显示商品信息
        /// </summary>
        /// <param name="goods"></param>
        public void DisplayProduct(IList<ItemMove> goods)
        {
            // A new cache per call means shop names are re-fetched for each page shown, but only
            // once per distinct code within it.
            DictShop = new Dictionary<string, global::garnoro.entity.Shop>();
            this.dgvItem.MyDataGridView.Rows.Clear();
            if (goods != null)
            {
                foreach (ItemMove good in goods)
                {
                    // Rows.Add() returns the new row's index, which is used to fetch the row and
                    // fill its cells by column name.
                    int itemIndex = dgvItem.MyDataGridView.Rows.Add();
                    DataGridViewRow row = this.dgvItem.MyDataGridView.Rows[itemIndex];
                    // The ItemMove kept in Tag is what GetSelectedItems, GetCheckedItemMove and
                    // the delete link read back later.
                    row.Tag = good;

                    row.Cells["colItemName"].Value = good.goodsName;
                    row.Cells["cololdProductId"].Value = good.oldGoodsId;
                    row.Cells["colErrorMsg"].Value = good.errMsg;
                    // Only state 0 counts as failure; any other value, not only 1, is shown as
                    // success in green.
                    if (good.state == 0)
                    {
                        row.Cells["colState"].Value = "失败";
                        row.Cells["colState"].Style.ForeColor = Color.Red;
                    }
                    else
                    {
                        row.Cells["colState"].Value = "成功";
                        row.Cells["colState"].Style.ForeColor = Color.Green;
                    }
                    // DateTime.MinValue is treated as "no time" and shown as an empty cell.
                    if (good.CreateTime == DateTime.MinValue)
                    {
                        row.Cells["colCreateTime"].Value = "";
                    }
                    else
                    {
                        row.Cells["colCreateTime"].Value = good.CreateTime;
                    }
                    // A code already cached reuses its shop name. A lookup that returned null is
                    // never stored, so that code is queried again for every row that carries it.
                    if (DictShop.ContainsKey(good.oldShopId))
                    {
                        if (DictShop[good.oldShopId] != null)
                        {
                            row.Cells["colOldShopName"].Value = DictShop[good.oldShopId].ShopName;
                        }
                    }
                    else
                    {
                        // First sighting of this code on the page: fetched from the service and
                        // cached only when found; otherwise the shop-name cell stays empty.
                        global::garnoro.entity.Shop shop = mPDDToPDDService.GetShopByCode(good.oldShopId);
                        if (shop != null)
                        {
                            DictShop[good.oldShopId] = shop;
                            row.Cells["colOldShopName"].Value = shop.ShopName;
                        }
                    }
                    // Same cache-or-fetch steps for the destination shop, sharing the same
                    // dictionary, so a shop that is the source in one row and the target in
                    // another is fetched once.
                    if (DictShop.ContainsKey(good.newShopId))
                    {
                        if (DictShop[good.newShopId] != null)
                        {
                            row.Cells["colNewShopName"].Value = DictShop[good.newShopId].ShopName;
                        }
                    }
                    else
                    {
                        global::garnoro.entity.Shop shop = mPDDToPDDService.GetShopByCode(good.newShopId);
                        if (shop != null)
                        {
                            DictShop[good.newShopId] = shop;
                            row.Cells["colNewShopName"].Value = shop.ShopName;
                        }
                    }
                    // The delete text below makes the link cell clickable; its value is not read
                    // back, since the click handler checks the column name.
                    row.Cells["colnewProductId"].Value = good.newGoodsId;
                    row.Cells["colDel"].Value = "删除";
                }
            }
        }

        /// <summary>
        /// 获取选中的迁移信息 
        /// </summary>
        /// <returns></returns>
        public IList<ItemMove> GetSelectedItems()
        {
            // Reads highlighted rows, not the checkbox column; rows come back in the grid's
            // SelectedRows order.
            IList<ItemMove> result = new List<ItemMove>();
            foreach (DataGridViewRow row in this.dgvItem.MyDataGridView.SelectedRows)
            {
                ItemMove itemMove = row.Tag as ItemMove;
                result.Add(itemMove);
                Application.DoEvents();
            }
            return result;
        }

        /// <summary>
        /// Handler for the host view's RefreshShopListEvent: rebuilds both shop lists without
        /// starting a search.
        /// </summary>
        private void RefreshShopList()
        {
            InitOldShopCombox();
            InitNewShopCombox();
        }

        /// <summary>
        /// 窗口初始化
        /// </summary>
        private void InitialView(object sender, EventArgs e)
        {
            (sender as System.Windows.Forms.Timer).Stop();
            // Layout is suspended while columns and combo boxes are built, then resumed after the
            // first search has filled the grid.
            this.SuspendLayout();
            CreateColumn();
            InitCmbState();
            InitOldShopCombox();
            InitNewShopCombox();
            if (CommonData.AppType == 0)
            {
                ResetText();
            }
            // Hooked only after the columns exist, so pager events and cell clicks cannot reach a
            // grid without its named columns.
            dgvItem.SearchDataEvent += SearchDataAction;
            dgvItem.MyDataGridView.CellMouseClick += dgvItemCellMouseClickAction;
            // The first load always starts at page 1 with the configured page size.
            SearchDataAction(1, pageSize);
            this.ResumeLayout();
        }

        /// <summary>
        /// Any filter change restarts from page 1, since the old page number may lie past the end
        /// of the filtered result.
        /// </summary>
        private void CmbStateSelectedIndexChanged(object sender, EventArgs e)
        {
            SearchDataAction(1, pageSize);
        }

        private void CmbOldShopSelectedIndexChanged(object sender, EventArgs e)
        {
            SearchDataAction(1, pageSize);
        }

        private void CmbNewShopSelectedIndexChanged(object sender, EventArgs e)
        {
            SearchDataAction(1, pageSize);
        }

        /// <summary>
        /// Re-reads all filters, including the title text box, which starts no search on its own.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            SearchDataAction(1, pageSize);
        }

        /// <summary>
        /// 设置每页加载数量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsPageSet_Click(object sender, EventArgs e)
        {
            // Only OK applies the change: the new size is saved to the user config, used from then
            // on and the list reloads at page 1.
            PageSizeSetView pageSizeSetView = new PageSizeSetView();
            if (pageSizeSetView.ShowDialog() == DialogResult.OK)
            {
                ConfigUtil.SaveUserConfig("Setting", "PageSize",
                CommonUtil.DataConvert.ToString(pageSizeSetView.PageSize));
                // Set after saving, so the next constructor run sees the same size through the
                // stored config.
                pageSize = pageSizeSetView.PageSize;
                SearchDataAction(1, pageSize);
            }
        }

        /// <summary>
        /// 复制迁移前商品ID
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void copyoldGoodId_Click(object sender, EventArgs e)
        {
            // Works on highlighted rows; with none selected it warns and stops before touching the
            // clipboard.
            IList<ItemMove> moves = GetSelectedItems();
            if (moves == null || moves.Count == 0)
            {
                MessageBox.Show("请先勾选需要复制的商品");
                return;
            }
            string str = "";
            foreach (ItemMove itemMove in moves)
            {
                if (!string.IsNullOrEmpty(itemMove.oldGoodsId))
                {
                    // Each non-empty id is followed by CRLF, so two rows with ids "A" and "B" give
                    // "A\r\nB\r\n"; rows with an empty id are skipped.
                    str += itemMove.oldGoodsId + "\r\n";
                }
            }
            // When every selected row lacks an id, the clipboard is left unchanged and the user is
            // told instead.
            if (string.IsNullOrEmpty(str))
            {
                MessageBox.Show("所选商品没有可复制的商品Id");
                return;
            }
            Clipboard.SetText(str);
            MessageBox.Show("已经复制所选迁移前商品Id，直接粘贴即可");
        }

        /// <summary>
        /// 复制迁移后商品ID
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void copyNewGoodId_Click(object sender, EventArgs e)
        {
            // Same steps as copyoldGoodId_Click, but collecting the destination goods ids.
            IList<ItemMove> moves = GetSelectedItems();
            if (moves == null || moves.Count == 0)
            {
                MessageBox.Show("请先勾选需要复制的商品");
                return;
            }
            string str = "";
            foreach (ItemMove itemMove in moves)
            {
                if (!string.IsNullOrEmpty(itemMove.newGoodsId))
                {
                    str += itemMove.newGoodsId + "\r\n";
                }
            }
            if (string.IsNullOrEmpty(str))
            {
                MessageBox.Show("所选商品没有可复制的商品Id");
                return;
            }
            Clipboard.SetText(str);
            MessageBox.Show("已经复制所选迁移后商品Id，直接粘贴即可");
        }

        /// <summary>
        /// 搜索数据
        /// </summary>
        /// <param name="currentPage"></param>
        /// <param name="pageSize"></param>
        private void SearchDataAction(int currentPage, int pageSize)
        {
            // Single entry point for every reload, also attached to the pager's SearchDataEvent,
            // so page changes go through the same SearchData path.
            this.SearchData(currentPage, pageSize);
        }

        /// <summary>
        /// 表格控件点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvItemCellMouseClickAction(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Negative indices mean a header cell was clicked; those clicks are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            //右键
            if (e.Button == MouseButtons.Right)
            {
                // Right-click on any data cell opens the row menu at the cursor's screen position,
                // which Control.MousePosition reports.
                dgvContextMenuStrip.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
            else if (e.Button == MouseButtons.Left)//左键
            {
                ItemMove itemMove = dgvItem.MyDataGridView.Rows[e.RowIndex].Tag as ItemMove;
                // Only a left click in the delete link column of a row that carries an ItemMove
                // deletes anything.
                if (itemMove != null && dgvItem.MyDataGridView.Columns[e.ColumnIndex].Name == "colDel")
                {
                    // Deletes by record Id with no confirmation, then reloads from page 1, so the
                    // user loses their current page.
                    mPDDToPDDService.DeleteGood(itemMove.Id);
                    MessageBox.Show("删除成功");
                    SearchDataAction(1, pageSize);
                }
            }
        }

        /// <summary>
        /// 下拉重绘
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbState_DrawItem(object sender, DrawItemEventArgs e)
        {
            // All three combo boxes use owner-draw mode (set in the designer), so each must
            // delegate item drawing to the shared helper or its items are not painted.
            CommonHelper.CmbDrawItem(sender, e);
        }

        /// <summary>
        /// 下拉重绘
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbOldShop_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        /// <summary>
        /// 下拉重绘
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbNewShop_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        /// <summary>
        /// 素材记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMaterialLog_Click(object sender, EventArgs e)
        {
            // Opens modally; the list is not reloaded afterwards.
            MaterialLogView materialLogView = new MaterialLogView();
            materialLogView.ShowDialog();
        }

        /// <summary>
        /// 删除已选择迁移记录
        /// </summary>
        private void DeleteSelectedRecord()
        {
            // Unlike the copy actions, this uses the checked rows from the "checkBox" column
            // rather than highlighted rows.
            IList<ItemMove> items = GetCheckedItemMove();
            if (items == null || items.Count == 0)
            {
                MessageBox.Show("请先勾选需要删除的迁移记录");
                return;
            }
            // Asks for confirmation first, since records are removed with no undo; Cancel leaves
            // everything unchanged.
            if (MessageBox.Show("当前功能仅删除迁移记录，确定要删除吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // The whole checked list goes to DeleteMoveLog as one argument, then the grid
                // reloads at page 1.
                CommonUtil.ExcuteUseProgessBar.Excute("删除迁移记录", false, mPDDToPDDService.DeleteMoveLog, new object[] { items });
                SearchDataAction(1, pageSize);
            }
        }

        /// <summary>
        /// 获得选择的商品
        /// </summary>
        /// <returns></returns>
        private IList<ItemMove> GetCheckedItemMove()
        {
            IList<ItemMove> list = new List<ItemMove>();
            foreach (DataGridViewRow row in this.dgvItem.MyDataGridView.Rows)
            {
                // A row counts as checked when its "checkBox" cell text equals "true" ignoring
                // case; a null value counts as unchecked.
                if (row.Cells["checkBox"].Value != null && row.Cells["checkBox"].Value.ToString().ToLower() == "true")
                {
                    ItemMove good = row.Tag as ItemMove;
                    list.Add(good);
                }
            }
            return list;
        }

        /// <summary>
        /// async void because it is an event handler: the UI stays responsive while MoveItem is
        /// awaited, and the code after the await runs once the migration finishes.
        /// </summary>
        private async void btnOnlineMove_Click(object sender, EventArgs e)
        {
            PddToPddSelectViewSH pddToPddSelectView = new PddToPddSelectViewSH();
            if (pddToPddSelectView.ShowDialog() == DialogResult.OK && pddToPddSelectView.PDDToPDDTaskEntity != null)
            {
                // When the dialog's task is not for the whole shop, this handler does no migration
                // of its own and only reloads the list.
                if (!pddToPddSelectView.PDDToPDDTaskEntity.IsAll)
                {
                    SearchDataAction(1, pageSize);
                    return;
                }
                // Counts the source shop's goods, using the IsOnsale flag from the dialog, to
                // decide whether a whole-shop migration has anything to move.
                int count = mPDDToPDDServiceNew.GetShopGoodCount(pddToPddSelectView.PDDToPDDTaskEntity.FromShopId, pddToPddSelectView.PDDToPDDTaskEntity.IsOnsale);
                if (count > 0)
                {
                    // The count, the source shop and the task entity are passed to MoveItem;
                    // spyhMainView is null when the view was built with a MainView host.
                    string message = await mPDDToPDDServiceNew.MoveItem(count, pddToPddSelectView.PDDToPDDTaskEntity.FromShopId, null, pddToPddSelectView.PDDToPDDTaskEntity, spyhMainView);
                    MessageBoxEx.Show("迁移数据完成，" + message);
                    SearchDataAction(1, pageSize);
                }
                else
                {
                    // Reached when the count is zero or less; no migration is attempted and the
                    // list is not reloaded.
                    MessageBoxEx.Show("待迁移店铺未查询到有上架商品!");
                }
            }
        }

        private void btnDelSelectRecord_Click(object sender, EventArgs e)
        {
            DeleteSelectedRecord();
        }

        private void btnClearMoveRecord_Click(object sender, EventArgs e)
        {
            // Clears every record rather than only the filtered ones, so it asks for confirmation
            // first.
            if (MessageBox.Show("当前操作将清空全部迁移记录，确定要清空吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // ClearMoveLog takes no arguments, hence the empty array; the grid reloads at page
                // 1 afterwards.
                CommonUtil.ExcuteUseProgessBar.Excute("清空迁移记录", false, mPDDToPDDService.ClearMoveLog, new object[0]);
                SearchDataAction(1, pageSize);
            }
        }

        /// <summary>
        /// 使用网页版
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkOnline_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // This link starts hidden (Visible is false in the designer), so it is reachable only
            // if something shows it.
            CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser("https://shop.example/shop/auth");
        }

        /// <summary>
        /// 复制网页版链接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkCopyOnline_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Copies the same address that linkOnline opens; this link also starts hidden.
            Clipboard.SetText("https://shop.example/shop/auth");
            MessageBox.Show("大侠商品优化网页版链接已复制成功，直接在浏览器中粘贴访问即可");
        }
    }
}
