/*
 * Shows a paged list of goods fetched from a remote API in dgvItem, lets the user copy checked
 * rows into dgvCatchItem, and collects a shop and a freight template before closing with OK. The
 * constructor builds the same column set on both grids, loads the shop list and fetches page 1.
 * The pager's SearchDataEvent and the search button both go back through Search. Choosing a shop
 * reloads the template combo for that shop. _selectItemIdList is shared by the add step, so each
 * item id is copied at most once per form instance. Shopid and TemplateId are filled only when the
 * start button passes its checks.
 */
using CommonControl;
using garnoro.common;
using garnoro.entity;
using garnoro.service;
using PDDSDK.Request.Goods;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// 选货商选择商品列表
    /// </summary>
    public partial class GoodGoodsListView : CCWin.Skin_Mac
    {
        /// <summary>
        /// Service used by GetCmbShop to list the shops in the shop combo; the constructor assigns
        /// it before RlushShopCmd runs.
        /// </summary>
        public ItemListMainService ItemListMainService { get; set; }

        /// <summary>
        /// Ids already copied into dgvCatchItem. btnAddCatch_Click checks and appends to it, and
        /// nothing in this class removes entries, so an id stays blocked from re-adding across
        /// pages and searches.
        /// </summary>
        public IList<int> _selectItemIdList { get; set; }
        /// <summary>
        /// Set by btnStart_Click from the shop combo's value just before DialogResult becomes OK;
        /// it stays null if the dialog is cancelled.
        /// </summary>
        public string Shopid { get; set; }
        /// <summary>
        /// Template id from the template combo, filled in the same step as Shopid.
        /// </summary>
        public string TemplateId { get; set; }

        public GoodGoodsListView(ItemListMainService itemListService)
        {
            ItemListMainService = itemListService;
            // InitializeComponent must run first because every following line touches
            // designer-created controls.
            InitializeComponent();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
            // Columns are created before Search(1) below, since Search and both click handlers
            // look up cells by column name.
            InitItemDataGridView();

            // The pager raises SearchDataEvent with the requested page, and the handler reloads
            // that page from the API.
            dgvItem.SearchDataEvent += this.DataGridViewPage_SearchDataEvent;
            ((DataGridView)this.dgvItem.MyDataGridView).CellMouseClick += DataGridView_CellMouseClick;
            this.dgvCatchItem.CellMouseClick += DgvCatchItem_CellMouseClick;
            _selectItemIdList = new List<int>();
            // The shop list is loaded before the first search; the template combo is filled only
            // by RefreshTemplate once a shop is chosen.
            RlushShopCmd();
            Search(1);
        }

        private void DgvCatchItem_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Negative indices mean the click hit a header row or header column, which has no data
            // cell to read.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                // Only a left click on the name column acts; the URL is read from the same row's
                // colItemCatchUrl cell, converted to text and opened in the default browser.
                if (dgvCatchItem.Columns[e.ColumnIndex].Name == "colItemName")
                {
                    CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser(CommonUtil.DataConvert.ToString(dgvCatchItem.Rows[e.RowIndex].Cells["colItemCatchUrl"].Value));
                }
            }
        }

        private void DataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                // Same rule as the catch grid: a left click on the product name opens that row's
                // catch URL.
                if (((DataGridView)dgvItem.MyDataGridView).Columns[e.ColumnIndex].Name == "colItemName")
                {
                    CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser(CommonUtil.DataConvert.ToString(((DataGridView)dgvItem.MyDataGridView).Rows[e.RowIndex].Cells["colItemCatchUrl"].Value));
                }
            }
        }

        /// <summary>
        /// pagesize is not used; Search always asks for 200 rows per page.
        /// </summary>
        private void DataGridViewPage_SearchDataEvent(int currentpage, int pagesize)
        {
            Search(currentpage);
        }

        /// <summary>
        /// Both grids get the same column names in the same order, which lets btnAddCatch_Click
        /// copy cells by name from one grid to the other. colItemId is hidden but still holds the
        /// id used for duplicate checks.
        /// </summary>
        private void InitItemDataGridView()
        {
            ((DataGridView)dgvItem.MyDataGridView).Rows.Clear();
  
            ((DataGridView)dgvItem.MyDataGridView).Columns.Add(new DataGridViewLinkColumn() { Name = "colItemName", HeaderText = "商品名称", ReadOnly = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill, MinimumWidth = 80 });
            ((DataGridView)dgvItem.MyDataGridView).Columns.Add(new DataGridViewLinkColumn() { Name = "colItemId", HeaderText = "商品id", ReadOnly = true, MinimumWidth = 80, Visible = false });
            ((DataGridView)dgvItem.MyDataGridView).Columns.Add(new DataGridViewTextBoxColumn() { Name = "colSysid", HeaderText = "所属平台", ReadOnly = true });
            ((DataGridView)dgvItem.MyDataGridView).Columns.Add(new DataGridViewTextBoxColumn() { Name = "colItemCatchUrl", HeaderText = "商品链接", ReadOnly = true });
            ((DataGridView)dgvItem.MyDataGridView).Columns.Add(new DataGridViewTextBoxColumn() { Name = "colItemOldPrice", HeaderText = "商品抓取价", ReadOnly = true });
            ((DataGridView)dgvItem.MyDataGridView).Columns.Add(new DataGridViewTextBoxColumn() { Name = "colItemPrice", HeaderText = "商品团购价", ReadOnly = true, MinimumWidth = 80 });
            ((DataGridView)dgvItem.MyDataGridView).Columns.Add(new DataGridViewTextBoxColumn() { Name = "colShopName", HeaderText = "店铺名称", ReadOnly = true });
            ((DataGridView)dgvItem.MyDataGridView).Columns.Add(new DataGridViewTextBoxColumn() { Name = "colProductCategory", HeaderText = "商品类目", ReadOnly = true });

            dgvCatchItem.Rows.Clear();
            dgvCatchItem.Columns.Add(new DataGridViewLinkColumn() { Name = "colItemName", HeaderText = "商品名称", ReadOnly = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill, MinimumWidth = 80 });
            dgvCatchItem.Columns.Add(new DataGridViewLinkColumn() { Name = "colItemId", HeaderText = "商品id", ReadOnly = true, MinimumWidth = 80, Visible = false });
            dgvCatchItem.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colSysid", HeaderText = "所属平台", ReadOnly = true });
            dgvCatchItem.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colItemCatchUrl", HeaderText = "商品链接", ReadOnly = true });
            dgvCatchItem.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colItemOldPrice", HeaderText = "商品抓取价", ReadOnly = true });
            dgvCatchItem.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colItemPrice", HeaderText = "商品团购价", ReadOnly = true, MinimumWidth = 80 });
            dgvCatchItem.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colShopName", HeaderText = "店铺名称", ReadOnly = true });
            dgvCatchItem.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colProductCategory", HeaderText = "商品类目", ReadOnly = true });
        }

        /// <summary>
        /// 搜索
        /// </summary>
        /// <param name="page"></param>
        private void Search(int page)
        {
            // Rows are cleared before the request, so a null result leaves the grid blank while
            // the pager keeps its earlier counts.
            DataGridView dgvToken = (DataGridView)dgvItem.MyDataGridView;
            dgvToken.Rows.Clear();
            // The keyword text is sent as entered, even when empty; the page size of 200 must
            // match the PageSize and the divisor set below.
            var result = APIUtil.EldaniaShGoodgoodsListGet(new EldaniaShGoodgoodsListGetRequest()
            {
                searchWord = txbKeyWords.Text,
                page = page,
                pagesize = 200
            });

            if (result != null && result.ItemList != null)
            {
                dgvItem.TotalCount = result.totalCount;
                dgvItem.PageSize = 200;
                // Ceiling division: a totalCount of 450 gives 450/200 = 2, plus one for the
                // remainder of 50, so 3 pages; 400 gives exactly 2; 0 gives 0.
                int PageCount = result.totalCount / 200;//总页数
                if (result.totalCount % 200 != 0)
                {
                    PageCount++;
                }
                dgvItem.PageCount = PageCount;
                dgvItem.PageNum = page;
                foreach (var item in result.ItemList)
                {
                    int rowindex = dgvToken.Rows.Add();
                    DataGridViewRow dataGridViewRow = dgvToken.Rows[rowindex];
                    // The row keeps the whole result item in Tag, while the visible cells hold the
                    // fields copied below.
                    dataGridViewRow.Tag = item;
                    dataGridViewRow.Cells["colItemName"].Value = item.GoodsName;
                    dataGridViewRow.Cells["colItemId"].Value = item.Id;
                    // CatchSysid is converted to int and mapped to a display name; a value
                    // matching none of the cases leaves colSysid empty. The 货源城 case is shown as
                    // 1688.
                    switch (CommonUtil.DataConvert.ToInt(item.CatchSysid))
                    {
                        case (int)CatchSysidEnum.淘宝:
                            dataGridViewRow.Cells["colSysid"].Value = "淘宝/天猫";
                            break;
                        case (int)CatchSysidEnum.京东:
                            dataGridViewRow.Cells["colSysid"].Value = "京东";
                            break;
                        case (int)CatchSysidEnum.一起做网店:
                            dataGridViewRow.Cells["colSysid"].Value = "一起做网店";
                            break;
                        case (int)CatchSysidEnum.搜款网:
                            dataGridViewRow.Cells["colSysid"].Value = "搜款网";
                            break;
                        case (int)CatchSysidEnum.微店:
                            dataGridViewRow.Cells["colSysid"].Value = "微店";
                            break;
                        case (int)CatchSysidEnum.网商园:
                            dataGridViewRow.Cells["colSysid"].Value = "网商园";
                            break;
                        case (int)CatchSysidEnum.货源城:
                            dataGridViewRow.Cells["colSysid"].Value = "1688";
                            break;
                        default:
                            break;
                    }
                    dataGridViewRow.Cells["colShopName"].Value = item.ShopName;
                    dataGridViewRow.Cells["colItemCatchUrl"].Value = item.CatchUrl;
                    dataGridViewRow.Cells["colItemOldPrice"].Value = item.CatchMinPrice;
                    dataGridViewRow.Cells["colItemPrice"].Value = item.MinTeamPrice;
                    dataGridViewRow.Cells["colProductCategory"].Value = item.FirstCname;
                }
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A new search always starts again at page 1 with the current keyword text.
            Search(1);
        }

        /// <summary>
        /// 选择添加到待抓取
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddCatch_Click(object sender, EventArgs e)
        {
            // Walks only the rows of the page now shown, because Search clears the grid on every
            // page change.
            foreach (DataGridViewRow item in ((DataGridView)dgvItem.MyDataGridView).Rows)
            {
                // A row is copied when its checkBox cell's text is "true" in any letter case and
                // its id is not yet in _selectItemIdList; a null checkbox value counts as
                // unchecked.
                if (item.Cells["checkBox"].Value != null && item.Cells["checkBox"].Value.ToString().ToLower() == "true" && !_selectItemIdList.Contains(CommonUtil.DataConvert.ToInt(item.Cells["colItemId"].Value)))
                {
                    // Rows.Add returns the new row's index, which is used to fetch that row and
                    // fill each cell by the shared column names.
                    DataGridViewRow addRow = dgvCatchItem.Rows[dgvCatchItem.Rows.Add()];
                    addRow.Cells["colItemName"].Value = item.Cells["colItemName"].Value;
                    addRow.Cells["colItemId"].Value = item.Cells["colItemId"].Value;
                    addRow.Cells["colSysid"].Value = item.Cells["colSysid"].Value;
                    addRow.Cells["colShopName"].Value = item.Cells["colShopName"].Value;
                    addRow.Cells["colItemCatchUrl"].Value = item.Cells["colItemCatchUrl"].Value;
                    addRow.Cells["colItemOldPrice"].Value = item.Cells["colItemOldPrice"].Value;
                    addRow.Cells["colItemPrice"].Value = item.Cells["colItemPrice"].Value;
                    addRow.Cells["colProductCategory"].Value = item.Cells["colProductCategory"].Value;
                    // Recording the id after copying stops a second click, or the same item found
                    // again by a later search, from adding a duplicate row.
                    _selectItemIdList.Add(CommonUtil.DataConvert.ToInt(item.Cells["colItemId"].Value));
                }
            }
        }

        /// <summary>
        /// 选择店铺
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbShop_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshTemplate();
        }

        private void RefreshTemplate()
        {
            int logisticsIdPDD = 0;
            // The placeholder entry carries the value -1, so with no shop or the placeholder
            // chosen the template combo is left as it was.
            if (cmbShop.SelectedValue == null || cmbShop.SelectedValue.ToString() == "-1")
            {
                return;
            }            
            // The shop combo's value, a shop Id stored as text, is converted to int and passed as
            // the second argument of the template request.
            logisticsIdPDD = CommonUtil.DataConvert.ToInt(cmbShop.SelectedValue.ToString());            
            var data = GetCmbTemplate(logisticsIdPDD);
            // GetCmbTemplate always includes the placeholder, so this check always passes and the
            // combo is redrawn even when no templates came back.
            if (data != null && data.Count > 0)
            {
                cmbTemplate.DrawPanel(data);
                // A template id saved in the user config under item/itemtemplate takes priority
                // over the default choice.
                var selectVal = ConfigUtil.GetUserConfig("item", "itemtemplate");
                if (!string.IsNullOrEmpty(selectVal))
                {
                    cmbTemplate.SelectedValue = selectVal;
                }
                else
                {
                    // Index 0 is the placeholder. With only the placeholder it stays selected;
                    // otherwise the first real template is picked, e.g. three templates give four
                    // entries and index 1.
                    cmbTemplate.SelectedIndex = data.Count == 1 ? 0 : 1;
                }
            }
        }

        public void RlushShopCmd()
        {
            var data = GetCmbShop();
            cmbShop.DrawPanel(data);
        }

        /// <summary>
        /// 获取运费模板数据
        /// </summary>
        /// <returns></returns>
        private IList<CommonUtil.Bean> GetCmbTemplate(int logisticsIdPDD)
        {
            IList<CommonUtil.Bean> data = new List<CommonUtil.Bean>();
            data.Add(new CommonUtil.Bean("请选择运费模板", "-1"));
            // Only the first page of at most 20 templates is requested, so any further templates
            // do not appear in the combo.
            var result = APIUtil.pddLogisticsTemplateGet(new PDDSDK.Request.pddLogisticsTemplateGetRequest()
            {
                page = 1,
                page_size = 20,
                goods_status = 1,
            }, logisticsIdPDD);
            // A null at any level of the response, or an empty list, yields just the placeholder.
            if (result != null && result.UploadResult != null && result.UploadResult.costTemplateList != null && result.UploadResult.costTemplateList.Count > 0)
            {
                foreach (var item in result.UploadResult.costTemplateList)
                {
                    CommonUtil.Bean cbdata = new CommonUtil.Bean();
                    cbdata.Name = item.costTemplateName;
                    cbdata.Value = item.costTemplateId;
                    data.Add(cbdata);
                }
            }
            return data;
        }

        /// <summary>
        /// 获取店铺下拉数据源
        /// </summary>
        /// <returns></returns>
        private IList<CommonUtil.Bean> GetCmbShop()
        {
            // Only shops of the 拼多多 sysid are offered. Each becomes an entry whose value is the
            // shop Id as text, listed after a -1 placeholder; a null result leaves only the
            // placeholder.
            var data = ItemListMainService.GetShopBySysid((int)SysidEnum.拼多多);
            IList<CommonUtil.Bean> newCmbData = new List<CommonUtil.Bean>();
            CommonUtil.Bean cb1 = new CommonUtil.Bean("请选择店铺", "-1");
            newCmbData.Add(cb1);
            if (data != null)
            {
                foreach (garnoro.entity.Shop item in data)
                {
                    CommonUtil.Bean cb2 = new CommonUtil.Bean(item.ShopName, CommonUtil.DataConvert.ToString(item.Id));
                    newCmbData.Add(cb2);
                }
            }
            return newCmbData;
        }

        /// <summary>
        /// 按钮开始抓取点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStart_Click(object sender, EventArgs e)
        {
            // Both combos use -1 for their placeholder, so that value counts as nothing chosen,
            // and the dialog stays open after the message.
            if (cmbShop.SelectedValue == null || cmbShop.SelectedValue.ToString() == "-1")
            {
                MessageBox.Show("未选择抓取店铺，请先选择！");
                return;
            }
            if (cmbTemplate.SelectedValue == null || cmbTemplate.SelectedValue.ToString() == "-1")
            {
                MessageBox.Show("未选择运费模板，请先选择！");
                return;
            }
            Shopid = CommonUtil.DataConvert.ToString(cmbShop.SelectedValue);
            TemplateId = CommonUtil.DataConvert.ToString(cmbTemplate.SelectedValue);            
            // Setting DialogResult closes a form shown with ShowDialog, after which the caller can
            // read Shopid and TemplateId.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel closes a modal form the same way and leaves Shopid and TemplateId unchanged.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Both combos are set to OwnerDrawVariable in the designer, so each item is painted by the
        /// shared CmbDrawItem helper.
        /// </summary>
        private void cmbTemplate_DrawItem_1(object sender, DrawItemEventArgs e)
        {
            garnoro.common.CommonHelper.CmbDrawItem(sender, e);
        }

        private void cmbShop_DrawItem_1(object sender, DrawItemEventArgs e)
        {
            garnoro.common.CommonHelper.CmbDrawItem(sender, e);
        }
    }
}
