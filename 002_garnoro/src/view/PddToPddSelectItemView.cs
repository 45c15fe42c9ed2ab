/*
 * Drives a form for copying goods from one chosen shop to other shops of the same platform. The
 * constructor builds the grid columns, fills the source-shop and sale-status combos and restores
 * the checkbox options from the user config. Picking a source shop rebuilds the target-shop panel
 * without that shop and loads page 1 of its goods. Paging, a status change or the query button
 * also reload through SearchData, which fetches from the goods API and hands rows to DataBind.
 * StartMove gathers the checked target shops with their per-shop options and the selected grid
 * rows into a task entity, saves the checkboxes, then awaits the copy service while isStartMove
 * blocks a second run and FormClosing asks before the window closes.
 */
using garnoro.common;
using garnoro.entity;
using garnoro.service;
using garnoro.view.ItemControl;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CCWin;
using CommonUtil;
using CommonControl;
using System.Threading.Tasks;

namespace garnoro.view
{
    /// <summary>
    /// 拼多多-拼多多 选择商品界面
    /// </summary>
    public partial class PddToPddSelectItemView : CCWin.Skin_Mac
    {
        #region 字段
        /// <summary>
        /// The service objects are created once in the constructor and reused by every handler, so
        /// they live as long as the form.
        /// </summary>
        private readonly ShopService _ShopService;
        private readonly OnlineGoodNewService _OnlineGoodNewService;
        private readonly OnlineGoodControlNewService _OnlineGoodControlNewService;
        private readonly PDDToPDDServiceNew _PDDToPDDServiceNew;
        private readonly BatchEditShopSaleStateService _BatchEditShopSaleStateService;
        private readonly CheckItemService _CheckItemService;
        /// <summary>
        /// 是否正在执行迁移任务
        /// </summary>
        private bool isStartMove;
        /// <summary>
        /// 是否正在执行商品同步任务
        /// </summary>
        private bool isStartSyncGood;
        /// <summary>
        /// 每页条数
        /// </summary>
        private int PageSize = 100;
        #endregion

