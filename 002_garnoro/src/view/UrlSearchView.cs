/*
 * Lets the user search one of several product sources by keyword, list the hits in dgvItem, and
 * return the chosen links through Urls when the dialog closes with OK. The cmbSys value, "1" to
 * "4", drives each step. cmbSys_SelectedIndexChanged shows the matching filter panel and rebuilds
 * the grid columns. btnStart_Click then checks that panel's inputs, runs the matching Search
 * method through ExcuteUseProgessBar, and passes the result to the matching Bind method. Each Bind
 * method writes cells by column name, so it only works with the columns from its own Create
 * method. The selected shop, its remaining page quota and the right-clicked row are kept in fields
 * for the later validation, store search and copy menu.
 */
using garnoro.common;
using garnoro.entity;
using garnoro.service;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CatchUtil;
using CatchUtil.Entity;
using CCWin;
using CommonUtil;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Top.Api.Request;
using Top.Api.Response;

namespace garnoro.view
{
    public partial class UrlSearchView : CCWin.Skin_Mac
    {
        #region P/I

        /// <summary>
        /// 私域广告位ID
        /// </summary>
        private const long AdzoneIdPlaceholder = 0L;

        /// <summary>
        /// 选择的链接
        /// </summary>
        public string Urls { get; set; }

        /// <summary>
        /// 商品服务
        /// </summary>
        private ItemListMainService _itemListMainService;

        /// <summary>
        /// Creates the ItemListMainService on first read, so Load店铺Panel and RefreshCanUsePageCount
        /// share one instance. The setter lets another instance be put in its place before that
        /// first read.
        /// </summary>
        private ItemListMainService itemListMainService
        {
            get
            {
                if (_itemListMainService == null)
                {
                    _itemListMainService = new ItemListMainService();
                }
                return _itemListMainService;
            }
            set { _itemListMainService = value; }
        }

        /// <summary>
        /// 右键选中的单元格行号
        /// </summary>
        private int SelectRowIndexDHL;

        /// <summary>
        /// 阿里店铺今日剩余采集页数
        /// </summary>
        private int Aliberpage;

        /// <summary>
        /// 当前选择的店铺
        /// </summary>
        private Shop curShop;

        #endregion

        /// <summary>
        /// 构造
        /// </summary>
        public UrlSearchView()
        {
            // The caption icon and colors come from CommonData and are set before
            // InitializeComponent builds the child controls.
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
            InitializeComponent();

            // GetSys uses cmbSys, which only exists once InitializeComponent has run, so this call
            // must stay after it.
            GetSys();
            // Restores the last saved result count for the regular search from the UrlSearch
            // section. btnStart_Click writes it back on each search with source "1".
            txtCount.Text = ConfigUtil.GetUserConfig("UrlSearch", "UrlSearchCount");
            string cmbSysStr = ConfigUtil.GetUserConfig("UrlSearch", "CmbSys");
            // An empty saved platform value falls back to "4".
            cmbSysStr = string.IsNullOrEmpty(cmbSysStr) ? "4" : cmbSysStr;
            cmbSys.SelectedValue = "4";
        }

        /// <summary>
        /// 获取系统
        /// </summary>
        public void GetSys()
        {
            // Fills the platform box with one entry whose value "4" selects the 1688 branch in
            // btnStart_Click, cmbSys_SelectedIndexChanged and btnOK_Click. The other branches key
            // on "1", "2" and "3".
            IList<Bean> syss = new List<Bean>();
            syss.Add(new Bean("1688精品货源", "4"));
            cmbSys.DrawPanel(syss);
            cmbSys.SelectedValue = "4";
        }

