/*
 * Lists goods stored locally for the shops of one platform, filtered by shop, sale state and
 * keyword with paging, and runs per-row and bulk actions against the shop platform through
 * APIUtil, copying successful results into the local store through OnlineGoodService. The
 * constructor builds the grid columns, fills both dropdowns and runs the first Search. Search is
 * the refresh path that most actions end with: it reloads a page and rebinds rows whose Tag holds
 * the Good object, which GetSelectedGoods and the cell-click handler read back. Bulk handlers
 * first check the selection and whether the shop is a trial shop, and run long work through
 * ExcuteUseProgessBar.Excute with an object-array delegate.
 */
using PDDSDK.Request;
using garnoro.service;
using garnoro.entity;
using garnoro.common;
using System;
using System.Collections.Generic;
using System.Linq;
using CommonUtil;
using CommonControl;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace garnoro.view
{
    public partial class OnlineGoodControl : UserControl
    {
        #region 变量
        #region 服务
        /// <summary>
        /// Backing stores for the service properties below. Each stays null until its PascalCase
        /// property is first read; that property then creates the instance and keeps it for the
        /// life of the control.
        /// </summary>
        private ShopService shopService { get; set; }
        private OnlineGoodService onlineService { get; set; }
        private OnlineGoodControlService goodControlService { get; set; }
        private BatchEditOffsaleNoBrandItemService BatchOffsaleService { get; set; }
        private PreSaleService preSaleService { get; set; }
        private UpdateTemplateService updateTemplateService { get; set; }
        private BatchEditGoodService batchEditGoodService { get; set; }
        private BatchEditShopSaleStateService shopSaleStateService { get; set; }
        #endregion
        /// <summary>
        /// Starting value only; the constructor replaces it with the saved user setting, and
        /// tslPageSize_Click replaces it again when the user picks a new size.
        /// </summary>
        private int PageSize = PageSizeSetView.BasePageSize;
        #endregion
        public OnlineGoodControl()
        {
            // Must run first, because every later line uses dgvItem, the dropdowns or the text box
            // that it creates.
            InitializeComponent();
            // The saved page size is kept only if it lies between MinPageSize and MaxPageSize,
            // inclusive; any other value, such as one edited by hand in the config, falls back to
            // BasePageSize.
            this.PageSize = DataConvert.ToInt(ConfigUtil.GetUserConfig("Setting", "PageSize"));
            if (this.PageSize < PageSizeSetView.MinPageSize || this.PageSize > PageSizeSetView.MaxPageSize)
            {
                this.PageSize = PageSizeSetView.BasePageSize;
            }
            // DoubleBuffered is a protected property of Control, so it can only be set from
            // outside by reflection with NonPublic | Instance. Turning it on makes the grid paint
            // off-screen first, which reduces flicker when many rows are redrawn.
            this.dgvItem.MyDataGridView.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic|System.Reflection.BindingFlags.Instance).SetValue(this.dgvItem.MyDataGridView, true, null);
            // The order matters: the columns must exist before Search binds rows by column name,
            // and the dropdowns must be filled before Search reads their SelectedValue.
            CreateColumn();
            BindComBoxData();
            IntialSearchShop();
            // The first page is loaded before the paging event is wired. After that, the paging
            // control calls Search(page, pageSize) directly whenever the user changes page.
            Search(1, PageSize);
            dgvItem.SearchDataEvent += new CommonSearchData(Search);
            // A single handler serves all cells; it sorts clicks by mouse button and by the
            // clicked column's name.
            this.dgvItem.MyDataGridView.CellMouseClick += new DataGridViewCellMouseEventHandler(MyDataGridView_CellMouseClick);
        }

        /// <summary>
        /// 查询店铺初始化
        /// </summary>
        public void Show()
        {
            // Only reloads the shop dropdown, so shops added elsewhere appear; it neither reruns
            // Search nor calls the base Show.
            IntialSearchShop();
        }

        #region 服务
        /// <summary>
        /// 店铺服务
        /// </summary>
        private ShopService ShopService
        {
            // Lazy creation: the first read builds the service and later reads return the same
            // instance. The setter lets a caller swap in another instance, and setting null makes
            // the next read create a new one.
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
        /// <summary>
        /// 我的拼单服务
        /// </summary>
        private OnlineGoodService OnlineGoodService
        {
            // Same lazy pattern. This service handles the local goods: queries, saves after status
            // changes, and deletes.
            get
            {
                if (onlineService == null)
                {
                    onlineService = new OnlineGoodService();
                }
                return onlineService;
            }
            set
            {
                this.onlineService = value;
            }
        }
        /// <summary>
        /// 店铺上架待卖商品服务
        /// </summary>
        private OnlineGoodControlService GoodControlService
        {
            // Same lazy pattern. This service provides DownLoadGood for syncing and GetCommitGoods
            // for the draft-clearing action.
            get
            {
                if (goodControlService == null)
                {
                    goodControlService = new OnlineGoodControlService();
                }
                return goodControlService;
            }
            set
            {
                this.goodControlService = value;
            }
        }

        /// <summary>
        /// Same lazy pattern; used only by the shop-wide action that takes no-brand goods off sale.
        /// </summary>
        private BatchEditOffsaleNoBrandItemService BatchOffsaleItemService
        {
            get
            {
                if (BatchOffsaleService == null)
                {
                    BatchOffsaleService = new BatchEditOffsaleNoBrandItemService();
                }
                return BatchOffsaleService;
            }
            set { this.BatchOffsaleService = value; }
        }

        /// <summary>
        /// Same lazy pattern; used by the presale and name-editing actions.
        /// </summary>
        private PreSaleService PreSaleService
        {
            get
            {
                if (preSaleService == null)
                {
                    preSaleService = new PreSaleService();
                }
                return preSaleService;
            }
            set { this.preSaleService = value; }
        }

        /// <summary>
        /// Same lazy pattern; used only by the freight template action.
        /// </summary>
        private UpdateTemplateService UpdateTemplateService
        {
            get
            {
                if (updateTemplateService == null)
                {
                    updateTemplateService = new UpdateTemplateService();
                }
                return updateTemplateService;
            }
            set { this.updateTemplateService = value; }
        }

        /// <summary>
        /// Same lazy pattern.
        /// </summary>
        private BatchEditGoodService BatchEditGoodService
        {
            get
            {
                if (batchEditGoodService == null)
                {
                    batchEditGoodService = new BatchEditGoodService();
                }
                return batchEditGoodService;
            }
            set { this.batchEditGoodService = value; }
        }

        /// <summary>
        /// Same lazy pattern; used by the shop-wide status, discount and draft actions.
        /// </summary>
        private BatchEditShopSaleStateService ShopSaleStateService
        {
            get
            {
                if (shopSaleStateService == null)
                {
                    shopSaleStateService = new BatchEditShopSaleStateService();
                }
                return shopSaleStateService;
            }
            set { this.shopSaleStateService = value; }
        }
        #endregion

        #region 下拉数据
        /// <summary>
        /// 上下架下拉初始化数据
        /// </summary>
        private void BindComBoxData()
        {
            // The values are strings. Search turns the selected one back into an int, so "-1" (全部)
            // means no sale-state filter, while "1" and "0" filter on-sale and off-sale goods.
            IList<Bean> beanForOnSales = new List<Bean>();
            beanForOnSales.Add(new Bean("全部", "-1"));
            beanForOnSales.Add(new Bean("上架", "1"));
            beanForOnSales.Add(new Bean("下架", "0"));
            cmbSaleState.DrawPanel(beanForOnSales);
        }

        /// <summary>
        /// 初始化查询店铺
        /// </summary>
        public void IntialSearchShop()
        {
            // Only shops of the one platform system id are listed. The display text is ShopName,
            // followed by Remark2 in parentheses when Remark2 is not empty, so name "A" with
            // remark "x" shows as "A(x)". The value is the shop Id as a string, which Search
            // converts back to an int.
            IList<Shop> shops = ShopService.GetShopBySysid((int)SysidEnum.拼多多);
            IList<Bean> beans = new List<Bean>();
            foreach (var item in shops)
            {
                beans.Add(new Bean(item.ShopName + (string.IsNullOrEmpty(item.Remark2) ? "" : "(" + item.Remark2 + ")"), item.Id.ToString()));
            }
            cmbSearchShop.DrawPanel(beans);
        }
        #endregion

        #region dataGridView操作
        /// <summary>
        /// dataGridView绘制列
        /// </summary>
        public void CreateColumn()
        {
            // The column Name values set below are the keys that BindDataGridView and
            // MyDataGridView_CellMouseClick use to find cells and to dispatch clicks, so a renamed
            // column must be renamed in those places too.
            this.dgvItem.MyDataGridView.RowTemplate.Height = 28;
            DataGridViewCellStyle alignMentStyle = new DataGridViewCellStyle();
            alignMentStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            //创建商品名称列
            DataGridViewTextBoxColumn updateGoodNameLink = new DataGridViewTextBoxColumn();
            updateGoodNameLink.Name = "colGoodName";
            updateGoodNameLink.HeaderText = "商品名称";
            updateGoodNameLink.ReadOnly = true;
            updateGoodNameLink.MinimumWidth = 80;
            // Only the name column takes the remaining width; the other text columns keep their
            // default width.
            updateGoodNameLink.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dgvItem.MyDataGridView.Columns.Add(updateGoodNameLink);
            //创建商品id列
            DataGridViewTextBoxColumn goodidColumns = new DataGridViewTextBoxColumn();
            goodidColumns.Name = "colGoodId";
            goodidColumns.HeaderText = "商品id";
            goodidColumns.ReadOnly = true;
            this.dgvItem.MyDataGridView.Columns.Add(goodidColumns);
            //创建商品编码列
            DataGridViewTextBoxColumn goodCodeColumns = new DataGridViewTextBoxColumn();
            goodCodeColumns.Name = "colGoodCode";
            goodCodeColumns.HeaderText = "商品编码";
            goodCodeColumns.ReadOnly = true;
            this.dgvItem.MyDataGridView.Columns.Add(goodCodeColumns);
            //创建商品数量
            DataGridViewTextBoxColumn goodQuantityColumns = new DataGridViewTextBoxColumn();
            goodQuantityColumns.Name = "colGoodQuantity";
            goodQuantityColumns.HeaderText = "商品数量";
            goodQuantityColumns.ReadOnly = true;
            this.dgvItem.MyDataGridView.Columns.Add(goodQuantityColumns);

            #region 新加多件价格
            // Shows MultiPrice; BindDataGridView writes 未同步 when that value is empty.
            DataGridViewTextBoxColumn multiPriceQuantityColumns = new DataGridViewTextBoxColumn();
            multiPriceQuantityColumns.Name = "colMultPrice";
            multiPriceQuantityColumns.HeaderText = "团购价";
            multiPriceQuantityColumns.ReadOnly = true;
            this.dgvItem.MyDataGridView.Columns.Add(multiPriceQuantityColumns);
            #endregion

            //创建创建时间列
            DataGridViewTextBoxColumn createTimeColumns = new DataGridViewTextBoxColumn();
            createTimeColumns.Name = "colCreateTime";
            createTimeColumns.HeaderText = "创建时间";
            createTimeColumns.ReadOnly = true;
            this.dgvItem.MyDataGridView.Columns.Add(createTimeColumns);
            //创建上下架
            DataGridViewTextBoxColumn onSaleColumns = new DataGridViewTextBoxColumn();
            onSaleColumns.Name = "colSaleState";
            onSaleColumns.HeaderText = "上下架状态";
            onSaleColumns.ReadOnly = true;
            this.dgvItem.MyDataGridView.Columns.Add(onSaleColumns);
            //创建上架操作栏
            DataGridViewLinkColumn onSaleColumn = new DataGridViewLinkColumn();
            onSaleColumn.Name = "colOnsale";
            onSaleColumn.HeaderText = "";
            onSaleColumn.Width = 80;
            onSaleColumn.ReadOnly = true;
            onSaleColumn.Resizable = DataGridViewTriState.False;
            onSaleColumn.DefaultCellStyle = alignMentStyle;
            onSaleColumn.TrackVisitedState = false;
            this.dgvItem.MyDataGridView.Columns.Add(onSaleColumn);
            //创建下架操作栏
            DataGridViewLinkColumn notOnsaleColumn = new DataGridViewLinkColumn();
            notOnsaleColumn.Name = "colNotOnSale";
            notOnsaleColumn.HeaderText = "";
            notOnsaleColumn.Width = 80;
            notOnsaleColumn.ReadOnly = true;
            notOnsaleColumn.Resizable = DataGridViewTriState.False;
            notOnsaleColumn.DefaultCellStyle = alignMentStyle;
            notOnsaleColumn.TrackVisitedState = false;
            this.dgvItem.MyDataGridView.Columns.Add(notOnsaleColumn);
            //创建删除列
            DataGridViewLinkColumn delColumn = new DataGridViewLinkColumn();
            // Clicking this column deletes the goods item on the shop side and then its local row;
            // the handler refuses goods that are on sale.
            delColumn.Name = "colDel";
            delColumn.HeaderText = "";
            delColumn.Width = 80;
            delColumn.ReadOnly = true;
            delColumn.Resizable = DataGridViewTriState.False;
            delColumn.DefaultCellStyle = alignMentStyle;
            delColumn.TrackVisitedState = false;
            this.dgvItem.MyDataGridView.Columns.Add(delColumn);

            //创建预售列
            DataGridViewLinkColumn preSaleColumn = new DataGridViewLinkColumn();
            // The column is hidden and BindDataGridView writes no value into it.
            preSaleColumn.Name = "colisPreSale";
            preSaleColumn.HeaderText = "预售状态";
            preSaleColumn.Width = 80;
            preSaleColumn.ReadOnly = true;
            preSaleColumn.Resizable = DataGridViewTriState.False;
            preSaleColumn.DefaultCellStyle = alignMentStyle;
            preSaleColumn.TrackVisitedState = false;
            preSaleColumn.Visible = false;
            this.dgvItem.MyDataGridView.Columns.Add(preSaleColumn);
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        public void BindDataGridView(IList<Good> goods)
        {
            // Rows are cleared first, so a null or empty list leaves an empty grid and no stale
            // rows remain from the previous page.
            dgvItem.MyDataGridView.Rows.Clear();
            if (goods != null)
            {
                foreach (Good temp in goods)
                {
                    int iRowID = dgvItem.MyDataGridView.Rows.Add();
                    DataGridViewRow row = dgvItem.MyDataGridView.Rows[iRowID];
                    #region 呼叫基础表
                    // The Tag holds the Good object itself. The click handler and GetSelectedGoods
                    // read it back, and status changes write IsOnsale on this same object before
                    // saving it.
                    row.Tag = temp;
                    row.Cells["colGoodName"].Value = temp.GoodsName;
                    row.Cells["colGoodId"].Value = temp.GoodsId;
                    row.Cells["colGoodCode"].Value = temp.GoodsCode;
                    row.Cells["colGoodQuantity"].Value = temp.GoodsQuantity;
                    // Only 0 shows as 下架中; every other value, including 1, shows as 上架中.
                    if (temp.IsOnsale == 0)
                    {
                        row.Cells["colSaleState"].Value = "下架中";
                    }
                    else
                    {
                        row.Cells["colSaleState"].Value = "上架中";
                    }
                    row.Cells["colCreateTime"].Value = temp.createTime;
                    row.Cells["colOnsale"].Value = "上架";
                    row.Cells["colNotOnsale"].Value = "下架";
                    row.Cells["colDel"].Value = "删除后台";
                    // A null or empty MultiPrice shows 未同步, for goods whose price data has not
                    // been synced yet.
                    if (string.IsNullOrEmpty(temp.MultiPrice))
                    {
                        row.Cells["colMultPrice"].Value = "未同步";
                    }
                    else
                    {
                        row.Cells["colMultPrice"].Value = temp.MultiPrice;
                    }
                    #endregion
                }
            }
        }


        /// <summary>
        /// 获取已勾选的商品
        /// </summary>
        /// <returns></returns>
        public IList<Good> GetSelectedGoods()
        {
            // Walks every row in grid order. A row counts as checked when its "checkBox" cell
            // value, turned into lowercase text, equals "true", so both a bool true and the string
            // "True" match, and null cells are skipped. The result is a List<Good>, which the
            // progress-bar workers rely on when they cast objs[0] as List<Good>. When nothing is
            // checked the result is an empty list.
            IList<Good> temps = new List<Good>();
            foreach (DataGridViewRow row in dgvItem.MyDataGridView.Rows)
            {
                if (row.Cells["checkBox"].Value != null && row.Cells["checkBox"].Value.ToString().ToLower() == "true")
                {
                    Good good = row.Tag as Good;
                    temps.Add(good);
                }
            }
            return temps;
        }

        #endregion

        #region 按钮事件

        /// <summary>
        /// 同步商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripSyncGood_Click(object sender, EventArgs e)
        {
            // The dialog supplies a comma-separated list of sale statuses, a shop id where -1
            // means every shop of the platform, and an optional time range that is used when
            // IsByTime is set.
            DownloadStateView view = new DownloadStateView(false, 0);
            if (view.ShowDialog() == DialogResult.OK)
            {
                // Splitting can produce empty items, for example from "1,0,", and those are
                // skipped inside the loop.
                string[] statusArr = view.Status.Split(',');
                int shopId = view.ShopId;
                bool isByTime = view.IsByTime;
                DateTime sTime = view.StartTime;
                DateTime eTime = view.EndTime;
                Dictionary<int, int> failure = new Dictionary<int, int>();
                #region 全量/单个店铺
                IList<int> shopIds = new List<int>();
                if (shopId == -1)
                {
                    foreach (Shop shop in ShopService.GetShopBySysid((int)SysidEnum.拼多多))
                    {
                        shopIds.Add(shop.Id);
                    }
                }
                else
                {
                    shopIds.Add(shopId);
                }
                #endregion
                #region 批量下载商品
                foreach (string status in statusArr)
                {
                    if (!string.IsNullOrEmpty(status))
                    {
                        int failedCount = 0;
                        foreach (int pddToken in shopIds)
                        {
                            // Failure counts are summed over all chosen shops for each status and
                            // stored under the status as an int, so the message further down has
                            // one line per status, not per shop.
                            failedCount += GoodControlService.DownLoadGood(status, pddToken, isByTime, sTime, eTime);
                        }
                        if (failedCount > -1)
                        {
                            failure.Add(DataConvert.ToInt(status), failedCount);
                        }
                    }
                }
                #endregion
                // One line is built per status: a count of 0 gives a success line, and any other
                // count gives a line with that number of failures. Status 0 is called 下架 and any
                // other status 上架; for example {1:0, 0:3} yields two lines. When no status was
                // recorded, a general completion text is shown.
                string msg = "";
                if (failure != null && failure.Count > 0)
                {
                    foreach (int status in failure.Keys)
                    {
                        if (failure[status] == 0)
                        {
                            msg += (string.IsNullOrEmpty(msg) ? "" : Environment.NewLine) + "下载" + (status == 0 ? "下架" : "上架") + "商品成功！";
                        }
                        else
                        {
                            msg += (string.IsNullOrEmpty(msg) ? "" : Environment.NewLine) + "下载完成！其中" + failure[status] + "条" + (status == 0 ? "下架" : "上架") + "商品下载失败";
                        }
                    }
                }
                else
                {
                    msg = "同步商品完成";
                }
                MessageBox.Show(msg);
                // Reloads from page 1, so goods that were just downloaded appear.
                Search(1, PageSize);
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A new query always starts again at page 1, using the current page size.
            Search(1, PageSize);
        }

        /// <summary>
        /// 批量上架商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripSaleGood_Click(object sender, EventArgs e)
        {
            // The selection is checked before any network call; with nothing checked the method
            // stops with a prompt.
            IList<Good> goods = GetSelectedGoods();
            if (goods == null || goods.Count == 0)
            {
                MessageBox.Show("请先勾选需要批量上架的商品");
                return;
            }
            // Only the first selected good's shop is checked. The trial rule blocks a run only
            // when more than one good is selected, so a single good may still be handled even in a
            // trial shop.
            int shopId = goods[0].ShopId;
            //试用店铺不允许批量
            if (CheckShopIsTry(shopId) && goods.Count > 1)
            {
                MessageBox.Show("当前店铺为试用店铺，试用店铺仅可使用单条操作。请订购后在进行批量操作");
                // Opens the service ordering page in the default browser, then stops without
                // changing anything.
                CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser("https://fuwu.pinduoduo.com/service-market/service-detail?detailId=51402");
                return;
            }
            // Status "1" asks for on sale. The worker runs behind the progress bar and returns a
            // combined error text; an empty text means every good succeeded, so nothing is shown
            // before the grid reloads.
            string errorMsg = ExcuteUseProgessBar.Excute("批量上架商品", false, new ExcuteDelegate(Excute), new object[] { goods, "1" }) as string;
            if (!string.IsNullOrEmpty(errorMsg))
            {
                MessageBox.Show(errorMsg);
            }
            Search(1, PageSize);
        }

        /// <summary>
        /// Same flow as bulk on-sale, but it sends status "0" so the checked goods go off sale.
        /// </summary>
        private void BatchSaleStatusDown(object sender, EventArgs e)
        {
            IList<Good> goods = GetSelectedGoods();
            if (goods == null || goods.Count == 0)
            {
                MessageBox.Show("请先勾选需要批量下架的商品");
                return;
            }
            int shopId = goods[0].ShopId;
            //试用店铺不允许批量
            if (CheckShopIsTry(shopId) && goods.Count > 1)
            {
                MessageBox.Show("当前店铺为试用店铺，试用店铺仅可使用单条操作。请订购后在进行批量操作");
                CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser("https://fuwu.pinduoduo.com/service-market/service-detail?detailId=51402");
                return;
            }
            string errorMsg = ExcuteUseProgessBar.Excute("批量下架商品", false, new ExcuteDelegate(Excute), new object[] { goods, "0" }) as string;
            if (!string.IsNullOrEmpty(errorMsg))
            {
                MessageBox.Show(errorMsg);
            }
            Search(1, PageSize);
        }
        /// <summary>
        /// Runs as the progress-bar delegate. objs[0] must be a List&lt;Good&gt;, since the cast
        /// yields null for other list types, and objs[1] is the target status "1" or "0". Goods are
        /// handled one at a time. On success the Good's IsOnsale is set to the status and saved
        /// locally; on failure "GoodsId:message" is added to the result, each entry directly after
        /// the previous one.
        /// </summary>
        private object Excute(object[] objs)
        {
            IList<Good> gs = objs[0] as List<Good>;
            string status = objs[1] as string;
            string msg = "";
            foreach (Good good in gs)
            {
                string tempMsg = "";
                if (BatchSaleStatusSet(good.GoodsId, status, good.ShopId, out tempMsg))
                {
                    good.IsOnsale = DataConvert.ToInt(status);
                    OnlineGoodService.SaveOnlineGood(good);
                }
                else
                {
                    msg += good.GoodsId + ":" + tempMsg;
                }
            }
            return msg;
        }

        /// <summary>
        /// 批量上下架
        /// </summary>
        /// <param name="goodId"></param>
        /// <param name="saleState"></param>
        /// <param name="shopId"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool BatchSaleStatusSet(string goodId, string saleState, int shopId, out string msg)
        {
            // Returns true only when the response holds goods_sale_status_set_response with
            // is_success equal to "true" in any letter case. With an errorResponse, msg becomes
            // error_msg, or a fixed text chosen by saleState when error_msg is empty. With no
            // response at all, the result is false and msg stays empty.
            msg = "";
            bool flag = false;
            PDDSDK.Response.pddGoodsStatusSetResponse psResponse = APIUtil.pddGoodsStatusSet(new pddGoodsStatusSetRequest { goods_id = goodId, is_onsale = saleState }, shopId);
            if (psResponse != null && psResponse.goods_sale_status_set_response != null)
            {
                if (psResponse.goods_sale_status_set_response.is_success.ToLower() == "true")
                {
                    flag = true;
                }
            }
            else if (psResponse != null && psResponse.errorResponse != null)
            {
                msg = !string.IsNullOrEmpty(psResponse.errorResponse.error_msg) ? psResponse.errorResponse.error_msg : (saleState == "0" ? "下架失败" : "上架失败！");
            }
            return flag;
        }

        /// <summary>
        /// 批量预售商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBatchPresaleGood_Click(object sender, EventArgs e)
        {
            // Uses the same selection check and trial-shop rule as the bulk status actions.
            IList<Good> goods = GetSelectedGoods();
            if (goods == null || goods.Count == 0)
            {
                MessageBox.Show("请先勾选需要批量预售的商品");
                return;
            }
            int shopId = goods[0].ShopId;
            //试用店铺不允许批量
            if (CheckShopIsTry(shopId) && goods.Count > 1)
            {
                MessageBox.Show("当前店铺为试用店铺，试用店铺仅可使用单条操作。请订购后在进行批量操作");
                CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser("https://fuwu.pinduoduo.com/service-market/service-detail?detailId=51402");
                return;
            }
            // The goods are passed to PreSaleService.BatchPresale only when the settings dialog
            // closes with OK; the grid is not reloaded afterwards.
            PreSaleSetView view = new PreSaleSetView();
            if (view.ShowDialog() == DialogResult.OK)
            {
                PreSaleService.BatchPresale(goods);
            }
        }

        /// <summary>
        /// 复制商品Id
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsCopyGoodId_Click(object sender, EventArgs e)
        {
            // Builds a list such as "11,22,33": every id is followed by a comma and the last comma
            // is trimmed off before the text goes to the clipboard. The context menu is shown by
            // right-clicking a row, but the ids copied are those of the checked rows.
            IList<Good> goods = GetSelectedGoods();
            if (goods == null || goods.Count == 0)
            {
                MessageBox.Show("请先勾选需要复制的商品");
                return;
            }
            string sids = "";
            foreach (Good good in goods)
            {
                sids += good.GoodsId + ",";
            }
            sids = sids.Trim(',');
            Clipboard.SetText(sids);
            MessageBox.Show("已经复制所选商品id，直接粘贴即可");
        }

        /// <summary>
        /// The shop comes from a dialog. shopId stays 0 when the dialog is cancelled or returns no
        /// shop name, and the method then ends silently.
        /// </summary>
        private void btnShowRepeatName_Click(object sender, EventArgs e)
        {
            #region 店铺选择
            string shopName = string.Empty;
            int shopId = 0;
            SelectShopView view = new SelectShopView();
            if (view.ShowDialog() == DialogResult.OK)
            {
                if (!string.IsNullOrEmpty(view.ShopName))
                {
                    shopName = view.ShopName;
                    shopId = view.ShopId;
                }
            }
            if (shopId == 0)
            {
                return;
            }
            // Unlike the per-selection actions, a trial shop is refused here whatever the number
            // of goods, because the action covers the whole shop.
            if (CheckShopIsTry(shopId))
            {
                MessageBox.Show("当前店铺为试用店铺，试用店铺无法进行全店操作。请订购后在进行操作");
                CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser("https://fuwu.pinduoduo.com/service-market/service-detail?detailId=51402");
                return;
            }
            #endregion
            if (MessageBox.Show("是否开始检测‘" + shopName + "’中的重复商品（检测前请先同步店铺商品）？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // Only the first good seen under each GoodsName is put into goodDic; removing
                // those from the list leaves just the extra copies, which are then taken off sale.
                // For example, names A, A, B, A leave the second and third A in the list. When
                // every name is distinct, the prompt reports 0 goods.
                var goods = OnlineGoodService.GetRepeatGoods(shopId);
                Dictionary<string, Good> goodDic = new Dictionary<string, Good>();
                if (goods != null && goods.Count > 0)
                {
                    foreach (var x in goods)
                    {
                        if (!goodDic.ContainsKey(x.GoodsName))
                        {
                            goodDic.Add(x.GoodsName, x);
                        }
                    }
                    foreach (var temp in goodDic.Keys)
                    {
                        goods.Remove(goodDic[temp]);
                    }
                    if (MessageBox.Show("检测到" + goods.Count.ToString() + "条重名商品，是否智能下架(仅保留一条重复商品)？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        // Reuses the same worker as bulk delisting, with status "0". Its error
                        // text is shown when any call fails; otherwise "下架成功" is displayed.
                        string errorMsg = ExcuteUseProgessBar.Excute("批量下架商品", false, new ExcuteDelegate(Excute), new object[] { goods, "0" }) as string;
                        Search(1, PageSize);
                        MessageBox.Show(string.IsNullOrEmpty(errorMsg) ? "下架成功" : errorMsg);
                    }
                }
                else
                {
                    MessageBox.Show("未检测到重名商品");
                    return;
                }
            }
        }

        /// <summary>
        /// 批量导出图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBatchExportImage_Click(object sender, EventArgs e)
        {
            // Same checks as the other selection actions; the checked goods are handed to the
            // image export dialog through GoodsList.
            IList<Good> goods = GetSelectedGoods();
            if (goods == null || goods.Count == 0)
            {
                MessageBox.Show("请先勾选需要批量导出图片的商品");
                return;
            }
            int shopId = goods[0].ShopId;
            //试用店铺不允许批量
            if (CheckShopIsTry(shopId) && goods.Count > 1)
            {
                MessageBox.Show("当前店铺为试用店铺，试用店铺仅可使用单条操作。请订购后在进行批量操作");
                CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser("https://fuwu.pinduoduo.com/service-market/service-detail?detailId=51402");
                return;
            }
            ExportGoodsImageView view = new ExportGoodsImageView();
            view.GoodsList = goods;
            view.ShowDialog();
        }

        private void btnEditName_Click(object sender, EventArgs e)
        {
            IList<Good> goods = GetSelectedGoods();
            if (goods == null || goods.Count == 0)
            {
                MessageBox.Show("请先勾选需要批量修改的商品名称");
                return;
            }
            // Instead of the trial-shop check, this action relies on ShopUtil.CheckShopVersoin for
            // the selected goods and stops without another message here when that returns false.
            if (!ShopUtil.CheckShopVersoin(goods))
            {
                return;
            }
            BatchUpdateItemNameView view = new BatchUpdateItemNameView(true);
            if (view.ShowDialog() == DialogResult.OK)
            {
                // The settings chosen in the dialog go to PreSaleService.UpdateItemname together
                // with the checked goods; the grid is not reloaded here.
                UpdateItemNameSettingEntity updateItemNameSettingEntity = view.UpdateItemNameSettingEntity;
                PreSaleService.UpdateItemname(goods, updateItemNameSettingEntity);
            }
        }

        /// <summary>
        /// 过滤无品牌商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripValidItem_Click(object sender, EventArgs e)
        {
            #region 店铺选择
            // Same shop-selection step as the other shop-wide actions: a cancelled dialog or an
            // empty shop name leaves shopId at 0 and ends the method.
            string shopName = string.Empty;
            int shopId = 0;
            SelectShopView view = new SelectShopView();
            if (view.ShowDialog() == DialogResult.OK)
            {
                if (!string.IsNullOrEmpty(view.ShopName))
                {
                    shopName = view.ShopName;
                    shopId = view.ShopId;
                }
            }
            if (shopId == 0)
            {
                return;
            }
            // Here the version is tested with ShopUtil.isHighVer on the stored shop record instead
            // of the goods-list probe used by the other shop-wide handlers.
            if (!ShopUtil.isHighVer(ShopService.GetShopById(shopId)))
            {
                MessageBox.Show("当前店铺非高级版以及以上版本，无法进行全店操作。请订购后在进行批量操作");
                CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser("https://fuwu.pinduoduo.com/service-market/service-detail?detailId=51402");
                return;
            }
            #endregion
            if (MessageBox.Show("是否全店下架店铺‘" + shopName + "’中的无品牌商品？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // After confirmation the whole check and off-sale run is started through
                // BatchOffsaleItemService for this shop id.
                BatchOffsaleItemService.StartCheckAndOffsaleGood(shopId);
            }
        }

        /// <summary>
        /// async void, so the UI stays responsive while the shop-wide job runs, and the message box
        /// appears when the returned task completes.
        /// </summary>
        private async void allBatchChangeStatus_Click(object sender, EventArgs e)
        {
            #region 店铺选择
            string shopName = string.Empty;
            int shopId = 0;
            SelectShopView view = new SelectShopView();
            if (view.ShowDialog() == DialogResult.OK)
            {
                if (!string.IsNullOrEmpty(view.ShopName))
                {
                    shopName = view.ShopName;
                    shopId = view.ShopId;
                }
            }
            if (shopId == 0)
            {
                return;
            }
            string pddErrorMsg = "";
            // Probes the shop by asking for a goods list with PageSize 1. A null response or a
            // total of 0 is treated as a shop below the high version, and the error text from the
            // out parameter is not shown.
            var pddName = APIUtil.pddMmsAuthGoodslistGet(new PDDSDK.Request.pddMmsAuthGoodslistGetRequest()
            {
                IsValidSub = 1,
                PageSize = 1
            }, shopId, out pddErrorMsg);
            if (pddName == null || CommonUtil.DataConvert.ToInt(pddName.total) == 0)
            {
                MessageBox.Show("该店铺非高级版以及以上版本，请订购后使用此功能");
                return;
            }
            #endregion
            if (MessageBox.Show("是否全店批量上架店铺‘" + shopName + "’中的商品？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // The argument values are passed as given and differ between the shop-wide
                // handlers; the returned task yields the text that is shown once it completes.
                var task = ShopSaleStateService.StartShopModify(1, "0", 1, 0, shopId);
                // Awaiting from a WinForms event handler resumes on the UI thread, so the
                // MessageBox call runs on the thread that owns the control.
                MessageBox.Show(await task);
            }
        }

        /// <summary>
        /// Same flow as shop-wide on-sale, with a different set of arguments to StartShopModify for
        /// taking the shop's goods off sale.
        /// </summary>
        private async void allBatchUncarriage_Click(object sender, EventArgs e)
        {
            #region 店铺选择
            string shopName = string.Empty;
            int shopId = 0;
            SelectShopView view = new SelectShopView();
            if (view.ShowDialog() == DialogResult.OK)
            {
                if (!string.IsNullOrEmpty(view.ShopName))
                {
                    shopName = view.ShopName;
                    shopId = view.ShopId;
                }
            }
            if (shopId == 0)
            {
                return;
            }
            string pddErrorMsg = "";
            var pddName = APIUtil.pddMmsAuthGoodslistGet(new PDDSDK.Request.pddMmsAuthGoodslistGetRequest()
            {
                IsValidSub = 1,
                PageSize = 1
            }, shopId, out pddErrorMsg);
            if (pddName == null || CommonUtil.DataConvert.ToInt(pddName.total) == 0)
            {
                MessageBox.Show("该店铺非高级版以及以上版本，请订购后使用此功能");
                return;
            }
            #endregion
            if (MessageBox.Show("是否全店批量下架店铺‘" + shopName + "’中的商品？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                var task = ShopSaleStateService.StartShopModify(0, "1", 0, 0, shopId);
                MessageBox.Show(await task);
            }
        }

        /// <summary>
        /// 批量修改两件或N件折扣
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void allBatchLiangjianzhekou_Click(object sender, EventArgs e)
        {
            #region 店铺选择
            string shopName = string.Empty;
            int shopId = 0;
            int liangjianzhekou = 0;
            // Passing true lets the dialog also supply the discount value, read here as
            // Liangjianzhekou; it stays 0 when the dialog is cancelled.
            SelectShopView view = new SelectShopView(true);
            if (view.ShowDialog() == DialogResult.OK)
            {
                if (!string.IsNullOrEmpty(view.ShopName))
                {
                    shopName = view.ShopName;
                    shopId = view.ShopId;
                    liangjianzhekou = view.Liangjianzhekou;
                }
            }
            if (shopId == 0)
            {
                return;
            }
            string pddErrorMsg = "";
            var pddName = APIUtil.pddMmsAuthGoodslistGet(new PDDSDK.Request.pddMmsAuthGoodslistGetRequest()
            {
                IsValidSub = 1,
                PageSize = 1
            }, shopId, out pddErrorMsg);
            if (pddName == null || CommonUtil.DataConvert.ToInt(pddName.total) == 0)
            {
                MessageBox.Show("该店铺非高级版以及以上版本，请订购后使用此功能");
                return;
            }
            #endregion
            if (MessageBox.Show("是否全店修改店铺‘" + shopName + "’中上架商品的两件折扣数据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // The chosen discount value is passed to StartShopModify together with the shop
                // id; the confirmation text says only on-sale goods are changed.
                var task = ShopSaleStateService.StartShopModify(2, "1", 0, liangjianzhekou, shopId);
                MessageBox.Show(await task);
            }
        }

        private async void allBatchClearDrafts_Click(object sender, EventArgs e)
        {
            #region 店铺选择
            string shopName = string.Empty;
            int shopId = 0;
            IList<int> status = null;
            // This dialog form also returns the chosen draft statuses in DraftsStatus.
            SelectShopView view = new SelectShopView(false, true);
            if (view.ShowDialog() == DialogResult.OK)
            {
                if (!string.IsNullOrEmpty(view.ShopName))
                {
                    shopName = view.ShopName;
                    shopId = view.ShopId;
                    status = view.DraftsStatus;
                }
            }
            // The status list is checked before shopId, so cancelling the dialog shows 未选择商品状态
            // instead of returning silently.
            if (status == null || status.Count == 0)
            {
                MessageBox.Show("未选择商品状态！");
                return;
            }
            if (shopId == 0)
            {
                return;
            }
            // The full shop record is loaded because GetCommitGoods takes the Shop object, not
            // just its id.
            Shop shop = ShopService.GetShopById(shopId);
            string pddErrorMsg = "";
            var pddName = APIUtil.pddMmsAuthGoodslistGet(new PDDSDK.Request.pddMmsAuthGoodslistGetRequest()
            {
                IsValidSub = 1,
                PageSize = 1
            }, shopId, out pddErrorMsg);
            if (pddName == null || DataConvert.ToInt(pddName.total) == 0)
            {
                MessageBox.Show("该店铺非高级版以及以上版本，请订购后使用此功能");
                return;
            }
            #endregion
            // Collects the draft items behind the progress bar as a dictionary of strings. Its
            // Count is shown for confirmation, and the same dictionary is passed on unchanged to
            // DelCommitItemList.
            var items = ExcuteUseProgessBar.Excute("正在获取草稿信息", false, new ExcuteDelegate(GoodControlService.GetCommitGoods), new object[] { shop, status }) as Dictionary<string, string>;
            if (MessageBox.Show("共获取到" + items.Count + "条商品数据，是否全部清除？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                var task = ShopSaleStateService.DelCommitItemList(items, shopId);
                // The deletion task is awaited, but no message is shown when it finishes.
                await task;
            }
        }

        /// <summary>
        /// 批量删除商品（从后台）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripDelGood_Click(object sender, EventArgs e)
        {
            // Same selection check and trial-shop rule as the other bulk actions.
            IList<Good> goods = GetSelectedGoods();
            if (goods == null || goods.Count == 0)
            {
                MessageBox.Show("请先勾选需要删除的商品");
                return;
            }
            int shopId = goods[0].ShopId;
            //试用店铺不允许批量
            if (CheckShopIsTry(shopId) && goods.Count > 1)
            {
                MessageBox.Show("当前店铺为试用店铺，试用店铺仅可使用单条操作。请订购后在进行批量操作");
                CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser("https://fuwu.pinduoduo.com/service-market/service-detail?detailId=51402");
                return;
            }
            //先校验商品的状态是否为上架状态
            foreach (Good good in goods)
            {
                // A single on-sale good cancels the whole request before anything is sent, because
                // on-sale goods must be taken off sale before they can be deleted.
                if (good.IsOnsale == 1)
                {
                    MessageBox.Show("勾选的商品中有上架商品，请先下架商品再进行删除操作");
                    return;
                }
            }
            if (MessageBox.Show("是否确认删除商品", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }
            // DataConvert.ToString turns the worker's object result into text; an empty result is
            // treated as full success.
            string errMsg = DataConvert.ToString(ExcuteUseProgessBar.Excute("删除商品信息", false, new ExcuteDelegate(DelOnlineGoods), new object[] { goods }));
            if (!string.IsNullOrEmpty(errMsg))
            {
                MessageBox.Show(errMsg);
            }
            else
            {
                MessageBox.Show("删除成功");
            }
            Search(1, PageSize);
        }

        /// <summary>
        /// Deletes the selected goods on the shop side in batches of at most 50 from one shop, then
        /// removes the local rows of the goods that are gone. It returns the error text collected
        /// from all batches it processed.
        /// </summary>
        private object DelOnlineGoods(object[] objs)
        {
            int shopId = 0;
            int index = 0;
            // Sorting by ShopId places goods of the same shop next to each other, so the "next
            // good is in another shop" test below groups each batch by shop. For example, goods of
            // shops 2, 1, 1 become one batch of two for shop 1 and then one batch of one for shop
            // 2.
            IList<Good> goods = (objs[0] as List<Good>).OrderBy(g => g.ShopId).ToList();
            Dictionary<string, int> goodsAndIds = new Dictionary<string, int>();
            string goodsId = string.Empty;
            string errMsg = string.Empty;
            string allMsg = string.Empty;
            foreach (Good good in goods)
            {
                index++;
                if (goodsAndIds.Count == 0)
                {
                    // The shop id is set when a new batch starts and is passed with every call for
                    // that batch.
                    shopId = good.ShopId;
                }
                // The dictionary is keyed by GoodsId. A batch is sent when it reaches 50 entries,
                // when the next good belongs to another shop, or when the last good has been read.
                // For example, 120 goods of one shop are sent as batches of 50, 50 and 20.
                if (goodsAndIds.Count < 50)
                {
                    goodsAndIds.Add(good.GoodsId, good.Id);
                }
                // After index++, goods[index] is the next good. The index == goods.Count test
                // comes first, so the last good ends the batch without reading past the end of the
                // list.
                if (goodsAndIds.Count == 50 || index == goods.Count || goods[index].ShopId != shopId)
                {
                    // Builds the bracketed id list that pddGoodsDelete expects, such as
                    // "[101,102]"; goodsId is reset after each batch.
                    goodsId += "[";
                    foreach (string id in goodsAndIds.Keys)
                    {
                        goodsId += id + ",";
                    }
                    goodsId = goodsId.Trim(',');
                    goodsId += "]";
                    // pddGoodsDelete always sets a non-empty errMsg when it returns false, so the
                    // else branch is reached only on success. On failure, text containing "{" is
                    // treated as a per-id error map; any other text ends the loop.
                    if (!pddGoodsDelete(goodsId, shopId, out errMsg) && !string.IsNullOrEmpty(errMsg))
                    {
                        if (errMsg.Contains("{"))
                        {
                            foreach (string id in goodsAndIds.Keys)
                            {
                                // Goods whose id does not appear in the error text are treated as
                                // deleted on the shop side, and their local rows are removed. When
                                // DeleteGood reports false, it is called once more.
                                if (!errMsg.Contains(id) && !OnlineGoodService.DeleteGood(goodsAndIds[id]))
                                {
                                    OnlineGoodService.DeleteGood(goodsAndIds[id]);
                                }
                            }
                            string msg = "";
                            // Parses the id-to-message map that pddGoodsDelete built by merging.
                            // Messages containing 商品已经删除 count as already gone and their local
                            // rows are removed; all other messages are collected as "id:message".
                            Dictionary<string, string> errorDic = JsonConvert.DeserializeObject<Dictionary<string, string>>(errMsg);
                            if (errorDic != null && errorDic.Count > 0)
                            {
                                foreach (string pddGoodId in errorDic.Keys)
                                {
                                    string pddErrorMsg = errorDic[pddGoodId];
                                    if (!pddErrorMsg.Contains("商品已经删除"))
                                    {
                                        msg += pddGoodId + ":" + pddErrorMsg;
                                    }
                                    else if (goodsAndIds.ContainsKey(pddGoodId) && !OnlineGoodService.DeleteGood(goodsAndIds[pddGoodId]))
                                    {
                                        OnlineGoodService.DeleteGood(goodsAndIds[pddGoodId]);
                                    }
                                }
                            }
                            if (!string.IsNullOrEmpty(msg))
                            {
                                errMsg = msg;
                            }
                            else
                            {
                                // When every reported error was of the already-deleted kind, this
                                // batch adds no error text.
                                errMsg = "";
                            }
                        }
                        else
                        {
                            // A failure that is not a map stops all later batches; goods after
                            // this batch are neither sent nor removed locally. The text is added
                            // to allMsg here because break skips the addition below.
                            errMsg = string.IsNullOrEmpty(errMsg) ? "删除商品失败!" : errMsg;
                            allMsg += errMsg;
                            break;
                        }
                    }
                    else
                    {
                        // Full success: every local row in the batch is removed, with one more
                        // attempt for any row whose first DeleteGood call returns false.
                        foreach (string id in goodsAndIds.Keys)
                        {
                            if (!OnlineGoodService.DeleteGood(goodsAndIds[id]))
                            {
                                OnlineGoodService.DeleteGood(goodsAndIds[id]);
                            }
                        }
                    }
                    // Error text from each batch is added to the total, and the batch state is
                    // cleared so the next good starts a new batch.
                    allMsg += errMsg;
                    goodsAndIds.Clear();
                    goodsId = string.Empty;
                }
            }
            return allMsg;
        }

        /// <summary>
        /// Deletes the given goods on the shop side in one call. goodIds must already be a
        /// bracketed, comma-separated list such as "[101,102]". The result is true whenever a
        /// response arrives with no errorResponse. On failure errorMsg takes
        /// Sub_Msg first, then error_msg, then a fixed text.
        /// </summary>
        public bool pddGoodsDelete(string goodIds, int shopId, out string errorMsg)
        {
            // Each path sets errorMsg, so callers may test either the result or the message.
            errorMsg = string.Empty;
            bool flag = true;
            PDDSDK.Response.pddGoodsDeleteResponse response = APIUtil.pddGoodsDelete(new pddGoodsDeleteRequest { goods_ids = goodIds }, shopId);
            if (response == null)
            {
                errorMsg = "删除商品失败！";
                return false;
            }
            if (response != null && response.errorResponse != null )
            {

                flag = false;
                if (!string.IsNullOrEmpty(response.errorResponse.Sub_Msg))
                {
                    errorMsg = response.errorResponse.Sub_Msg;
                }
                else if (!string.IsNullOrEmpty(response.errorResponse.error_msg))
                {
                    errorMsg = response.errorResponse.error_msg;
                    // When error_msg holds several JSON objects, they are merged into one object,
                    // so callers can parse it as one object. For example
                    // "{"1":"x"},{"2":"y"}" becomes "{"1":"x","2":"y"}".
                    if (errorMsg.Contains("},"))
                    {
                        string[] parts = errorMsg.Split(new string[] { "}," }, StringSplitOptions.None);
                        for (int i = 0; i < parts.Length; i++)
                        {
                            // Each piece loses its surrounding spaces and its outer braces, so
                            // joining with commas inside one pair of braces gives a single flat
                            // object.
                            parts[i] = parts[i].Trim().TrimStart('{').TrimEnd('}');
                        }
                        errorMsg = "{" + string.Join(",", parts) + "}";
                    }
                }
                else
                {
                    errorMsg = "删除商品失败！";
                }
            }
            return flag;
        }
        /// <summary>
        /// 本地删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripDelLocalGood_Click(object sender, EventArgs e)
        {
            // Removes only the local records. The shop side is untouched, which is why on-sale
            // goods are not refused here, unlike the backend delete.
            IList<Good> goods = GetSelectedGoods();
            if (goods == null || goods.Count == 0)
            {
                MessageBox.Show("请先勾选需要删除的商品");
                return;
            }
            int shopId = goods[0].ShopId;
            //试用店铺不允许批量
            if (CheckShopIsTry(shopId) && goods.Count > 1)
            {
                MessageBox.Show("当前店铺为试用店铺，试用店铺仅可使用单条操作。请订购后在进行批量操作");
                CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser("https://fuwu.pinduoduo.com/service-market/service-detail?detailId=51402");
                return;
            }
            if (MessageBox.Show("当前功能仅删除本地下载商品，不删除店铺后台商品，确定要删除吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // The worker's result is ignored and no message follows; the grid is simply
                // reloaded.
                ExcuteUseProgessBar.Excute("删除本地商品信息", false, new ExcuteDelegate(DelLocalGoods), new object[] { goods });
                Search(1, PageSize);
            }
        }

        private object DelLocalGoods(object[] objs)
        {
            // Splits the Good.Id values into groups of at most 500 under keys 0, 1, 2 and so on.
            // For example, 1200 goods give groups of 500, 500 and 200. Each group is joined into a
            // comma-separated string for one DeleteGoodList call. The method always returns null.
            List<Good> goods = objs[0] as List<Good>;
            Dictionary<int, IList<int>> goodsAndIds = new Dictionary<int, IList<int>>();
            int index = 0;
            foreach (Good good in goods)
            {
                if (goodsAndIds.ContainsKey(index))
                {
                    if (goodsAndIds[index].Count >= 500)
                    {
                        index += 1;
                        goodsAndIds.Add(index, new List<int> { good.Id });
                    }
                    else
                    {
                        goodsAndIds[index].Add(good.Id);
                    }
                }
                else
                {
                    goodsAndIds.Add(index, new List<int> { good.Id });
                }
            }
            if (goodsAndIds.Count > 0)
            {
                foreach (int i in goodsAndIds.Keys)
                {
                    string goodIds = string.Join(",", goodsAndIds[i]);
                    OnlineGoodService.DeleteGoodList(goodIds);
                }
            }
            return null;
        }


        /// <summary>
        /// The new size is saved to user config first, so the constructor reads it on the next
        /// start, and is then applied at once by reloading page 1.
        /// </summary>
        private void tslPageSize_Click(object sender, EventArgs e)
        {
            PageSizeSetView view = new PageSizeSetView();
            if (view.ShowDialog() == DialogResult.OK)
            {
                ConfigUtil.SaveUserConfig("Setting", "PageSize", DataConvert.ToString(view.PageSize));
                this.PageSize = view.PageSize;
                Search(1, PageSize);
            }
        }
        private void LoadData(int page, int pageSize)
        {
            // Forwards unchanged to Search.
            Search(page, pageSize);
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pageSize"></param>
        public void Search(int page, int pageSize)
        {
            // With no selection in a dropdown, shop and sale state stay -1, meaning no filter. The
            // hint text in the keyword box counts as an empty keyword, and other text is trimmed.
            // For example, shop value "12", state "1" and keyword " abc " lead to
            // GetGoodsByCondition(1, 12, page, pageSize, ..., "abc"). The total and page counts
            // from the out parameters go into dgvItem before the rows are rebound and the totals
            // are shown.
            int shopId = -1;
            int saleState = -1;
            int totalCount = 0;
            int pageCount = 0;
            string keyWord = string.Empty;
            if (cmbSearchShop.SelectedValue != null)
            {
                shopId = DataConvert.ToInt(cmbSearchShop.SelectedValue.ToString());
            }
            if (cmbSaleState.SelectedValue != null)
            {
                saleState = DataConvert.ToInt(cmbSaleState.SelectedValue.ToString());
            }
            if (!string.IsNullOrEmpty(this.txbKeyWords.Text))
            {
                // This text must match the hint set in the designer and in both mouse handlers; if
                // one copy changes, the hint would be searched as a real keyword.
                if (this.txbKeyWords.Text == "可查询商品名称/商品编码/商品ID信息，多个编码或ID需用英文逗号 , 隔开")
                {
                    keyWord = string.Empty;
                }
                else
                {
                    keyWord = this.txbKeyWords.Text.Trim();
                }
            }
            IList<Good> goods = OnlineGoodService.GetGoodsByCondition(saleState, shopId, page, pageSize, out totalCount, out pageCount, keyWord);
            this.dgvItem.TotalCount = totalCount;
            this.dgvItem.PageCount = pageCount;
            this.dgvItem.PageSize = pageSize;
            this.dgvItem.PageNum = page;
            BindDataGridView(goods);
            dgvItem.DisplayTotalInfo();
        }

        private void MyDataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header clicks have index -1 and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            if (e.Button == MouseButtons.Right)
            {
                // A right click anywhere in the cells opens the context menu at the screen
                // position of the cursor.
                this.dgvContextMenuStrip.Show(Cursor.Position.X, Cursor.Position.Y);
            }
            else if (e.Button == MouseButtons.Left)
            {
                if (dgvItem.MyDataGridView.Columns[e.ColumnIndex].Name == "colDel")
                {
                    Good good = dgvItem.MyDataGridView.Rows[e.RowIndex].Tag as Good;
                    if (good != null)
                    {
                        // The local IsOnsale flag decides here; an on-sale good is refused before
                        // any delete call is made.
                        if (good.IsOnsale == 1)
                        {
                            MessageBox.Show("该商品为上架中商品，请先下架再进行删除操作");
                            return;
                        }
                        string message = string.Empty;
                        // A single id is wrapped as "[id]" because pddGoodsDelete expects the
                        // bracketed list form.
                        bool flag = pddGoodsDelete("[" + good.GoodsId + "]", good.ShopId, out message);
                        // Because pddGoodsDelete always gives a message when it fails, this
                        // condition holds only on success; only then is the local row removed and
                        // page 1 reloaded.
                        if (string.IsNullOrEmpty(message) || flag)
                        {
                            OnlineGoodService.DeleteGood(good.Id);
                            MessageBox.Show("删除成功");
                            Search(1, PageSize);
                        }
                        else
                        {
                            MessageBox.Show("删除后台商品失败，原因：" + message);
                        }
                    }
                }
                else if (dgvItem.MyDataGridView.Columns[e.ColumnIndex].Name == "colOnsale")
                {
                    Good good = dgvItem.MyDataGridView.Rows[e.RowIndex].Tag as Good;
                    if (good != null)
                    {
                        string message = "";
                        // On success the Good held in the row's Tag is changed and saved before
                        // the reload, so the local store matches the shop before the grid is
                        // rebuilt from it.
                        if (BatchSaleStatusSet(good.GoodsId, "1", good.ShopId, out message))
                        {
                            good.IsOnsale = 1;
                            OnlineGoodService.SaveOnlineGood(good);
                            MessageBox.Show("上架成功！");
                            Search(1, PageSize);
                        }
                        else
                        {
                            MessageBox.Show(message);
                        }
                    }
                }
                else if (dgvItem.MyDataGridView.Columns[e.ColumnIndex].Name == "colNotOnSale")
                {
                    Good good = dgvItem.MyDataGridView.Rows[e.RowIndex].Tag as Good;
                    if (good != null)
                    {
                        string message = "";
                        // Mirror of the on-sale link with status "0".
                        if (BatchSaleStatusSet(good.GoodsId, "0", good.ShopId, out message))
                        {
                            good.IsOnsale = 0;
                            OnlineGoodService.SaveOnlineGood(good);
                            MessageBox.Show("下架成功！");
                            Search(1, PageSize);
                        }
                        else
                        {
                            MessageBox.Show(message);
                        }
                    }
                }
            }
        }
        #endregion

        #region 文本框事件
        private void txbKeyWords_MouseEnter(object sender, EventArgs e)
        {
            // The box shows a hint as its text. Moving the pointer in clears the hint so the user
            // can type.
            if (this.txbKeyWords.Text == "可查询商品名称/商品编码/商品ID信息，多个编码或ID需用英文逗号 , 隔开")
            {
                this.txbKeyWords.Text = string.Empty;
            }
        }

        private void txbKeyWords_MouseLeave(object sender, EventArgs e)
        {
            // When the pointer leaves and the box holds only spaces or nothing, the hint is put
            // back. These are mouse events, not focus events, so the hint returns as soon as the
            // pointer moves away from an empty box.
            if (string.IsNullOrEmpty(this.txbKeyWords.Text.Trim()))
            {
                this.txbKeyWords.Text = "可查询商品名称/商品编码/商品ID信息，多个编码或ID需用英文逗号 , 隔开";
            }
        }
        #endregion

        #region 画笔
        private void cmbSearchShop_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Both dropdowns use owner-drawn items (DrawMode OwnerDrawVariable in the designer),
            // so their items are drawn only through these handlers, which share
            // CommonHelper.CmbDrawItem.
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void cmbSaleState_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }
        #endregion

        /// <summary>
        /// 批量修改运费模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripChangeTemplate_Click(object sender, EventArgs e)
        {
            IList<Good> goods = GetSelectedGoods();
            if (goods == null || goods.Count == 0)
            {
                MessageBox.Show("请先勾选需要批量修改运费模板的商品");
                return;
            }
            // Every checked good must be on sale; one off-sale good cancels the whole request
            // before the trial-shop check.
            foreach (Good good in goods)
            {
                if (good.IsOnsale == 0)
                {
                    MessageBox.Show("仅支持上架中商品修改运费模板，请先去掉选择的已下架订单后再进行批量操作");
                    return;
                }
            }
            int shopId = goods[0].ShopId;
            //试用店铺不允许批量
            if (CheckShopIsTry(shopId) && goods.Count > 1)
            {
                MessageBox.Show("当前店铺为试用店铺，试用店铺仅可使用单条操作。请订购后在进行批量操作");
                CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser("https://fuwu.pinduoduo.com/service-market/service-detail?detailId=51402");
                return;
            }
            // The template dialog is opened for the first selected good's shop, and the chosen
            // TemplateId is applied to all checked goods.
            TemplateSetView view = new TemplateSetView(shopId);
            if (view.ShowDialog() == DialogResult.OK)
            {
                UpdateTemplateService.BatchUpdateTemplate(goods, view.TemplateId);
            }
        }        

        /// <summary>
        /// 批量导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBatchExportGood_Click(object sender, EventArgs e)
        {
            IList<Good> goods = GetSelectedGoods();
            if (goods == null || goods.Count == 0)
            {
                MessageBox.Show("请先勾选需要批量导出的商品");
                return;
            }
            int shopId = goods[0].ShopId;
            //试用店铺不允许批量
            if (CheckShopIsTry(shopId) && goods.Count > 1)
            {
                MessageBox.Show("当前店铺为试用店铺，试用店铺仅可使用单条操作。请订购后在进行批量操作");
                CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser("https://fuwu.pinduoduo.com/service-market/service-detail?detailId=51402");
                return;
            }
            // Same checks as the other selection actions; the checked goods go to the export view
            // through showView.
            ExportGoodsView exportView = new ExportGoodsView();
            exportView.showView(goods);
        }

        /// <summary>
        /// 校验试用店铺
        /// </summary>
        /// <param name="shopId"></param>
        /// <returns></returns>
        private bool CheckShopIsTry(int shopId)
        {
            // Counts as a trial shop only when the contract search returns exactly one order and
            // one of the spec values equals 试用版. A null response, no orders or more than one order
            // all give false, so the batch is allowed. For example, two orders return false
            // without the specs being read.
            Shop shop = this.ShopService.GetShopById(shopId);
            bool flag = false;
            var conList = APIUtil.pddServicemarketContractSearch(new pddServicemarketContractSearchRequest { mallId = shop.ShopCode }, shop.Id);
            if (conList != null && conList.GetpddServicemarketContractSearchResponse != null && conList.GetpddServicemarketContractSearchResponse.OrderSns != null && conList.GetpddServicemarketContractSearchResponse.OrderSns.Length == 1)
            {
                foreach (PDDSDK.Response.SpecValueList sp in conList.GetpddServicemarketContractSearchResponse.SpecValue.SpecValueList)
                {
                    if (sp.SpecValue == "试用版")
                    {
                        flag = true;
                        break;
                    }
                }
            }
            return flag;
        }


        /// <summary>
        /// 批量导出图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripImage_Click(object sender, EventArgs e)
        {
            // This is the handler the designer wires to the export-images button; it runs the same
            // checks and opens the image export dialog with the checked goods.
            IList<Good> goods = GetSelectedGoods();
            if (goods == null || goods.Count == 0)
            {
                MessageBox.Show("请先勾选需要批量导出图片的商品");
                return;
            }
            int shopId = goods[0].ShopId;
            //试用店铺不允许批量
            if (CheckShopIsTry(shopId) && goods.Count > 1)
            {
                MessageBox.Show("当前店铺为试用店铺，试用店铺仅可使用单条操作。请订购后在进行批量操作");
                CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser("https://fuwu.pinduoduo.com/service-market/service-detail?detailId=51402");
                return;
            }
            ExportGoodsImageView view = new ExportGoodsImageView();
            view.GoodsList = goods;
            view.ShowDialog();
        }

        private void btnUpdateJJVideo_Click(object sender, EventArgs e)
        {
            IList<Good> goods = GetSelectedGoods();
            if (goods == null || goods.Count == 0)
            {
                MessageBox.Show("请先勾选需要上传讲解视频的商品");
                return;
            }
            // Same trial-shop rule as the other selection actions.
            int shopId = goods[0].ShopId;
            //试用店铺不允许批量
            if (CheckShopIsTry(shopId) && goods.Count > 1)
            {
                MessageBox.Show("当前店铺为试用店铺，试用店铺仅可使用单条操作。请订购后在进行批量操作");
                CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser("https://fuwu.pinduoduo.com/service-market/service-detail?detailId=51402");
                return;
            }
            if (MessageBox.Show("是否确认删除商品", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }           
            Search(1, PageSize);
        }
    }
}