        #region 构造函数
        /// <summary>
        /// Order matters here: the columns must exist before any data is bound, and the combos are
        /// filled before the paging event is hooked up.
        /// </summary>
        public PddToPddSelectItemView()
        {
            InitializeComponent();
            this.Icon = CommonData.Icon;
            base.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            base.CaptionBackColorTop = CommonData.CaptionBackColorTop;
            _ShopService = new ShopService();
            _OnlineGoodNewService = new OnlineGoodNewService();
            _OnlineGoodControlNewService = new OnlineGoodControlNewService();
            _PDDToPDDServiceNew = new PDDToPDDServiceNew();
            _BatchEditShopSaleStateService = new BatchEditShopSaleStateService();
            _CheckItemService = new CheckItemService();
            // Adds the grid columns whose names DataBind writes to and StartMove reads back, so
            // all three must agree on them.
            CreateColumn();
            // Fills the source-shop combo and restores the saved checkbox options.
            IntialSearchShop();
            IntialCmbIsOnsale();
            // The paging control raises this event when the user changes page, and it feeds the
            // page number and size into SearchData.
            dgvItem.SearchDataEvent += new CommonSearchData(DgvItem_SearchDataEvent);

            isStartMove = false;
            isStartSyncGood = false;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 迁移任务对象
        /// </summary>
        public PDDToPDDTaskEntity PDDToPDDTaskEntity { get; set; }

        /// <summary>
        /// 当前选择的待迁移店铺id
        /// </summary>
        private int SearchShopId { get; set; }

        private IList<int> SelectShopIdList { get; set; }
        #endregion

        #region DgvItem_SearchDataEvent
        /// <summary>
        /// 绑定搜索数据事件
        /// </summary>
        /// <param name="pageNum"></param>
        /// <param name="pageSize"></param>
        void DgvItem_SearchDataEvent(int pageNum, int pageSize)
        {
            // Uses the page and size chosen in the paging control rather than the form's own
            // PageSize field.
            SearchData(pageNum, pageSize);
        }
        #endregion

        #region CreateColumn
        /// <summary>
        /// 创建商品列表
        /// </summary>
        public void CreateColumn()
        {
            // Fixed row height for the goods grid; it is set before any rows are added.
            this.dgvItem.MyDataGridView.RowTemplate.Height = 28;
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // 宝贝名字
            this.dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colGoodName",
                HeaderText = "商品名称",
                ReadOnly = true,
                MinimumWidth = 80,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
            });
            // 列表是没有image 的
            // 宝贝id
            this.dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colGoodId",
                HeaderText = "商品id",
                ReadOnly = true
            });
            // 宝贝创建时间
            this.dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colcreateTime",
                HeaderText = "创建时间",
                Width = 120,
                ReadOnly = true
            });

            // 上架状态
            this.dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "colIsOnsale",
                HeaderText = "上架状态",
                Width = 60,
                ReadOnly = true
            });

        }
        #endregion

        #region IntialSearchShop
        /// <summary>
        /// 初始化待迁移店铺下拉框及迁移选项
        /// </summary>
        public void IntialSearchShop()
        {
            // The same platform shop list feeds this combo and, filtered, the target-shop panel in
            // IntialFromShop.
            IList<Shop> shopList = this._ShopService.GetShopBySysid((int)SysidEnum.拼多多);
            IList<Bean> fromShopList = new List<Bean>();
            // The placeholder entry has value "0", which converts to shop id 0; StartMove and the
            // query button both treat 0 as "no shop chosen".
            fromShopList.Add(new Bean("未选择", "0"));
            foreach (Shop item in shopList)
            {
                fromShopList.Add(new Bean(item.ShopName, item.Id.ToString()));
            }
            cmbFromShop.DrawPanel(fromShopList);
            // PassSameItem defaults to checked: an empty or missing setting gives true, and only a
            // stored value that converts to false clears it.
            bool ckbPassSameItem = string.IsNullOrEmpty(ConfigUtil.GetUserConfig("ItemMove", "PassSameItem")) ||
                CommonUtil.DataConvert.ToBoolean(ConfigUtil.GetUserConfig("ItemMove", "PassSameItem"));
            this.ckbPassSameItem.Checked = ckbPassSameItem;


            // PassPreSaleItem defaults to unchecked: it is checked only when a stored value exists
            // and converts to true.
            bool ckbPassPreSaleItem = !string.IsNullOrEmpty(ConfigUtil.GetUserConfig("ItemMove", "PassPreSaleItem")) &&
      CommonUtil.DataConvert.ToBoolean(ConfigUtil.GetUserConfig("ItemMove", "PassPreSaleItem"));
            this.ckbPassPreSaleItem.Checked = ckbPassPreSaleItem;

            // NotSaveSucLog defaults to unchecked, like PassPreSaleItem.
            bool ckbNotSaveSucLog = !string.IsNullOrEmpty(ConfigUtil.GetUserConfig("ItemMove", "NotSaveSucLog")) &&
                CommonUtil.DataConvert.ToBoolean(ConfigUtil.GetUserConfig("ItemMove", "NotSaveSucLog"));
            this.ckbNotSaveSucLog.Checked = ckbNotSaveSucLog;


            // OutOfOrder defaults to checked when nothing is stored, like PassSameItem; this
            // matches the designer's initial Checked state.
            bool ckbOutOfOrder = string.IsNullOrEmpty(ConfigUtil.GetUserConfig("ItemMove", "OutOfOrder")) ||
    CommonUtil.DataConvert.ToBoolean(ConfigUtil.GetUserConfig("ItemMove", "OutOfOrder"));
            this.ckbOutOfOrder.Checked = ckbOutOfOrder;

            // The stored key is spelled "UploadToOffSale", the same key StartMove saves under, so
            // the spelling must be kept in both places.
            bool ckbUploadToOffsale = !string.IsNullOrEmpty(ConfigUtil.GetUserConfig("ItemMove", "UploadToOffSale")) &&
CommonUtil.DataConvert.ToBoolean(ConfigUtil.GetUserConfig("ItemMove", "UploadToOffSale"));
            this.ckbUploadToOffsale.Checked = ckbUploadToOffsale;


        }
        #endregion

        #region IntialCmbIsOnsale
        /// <summary>
        /// 初始化商品状态下拉框
        /// </summary>
        public void IntialCmbIsOnsale()
        {
            // The handler is detached while the list is filled, so any selection change raised
            // during DrawPanel does not run a search before the source shop is set up.
            this.cmbIsOnsale.SelectedIndexChanged -= cmbIsOnsale_SelectedIndexChanged;
            IList<Bean> beanList = new List<Bean>();
            // Values "1" and "0" are passed as the on-sale filter in SearchData.
            beanList.Add(new Bean("已上架", "1"));
            beanList.Add(new Bean("已下架", "0"));
            this.cmbIsOnsale.DrawPanel(beanList);
            this.cmbIsOnsale.SelectedIndexChanged += cmbIsOnsale_SelectedIndexChanged;
        }
        #endregion

        #region cmbFromShop_DrawItem
        /// <summary>
        /// 下拉框样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbFromShop_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }
        #endregion

        #region cmbFromShop_SelectedIndexChanged
        /// <summary>
        /// 选择待迁移店铺
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbFromShop_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The target panel must be rebuilt first because IntialFromShop sets SearchShopId,
            // which SearchData then uses for the API call.
            IntialFromShop();
            // Choosing a source shop always restarts at page 1.
            SearchData(1, PageSize);
        }
        #endregion

        #region cmbIsOnsale_DrawItem
        /// <summary>
        /// 下拉框样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbIsOnsale_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }
        #endregion

        #region cmbIsOnsale_SelectedIndexChanged
        /// <summary>
        /// 下拉框选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbIsOnsale_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A status change reloads from page 1 for the current source shop.
            SearchData(1, PageSize);
        }
        #endregion

        #region IntialFromShop
        /// <summary>
        /// 绑定要迁移到的店铺
        /// </summary>
        private void IntialFromShop()
        {
            //待设置店铺列表数据集
            ConcurrentBag<UploadMoreShopControl> distShopControlList = new ConcurrentBag<UploadMoreShopControl>();
            //移除FlowLayoutPanel(flpShop)中的所有控件
            this.flpShop.Controls.Clear();
            // The shop list is reloaded from the service on every source-shop change instead of
            // reusing the combo's data.
            IList<Shop> shopList = this._ShopService.GetShopBySysid((int)SysidEnum.拼多多);
            if (shopList != null && shopList.Count > 0)
            {
                // SearchShopId is only updated when at least one platform shop exists; the
                // placeholder entry sets it to 0.
                SearchShopId = CommonUtil.DataConvert.ToInt(cmbFromShop.SelectedValue);
                // 过滤掉待迁移的店铺
                shopList = shopList.Where(d => d.Id != SearchShopId).ToList();
                //控件列表加入数据
                if (shopList != null && shopList.Count > 0)
                {
                    // One UploadMoreShopControl is built per remaining shop, and each carries its
                    // own checkbox, freight template and stock options.
                    foreach (Shop item in shopList)
                    {
                        UploadMoreShopControl shopControl = new UploadMoreShopControl();
                        // Fills the control from the shop record, which gives it the ShopId read
                        // later in StartMove and in the checkbox handler.
                        shopControl.InitBySpyh(item);
                        //checkbox 改变事件
                        shopControl.ckbCheckedChanged += (d, e) =>
                        {
                            // The handler finds the shop through the checkbox's parent control,
                            // loads it again, and asks the API how many goods that mall has
                            // already received, using the shop's ShopCode as the mall id.
                            CheckBox ckb = d as CheckBox;
                            if (ckb != null && ckb.Parent is UploadMoreShopControl control)
                            {
                                Shop shop = _ShopService.GetShopById(control.ShopId);
                                var res = APIUtil.SxkSPYHCheckUpdateCount(new PDDSDK.Request.vas.SxkSPYHCheckUpdateCountRequest()
                                {
                                    mallid = CommonUtil.DataConvert.ToLong(shop.ShopCode)
                                });
                                if (res != null)
                                {
                                    // The limit comes from the response's MallName, Base64-decoded
                                    // and converted to an int; anything that converts to 0 or
                                    // below falls back to 20000.
                                    int maxCount = CommonUtil.DataConvert.ToInt(CommonUtil.Base64.FromBase64(res.MallName));
                                    if (maxCount <= 0)
                                    {
                                        maxCount = 20000;
                                    }
                                    if (res != null)
                                    {
                                        //如果数量未超，不弹框
                                        if (res.UpdateCount < maxCount)
                                        {
                                            // Under the limit the handler returns and the box
                                            // stays as the user set it; for example, with the
                                            // 20000 fallback a count of 19999 passes while 20000
                                            // does not.
                                            return;
                                        }
                                    }
                                }
                            }
                            // This point is reached when the count is at or over the limit, or
                            // when the API returned nothing; a box that was just checked is then
                            // unchecked and disabled with a warning.
                            if (ckb.Checked)
                            {
                                MessageBox.Show("当前店铺迁移的商品数量已达到上限，如需迁移更多商品请联系在线客服");
                                ckb.Checked = false;
                                ckb.Enabled = false;
                            }
                        };
                        // Controls are collected in a ConcurrentBag, whose enumeration order is
                        // not tied to insertion, so they are sorted by ShopId before being placed.
                        distShopControlList.Add(shopControl);
                    }
                }
                //排序控件
                List<UploadMoreShopControl> shopControlList = distShopControlList.OrderBy(control => control.ShopId).ToList();
                // Layout is suspended while the controls are added, so the panel lays out once
                // instead of after every control.
                this.flpShop.SuspendLayout();
                foreach (UploadMoreShopControl control in shopControlList)
                {
                    this.flpShop.Controls.Add(control);
                }
                this.flpShop.ResumeLayout();
            }
        }
        #endregion

        #region 开始迁移
        /// <summary>
        /// 立即开始迁移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btnOK_Click(object sender, EventArgs e)
        {
            // Type 0 runs the copy at once; StartMove treats any value other than 1 this way.
            await StartMove(0);
        }

        /// <summary>
        /// 定时迁移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btnWaitOk_Click(object sender, EventArgs e)
        {
            // Type 1 first shows the scheduling dialog and only goes on if it returns OK.
            await StartMove(1);
        }

        /// <summary>
        /// 开始迁移
        /// </summary>
        /// <param name="type">1:定时迁移，其他:立即迁移</param>
        private async Task StartMove(int type)
        {
            // Guard against overlapping runs; the flag is set just before MoveItem is awaited and
            // cleared in its finally block.
            if (this.isStartMove)
            {
                MessageBox.Show("当前已存在迁移任务，请等待当前迁移任务完成后在操作！！！");
                return;
            }

            PDDToPDDTaskEntity pDDToPDDTaskEntity = new PDDToPDDTaskEntity();
            //1.组装迁移参数
            pDDToPDDTaskEntity.FromShopId = CommonUtil.DataConvert.ToInt(cmbFromShop.SelectedValue);
            // Shop id 0 means the "未选择" placeholder or an unparseable value.
            if (pDDToPDDTaskEntity.FromShopId == 0)
            {
                MessageBoxEx.Show("请选择待迁移的店铺!");
                return;
            }
            pDDToPDDTaskEntity.isOffsale = ckbUploadToOffsale.Checked;
            //选择的商品
            //遍历每个店铺控件设置
            pDDToPDDTaskEntity.IsAll = false;
            pDDToPDDTaskEntity.ToShopIdAndTemplateID = new Dictionary<int, string>();
            pDDToPDDTaskEntity.ToShopIdAndStcok = new Dictionary<int, int>();
            pDDToPDDTaskEntity.ToShopIdAndNotChange0Stock = new Dictionary<int, bool>();
            pDDToPDDTaskEntity.ToShopIdAndNotChangeLessStock = new Dictionary<int, bool>();
            // Holds the IsTestVersion of the last checked control visited, so with several shops
            // the last one in panel order decides IsAllTest.
            bool currentIsTest = false;
            //遍历每个店铺控制，创建上传任务
            foreach (var control in flpShop.Controls)
            {
                UploadMoreShopControl shopControl = control as UploadMoreShopControl;
                // Only checked controls contribute; each dictionary is keyed by ShopId, so a
                // repeated id overwrites the earlier entry.
                if (shopControl != null && shopControl.Checked)
                {
                    //判断是否设置了运费模板
                    if (string.IsNullOrEmpty(shopControl.templateCate) || CommonUtil.DataConvert.ToLong(shopControl.templateCate) <= 0)
                    {
                        MessageBoxEx.Show("请选择正确的运费模板!");
                        continue;
                    }
                    pDDToPDDTaskEntity.ToShopIdAndTemplateID[shopControl.ShopId] = CommonUtil.DataConvert.ToString(shopControl.templateCate);
                    pDDToPDDTaskEntity.ToShopIdAndStcok[shopControl.ShopId] = shopControl.Stock;
                    pDDToPDDTaskEntity.ToShopIdAndNotChange0Stock[shopControl.ShopId] = shopControl.NotChange0Stock;
                    pDDToPDDTaskEntity.ToShopIdAndNotChangeLessStock[shopControl.ShopId] = shopControl.NotChangeLessStock;
                    currentIsTest = shopControl.IsTestVersion;
                }
            }
            // The template dictionary decides whether any target is valid, because skipped shops
            // never get an entry.
            pDDToPDDTaskEntity.IsAllTest = currentIsTest;
            //判断是否设置了目标店铺
            if (pDDToPDDTaskEntity.ToShopIdAndTemplateID.Count == 0)
            {
                MessageBoxEx.Show("请选择要迁移到的店铺!");
                return;
            }
            //2.选择待上传的商品
            if (!pDDToPDDTaskEntity.IsAll)
            {
                pDDToPDDTaskEntity.FromShopGoodsList = new List<garnoro.entity.SpyhGood>();
                // Only selected grid rows are copied; id and name are read from the named cells,
                // not from the row Tag.
                foreach (DataGridViewRow dr in this.dgvItem.MyDataGridView.SelectedRows)
                {
                    if (dr.Selected)
                    {
                        garnoro.entity.SpyhGood goods = new garnoro.entity.SpyhGood();
                        goods.GoodsId = CommonUtil.DataConvert.ToString(dr.Cells["colGoodId"].Value);
                        goods.GoodsName = CommonUtil.DataConvert.ToString(dr.Cells["colGoodName"].Value);
                        pDDToPDDTaskEntity.FromShopGoodsList.Add(goods);
                    }
                }
                // Nothing selected ends here before any setting is saved.
                if (pDDToPDDTaskEntity.FromShopGoodsList.Count <= 0)
                {
                    MessageBoxEx.Show("请选择要迁移的商品!");
                    return;
                }
            }

            // The checkboxes are persisted only after validation passes, so a failed attempt
            // leaves the stored options unchanged; the next IntialSearchShop reads these keys.
            ConfigUtil.SaveUserConfig("ItemMove", "PassSameItem", CommonUtil.DataConvert.ToString(this.ckbPassSameItem.Checked));
            ConfigUtil.SaveUserConfig("ItemMove", "PassPreSaleItem", CommonUtil.DataConvert.ToString(this.ckbPassPreSaleItem.Checked));
            ConfigUtil.SaveUserConfig("ItemMove", "NotSaveSucLog", CommonUtil.DataConvert.ToString(this.ckbNotSaveSucLog.Checked));
            ConfigUtil.SaveUserConfig("ItemMove", "OutOfOrder", CommonUtil.DataConvert.ToString(this.ckbOutOfOrder.Checked));
            ConfigUtil.SaveUserConfig("ItemMove", "UploadToOffSale", CommonUtil.DataConvert.ToString(this.ckbUploadToOffsale.Checked));

            // The public property now exposes the task that was assembled, before the run starts.
            PDDToPDDTaskEntity = pDDToPDDTaskEntity;

            // After an OK from the scheduling dialog, execution goes on to the same MoveItem call
            // as the immediate path.
            var isRunMove = false;
            if (type == 1)
            {
                ScheduledTasksView scheduledTasksView = new ScheduledTasksView();
                isRunMove = scheduledTasksView.ShowDialog() == DialogResult.OK;
            }
            else
            {
                isRunMove = true;
            }

            if (!isRunMove)
            {
                return;
            }

            if (pDDToPDDTaskEntity.IsAll)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                IList<garnoro.entity.SpyhGood> goodList = pDDToPDDTaskEntity.FromShopGoodsList;
                if (goodList != null && goodList.Count > 0)
                {
                    // Close, start and timed-start buttons are disabled for the whole await; the
                    // window's own close box still fires FormClosing.
                    this.btnCancel.Enabled = false;
                    this.btnOK.Enabled = false;
                    this.btnWaitOk.Enabled = false;

                    //2.这里执行完成，所有商品写到后台上传
                    this.isStartMove = true;

                    // The current copy settings are read and logged as JSON at the start of each
                    // run.
                    var ss = GetPddToPddSettingUtil.GetPddToPddSetting();
                    CommonUtil.Log.WriteLog("跨店复制任务开始：" + Newtonsoft.Json.JsonConvert.SerializeObject(ss));



                    // The flag and buttons are reset whether MoveItem returns normally or throws.
                    try
                    {
                        // The awaited call passes the goods count, the source shop id, the
                        // selected goods and the full task entity; its returned string is appended
                        // to the completion message.
                        var str = await _PDDToPDDServiceNew.MoveItem(goodList.Count, pDDToPDDTaskEntity.FromShopId, goodList, pDDToPDDTaskEntity);
                        MessageBoxEx.Show($@"迁移数据完成，{str}");
                    }
                    catch (Exception ex)
                    {
                        // Only the exception message is logged and shown; the form stays open so
                        // the user can retry.
                        CommonUtil.Log.WriteLog("跨店复制任务异常：" + ex.Message);
                        MessageBoxEx.Show("迁移数据失败：" + ex.Message);
                    }
                    finally
                    {
                        // Resetting here runs on success and on failure, so the form never stays
                        // locked after a run.
                        this.isStartMove = false;
                        btnCancel.Enabled = true;
                        btnOK.Enabled = true;
                        btnWaitOk.Enabled = true;
                    }
                }
                else
                {
                    // Reached only when the goods list exists but is empty.
                    MessageBoxEx.Show("待迁移店铺未查询到有商品!");
                }
            }
        }
        #endregion

        #region SearchData
        /// <summary>
        /// 搜索数据
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pageSize"></param>
        public void SearchData(int page, int pageSize)
        {
            // The grid is cleared first, so a null or empty API response leaves it empty instead
            // of showing the previous shop's goods.
            this.dgvItem.MyDataGridView.Rows.Clear();
            string goodsId = txbGoodsId.Text;
            // The selected value goes through an int and back to a string, so the request carries
            // "1" or "0" for the two combo entries.
            var isOnsale = CommonUtil.DataConvert.ToString(CommonUtil.DataConvert.ToInt(cmbIsOnsale.SelectedValue));


            // An empty goods-id box means a paged listing of the shop; a typed id switches to a
            // single-goods detail lookup.
            if (string.IsNullOrEmpty(goodsId))
            {
                PDDSDK.Response.pddGoodsListGetResponse resP = APIUtil.pddGoodsListGet(new PDDSDK.Request.pddGoodsListGetRequest()
                {
                    page = page,
                    page_size = pageSize,
                    is_onsale = CommonUtil.DataConvert.ToString(isOnsale)
                }, SearchShopId);
                if (resP != null && resP.Response != null && resP.Response.GoodsList != null)
                {
                    // The paging control's totals and page counters are set from the response
                    // before the rows are bound.
                    dgvItem.TotalCount = resP.Response.total_count;
                    var pageCount = resP.Response.total_count / 100;
                    if (resP.Response.total_count % 100 != 0)
                    {
                        pageCount += 1;
                    }
                    dgvItem.PageCount = pageCount;
                    dgvItem.PageSize = pageSize;
                    dgvItem.PageNum = page;
                    DataBind(resP.Response.GoodsList);
                }
            }
            else
            {

                // The detail lookup returns one item, which is wrapped in a one-element list so
                // DataBind can be reused.
                var resP = APIUtil.PddGoodsDetailGet(new PDDSDK.Request.PddGoodsDetailGetRequest() { goods_id = goodsId }, CommonUtil.DataConvert.ToInt(SearchShopId));
                if (resP != null && resP.Response != null)
                {
                    IList<PDDSDK.Response.PddGoods> Goodslist = new List<PDDSDK.Response.PddGoods>();
                    var PddGoods = new PDDSDK.Response.PddGoods();
                    // Only name and id are copied from the detail response; creation time is left
                    // as an empty string.
                    PddGoods.goods_name = resP.Response.goods_name;
                    PddGoods.goods_id = resP.Response.goods_id;
                    PddGoods.created_at = "";
                    Goodslist.Add(PddGoods);
                    // A single-goods result is shown as one page with a total of one.
                    dgvItem.TotalCount = 1;
                    dgvItem.PageCount = 1;
                    dgvItem.PageSize = pageSize;
                    dgvItem.PageNum = page;
                    DataBind(Goodslist);
                }
            }
            // Runs on every path, including failed requests, so the info text always matches the
            // counters last set.
            dgvItem.DisplayTotalInfo();

        }
        #endregion

        #region DataBind
        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="goodNewList"></param>
        private void DataBind(IList<PDDSDK.Response.PddGoods> goodNewList)
        {
            // DoubleBuffered is a protected Control property, so it is set through reflection with
            // NonPublic to cut flicker while the rows are rebuilt.
            this.dgvItem.MyDataGridView.GetType().GetProperty("DoubleBuffered",
                System.Reflection.BindingFlags.Instance |
                System.Reflection.BindingFlags.NonPublic).SetValue(this.dgvItem.MyDataGridView, true, null);
            // Processes pending window messages before the grid is rebuilt.
            System.Windows.Forms.Application.DoEvents();

            this.dgvItem.MyDataGridView.SuspendLayout();

            this.dgvItem.MyDataGridView.Rows.Clear();
            if (goodNewList != null)
            {
                foreach (PDDSDK.Response.PddGoods item in goodNewList)
                {
                    // Rows.Add() with no arguments returns the new row's index, which is used to
                    // fetch the row and fill its cells by column name.
                    int index = this.dgvItem.MyDataGridView.Rows.Add();
                    DataGridViewRow dr = this.dgvItem.MyDataGridView.Rows[index];
                    // The full API object is kept in the row Tag, while StartMove reads only the
                    // id and name cells.
                    dr.Tag = item;
                    dr.Cells["colGoodName"].Value = item.goods_name;
                    dr.Cells["colGoodId"].Value = item.goods_id;
                    // created_at is converted to a long before formatting; on the detail path it
                    // is the empty string set in SearchData.
                    dr.Cells["colcreateTime"].Value = CommonHelper.GetTimeS(CommonUtil.DataConvert.ToLong(item.created_at));
                    // Only the value 1 shows as on sale; any other value shows as off sale.
                    dr.Cells["colIsOnsale"].Value = item.is_onsale == 1 ? "已上架" : "已下架";

                }
            }
            this.dgvItem.MyDataGridView.ResumeLayout();

        }
        #endregion

        #region btnFlushItem_Click
        /// <summary>
        /// 刷新商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFlushItem_Click(object sender, EventArgs e)
        {

            // SearchShopId is 0 until a real source shop is picked, so the query stays blocked
            // until then.
            if (this.SearchShopId <= 0)
            {
                CCWin.MessageBoxEx.Show("请先选择需要迁移的店铺");
                return;
            }
            SearchData(1, PageSize);
        }
        #endregion

        #region 卡券属性设置
        /// <summary>
        /// 卡券属性设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnKaquan_Click(object sender, EventArgs e)
        {
            KaquanView spysSetView = new KaquanView();
            spysSetView.ShowDialog();
        }
        #endregion

        #region 品牌属性设置
        /// <summary>
        /// 品牌属性设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sxkButton1_Click(object sender, EventArgs e)
        {

            BrandSetView brandSetView = new BrandSetView();
            brandSetView.ShowDialog();
        }
        #endregion

        #region 设置窗体关闭事件
        /// <summary>
        /// Runs for the close button and for btnCancel's Close call, and asks for confirmation
        /// while a move is running.
        /// </summary>
        private void PddToPddSelectItemView_FormClosing(object sender, FormClosingEventArgs e)
        {
            //如果当前是在迁移任务中，那么提示用户不可以直接关闭当前窗体

            if (isStartMove)
            {
                // Answering No cancels the close; Yes sets the shared CommonData.IsClose flag and
                // lets the window close.
                var isExit = CCWin.MessageBoxEx.Show("正在执行迁移商品任务，是否停止任务!", "停止任务提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (isExit == DialogResult.No)
                {
                    e.Cancel = true;
                }
                else
                {
                    CommonData.IsClose = true;
                }
            }

            // The sync branch follows the same pattern as the move branch, but returns right after
            // cancelling.
            if (isStartSyncGood)
            {
                var isExit = CCWin.MessageBoxEx.Show("正在执行商品同步任务，是否停止任务!", "停止任务提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (isExit == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    CommonData.IsClose = true;
                }

            }
        }
        #endregion

        #region 复制速度设置
        /// <summary>
        ///  复制速度设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnThreadCountSet_Click(object sender, EventArgs e)
        {
            // The dialog is modal, so the thread-count setting read below is the value saved when
            // it closed.
            ThreadCountSetView threadCount = new ThreadCountSetView();
            threadCount.ShowDialog();


            // Above 10 threads, and only while the box is unchecked, the user is offered the
            // no-success-log option; the choice is just ticked here and is saved on the next
            // StartMove.
            if (CommonUtil.DataConvert.ToInt(ConfigUtil.GetUserConfig("PddToPdd", "ThreadCount")) > 10)
            {
                if (!ckbNotSaveSucLog.Checked)
                {
                    if (CCWin.MessageBoxEx.Show("迁移成功商品不保存迁移记录可提高商品迁移速度，是否勾选此选项？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        ckbNotSaveSucLog.Checked = true;
                    }

                }
            }
        }
        #endregion

        #region 商品属性预设
        /// <summary>
        /// 商品属性预设
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPropertyPreset_Click(object sender, EventArgs e)
        {
            // Opens the property preset list as a modal dialog; nothing is read back from it here.
            ItemMovePropertyPreSetListView ItemMovePropertyPreSetView = new ItemMovePropertyPreSetListView();
            ItemMovePropertyPreSetView.ShowDialog();
        }
        #endregion

        #region 商品复制设置
        /// <summary>
        /// 商品复制设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            // 打开新窗体 ItemMoveSettingView
            ItemMoveSettingView UploadMoreSettingView = new ItemMoveSettingView();
            // Modal settings dialog; its results are not read back by this form.
            UploadMoreSettingView.ShowDialog();

        }
        #endregion

        #region 关闭窗体
        /// <summary>
        /// 取消关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Goes through FormClosing, so a running move still prompts before the window closes.
            this.Close();
        }
        #endregion

        private void linkHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var url = $@"http://www.helpsite.example/help/detail?id=129";

            // Opens the help page in the user's default browser.
            UrlUtil.OpenUrlUseDefaultBrowser(url);
        }
    }
}