        /// <summary>
        /// 创建淘宝连接的数据表格列
        /// </summary>
        public void CreateColumnTBLM()
        {
            // Clearing first lets this run on every platform switch without piling up columns from
            // the previous source.
            dgvItem.Columns.Clear();
            dgvItem.RowTemplate.Height = 28;
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // BindDataGridView(List<ShowEntity>) writes to these column names, so renaming one
            // here breaks that method. colDel and colDetail are link columns;
            // dgvItem_CellMouseClick acts on them by name.
            dgvItem.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colTitle", HeaderText = "宝贝标题", ReadOnly = true, MinimumWidth = 150 });
            dgvItem.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colPrice", HeaderText = "宝贝价格", ReadOnly = true });
            dgvItem.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colTotalSales", HeaderText = "30天推广量", ReadOnly = true });
            dgvItem.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colUrl", HeaderText = "宝贝链接", ReadOnly = true, MinimumWidth = 250, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            dgvItem.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colCommissionRate", HeaderText = "佣金比率", ReadOnly = true });
            dgvItem.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colUserType", HeaderText = "卖家类型", ReadOnly = true });
            dgvItem.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colSuperiorBrand", HeaderText = "是否精选品牌", ReadOnly = true });
            dgvItem.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colHotFlag", HeaderText = "是否热门商品", ReadOnly = true });
            dgvItem.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colPostFee", HeaderText = "运费", ReadOnly = true });
            dgvItem.Columns.Add(new DataGridViewLinkColumn() { Name = "colDel", HeaderText = "", ReadOnly = true });
            dgvItem.Columns.Add(new DataGridViewLinkColumn() { Name = "colDetail", HeaderText = "", ReadOnly = true });
        }

        /// <summary>
        /// 创建淘宝天天的数据表格列
        /// </summary>
        public void CreateColumnTT()
        {
            // Only four columns, and BindDataGridViewTT fills colSales from remark1. With no
            // colDetail in this set, a left click in this grid can only delete a row.
            dgvItem.Columns.Clear();
            dgvItem.RowTemplate.Height = 28;
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvItem.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colTitle", HeaderText = "宝贝标题", ReadOnly = true, MinimumWidth = 150 });
            dgvItem.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colUrl", HeaderText = "宝贝链接", ReadOnly = true, MinimumWidth = 250, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            dgvItem.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colSales", HeaderText = "销量", ReadOnly = true });
            dgvItem.Columns.Add(new DataGridViewLinkColumn() { Name = "colDel", HeaderText = "", ReadOnly = true });
        }

        /// <summary>
        /// 创建淘宝搜索的数据表格列
        /// </summary>
        public void CreateColumnTBSearch()
        {
            // Columns for the store search. The names must match the cells set by
            // BindDataGridView(IList<TBItemListEntity>), including colSales and colLoc, which only
            // this set has.
            dgvItem.Columns.Clear();
            dgvItem.RowTemplate.Height = 28;
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvItem.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colTitle", HeaderText = "宝贝标题", ReadOnly = true, MinimumWidth = 150 });
            dgvItem.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colPrice", HeaderText = "宝贝价格", ReadOnly = true });
            dgvItem.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colUrl", HeaderText = "宝贝链接", ReadOnly = true, MinimumWidth = 250, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            dgvItem.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colSales", HeaderText = "宝贝销量", ReadOnly = true });
            dgvItem.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colLoc", HeaderText = "所在地区", ReadOnly = true });
            dgvItem.Columns.Add(new DataGridViewLinkColumn() { Name = "colDel", HeaderText = "", ReadOnly = true });
        }

        /// <summary>
        /// 创建1688搜索的数据表格列
        /// </summary>
        public void CreateColumn1688()
        {
            dgvItem.Columns.Clear();
            dgvItem.RowTemplate.Height = 28;
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // The two link columns come first here, with colDel fixed at 60 pixels, so delete and
            // open-details sit at the left of each 1688 row.
            dgvItem.Columns.Add(new DataGridViewLinkColumn() { Name = "colDel", HeaderText = "", ReadOnly = true, Width = 60 });
            dgvItem.Columns.Add(new DataGridViewLinkColumn() { Name = "colDetail", HeaderText = "", ReadOnly = true });
            dgvItem.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colTitle", HeaderText = "宝贝标题", ReadOnly = true, MinimumWidth = 150 });
            dgvItem.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colPrice", HeaderText = "宝贝价格", ReadOnly = true });
            dgvItem.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colTotalSales", HeaderText = "商品90天销量", ReadOnly = true });
            dgvItem.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colUrl", HeaderText = "宝贝链接", ReadOnly = true, MinimumWidth = 250, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            // colRemark shows remark1 from BindDataGridView1688. It and colUrl both use Fill, so
            // they share the leftover width.
            dgvItem.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colRemark", HeaderText = "商品服务", ReadOnly = true, MinimumWidth = 250, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
        }

        /// <summary>
        /// 加载1688类目
        /// </summary>
        private void Load1688Cate()
        {
            IList<Bean> syss = new List<Bean>();
            // "不限" with value "0" means no category filter. btnStart_Click sets categoryId only
            // when the selected value converts to a number above 0.
            syss.Add(new Bean("不限", "0"));

            #region 1688类目

            // Category list kept as JSON response text. Below, only the name and id of each entry
            // under Responses[0].Result.categoryInfo[0].childCategorys are read.
            string res = "{\"InvokeStartTime\":\"20230725142757896+0800\",\"InvokeCostTime\":20,\"Status\":{\"Code\":200,\"Message\":\"OK\"},\"Responses\":[{\"Status\":{\"Code\":200,\"Message\":\"OK\"},\"Result\":{\"categoryInfo\":[{\"categoryID\":0,\"isLeaf\":false,\"childCategorys\":[{\"id\":67,\"name\":\"办公、文化\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":1038378,\"name\":\"鞋\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":311,\"name\":\"童装\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":312,\"name\":\"内衣\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":54,\"name\":\"服饰配件、饰品\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":1813,\"name\":\"玩具\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":10166,\"name\":\"女装\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":2,\"name\":\"食品酒水\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":122916001,\"name\":\"宠物及园艺\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":122916002,\"name\":\"汽车用品\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":58,\"name\":\"灯饰照明\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":10165,\"name\":\"男装\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":57,\"name\":\"电子元器件\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":53,\"name\":\"传媒、广电\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":70,\"name\":\"安全、防护\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":68,\"name\":\"包装\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":7,\"name\":\"数码、电脑\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":5,\"name\":\"电工电气\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":4,\"name\":\"纺织、皮革\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":1042954,\"name\":\"箱包皮具\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":65,\"name\":\"机械及行业设备\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":59,\"name\":\"五金、工具\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":8,\"name\":\"化工\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":55,\"name\":\"橡塑\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":201346017,\"name\":\"建材\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":64,\"name\":\"环保\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":10208,\"name\":\"仪器仪表\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":15,\"name\":\"居家日用品\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":201547801,\"name\":\"日用餐厨饮具\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":201547901,\"name\":\"收纳清洁用具\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":96,\"name\":\"家纺家饰\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":97,\"name\":\"美容护肤/彩妆\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":6,\"name\":\"家用电器\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":13,\"name\":\"家装建材\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":12,\"name\":\"交通运输\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":10,\"name\":\"能源\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":1,\"name\":\"农业\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":71,\"name\":\"汽摩及配件\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":509,\"name\":\"通信产品\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":9,\"name\":\"冶金矿产\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":66,\"name\":\"医药、保养\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":72,\"name\":\"印刷\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":18,\"name\":\"运动户外\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":1426,\"name\":\"机床\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":69,\"name\":\"商务服务\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":2829,\"name\":\"二手设备转让\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":2805,\"name\":\"加工\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":130822220,\"name\":\"个护/家清\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":130823000,\"name\":\"成人用品\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":130822002,\"name\":\"餐饮生鲜\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":123614001,\"name\":\"钢铁\",\"isLeaf\":false,\"categoryType\":\"1\"},{\"id\":1501,\"name\":\"母婴用品\",\"isLeaf\":false,\"categoryType\":\"1\"}],\"minOrderQuantity\":1,\"categoryType\":\"1\"}],\"errorCode\":null,\"errorMsg\":null,\"succes\":\"true\"}}]}";

            #endregion

            try
            {
                // Parsed into a JObject so the path can be walked by key. Each level is checked
                // for null before the next one is indexed.
                JObject itemGetJson = (JObject)JsonConvert.DeserializeObject(res);
                if (itemGetJson != null && itemGetJson["Responses"] != null && itemGetJson["Responses"][0] != null
                    && itemGetJson["Responses"][0]["Result"] != null && itemGetJson["Responses"][0]["Result"]["categoryInfo"] != null
                    && itemGetJson["Responses"][0]["Result"]["categoryInfo"][0] != null && itemGetJson["Responses"][0]["Result"]["categoryInfo"][0]["childCategorys"] != null)
                {
                    // Walks the child array from first to last, so the box lists categories in the
                    // order they appear in the text, after "不限".
                    for (int count = 0; count < itemGetJson["Responses"][0]["Result"]["categoryInfo"][0]["childCategorys"].Count(); count++)
                    {
                        // Each child becomes a Bean with the category name as display text and its
                        // numeric id as value, for example "鞋" with "1038378".
                        syss.Add(new Bean(itemGetJson["Responses"][0]["Result"]["categoryInfo"][0]["childCategorys"][count]["name"].ToString(),
                        itemGetJson["Responses"][0]["Result"]["categoryInfo"][0]["childCategorys"][count]["id"].ToString()));
                    }
                }
            }
            catch
            {
                // Any parse or lookup error is swallowed, leaving only "不限" in the list, so the
                // box is still drawn below.
                ;
            }
            cmb1688Cate.DrawPanel(syss);

            IList<Bean> syss2 = new List<Bean>();
            syss2.Add(new Bean("不限", "0"));
            // Pick-up rate choices. "0" means no filter; the others are ranges such as "0.9-1.0"
            // for "90%以上", passed as text to the 1688 request.
            syss2.Add(new Bean("90%以上", "0.9-1.0"));
            syss2.Add(new Bean("80%以上", "0.8-1.0"));
            syss2.Add(new Bean("70%以上", "0.7-1.0"));
            syss2.Add(new Bean("60%以上", "0.6-1.0"));
            syss2.Add(new Bean("50%以上", "0.5-1.0"));
            cmb48hlanshou.DrawPanel(syss2);

            IList<Bean> syss3 = new List<Bean>();
            // Same choices as the 48-hour list, built as a separate list for the 24-hour box.
            syss3.Add(new Bean("不限", "0"));
            syss3.Add(new Bean("90%以上", "0.9-1.0"));
            syss3.Add(new Bean("80%以上", "0.8-1.0"));
            syss3.Add(new Bean("70%以上", "0.7-1.0"));
            syss3.Add(new Bean("60%以上", "0.6-1.0"));
            syss3.Add(new Bean("50%以上", "0.5-1.0"));
            cmb24hlanshou.DrawPanel(syss3);
        }

        /// <summary>
        /// 绑定数据表格(展示返回对象)
        /// </summary>
        /// <param name="showEntities"></param>
        public void BindDataGridView(List<ShowEntity> showEntities)
        {
            // Rows.Clear runs even when the input is null, so a search that yields nothing leaves
            // an empty grid.
            dgvItem.Rows.Clear();
            if (showEntities != null)
            {
                foreach (ShowEntity showEntity in showEntities)
                {
                    // Rows.Add returns the new row's index, which is used to reach that row and
                    // fill its cells by column name.
                    int index = dgvItem.Rows.Add();
                    System.Windows.Forms.DataGridViewRow dr = dgvItem.Rows[index];
                    // The entity is kept on the row's Tag. For source "1", btnOK_Click reads
                    // GoodsUrl back from it rather than from the cell.
                    dr.Tag = showEntity;

                    // Needs the columns from CreateColumnTBLM. A column name the grid does not
                    // have makes the cell indexer throw.
                    dr.Cells["colTitle"].Value = showEntity.GoodsName;
                    dr.Cells["colPrice"].Value = showEntity.GoodsPrice;
                    dr.Cells["colTotalSales"].Value = showEntity.TotalSales;
                    dr.Cells["colUrl"].Value = showEntity.GoodsUrl;
                    // SearchNormalItems has already divided the API rate by 100, so a value of
                    // 1550 arrives as 15.5 and gets "%" appended here.
                    dr.Cells["colCommissionRate"].Value = showEntity.CommissionRate + "%";
                    dr.Cells["colPostFee"].Value = showEntity.PostFee;
                    // UserType 0 shows as 集市 and any other number as 天猫. SuperiorBrand and HotFlag
                    // show 否 only for the exact text "0" and 是 for anything else, including null.
                    dr.Cells["colUserType"].Value = showEntity.UserType == 0 ? "集市" : "天猫";
                    dr.Cells["colSuperiorBrand"].Value = showEntity.SuperiorBrand == "0" ? "否" : "是";
                    dr.Cells["colHotFlag"].Value = showEntity.HotFlag == "0" ? "否" : "是";
                    dr.Cells["colDel"].Value = "删除";
                    dr.Cells["colDetail"].Value = "查看详情";
                }
            }
        }

        /// <summary>
        /// 绑定数据表格(展示返回对象)
        /// </summary>
        /// <param name="tBItemListEntities"></param>
        public void BindDataGridView(IList<TBItemListEntity> tBItemListEntities)
        {
            // Pairs with CreateColumnTBSearch, the only column set that has colSales and colLoc as
            // written here.
            dgvItem.Rows.Clear();
            if (tBItemListEntities != null)
            {
                foreach (TBItemListEntity tBItemListEntity in tBItemListEntities)
                {
                    int index = dgvItem.Rows.Add();
                    System.Windows.Forms.DataGridViewRow dr = dgvItem.Rows[index];
                    // The Tag holds the entity, but for this source btnOK_Click takes the link
                    // from the colUrl cell.
                    dr.Tag = tBItemListEntity;

                    dr.Cells["colTitle"].Value = tBItemListEntity.title;
                    dr.Cells["colPrice"].Value = tBItemListEntity.price;
                    dr.Cells["colSales"].Value = tBItemListEntity.view_sales;
                    dr.Cells["colUrl"].Value = tBItemListEntity.url;
                    dr.Cells["colLoc"].Value = tBItemListEntity.item_loc;
                    dr.Cells["colDel"].Value = "删除";
                }
            }
        }

        /// <summary>
        /// 绑定数据表格(展示返回对象)
        /// </summary>
        /// <param name="tBItemListEntities"></param>
        public void BindDataGridViewTT(IList<TBItemListEntity> tBItemListEntities)
        {
            // Pairs with CreateColumnTT. remark1 fills the sales column here, and no price or
            // location is shown.
            dgvItem.Rows.Clear();
            if (tBItemListEntities != null)
            {
                foreach (TBItemListEntity tBItemListEntity in tBItemListEntities)
                {
                    int index = dgvItem.Rows.Add();
                    System.Windows.Forms.DataGridViewRow dr = dgvItem.Rows[index];
                    dr.Tag = tBItemListEntity;

                    dr.Cells["colTitle"].Value = tBItemListEntity.title;
                    dr.Cells["colSales"].Value = tBItemListEntity.remark1;
                    dr.Cells["colUrl"].Value = tBItemListEntity.url;
                    dr.Cells["colDel"].Value = "删除";
                }
            }
        }

        /// <summary>
        /// 绑定数据表格(展示返回对象)
        /// </summary>
        /// <param name="tBItemListEntities"></param>
        public void BindDataGridView1688(IList<TBItemListEntity> tBItemListEntities)
        {
            // Pairs with CreateColumn1688. Price comes from remark2, the 90-day sales column from
            // view_sales, and the service text from remark1.
            dgvItem.Rows.Clear();
            if (tBItemListEntities != null)
            {
                foreach (TBItemListEntity tBItemListEntity in tBItemListEntities)
                {
                    int index = dgvItem.Rows.Add();
                    System.Windows.Forms.DataGridViewRow dr = dgvItem.Rows[index];
                    dr.Tag = tBItemListEntity;

                    dr.Cells["colTitle"].Value = tBItemListEntity.title;
                    dr.Cells["colPrice"].Value = tBItemListEntity.remark2;
                    dr.Cells["colTotalSales"].Value = tBItemListEntity.view_sales;
                    dr.Cells["colUrl"].Value = tBItemListEntity.url;
                    dr.Cells["colRemark"].Value = tBItemListEntity.remark1;
                    dr.Cells["colDel"].Value = "删除";
                    dr.Cells["colDetail"].Value = "查看详情";
                }
            }
        }

        /// <summary>
        /// 点击搜索按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStart_Click(object sender, EventArgs e)
        {
            // Clearing first means that a search refused by validation still leaves the grid
            // empty.
            dgvItem.Rows.Clear();
            // The platform is saved before any validation, so it is stored even when the search is
            // then refused.
            ConfigUtil.SaveUserConfig("UrlSearch", "CmbSys", DataConvert.ToString(cmbSys.SelectedValue));
            #region 常规搜索

            // Each branch keys on the cmbSys value. A value that matches no branch runs no search
            // but still reaches the completion message at the end.
            if (DataConvert.ToString(cmbSys.SelectedValue) == "1")
            {
                // The count is saved only for this source, and the constructor loads it back into
                // txtCount.
                ConfigUtil.SaveUserConfig("UrlSearch", "UrlSearchCount", txtCount.Text);
                #region 获取宝贝链接——常规搜索

                // Runs the search through ExcuteUseProgessBar with the caption 搜索中. The as-cast
                // turns a null or differently typed result into null, which BindDataGridView
                // treats as no rows.
                List<ShowEntity> showEntities = ExcuteUseProgessBar.Excute("搜索中", false, new ExcuteDelegate(SearchNormalItems), new object[0]) as List<ShowEntity>;
                BindDataGridView(showEntities);

                #endregion
            }

            #endregion

            #region 通淘搜索（在线搜索）

            else if (DataConvert.ToString(cmbSys.SelectedValue) == "2")
            {
                // The start page must be 1 to 100 inclusive. 0, negative values and anything above
                // 100 are refused.
                if (DataConvert.ToInt(txbStartpage.Text) <= 0 || DataConvert.ToInt(txbStartpage.Text) > 100)
                {
                    MessageBox.Show("起始页码必须在0~100之间！");
                    return;
                }
                // Needs both a positive shop id in the box and a loaded curShop. curShop is set
                // only by RefreshCanUsePageCount, which runs when the shop selection changes.
                if (DataConvert.ToInt(cmbShop.SelectedValue) <= 0 || curShop == null)
                {
                    MessageBox.Show("尚未选择店铺");
                    return;
                }
                // The page count must be at least 1 and at most the quota in Aliberpage. With a
                // quota of 8, a count of 10 is refused.
                if (DataConvert.ToInt(txbPageCount.Text) <= 0 || DataConvert.ToInt(txbPageCount.Text) > Aliberpage)
                {
                    MessageBox.Show("采集数量错误，请重新填写");
                    return;
                }
                if (string.IsNullOrEmpty(txtContent.Text))
                {
                    MessageBox.Show("采集关键字错误，请重新填写");
                    return;
                }
                // Binds with the TBItemListEntity overload, which matches the columns from
                // CreateColumnTBSearch.
                List<TBItemListEntity> tbItemEntities = ExcuteUseProgessBar.Excute("搜索中", false, new ExcuteDelegate(SearchTaobaoItems), new object[0]) as List<TBItemListEntity>;
                BindDataGridView(tbItemEntities);

                //刷新剩余可用的页数
                RefreshCanUsePageCount();
            }

            #endregion

            #region 天淘搜索

            else if (DataConvert.ToString(cmbSys.SelectedValue) == "3")
            {
                if (DataConvert.ToDecimal(txbMaxPrice.Text) < DataConvert.ToDecimal(txbMaxPrice.Text))
                {
                    MessageBox.Show("价格区间设置错误！");
                    return;
                }

                // The item target must be 1 to 2500. SearchTTItems keeps fetching pages until the
                // list reaches this number.
                if (DataConvert.ToInt(txbTTNum.Text) <= 0 || DataConvert.ToInt(txbTTNum.Text) > 2500)
                {
                    MessageBox.Show("商品数量设置错误");
                    return;
                }

                if (string.IsNullOrEmpty(txtContent.Text))
                {
                    MessageBox.Show("采集关键字错误，请重新填写");
                    return;
                }

                #region 获取宝贝链接 天淘搜索

                // Results go to BindDataGridViewTT, the only Bind method that matches the columns
                // from CreateColumnTT.
                List<TBItemListEntity> tbItemEntities = ExcuteUseProgessBar.Excute("搜索中", false, new ExcuteDelegate(SearchTTItems), new object[0]) as List<TBItemListEntity>;
                BindDataGridViewTT(tbItemEntities);

                //刷新剩余可用的页数
                RefreshCanUsePageCount();

                #endregion
            }

            #endregion

            #region 1688搜索

            else if (DataConvert.ToString(cmbSys.SelectedValue) == "4")
            {
                // Only negative start pages are refused here. The value becomes the first page
                // that Search1688Items requests.
                int pageNo = DataConvert.ToInt(txb1688StartPage.Text);
                if (pageNo < 0)
                {
                    MessageBox.Show("起始页码填写错误！");
                    return;
                }

                string keywords = txtContent.Text;
                if (string.IsNullOrEmpty(keywords))
                {
                    MessageBox.Show("采集关键字错误，请重新填写");
                    return;
                }
                // The request is passed as the only element of the delegate's argument array.
                // Search1688Items advances its pageNo as it fetches.
                alibabaReq alibabaReqObj = new alibabaReq();
                alibabaReqObj.keywords = keywords;
                // A page size of 20 over the at most five pages in Search1688Items gives up to 100
                // items per search, as label26 states.
                alibabaReqObj.pageSize = 20;
                alibabaReqObj.pageNo = pageNo;
                // Category "0" (不限) fails the > 0 test, so categoryId is left unset on the
                // request.
                if (DataConvert.ToLong(cmb1688Cate.SelectedValue) > 0)
                {
                    alibabaReqObj.categoryId = DataConvert.ToLong(cmb1688Cate.SelectedValue);
                }

                // A range such as "0.8-1.0" is passed as text. "0" (不限) leaves the filter unset.
                if (DataConvert.ToString(cmb24hlanshou.SelectedValue) != "0")
                {
                    alibabaReqObj.filterOrder24HPickUpRate = DataConvert.ToString(cmb24hlanshou.SelectedValue);
                }
                if (DataConvert.ToString(cmb48hlanshou.SelectedValue) != "0")
                {
                    alibabaReqObj.filterOrder24HPickUpRate = DataConvert.ToString(cmb48hlanshou.SelectedValue);
                }

                // All four restriction boxes start checked in the designer, so all four flags are
                // sent as true unless the user clears them.
                alibabaReqObj.filterFreePostage = ckbFreePostage.Checked;//包邮
                alibabaReqObj.filter7dNoReasonReturn = ckb7Day.Checked;
                alibabaReqObj.filterYjdf = ckbYjdf.Checked;
                alibabaReqObj.filter48hShip = ckb48hShip.Checked;

                // Search1688Items changes pageNo on alibabaReqObj, so this object holds a moved
                // page number once the call returns.
                List<TBItemListEntity> tbItemEntities = ExcuteUseProgessBar.Excute("搜索中", false, new ExcuteDelegate(Search1688Items), new object[] { alibabaReqObj }) as List<TBItemListEntity>;
                BindDataGridView1688(tbItemEntities);

                //刷新剩余可用的页数
                RefreshCanUsePageCount();
            }

            #endregion

            // Shown after any branch that did not return early, even when no rows came back.
            MessageBoxEx.Show("搜索完成！");
        }

        /// <summary>
        /// 淘宝搜索
        /// </summary>
        /// <returns></returns>
        private List<TBItemListEntity> SearchTaobaoItems(object[] para)
        {
            List<TBItemListEntity> tBItemListEntities = new List<TBItemListEntity>();
            // Fetches txbPageCount pages starting at txbStartpage, so start 3 with count 2
            // requests pages 3 and 4. The count is read again from the text box on each pass.
            for (int i = 0; i < DataConvert.ToInt(txbPageCount.Text); i++)
            {
                int pageNum = DataConvert.ToInt(txbStartpage.Text) + i;
                // Each page uses the current shop code, the keyword and the sort value from
                // cmbSortBy, such as "sale-desc". A null page is skipped and the loop goes on,
                // unlike the TT and 1688 searches, which stop.
                IList<TBItemListEntity> tBItemEntities = CatchTaobaoItemListBySXK.CatchTBListEntityByWicp(curShop.ShopCode, 4, txtContent.Text, DataConvert.ToString(cmbSortBy.SelectedValue), pageNum);
                if (tBItemEntities != null)
                {
                    foreach (TBItemListEntity tBItemListEntity in tBItemEntities)
                    {
                        tBItemListEntities.Add(tBItemListEntity);
                    }
                }
            }
            return tBItemListEntities;
        }

        /// <summary>
        /// 天淘搜索
        /// </summary>
        /// <returns></returns>
        private List<TBItemListEntity> SearchTTItems(object[] para)
        {
            List<TBItemListEntity> tBItemListEntities = new List<TBItemListEntity>();
            // Pages are fetched from 1 until the list holds at least txbTTNum items or a page
            // comes back empty.
            int pageIndex = 1;
            // A price bound is sent only when it converts to more than 0. Otherwise an empty
            // string goes into the request.
            string txbStartPrice = DataConvert.ToDecimal(txbMinPrice.Text) > 0 ? DataConvert.ToString(DataConvert.ToDecimal(txbMinPrice.Text)) : "";
            string maxPrice = DataConvert.ToDecimal(txbMaxPrice.Text) > 0 ? DataConvert.ToString(DataConvert.ToDecimal(txbMaxPrice.Text)) : "";
            // Whole pages are appended, so the list can end above the target. If each page
            // returned 60 items, a target of 200 would stop after four pages with 240.
            while (tBItemListEntities.Count < DataConvert.ToInt(txbTTNum.Text))
            {
                IList<TBItemListEntity> tBItemEntities = CatchTaobaoItemListBySXK.CatchTBListEntityByTT(txtContent.Text, 4, pageIndex, "", "60", txbStartPrice, maxPrice, "");
                // A null or empty page ends the loop, so a target larger than the available
                // results does not keep the loop running.
                if (tBItemEntities == null || tBItemEntities.Count <= 0)
                {
                    break;
                }
                foreach (TBItemListEntity tBItemListEntity in tBItemEntities)
                {
                    tBItemListEntities.Add(tBItemListEntity);
                }
                pageIndex++;
            }
            return tBItemListEntities;
        }

        /// <summary>
        /// 1688搜索
        /// </summary>
        /// <returns></returns>
        private List<TBItemListEntity> Search1688Items(object[] para)
        {
            List<TBItemListEntity> tBItemListEntities = new List<TBItemListEntity>();
            // The request arrives as para[0] from btnStart_Click, and its pageNo is the first page
            // to fetch.
            alibabaReq alibabaReqObj = para[0] as alibabaReq;
            // At most five pages. From start page 3 this requests pages 3 to 7, stopping early at
            // the first null or empty page.
            for (int i = 0; i < 5; i++)
            {

                IList<TBItemListEntity> tBItemEntities = CatchTaobaoItemListBySXK.CatchTBListEntityBy1688(4, alibabaReqObj, "");
                if (tBItemEntities == null || tBItemEntities.Count <= 0)
                {
                    break;
                }
                foreach (TBItemListEntity tBItemListEntity in tBItemEntities)
                {
                    tBItemListEntities.Add(tBItemListEntity);
                }
                // Advancing pageNo on the shared request moves each call to the next page. After
                // five full pages from 3, the caller's object holds 8.
                alibabaReqObj.pageNo++;
            }
            return tBItemListEntities;
        }

        /// <summary>
        /// 常规搜索
        /// </summary>
        /// <returns></returns>
        private List<ShowEntity> SearchNormalItems(object[] para)
        {
            List<ShowEntity> showEntities = new List<ShowEntity>();
            //获取搜索关键字
            string keyword = txtContent.Text;
            // Prices are converted to long here, but the request receives them only when their box
            // has text.
            long minValue = DataConvert.ToLong(txtSellPrice.Text);
            long maxValue = DataConvert.ToLong(txtSellPriceEnd.Text);
            // NPX level is 1 when 不限 is selected, 2 for 无 and 3 for 轻微. These numbers go into the
            // request's NpxLevel.
            long touch = 1;
            if (rdbNotNPX.Checked)
            {
                touch = 2;
            }
            else if (rdbQwNPX.Checked)
            {
                touch = 3;
            }
            bool needFreeShip = rdbFreeShip.Checked ? true : false;
            bool isOverseas = ckbSeas.Checked;
            bool isTmall = ckbTM.Checked;
            bool hasCoupon = ckbQuan.Checked;
            bool needPrepay = ckbBZ.Checked;
            bool includeGoodRate = ckbHPL.Checked;

            long pageNo = 1;
            long pageSize = 0;
            // Target count: an empty box or "0" means 100, otherwise the number typed.
            int totalSize = string.IsNullOrEmpty(txtCount.Text.Trim()) || txtCount.Text.Trim() == "0" ? 100 : DataConvert.ToInt(txtCount.Text.Trim());
            // maxPage is the target divided by 20, rounded up, so 50 gives 2 + 1 = 3 pages.
            int maxPage = totalSize / 20;
            maxPage = totalSize % 20 > 0 ? maxPage + 1 : maxPage;
            for (; pageNo <= maxPage; pageNo++)
            {
                // Pages before the last ask for 20 and the last asks for the remainder. So 50
                // splits into 20, 20 and 10, and a target of 15 takes one page of 15 through the
                // final else.
                if (pageNo < maxPage)
                {
                    pageSize = 20;
                }
                else if (totalSize > 20)
                {
                    pageSize = totalSize % 20;
                }
                else
                {
                    pageSize = totalSize;
                }
                //创建TbkDgMaterialOptionalRequest实例req
                TbkDgMaterialOptionalRequest req = new TbkDgMaterialOptionalRequest();
                //每页数量，最大值100，预估收益机构版最大值200
                req.PageSize = pageSize;
                //页码，取值范围:大于等于1
                req.PageNo = pageNo;
                //查询词
                req.Q = keyword;
                // Each price bound is set only when its box has text, so an empty box leaves that
                // bound off the request.
                if (!string.IsNullOrEmpty(txtSellPriceEnd.Text)) { req.EndPrice = maxValue; }
                if (!string.IsNullOrEmpty(txtSellPrice.Text)) { req.StartPrice = minValue; }
                req.NeedFreeShipment = needFreeShip;
                req.NpxLevel = touch;
                req.IsOverseas = isOverseas;
                req.IsTmall = isTmall;
                req.HasCoupon = hasCoupon;
                req.NeedPrepay = needPrepay;
                req.IncludeGoodRate = includeGoodRate;
                //私域广告位ID（激活链接获取）
                req.AdzoneId = AdzoneIdPlaceholder;

                // A null response or an empty ResultList adds nothing for this page, and the loop
                // continues with the next page number.
                TbkDgMaterialOptionalResponse rsp = LMAPIUtil.TbkDgMaterialOptional(req);
                if (rsp != null && rsp.ResultList != null && rsp.ResultList.Count > 0)
                {
                    foreach (TbkDgMaterialOptionalResponse.MapDataDomain mapDataDomain in rsp.ResultList)
                    {
                        // Entries whose ItemId does not convert to a positive number are dropped
                        // and never reach the grid.
                        if (DataConvert.ToLong(mapDataDomain.ItemId) > 0)
                        {
                            ShowEntity showEntity = new ShowEntity();
                            showEntity.GoodsName = mapDataDomain.Title;
                            showEntity.GoodsPrice = mapDataDomain.ZkFinalPrice;
                            showEntity.TotalSales = mapDataDomain.TkTotalSales;
                            showEntity.GoodsUrl = mapDataDomain.ItemUrl;
                            // DiscountPrice gets the same ZkFinalPrice value as GoodsPrice.
                            showEntity.DiscountPrice = mapDataDomain.ZkFinalPrice;
                            // The rate is divided by 100 here, and BindDataGridView appends "%"
                            // when it shows it.
                            showEntity.CommissionRate = (DataConvert.ToDecimal(mapDataDomain.CommissionRate) / 100).ToString();
                            showEntity.UserType = DataConvert.ToLong(mapDataDomain.UserType);
                            showEntity.PostFee = mapDataDomain.RealPostFee;
                            showEntity.SuperiorBrand = mapDataDomain.SuperiorBrand;
                            showEntity.HotFlag = mapDataDomain.HotFlag;

                            showEntities.Add(showEntity);
                        }
                    }
                }
            }
            return showEntities;
        }

        /// <summary>
        /// 保存链接
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string resultStr = string.Empty;
            // Walks the rows in grid order. Rows deleted through colDel are gone, so the output
            // follows what the user kept.
            foreach (System.Windows.Forms.DataGridViewRow dr in dgvItem.Rows)
            {
                if (dr.Cells["colUrl"].Value != null)
                {
                    // For source "1" the link comes from the ShowEntity on the row Tag, and for
                    // "2" from the colUrl cell. Both are kept only when Check finds an item id.
                    if (DataConvert.ToString(cmbSys.SelectedValue) == "1")
                    {
                        ShowEntity showEntity = dr.Tag as ShowEntity;
                        if (Check(showEntity.GoodsUrl))
                        {
                            resultStr += showEntity.GoodsUrl + Environment.NewLine;
                        }
                    }
                    else if (DataConvert.ToString(cmbSys.SelectedValue) == "2")
                    {
                        if (Check(DataConvert.ToString(dr.Cells["colUrl"].Value)))
                        {
                            resultStr += DataConvert.ToString(dr.Cells["colUrl"].Value) + Environment.NewLine;
                        }
                    }
                    else if (DataConvert.ToString(cmbSys.SelectedValue) == "3" || DataConvert.ToString(cmbSys.SelectedValue) == "4")
                    {
                        // Sources "3" and "4" keep every non-null link without calling Check.
                        resultStr += DataConvert.ToString(dr.Cells["colUrl"].Value) + Environment.NewLine;
                    }
                }
            }
            // Each link is followed by a newline, so the text ends with one. It is empty when no
            // row qualifies.
            Urls = resultStr;
            // Setting DialogResult closes a form shown with ShowDialog and lets the caller read
            // Urls.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 验证该链接是否有效
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public bool Check(string url)
        {
            Regex regex = new Regex(@"((http:)?//mdetail\.tmall\.com/venus/spu_detail|(http:)?//chaoshi\.detail\.tmall\.com/item|(http:)?//item\.(\w*\.)?taobao\.com/item|(http:)?//spu\.tmall\.com/spu_detail|(http:)?//item\.(\w*\.)?taobao\.com/auction/item_detail|(http:)?//item\.tmall\.com/item|(http:)?//detail\.tmall\.com/venus/spu_detail|(http:)?//detail\.tmall\.com/item|(http:)?//(\w*\.)?tmall\.com/detail/view_detail|(http:)?//(\w*\.)*taobao\.com/item|(http:)?//detail\.tmall\.hk(/hk)?/item)\.htm.*[?&](item_num_id|ItemId|item_id|default_item_id|id|mallstItemId)=(?<itemCode>\d*)|(http:)?//miao\.item\.taobao\.com/(?<itemCode>\d+)\.htm|(http:)?//h5\.m\.taobao\.com/awp/core/detail\.htm.*?[?&]id=(?<itemCode>\d+)|(http:)?//detail\.([^/\.]+?\.)+?com/item\.htm.*?[?&]id=(?<itemCode>\d+)|(http:)?//(taiwan|tw|world)\.(tmall|taobao)\.com/item/(?<itemCode>\d+)\.htm|(https:)?//detail.tmall.hk/item.htm?[^&id]*?&id=(?<itemCode>.*?)&|(http:)?//detail\.tmall\.com/(item|enterprise)\.htm.*?[?&]id=(?<itemCode>\d+)|(https:)?//detail.tmall.com//item.htm?.*?&id=(?<itemCode>\d+)", RegexOptions.IgnoreCase);
            Match match = regex.Match(url);
            string itemCode = string.Empty;
            // Several alternatives share the name itemCode, and Success is true when any of them
            // captured. A capture of zero digits from \d* still leaves the code empty.
            if (match.Groups["itemCode"].Success)
            {
                itemCode = match.Groups["itemCode"].Value;
            }
            if (string.IsNullOrEmpty(itemCode))
            {
                Regex regex1688 = new Regex(@"http[s]{0,1}://detail\.china\.alibaba\.com/buyer/offerdetail/(?<itemCode>\d+)|http[s]{0,1}://wholesale\.china\.alibaba\.com/.*?offerId=(?<itemCode>\d+)|http[s]{0,1}://detail\.china\.alibaba\.com/page/offerdetail_(?<itemCode>\d+).htm|http[s]{0,1}://detail\.china\.alibaba\.com/offer/(?<itemCode>\d+)\.htm|http[s]{0,1}://[\S]*((\.com)|(\.cn))/offer/(?<itemCode>\d+)|http[s]{0,1}://detail\.1688\.com/buyer/offerdetail/(?<itemCode>\d+)|http[s]{0,1}://wholesale\.1688\.com/.*?offerId=(?<itemCode>\d+)|http[s]{0,1}://detail\.1688\.com/page/offerdetail_(?<itemCode>\d+)\.htm|http[s]{0,1}://detail\.1688\.com/offer/(?<itemCode>\d+)\.htm|http[s]{0,1}://(\w*\.)?(\w*\.)\.1688\.com/.*?offerId=(?<itemCode>\d+)|http[s]{0,1}://([^\.]*\.)1688\.com/detail/(?<itemCode>\d+)\.html", RegexOptions.IgnoreCase);
                match = regex1688.Match(url);
                itemCode = string.Empty;
                if (match.Groups["itemCode"].Success)
                {
                    itemCode = match.Groups["itemCode"].Value;
                }
            }
            // A link counts as valid exactly when one of the two patterns produced a non-empty id.
            if (string.IsNullOrEmpty(itemCode))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the dialog as cancelled without setting Urls.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 复制全部
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsCopyCatchUrl_Click(object sender, EventArgs e)
        {
            // Joins every row with a non-null colUrl, one per line, in grid order. Unlike
            // btnOK_Click, nothing is filtered through Check.
            string resultStr = string.Empty;
            foreach (System.Windows.Forms.DataGridViewRow dr in dgvItem.Rows)
            {
                if (dr.Cells["colUrl"].Value != null)
                {
                    resultStr += DataConvert.ToString(dr.Cells["colUrl"].Value) + Environment.NewLine;
                }
            }
            Clipboard.SetText(resultStr);
            MessageBox.Show("已经复制所有商品链接，直接粘贴即可");
        }

        /// <summary>
        /// 数据表格点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvItem_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header cells report index -1, so clicks on row or column headers are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            if (e.Button == MouseButtons.Right)
            {
                // Saves the row index for 复制当前商品链接ToolStripMenuItem_Click, which runs later from
                // the menu shown at the cursor.
                this.SelectRowIndexDHL = e.RowIndex;
                dgvContextMenuStrip.Show(MousePosition.X, MousePosition.Y);
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                // Actions are chosen by column name, so they work wherever the Create method
                // placed the link columns.
                if (dgvItem.Columns[e.ColumnIndex].Name == "colDel")
                {
                    // Once removed, the row is left out of what btnOK_Click and the copy-all menu
                    // collect.
                    dgvItem.Rows.RemoveAt(e.RowIndex);
                }
                else if (dgvItem.Columns[e.ColumnIndex].Name == "colDetail")
                {
                    // Opens the row's colUrl value in the default browser.
                    UrlUtil.OpenUrlUseDefaultBrowser(DataConvert.ToString(dgvItem.Rows[e.RowIndex].Cells["colUrl"].Value));
                }
            }
        }

        /// <summary>
        /// 复制单个链接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 复制当前商品链接ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string resultStr = string.Empty;
            // Uses the row saved by the last right click in dgvItem_CellMouseClick.
            string url = DataConvert.ToString(dgvItem.Rows[SelectRowIndexDHL].Cells["colUrl"].Value);
            Clipboard.SetText(resultStr + url);
            MessageBox.Show("已经复制当前商品链接，直接粘贴即可");
        }

        /// <summary>
        /// 搜索平台选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbSys_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region 常规搜索

            // All four filter panels share one location and size, so each branch shows one and
            // hides the rest. It also rebuilds the columns to match the Bind method that
            // btnStart_Click uses for that source.
            if (DataConvert.ToString(cmbSys.SelectedValue) == "1")
            {
                panelTBLM.Visible = true;
                panelTBTM.Visible = false;
                panelTT.Visible = false;
                panel1688.Visible = false;
                this.CreateColumnTBLM();
            }

            #endregion

            #region 通淘搜索

            else if (DataConvert.ToString(cmbSys.SelectedValue) == "2")
            {
                panelTBLM.Visible = false;
                panelTBTM.Visible = true;
                panelTT.Visible = false;
                panel1688.Visible = false;
                // Source "2" reloads the shop list and the sort choices each time it is selected.
                this.CreateColumnTBSearch();
                //加载店铺下拉
                this.Load店铺Panel();
                //加载排序方式
                this.Load排序方式Panel();
            }

            #endregion

            #region 天淘搜索

            else if (DataConvert.ToString(cmbSys.SelectedValue) == "3")
            {
                panelTBLM.Visible = false;
                panelTBTM.Visible = false;
                panelTT.Visible = true;
                panel1688.Visible = false;
                this.CreateColumnTT();
            }

            #endregion

            #region 1688搜索

            else if (DataConvert.ToString(cmbSys.SelectedValue) == "4")
            {
                panelTBLM.Visible = false;
                panelTBTM.Visible = false;
                panelTT.Visible = false;
                panel1688.Visible = true;
                // Source "4" reloads the category and pick-up rate boxes each time it is selected,
                // which resets their choices.
                this.CreateColumn1688();
                //加载1688类目
                this.Load1688Cate();
            }

            #endregion
        }

        /// <summary>
        /// 副面板1：店铺
        /// </summary>
        private void Load店铺Panel()
        {
            // The shop list comes from ItemListMainService.RlushShop. Picking a shop then runs
            // cmbShop_SelectedIndexChanged, which loads curShop and its quota.
            IList<Bean> syss = itemListMainService.RlushShop();
            cmbShop.DrawPanel(syss);
        }

        /// <summary>
        /// 副面板：排序方式
        /// </summary>
        private void Load排序方式Panel()
        {
            // Values such as "sale-desc" are passed as the sort argument in SearchTaobaoItems. The
            // Name text is only for display.
            IList<Bean> syss = new List<Bean>();
            syss.Add(new Bean("销量", "sale-desc"));
            syss.Add(new Bean("信用", "credit-desc"));
            syss.Add(new Bean("价格从高到低", "price-desc"));
            syss.Add(new Bean("价格从低到高", "price-asc"));
            cmbSortBy.DrawPanel(syss);
        }

        /// <summary>
        /// 系统下拉框绘制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbSys_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Every combo box is set to owner-draw in the designer, so each DrawItem handler
            // passes the drawing to CommonHelper.CmbDrawItem.
            CommonHelper.CmbDrawItem(sender, e);
        }

        /// <summary>
        /// 副面板绘制（1688类目）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb1688Cate_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        /// <summary>
        /// 副面板绘制（48小时内揽收率）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb48hlanshou_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        /// <summary>
        /// 副面板绘制（24小时内揽收率）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb24hlanshou_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        /// <summary>
        /// 绘制店铺下拉框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbShop_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        /// <summary>
        /// 绘制排序方式下拉框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbSortBy_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);

        }

        /// <summary>
        /// 店铺选择改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbShop_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the shop reloads curShop and its page quota, both of which btnStart_Click
            // checks for source "2".
            RefreshCanUsePageCount();
        }

        /// <summary>
        /// 刷新剩余采集页数
        /// </summary>
        private void RefreshCanUsePageCount()
        {
            // The shop is looked up again from the box's id on each call, so curShop follows the
            // current selection.
            int id = DataConvert.ToInt(cmbShop.SelectedValue);
            curShop = itemListMainService.GetShopById(id);
            try
            {
                if (curShop != null)
                {
                    // The quota is read as an integer from the count field of the JSON reply. A
                    // reply without that field gives 0.
                    JObject itemGetJson = (JObject)JsonConvert.DeserializeObject(CatchEntityByHT.GetSearchCountBySXK(4, curShop.ShopCode));
                    if (itemGetJson != null && itemGetJson["count"] != null)
                    {
                        Aliberpage = DataConvert.ToInt(DataConvert.ToString(itemGetJson["count"]));
                    }
                    else
                    {
                        Aliberpage = 0;
                    }
                }
                else
                {
                    Aliberpage = 0;
                }
            }
            catch
            {
                // Any exception while fetching or parsing sets the quota to 0, which makes any
                // page count fail the check in btnStart_Click.
                Aliberpage = 0;
            }
            finally
            {
                // The finally block runs on every path, so the label always shows the value now
                // held in Aliberpage.
                txbShopCanUsePageCount.Text = "当前店铺今日剩余可获取页数：" + Aliberpage.ToString();
            }
        }
    }
}
