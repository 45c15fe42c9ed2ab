/*
 * Lets a user move goods from one source shop to one or more destination shops of the 拼多多 platform
 * id, either at once or after a schedule dialog. Choosing the source shop in cmbFromShop sets
 * selectShopId and rebuilds the destination shop panel, and every grid query depends on that id.
 * StartMoveItem reads the form controls into a PDDToPDDTaskEntity in a fixed order of checks, and
 * each failed check shows a message and stops. Whole-shop moves close the dialog with OK and leave
 * the entity in PDDToPDDTaskEntity for the caller. Other modes run pddToPDDLogService.MoveItem
 * inside the form, guarded by isMovingItem, which FormClosing also checks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CCWin;
using PDDSDK.Response.vas;
using garnoro.common;
using garnoro.entity;
using garnoro.service;
using System.Collections.Concurrent;

namespace garnoro.view
{
    public class PddToPddSelectViewSH : CCWin.Skin_Mac
    {
        /// <summary>
        /// Filled by StartMoveItem just before the move runs or the dialog closes with OK; a caller
        /// that opened this form reads the finished task from here.
        /// </summary>
        public PDDToPDDTaskEntity PDDToPDDTaskEntity { get; set; }

        private readonly ShopService shopService;
        private readonly OnlineGoodNewService onlineGoodService;
        private readonly OnlineGoodControlNewService onlineGoodControlService;

        private readonly PDDToPDDServiceNewSH pddToPDDLogService;
        private readonly BatchEditShopSaleStateService batchEditShopSaleStateService;
        private readonly CheckItemService checkItemService;
        private int selectShopId;
        private IList<int> addShopIds;

        /// <summary>
        /// True only while StartMoveItem awaits MoveItem; it blocks a second start and makes
        /// FormClosing ask before closing.
        /// </summary>
        private bool isMovingItem = false;
        /// <summary>
        /// True only while btnUpdate_Click is downloading goods; FormClosing asks before closing
        /// while it is set.
        /// </summary>
        private bool isUpLoadOff = false;
        /// <summary>
        /// Goods ids entered through btnSetGoodsId; read only in the by-goods-id mode, where each
        /// id becomes one SpyhGood.
        /// </summary>
        IList<string> titleList = new List<string>();

        private int SelectShopId
        {
            get { return selectShopId; }
            set { selectShopId = value; }
        }

        private IList<int> AddShopIds
        {
            get { return addShopIds; }
            set { addShopIds = value; }
        }

        /// <summary>
        /// Rows per grid page; the constructor replaces the 500 default with the saved
        /// "ItemMovePageSize" setting, and btnPageSet_Click changes it at runtime.
        /// </summary>
        private int Page_SIZE = 500;
        /// <summary>
        /// Category id from CategoriesView; StartMoveItem rejects it when it does not convert to a
        /// positive number while ckbEditCat is checked.
        /// </summary>
        private string selectCatId = "";

        public PddToPddSelectViewSH()
        {
            this.InitializeComponent();
            this.Icon = garnoro.common.CommonData.Icon;
            CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            CaptionBackColorTop = CommonData.CaptionBackColorTop;
            shopService = new ShopService();
            onlineGoodService = new OnlineGoodNewService();
            onlineGoodControlService = new OnlineGoodControlNewService();
            pddToPDDLogService = new PDDToPDDServiceNewSH();
            batchEditShopSaleStateService = new BatchEditShopSaleStateService();
            checkItemService = new CheckItemService();
            titleList = new List<string>();
            selectCatId = "";
            this.CreateColumn();
            this.IntialSearchShop();
            this.IntialCmbIsOnsale();

            dgvItem.SearchDataEvent += dgvItem_SearchDataEvent;
            isMovingItem = false;
            isUpLoadOff = false;
            // A saved page size that converts to zero or less falls back to 500, so the grid never
            // queries with an empty page size.
            Page_SIZE = CommonUtil.DataConvert.ToInt(ConfigUtil.GetUserConfig("Setting", "ItemMovePageSize")) <= 0 ? 500 : CommonUtil.DataConvert.ToInt(ConfigUtil.GetUserConfig("Setting", "ItemMovePageSize"));
        }

        /// <summary>
        /// The pager raises this for paging; the current status filter and search text are reused,
        /// so changing either without re-querying leaves the grid showing the old filter.
        /// </summary>
        void dgvItem_SearchDataEvent(int pageNum, int pageSize)
        {
            this.ShowDgvItemInfo((int)pageNum, pageSize, CommonUtil.DataConvert.ToInt(this.cmbIsOnsale.SelectedValue), this.txbGoodsId.Text);
        }
        /// <summary>
        /// 店铺商品加载
        /// </summary>
        public void CreateColumn()
        {
            // The column Names set here are the keys SetDgvItemInfo writes to and StartMoveItem
            // reads from, so renaming one breaks both lookups.
            this.dgvItem.MyDataGridView.RowTemplate.Height = 28;
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colGoodName", HeaderText = "商品名称", ReadOnly = true, MinimumWidth = 80, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            this.dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colGoodId", HeaderText = "商品id", ReadOnly = true });
            this.dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colcreateTime", HeaderText = "创建时间", Width = 120, ReadOnly = true });
            this.dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colIsOnsale", HeaderText = "上架状态", Width = 60, ReadOnly = true });
        }

        /// <summary>
        /// 初始搜索店铺
        /// </summary>
        public void IntialSearchShop()
        {
            // The first entry "未选择" carries value "0"; StartMoveItem treats a FromShopId of 0 as
            // no source shop chosen.
            var shopList = this.shopService.GetShopBySysid((int)SysidEnum.拼多多);
            IList<CommonUtil.Bean> dataSourceFrom = new List<CommonUtil.Bean>();
            dataSourceFrom.Add(new CommonUtil.Bean("未选择", "0"));
            foreach (Shop shop in shopList)
            {
                dataSourceFrom.Add(new CommonUtil.Bean(shop.ShopName, shop.Id.ToString()));
            }

            cmbFromShop.DrawPanel(dataSourceFrom);
            // PassSameItem and OutOfOrder default to checked when the setting is missing; the
            // other three options below default to unchecked unless saved as true.
            var defaulted = string.IsNullOrEmpty(ConfigUtil.GetUserConfig("ItemMove", "PassSameItem")) || CommonUtil.DataConvert.ToBoolean(ConfigUtil.GetUserConfig("ItemMove", "PassSameItem"));
            ckbPassSameItem.Checked = defaulted;

            var passPreSale = (!string.IsNullOrEmpty(ConfigUtil.GetUserConfig("ItemMove", "PassPreSaleItem")) && CommonUtil.DataConvert.ToBoolean(ConfigUtil.GetUserConfig("ItemMove", "PassPreSaleItem")));
            ckbPassPreSaleItem.Checked = passPreSale;
            var notsaveSucLog = (!string.IsNullOrEmpty(ConfigUtil.GetUserConfig("ItemMove", "NotSaveSucLog")) && CommonUtil.DataConvert.ToBoolean(ConfigUtil.GetUserConfig("ItemMove", "NotSaveSucLog")));
            ckbNotSaveSucLog.Checked = notsaveSucLog;
            var outOfOrder = string.IsNullOrEmpty(ConfigUtil.GetUserConfig("ItemMove", "OutOfOrder")) || CommonUtil.DataConvert.ToBoolean(ConfigUtil.GetUserConfig("ItemMove", "OutOfOrder"));
            this.ckbOutOfOrder.Checked = outOfOrder;

            var upLoadOff = (!string.IsNullOrEmpty(ConfigUtil.GetUserConfig("ItemMove", "UploadToOffSale")) && CommonUtil.DataConvert.ToBoolean(ConfigUtil.GetUserConfig("ItemMove", "UploadToOffSale")));
            this.ckbUploadToOffsale.Checked = upLoadOff;
        }

        //初始化商品状态
        public void IntialCmbIsOnsale()
        {
            // The handler is detached while the list is filled so that filling it does not start a
            // grid query, which would only show the choose-a-shop message before a source shop
            // exists.
            cmbIsOnsale.SelectedIndexChanged -= cmbIsOnsale_SelectedIndexChanged;
            IList<CommonUtil.Bean> cmbList = new List<CommonUtil.Bean>();
            // Value "1" means on sale and "0" off sale; ShowDgvItemInfo passes this value through
            // as its isOnsale filter.
            cmbList.Add(new CommonUtil.Bean("已上架", "1"));
            cmbList.Add(new CommonUtil.Bean("已下架", "0"));
            this.cmbIsOnsale.DrawPanel(cmbList);
            cmbIsOnsale.SelectedIndexChanged += cmbIsOnsale_SelectedIndexChanged;
        }

        /// <summary>
        /// 下拉美化
        /// </summary>
        private void cmb_DrawItem(object sender, DrawItemEventArgs e)
        {
            garnoro.common.CommonHelper.CmbDrawItem(sender, e);
        }


        private void rdbSelect_CheckedChanged(object sender, EventArgs e)
        {
            // Only the manual-selection mode uses the grid, so the grid and its three buttons are
            // enabled only here and the rows are cleared when another mode is chosen.
            if (this.rdbSelect.Checked)
            {
                this.InitDgvItem();

                this.btnFlushItem.Enabled = true;
                this.btnUpdate.Enabled = true;
                this.btnPageSet.Enabled = true;
                this.dgvItem.Enabled = true;
            }
            else
            {
                this.dgvItem.MyDataGridView.Rows.Clear();
                this.btnFlushItem.Enabled = false;
                this.btnUpdate.Enabled = false;
                this.btnPageSet.Enabled = false;
                this.dgvItem.Enabled = false;
            }
        }


        private void InitDgvItem()
        {
        }
        private void cmbFromShop_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.BindFlpShop();
        }
        /// <summary>
        /// Rebuilds the destination panel from scratch every time the source shop changes, leaving
        /// out the source shop so that goods cannot be moved into the shop they came from.
        /// </summary>
        private void BindFlpShop()
        {
            ConcurrentBag<UploadMoreShopControl> cshopBag = new ConcurrentBag<UploadMoreShopControl>();
            flpShop.Controls.Clear();
            var shopList = this.shopService.GetShopBySysid((int)SysidEnum.拼多多);
            if (shopList != null && shopList.Count > 0)
            {
                // This is the only place selectShopId is set, so the grid and goods download stay
                // blocked until a source shop has been chosen.
                selectShopId = CommonUtil.DataConvert.ToInt(this.cmbFromShop.SelectedValue);
                shopList = shopList.Where(d => d.Id != selectShopId).ToList();

                if (shopList != null && shopList.Count > 0)
                {
                    foreach (Shop shop in shopList)
                    {
                        UploadMoreShopControl control = new UploadMoreShopControl();
                        control.InitBySpyh(shop);
                        control.ckbCheckedChanged += control_ckbCheckedChanged;
                        cshopBag.Add(control);
                    }
                    // ConcurrentBag gives no guaranteed order, so the controls are sorted by
                    // ShopId to keep the panel order stable.
                    var sortList = cshopBag.OrderBy(control => control.ShopId).ToList();
                    // Layout is suspended so the panel is laid out once after all controls are
                    // added rather than after each one.
                    flpShop.SuspendLayout();
                    foreach (UploadMoreShopControl shopControl in sortList)
                    {
                        flpShop.Controls.Add(shopControl);
                    }

                    flpShop.ResumeLayout();

                }
            }
        }

        /// <summary>
        /// Raised by a destination shop control's checkbox; it asks the remote service how many
        /// goods that shop has already moved and refuses to keep the box checked once the limit is
        /// reached.
        /// </summary>
        private void control_ckbCheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            if (chk != null)
            {
                var uShopControl = chk.Parent as UploadMoreShopControl;
                if (uShopControl!=null)
                {


                    // The sender's parent control supplies the shop id, whose ShopCode is
                    // converted to the mall id sent in the request.
                    var shop = shopService.GetShopById(uShopControl.ShopId);

                    var resp = APIUtil.EldaniaSPYHCheckUpdateCount(new PDDSDK.Request.vas.EldaniaSPYHCheckUpdateCountRequest()
                    {
                        mallid = CommonUtil.DataConvert.ToLong(shop.ShopCode)
                    });

                    if (resp != null)
                    {
                        // The limit comes back Base64-encoded in the response's MallName field and
                        // is decoded and converted to a number; a result of zero or less falls
                        // back to 20000.
                        var count = CommonUtil.DataConvert.ToInt(CommonUtil.Base64.FromBase64(resp.MallName));

                        if (count<=0)
                        {
                            count = 20000;
                        }
                        // Below the limit the handler returns and the box keeps its state.
                        // Example: limit 20000 and UpdateCount 150 returns; UpdateCount 20000
                        // continues to the refusal below.
                        if (resp !=null && resp.UpdateCount < count)
                        {
                            return;
                        }
                    }
                }
                

              

            }

            // Reached when the limit is met or the response is null. Unchecking raises this
            // handler again, but then chk.Checked is false, so the message is not shown twice.
            if (chk.Checked)
            {

                MessageBox.Show("当前店铺迁移的商品数量已达到上限，如需迁移更多商品请联系在线客服");

                chk.Checked = false;
                chk.Enabled = false;

            }
        }


        /// <summary>
        /// 迁移商品
        /// </summary>

        private async void btnOK_Click(object sender, EventArgs e)
        {
            // Type 0 starts the move immediately after validation.
            await StartMoveItem(0);
        }

        private async void btnWaitOk_Click(object sender, EventArgs e)
        {
            // Type 1 first asks for a schedule in ScheduledTasksView and goes on only if that
            // dialog returns OK.
            await StartMoveItem(1);
        }

        private async Task StartMoveItem(int type)
        {
            // Only one move may run at a time; the flag is cleared in the finally block after
            // MoveItem finishes.
            if (isMovingItem)
            {
                MessageBox.Show("当前已存在迁移任务，请等待当前迁移任务完成后在操作！！！");
                return;
            }
            //配置属性
            PDDToPDDTaskEntity pddToPDDTaskEntity = new PDDToPDDTaskEntity();
            pddToPDDTaskEntity.FromShopId = CommonUtil.DataConvert.ToInt(this.cmbFromShop.SelectedValue);
            if (pddToPDDTaskEntity.FromShopId == 0)
            {
                MessageBoxEx.Show("请选择待迁移的店铺!");
                return;
            }
            // Maps the radio buttons onto the task: rdbAll sets IsAll, and IsOnsale is false only
            // when rdbOffsale is checked, otherwise true.
            pddToPDDTaskEntity.isOffsale = ckbUploadToOffsale.Checked;
            pddToPDDTaskEntity.IsAll = this.rdbAll.Checked;
            if (rdbOffsale.Checked)
            {
                pddToPDDTaskEntity.IsOnsale = false;
            }
            else
            {
                pddToPDDTaskEntity.IsOnsale = true;
            }
            pddToPDDTaskEntity.ToShopIdAndTemplateID = new Dictionary<int, string>();
            pddToPDDTaskEntity.ToShopIdAndStcok = new Dictionary<int, int>();

            pddToPDDTaskEntity.ToShopIdAndNotChange0Stock = new Dictionary<int, bool>();
            pddToPDDTaskEntity.ToShopIdAndNotChangeLessStock = new Dictionary<int, bool>();


            // ckbEditCat and btnSetCat are created hidden, so this branch is reached only if code
            // elsewhere makes them visible and checked.
            if (ckbEditCat.Checked)
            {
                pddToPDDTaskEntity.IsEditCat = true;
                if (CommonUtil.DataConvert.ToInt(selectCatId)<=0)
                {
                    MessageBoxEx.Show("使用迁移为指定类目功能请选择正确的类目!");
                    return;
                }
                pddToPDDTaskEntity.Catid = selectCatId;
            }
            else
            {
                pddToPDDTaskEntity.IsEditCat = false;
            }
            
            bool isTestModle = false;
            // Cap on how many typed goods ids may be moved; it rises from 500 to 10000 only in
            // by-goods-id mode when a valid destination shop passes ShopUtil.IsHighVerSpYh.
            var max = 500;
            foreach (var t in flpShop.Controls)
            {
                var control = t as UploadMoreShopControl;
                if (control != null && control.Checked)
                {
                    // A checked shop without a positive freight template shows a message but does
                    // not stop the loop; that shop is just left out of the task.
                    if (string.IsNullOrEmpty(control.templateCate) || CommonUtil.DataConvert.ToLong(control.templateCate)<=0)
                    {
                        MessageBoxEx.Show("请选择正确的运费模板!");
                    }
                    else
                    {
                        // All four per-shop dictionaries are keyed by ShopId and written together,
                        // so they always hold the same set of shops.
                        pddToPDDTaskEntity.ToShopIdAndTemplateID[control.ShopId] = CommonUtil.DataConvert.ToString(control.templateCate);

                        pddToPDDTaskEntity.ToShopIdAndStcok[control.ShopId] = control.Stock;
                        pddToPDDTaskEntity.ToShopIdAndNotChange0Stock[control.ShopId] = control.NotChange0Stock;
                        pddToPDDTaskEntity.ToShopIdAndNotChangeLessStock[control.ShopId] = control.NotChangeLessStock;

                        // Each valid shop overwrites this flag, so IsAllTest takes the value of
                        // the last valid shop in panel order.
                        isTestModle = control.IsTestVersion;

                        if (rdbByGoodsid.Checked)
                        {
                            if (ShopUtil.IsHighVerSpYh(CommonUtil.DataConvert.ToLong(control.ShopCode), control.ShopId))
                            {
                                max = 10000;
                            }
                        }
                    }
                }
            }
            pddToPDDTaskEntity.IsAllTest = isTestModle;
            // Empty when no shop was checked or every checked shop failed the template check.
            if (pddToPDDTaskEntity.ToShopIdAndTemplateID.Count == 0)
            {
                MessageBoxEx.Show("请选择要迁移到的店铺!");
                return;
            }
            // Count mode supports exactly one destination shop, because its ShopCode is used as
            // the mall id when checking which goods already have a move log.
            if (this.rdbCount.Checked)//选量倒卖
            {
                int count = CommonUtil.DataConvert.ToInt(this.txtMoveCount.Text);
                if (count <= 0)
                {
                    MessageBoxEx.Show("请填写需要迁移的数量!");
                    return;
                }
                if (pddToPDDTaskEntity.ToShopIdAndTemplateID.Count > 1)
                {
                    MessageBoxEx.Show("选量迁移商品，仅支持选择一个迁移到的店铺!");
                    return;
                }
                long toShopCode = 0;
                foreach (var item in pddToPDDTaskEntity.ToShopIdAndTemplateID.Keys)
                {
                    var _toShop = this.shopService.GetShopById(item);
                    if (_toShop != null)
                    {
                        toShopCode = CommonUtil.DataConvert.ToLong(_toShop.ShopCode);
                        break;
                    }
                }
                if (toShopCode <= 0)
                {
                    MessageBoxEx.Show("请选择要迁移到的店铺!");
                    return;
                }
                // Goods are fetched with the same on-sale or off-sale choice as the radio buttons,
                // "1" or "0".
                string goodsType = this.rdbOnsale.Checked ? "1" : "0";
                //获取所有商品信息
                IList<SpyhGood> allGoodslist = await this.batchEditShopSaleStateService.GetAllGoodList(pddToPDDTaskEntity.FromShopId, goodsType);
                if (allGoodslist!=null && allGoodslist.Count>0)
                {
                    // Runs the selection with a progress bar; objects[0..2] are, in order, the
                    // goods list, the wanted count and the destination mall id passed as the
                    // trailing arguments.
                    IList<SpyhGood> goodsList = CommonUtil.ExcuteUseProgessBar.Excute("分拣商品", false, new CommonUtil.ExcuteDelegate((objects) => {
                        var _goodList = objects[0] as List<SpyhGood>;
                        var _count = CommonUtil.DataConvert.ToInt(objects[1]);
                        var _mallId = CommonUtil.DataConvert.ToLong(objects[2]);
                        var _goodsList = new ConcurrentBag<SpyhGood>();
                        try
                        {
                            var allCount = 0;
                            // The list is shuffled first, so the goods picked below are a random
                            // subset rather than the first ones returned.
                            _goodList.Shuffle();
                            // When the shop holds no more goods than requested, every good is
                            // returned without checking move logs. Example: 40 goods and count 50
                            // returns all 40.
                            if (_goodList.Count > _count)
                            {
                                // Up to 10 threads keep goods that have no entry in CheckGoodLog
                                // with code 99 for the destination mall, stopping once allCount
                                // reaches the wanted count.
                                System.Threading.Tasks.Parallel.ForEach(_goodList, new System.Threading.Tasks.ParallelOptions() { MaxDegreeOfParallelism = 10 }, (p) =>
                                {
                                    if (allCount < _count && !checkItemService.CheckGoodLog(p.GoodsId, 99, _mallId))
                                    {
                                        _goodsList.Add(new SpyhGood()
                                        {
                                            GoodsId = p.GoodsId,
                                            GoodsName = p.GoodsName
                                        });
                                        Interlocked.Increment(ref allCount);
                                    }
                                });
                                // Several threads can pass the allCount check before any of them
                                // increments it, so the bag can hold a few more than requested.
                                // Example: count 50 and 52 collected trims to 50.
                                if (_goodsList.Count > _count)
                                {
                                    return _goodsList.Take(_count).ToList();
                                }
                                return _goodsList.ToList();
                            }
                            return _goodList;
                        }
                        catch (Exception e)
                        {
                            // On an error the goods collected so far are still returned, and the
                            // empty-result check below decides whether to go on.
                            CommonUtil.Log.WriteLog("分拣商品错误，", e);
                        }
                        return _goodsList.ToList();
                    }), allGoodslist, count, toShopCode) as IList<SpyhGood>;
                    if (goodsList!=null && goodsList.Count>0)
                    {
                        pddToPDDTaskEntity.FromShopGoodsList = goodsList;
                    }
                    else
                    {
                        MessageBoxEx.Show("无需要迁移的商品!");
                        return;
                    }
                }
                else
                {
                    MessageBoxEx.Show("无需要迁移的商品!");
                    return;
                }

            }

            if (this.rdbSelect.Checked)
            {
                pddToPDDTaskEntity.FromShopGoodsList = new List<SpyhGood>();
                // Only rows the user highlighted in the grid are taken; the id and name are read
                // back from the cells, not from the row Tag.
                foreach (DataGridViewRow row in this.dgvItem.MyDataGridView.SelectedRows)
                {
                    if (row.Selected)
                    {
                        SpyhGood good = new SpyhGood();
                        good.GoodsId = CommonUtil.DataConvert.ToString(row.Cells["colGoodId"].Value);
                        good.GoodsName = CommonUtil.DataConvert.ToString(row.Cells["colGoodName"].Value);
                        pddToPDDTaskEntity.FromShopGoodsList.Add(good);
                    }
                }
                if (pddToPDDTaskEntity.FromShopGoodsList.Count == 0)
                {
                    MessageBoxEx.Show("请选择要迁移的商品!");
                    return;
                }
            }
            else if (rdbByGoodsid.Checked)
            {
                // Each typed id becomes a SpyhGood whose name is built from the id, since these
                // goods were never loaded into the grid.
                pddToPDDTaskEntity.FromShopGoodsList = new List<SpyhGood>();

                if (titleList != null)
                {
                    foreach (var id in titleList)
                    {
                        var ms = new SpyhGood();
                        ms.GoodsId = id;
                        ms.GoodsName = "自设置商品id：" + id;
                        pddToPDDTaskEntity.FromShopGoodsList.Add(ms);
                    }
                }


                if (pddToPDDTaskEntity.FromShopGoodsList.Count <= 0)
                {
                    MessageBoxEx.Show("请选择要迁移的商品!");
                    return;
                }

                // Example: 600 ids with max still 500 stops here; with a destination shop that
                // passes IsHighVerSpYh the cap is 10000 and 600 goes on.
                if (pddToPDDTaskEntity.FromShopGoodsList.Count > max)
                {
                    MessageBoxEx.Show("当前版本自选ID迁移最大数量为" + max + ",请修改商品id数量。");
                    return;
                }

            }

            // The five options are saved only after every check has passed, so a failed start does
            // not change the stored defaults.
            ConfigUtil.SaveUserConfig("ItemMove", "PassSameItem", CommonUtil.DataConvert.ToString(ckbPassSameItem.Checked));
            ConfigUtil.SaveUserConfig("ItemMove", "PassPreSaleItem", CommonUtil.DataConvert.ToString(ckbPassPreSaleItem.Checked));
            ConfigUtil.SaveUserConfig("ItemMove", "NotSaveSucLog", CommonUtil.DataConvert.ToString(ckbNotSaveSucLog.Checked));
            ConfigUtil.SaveUserConfig("ItemMove", "OutOfOrder", CommonUtil.DataConvert.ToString(ckbOutOfOrder.Checked));
            ConfigUtil.SaveUserConfig("ItemMove", "UploadToOffSale", CommonUtil.DataConvert.ToString(ckbUploadToOffsale.Checked));
            // Stored before the schedule dialog or the move, so the caller sees the task even when
            // the whole-shop path closes the form.
            this.PDDToPDDTaskEntity = pddToPDDTaskEntity;

            bool isOk = false;
            if (type == 1)//定时迁移
            {
                var frmSat = new ScheduledTasksView();

                if (frmSat.ShowDialog() == DialogResult.OK) 
                {
                    isOk = true;
                }
            }
            else
            {
                isOk = true;
            }
            if (isOk)
            {
                // In whole-shop mode FromShopGoodsList is not filled here, so the move runs
                // elsewhere after this dialog returns OK.
                if (!pddToPDDTaskEntity.IsAll)//非整页迁移
                {
                    var positiveGoodIds = pddToPDDTaskEntity.FromShopGoodsList;

                    if (positiveGoodIds != null && positiveGoodIds.Count > 0)
                    {
                        // Cancel and both start buttons are disabled while MoveItem runs; the
                        // finally block enables them again whether the move succeeded or threw.
                        this.btnCancel.Enabled = false;
                        this.btnOK.Enabled = false;
                        this.btnWaitOk.Enabled = false;
                        this.isMovingItem = true;
                        try
                        {
                            // The number of goods, the source shop, the goods list and the whole
                            // task are passed; the returned text is shown to the user.
                            string msg = await pddToPDDLogService.MoveItem(positiveGoodIds.Count, pddToPDDTaskEntity.FromShopId,
                                    positiveGoodIds, pddToPDDTaskEntity, null);
                            MessageBoxEx.Show(string.Format("迁移数据完成，{0}", msg));
                        }
                        catch (Exception ex)
                        {
                            CommonUtil.Log.WriteLog("迁移商品异常：" + ex);
                            MessageBoxEx.Show("迁移数据失败：" + ex.Message);
                        }
                        finally
                        {
                            this.isMovingItem = false;
                            this.btnCancel.Enabled = true;
                            this.btnOK.Enabled = true;
                            this.btnWaitOk.Enabled = true;
                        }
                    }
                    else
                    {
                        MessageBoxEx.Show("待迁移店铺未查询到有商品!");
                        return;
                    }
                }
                else
                {
                    // Closing with OK hands the whole-shop task to whoever opened this form
                    // through PDDToPDDTaskEntity.
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 下载商品
        /// </summary>
        private void btnFlushItem_Click(object sender, EventArgs e)
        {
            // A new query always starts from page 1 with the current page size, status filter and
            // search text.
            this.ShowDgvItemInfo(1, Page_SIZE, CommonUtil.DataConvert.ToInt(this.cmbIsOnsale.SelectedValue),this.txbGoodsId.Text);
        }

        /// <summary>
        /// Downloads the source shop's goods again for the states chosen in DownloadStateView, then
        /// reloads the grid from page 1.
        /// </summary>
        private async void btnUpdate_Click(object sender, EventArgs e)
        {
            DownloadStateView view = new DownloadStateView(true, selectShopId);
            if (view.ShowDialog() == DialogResult.OK)
            {
                // Status is a comma-separated list; only 0 and 1 are kept by the loop below.
                // Example: "1,0,2" runs two downloads and skips 2.
                int[] statusList = view.Status.Split(new char[] { ',' }).Select(p => CommonUtil.DataConvert.ToInt(p)).ToArray();
                int shopId = selectShopId;
                bool isByTime = view.IsByTime;
                DateTime startTime = view.StartTime;
                DateTime endTime = view.EndTime;
                IList<int> shopIds = new List<int>();
                shopIds.Add(shopId);
                isUpLoadOff = true;
                IList<string> msgList = new List<string>();
                foreach (int status in statusList)
                {
                    if (status < 0 || status > 1)
                    {
                        continue;
                    }
                    foreach (int id in shopIds)
                    {
                        // Downloads run one after another, one per status for the single source
                        // shop, and each result message is kept for the summary box.
                        string msg = await onlineGoodControlService.DownLoadGood(status, id, isByTime, startTime, endTime, true);
                        msgList.Add(msg);
                    }
                }
                MessageBox.Show(string.Join(Environment.NewLine, msgList));
                dgvItem_SearchDataEvent(1, Page_SIZE);
                isUpLoadOff = false;
            }
        }

        /// <summary>
        /// 填充店铺商品信息
        /// </summary>
        private void ShowDgvItemInfo(int pageNum, int pageSize, int isOnsale,string goodsId)
        {
            // selectShopId is only set once a source shop is chosen in cmbFromShop, so before that
            // no query is made.
            if (selectShopId<=0)
            {
                MessageBoxEx.Show("请先选择需要迁移的店铺");
                return;
            }
            int totalCount = 0;
            int pageCount = 0;
            string commonSearch = (goodsId);
            // Returns one page of goods and fills the total row and page counts through the out
            // parameters, which the pager shows next.
            IList<SpyhGood> goodListtemp = this.onlineGoodService.GetGoodsByCondition(isOnsale, selectShopId, pageNum, pageSize, out totalCount, out pageCount, commonSearch);
            dgvItem.TotalCount = totalCount;
            dgvItem.PageCount = pageCount;
            dgvItem.PageSize = pageSize;
            dgvItem.PageNum = pageNum;
            this.SetDgvItemInfo(goodListtemp);
            dgvItem.DisplayTotalInfo();
        }



        /// <summary>
        /// Replaces the grid contents with one row per good, storing the SpyhGood itself in the row
        /// Tag.
        /// </summary>
        private void SetDgvItemInfo(IList<SpyhGood> dgvItemInfoAry)
        {
            // DoubleBuffered is a non-public property of the grid, so it is set through reflection
            // to cut flicker while many rows are added.
            this.dgvItem.MyDataGridView.GetType().GetProperty("DoubleBuffered",
                  System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                  .SetValue(this.dgvItem.MyDataGridView, true, null);
            Application.DoEvents();
            this.dgvItem.MyDataGridView.SuspendLayout();
            this.dgvItem.MyDataGridView.Rows.Clear();
            if (dgvItemInfoAry != null)
            {
                foreach (SpyhGood aryGood in dgvItemInfoAry)
                {
                    int dgvItemRowIndex = this.dgvItem.MyDataGridView.Rows.Add();
                    DataGridViewRow dgvItemRow = this.dgvItem.MyDataGridView.Rows[dgvItemRowIndex];
                    dgvItemRow.Tag = aryGood;
                    dgvItemRow.Cells["colGoodName"].Value = aryGood.GoodsName;
                    dgvItemRow.Cells["colGoodId"].Value = aryGood.GoodsId;
                    dgvItemRow.Cells["colcreateTime"].Value = aryGood.CreateTime.ToString("yyyy-MM-dd HH:mm:ss");
                    // An IsOnsale of 1 shows as on sale; any other value shows as off sale.
                    dgvItemRow.Cells["colIsOnsale"].Value = aryGood.IsOnsale == 1 ? "已上架" : "已下架";
                }
            }

            this.dgvItem.MyDataGridView.ResumeLayout();
        }




        private void btnKaquan_Click(object sender, EventArgs e)
        {
            KaquanView frm = new KaquanView();
            frm.ShowDialog();
        }

        private void sxkButton1_Click(object sender, EventArgs e)
        {
            BrandSetView frm = new BrandSetView();
            frm.ShowDialog();

        }

        private void btnPageSet_Click(object sender, EventArgs e)
        {
            PageSizeSetItemMoveView view = new PageSizeSetItemMoveView();
            if (view.ShowDialog() == DialogResult.OK)
            {
                // Saved under the same key the constructor reads, so the new page size also
                // applies the next time the form opens.
                ConfigUtil.SaveUserConfig("Setting", "ItemMovePageSize", CommonUtil.DataConvert.ToString(view.PageSize));
                this.Page_SIZE = view.PageSize;
                ShowDgvItemInfo(1, Page_SIZE, CommonUtil.DataConvert.ToInt(this.cmbIsOnsale.SelectedValue), this.txbGoodsId.Text);
            }
        }

        /// <summary>
        /// Each running job asks separately; No cancels the close, Yes sets CommonData.IsClose. If
        /// a move and a download both run, the user is asked twice.
        /// </summary>
        private void PddToPddSelectViewSH_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (isMovingItem)
            {
                if (MessageBoxEx.Show("正在执行迁移商品任务，是否停止任务!", "停止任务提示",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    e.Cancel = true;
                }
                else
                {
                    CommonData.IsClose = true;
                }
            }
            if (isUpLoadOff)
            {
                if (MessageBoxEx.Show("正在执行商品同步任务，是否停止任务!", "停止任务提示",
                      MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    e.Cancel = true;
                }
                else
                {
                    CommonData.IsClose = true;
                }
            }
        }

        private void btnThreadCountSet_Click(object sender, EventArgs e)
        {
            var view = new ThreadCountSetView();
            view.ShowDialog();

            // After the speed dialog, a thread count above 10 with success logging still on
            // prompts the user to turn logging off.
            if (CommonUtil.DataConvert.ToInt(ConfigUtil.GetUserConfig("PddToPdd", "ThreadCount"))>10 && ckbNotSaveSucLog.Checked==false)
            {
                if (MessageBoxEx.Show("迁移成功商品不保存迁移记录可提高商品迁移速度，是否勾选此选项？",
                      "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    ckbNotSaveSucLog.Checked = true;
                }
            }
        }

        private void cmbIsOnsale_DrawItem(object sender, DrawItemEventArgs e)
        {
            garnoro.common.CommonHelper.CmbDrawItem(sender, e);
        }

        private void cmbIsOnsale_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ShowDgvItemInfo(1, Page_SIZE, CommonUtil.DataConvert.ToInt(this.cmbIsOnsale.SelectedValue), this.txbGoodsId.Text);
        }

        private void btnPropertyPreset_Click(object sender, EventArgs e)
        {
            var frm = new ItemMovePropertyPreSetListView();
            frm.ShowDialog();
        }

        private void btnSetting_Click(object sender, EventArgs e)
        {
            var frm = new ItemMoveSettingView();
            frm.ShowDialog();
        }


        private void btnSetGoodsId_Click(object sender, EventArgs e)
        {
            // The current ids are handed to the dialog; on OK the edited list replaces titleList,
            // and on cancel the old ids stay.
            var frm = new TitleListView(true);
            frm.TitleList = this.titleList as System.Collections.Generic.List<string>;
            frm.InitTitleList();
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.titleList = frm.TitleList;
            }
        }

        /// <summary>
        /// Checking the box asks for confirmation, and declining unchecks it again.
        /// </summary>
        private void ckbEditCat_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbEditCat.Checked)
            {
                if (MessageBox.Show("修改为统一类目可能会导致属性错误或者上传失败，是否继续？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    ckbEditCat.Checked = false;
                }
            }
        }

        /// <summary>
        /// Categories are loaded for the first checked destination shop with a positive id, so a
        /// destination shop must be checked before a category can be chosen.
        /// </summary>
        private void btnSetCat_Click(object sender, EventArgs e)
        {
            long shopId = 0;
            foreach (var c in flpShop.Controls)
            {
                var control = c as UploadMoreShopControl;
                if (control != null && control.Checked)
                {
                    shopId = control.ShopId;
                    if (shopId>0)
                    {
                        break;
                    }
                }
            }

            if (shopId<=0)
            {
                MessageBox.Show("请先选择要迁移到的店铺后再设置类目");
                return;
            }


            var view = new CategoriesView((int)shopId);
            if (view.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                selectCatId = view.CatId;
            }
        }

        /// <summary>
        /// Releases the designer components container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places every control and connects the event handlers that drive this form,
        /// including the shop and status combo boxes, the mode radio button and FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PddToPddSelectViewSH));
            this.label1 = new System.Windows.Forms.Label();
            this.rdbAll = new System.Windows.Forms.RadioButton();
            this.rdbSelect = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.dgvItem = new CommonControl.DataGridViewAndPage();
            this.flpShop = new System.Windows.Forms.FlowLayoutPanel();
            this.cmbFromShop = new CommonControl.EldaniaCombox(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.ckbPassSameItem = new System.Windows.Forms.CheckBox();
            this.ckbNotSaveSucLog = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdbOffsale = new System.Windows.Forms.RadioButton();
            this.rdbOnsale = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbIsOnsale = new CommonControl.EldaniaCombox(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.txbGoodsId = new System.Windows.Forms.TextBox();
            this.rdbCount = new System.Windows.Forms.RadioButton();
            this.txtMoveCount = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.ckbOutOfOrder = new System.Windows.Forms.CheckBox();
            this.ckbUploadToOffsale = new System.Windows.Forms.CheckBox();
            this.ckbPassPreSaleItem = new System.Windows.Forms.CheckBox();
            this.rdbByGoodsid = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.ckbEditCat = new System.Windows.Forms.CheckBox();
            this.btnSetCat = new garnoro.view.ItemControl.SxkButton();
            this.btnSetGoodsId = new garnoro.view.ItemControl.SxkButton();
            this.btnSetting = new garnoro.view.ItemControl.SxkButton();
            this.btnWaitOk = new garnoro.view.ItemControl.SxkButton();
            this.btnPropertyPreset = new garnoro.view.ItemControl.SxkButton();
            this.btnThreadCountSet = new garnoro.view.ItemControl.SxkButtonV1();
            this.btnPageSet = new garnoro.view.ItemControl.SxkButton();
            this.sxkButton1 = new garnoro.view.ItemControl.SxkButton();
            this.btnKaquan = new garnoro.view.ItemControl.SxkButton();
            this.btnUpdate = new garnoro.view.ItemControl.SxkButton();
            this.btnCancel = new garnoro.view.ItemControl.SxkButton();
            this.btnOK = new garnoro.view.ItemControl.SxkButton();
            this.btnFlushItem = new garnoro.view.ItemControl.SxkButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(173, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "请选择待迁移的店铺名称(老店)";
            // 
            // rdbAll
            // 
            this.rdbAll.AutoSize = true;
            this.rdbAll.Checked = true;
            this.rdbAll.Location = new System.Drawing.Point(23, 81);
            this.rdbAll.Name = "rdbAll";
            this.rdbAll.Size = new System.Drawing.Size(71, 16);
            this.rdbAll.TabIndex = 3;
            this.rdbAll.TabStop = true;
            this.rdbAll.Text = "整店迁移";
            this.rdbAll.UseVisualStyleBackColor = true;
            // 
            // rdbSelect
            // 
            this.rdbSelect.AutoSize = true;
            this.rdbSelect.Location = new System.Drawing.Point(23, 155);
            this.rdbSelect.Name = "rdbSelect";
            this.rdbSelect.Size = new System.Drawing.Size(95, 16);
            this.rdbSelect.TabIndex = 4;
            this.rdbSelect.Text = "选择商品迁移";
            this.rdbSelect.UseVisualStyleBackColor = true;
            this.rdbSelect.CheckedChanged += new System.EventHandler(this.rdbSelect_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(618, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(173, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "请选择要迁移到的店铺（新店）";
            // 
            // dgvItem
            // 
            this.dgvItem.BackColor = System.Drawing.Color.White;
            this.dgvItem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.dgvItem.DataName = null;
            this.dgvItem.InfoVisible = true;
            this.dgvItem.Location = new System.Drawing.Point(23, 202);
            this.dgvItem.Name = "dgvItem";
            this.dgvItem.PageCount = 0;
            this.dgvItem.PageNum = 0;
            this.dgvItem.PageSize = 0;
            this.dgvItem.Size = new System.Drawing.Size(573, 506);
            this.dgvItem.TabIndex = 6;
            this.dgvItem.TotalCount = 0;
            // 
            // flpShop
            // 
            this.flpShop.AutoScroll = true;
            this.flpShop.Location = new System.Drawing.Point(620, 154);
            this.flpShop.Name = "flpShop";
            this.flpShop.Size = new System.Drawing.Size(495, 535);
            this.flpShop.TabIndex = 56;
            // 
            // cmbFromShop
            // 
            this.cmbFromShop.CType = CommonControl.RedrawStyleTypeEnum.Normal;
            this.cmbFromShop.DataSourceImg = null;
            this.cmbFromShop.DisplayMember = "Name";
            this.cmbFromShop.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbFromShop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFromShop.FormattingEnabled = true;
            this.cmbFromShop.itemListHeight = 0;
            this.cmbFromShop.itemListWidth = 0;
            this.cmbFromShop.Location = new System.Drawing.Point(198, 48);
            this.cmbFromShop.Name = "cmbFromShop";
            this.cmbFromShop.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbFromShop.Size = new System.Drawing.Size(147, 22);
            this.cmbFromShop.TabIndex = 63;
            this.cmbFromShop.ValueMember = "Value";
            this.cmbFromShop.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmb_DrawItem);
            this.cmbFromShop.SelectedIndexChanged += new System.EventHandler(this.cmbFromShop_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label3.Location = new System.Drawing.Point(788, 51);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(143, 12);
            this.label3.TabIndex = 96;
            this.label3.Text = "提示：试用版最多上传5条";
            // 
            // ckbPassSameItem
            // 
            this.ckbPassSameItem.AutoSize = true;
            this.ckbPassSameItem.Location = new System.Drawing.Point(620, 72);
            this.ckbPassSameItem.Name = "ckbPassSameItem";
            this.ckbPassSameItem.Size = new System.Drawing.Size(96, 16);
            this.ckbPassSameItem.TabIndex = 97;
            this.ckbPassSameItem.Text = "过滤重复商品";
            this.ckbPassSameItem.UseVisualStyleBackColor = true;
            // 
            // ckbNotSaveSucLog
            // 
            this.ckbNotSaveSucLog.AutoSize = true;
            this.ckbNotSaveSucLog.Location = new System.Drawing.Point(620, 91);
            this.ckbNotSaveSucLog.Name = "ckbNotSaveSucLog";
            this.ckbNotSaveSucLog.Size = new System.Drawing.Size(408, 16);
            this.ckbNotSaveSucLog.TabIndex = 98;
            this.ckbNotSaveSucLog.Text = "迁移成功商品不保存迁移记录（可提高迁移速度，不影响过滤重复商品）";
            this.ckbNotSaveSucLog.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdbOffsale);
            this.panel1.Controls.Add(this.rdbOnsale);
            this.panel1.Location = new System.Drawing.Point(100, 80);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(245, 19);
            this.panel1.TabIndex = 101;
            // 
            // rdbOffsale
            // 
            this.rdbOffsale.AutoSize = true;
            this.rdbOffsale.Location = new System.Drawing.Point(118, 1);
            this.rdbOffsale.Name = "rdbOffsale";
            this.rdbOffsale.Size = new System.Drawing.Size(83, 16);
            this.rdbOffsale.TabIndex = 5;
            this.rdbOffsale.Text = "下架中商品";
            this.rdbOffsale.UseVisualStyleBackColor = true;
            // 
            // rdbOnsale
            // 
            this.rdbOnsale.AutoSize = true;
            this.rdbOnsale.Checked = true;
            this.rdbOnsale.Location = new System.Drawing.Point(25, 1);
            this.rdbOnsale.Name = "rdbOnsale";
            this.rdbOnsale.Size = new System.Drawing.Size(83, 16);
            this.rdbOnsale.TabIndex = 4;
            this.rdbOnsale.TabStop = true;
            this.rdbOnsale.Text = "上架中商品";
            this.rdbOnsale.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(288, 180);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 102;
            this.label4.Text = "商品状态：";
            // 
            // cmbIsOnsale
            // 
            this.cmbIsOnsale.CType = CommonControl.RedrawStyleTypeEnum.Normal;
            this.cmbIsOnsale.DataSourceImg = null;
            this.cmbIsOnsale.DisplayMember = "Name";
            this.cmbIsOnsale.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbIsOnsale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIsOnsale.FormattingEnabled = true;
            this.cmbIsOnsale.itemListHeight = 0;
            this.cmbIsOnsale.itemListWidth = 0;
            this.cmbIsOnsale.Location = new System.Drawing.Point(349, 175);
            this.cmbIsOnsale.Name = "cmbIsOnsale";
            this.cmbIsOnsale.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbIsOnsale.Size = new System.Drawing.Size(109, 22);
            this.cmbIsOnsale.TabIndex = 103;
            this.cmbIsOnsale.ValueMember = "Value";
            this.cmbIsOnsale.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbIsOnsale_DrawItem);
            this.cmbIsOnsale.SelectedIndexChanged += new System.EventHandler(this.cmbIsOnsale_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 180);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(137, 12);
            this.label5.TabIndex = 104;
            this.label5.Text = "商品ID/名称/商家编码：";
            // 
            // txbGoodsId
            // 
            this.txbGoodsId.Location = new System.Drawing.Point(150, 175);
            this.txbGoodsId.Name = "txbGoodsId";
            this.txbGoodsId.Size = new System.Drawing.Size(130, 21);
            this.txbGoodsId.TabIndex = 105;
            // 
            // rdbCount
            // 
            this.rdbCount.AutoSize = true;
            this.rdbCount.Location = new System.Drawing.Point(23, 107);
            this.rdbCount.Name = "rdbCount";
            this.rdbCount.Size = new System.Drawing.Size(71, 16);
            this.rdbCount.TabIndex = 108;
            this.rdbCount.Text = "选量迁移";
            this.rdbCount.UseVisualStyleBackColor = true;
            // 
            // txtMoveCount
            // 
            this.txtMoveCount.Location = new System.Drawing.Point(100, 105);
            this.txtMoveCount.Name = "txtMoveCount";
            this.txtMoveCount.Size = new System.Drawing.Size(111, 21);
            this.txtMoveCount.TabIndex = 109;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(213, 103);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(245, 24);
            this.label6.TabIndex = 110;
            this.label6.Text = "（从整店在售商品中随机选取填写数量的商品\r\n迁移到新店）";
            // 
            // ckbOutOfOrder
            // 
            this.ckbOutOfOrder.AutoSize = true;
            this.ckbOutOfOrder.Checked = true;
            this.ckbOutOfOrder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbOutOfOrder.Location = new System.Drawing.Point(620, 111);
            this.ckbOutOfOrder.Name = "ckbOutOfOrder";
            this.ckbOutOfOrder.Size = new System.Drawing.Size(144, 16);
            this.ckbOutOfOrder.TabIndex = 111;
            this.ckbOutOfOrder.Text = "迁移商品时，打乱循序";
            this.ckbOutOfOrder.UseVisualStyleBackColor = true;
            // 
            // ckbUploadToOffsale
            // 
            this.ckbUploadToOffsale.AutoSize = true;
            this.ckbUploadToOffsale.Location = new System.Drawing.Point(620, 131);
            this.ckbUploadToOffsale.Name = "ckbUploadToOffsale";
            this.ckbUploadToOffsale.Size = new System.Drawing.Size(156, 16);
            this.ckbUploadToOffsale.TabIndex = 113;
            this.ckbUploadToOffsale.Text = "审核通过后自动下架商品";
            this.ckbUploadToOffsale.UseVisualStyleBackColor = true;
            // 
            // ckbPassPreSaleItem
            // 
            this.ckbPassPreSaleItem.AutoSize = true;
            this.ckbPassPreSaleItem.Location = new System.Drawing.Point(790, 72);
            this.ckbPassPreSaleItem.Name = "ckbPassPreSaleItem";
            this.ckbPassPreSaleItem.Size = new System.Drawing.Size(96, 16);
            this.ckbPassPreSaleItem.TabIndex = 114;
            this.ckbPassPreSaleItem.Text = "过滤预售商品";
            this.ckbPassPreSaleItem.UseVisualStyleBackColor = true;
            // 
            // rdbByGoodsid
            // 
            this.rdbByGoodsid.AutoSize = true;
            this.rdbByGoodsid.Location = new System.Drawing.Point(23, 131);
            this.rdbByGoodsid.Name = "rdbByGoodsid";
            this.rdbByGoodsid.Size = new System.Drawing.Size(107, 16);
            this.rdbByGoodsid.TabIndex = 115;
            this.rdbByGoodsid.Text = "根据商品id迁移";
            this.rdbByGoodsid.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label7.Location = new System.Drawing.Point(229, 133);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(233, 12);
            this.label7.TabIndex = 117;
            this.label7.Text = "提示：请确保设置的商品id所属店铺为老店";
            // 
            // ckbEditCat
            // 
            this.ckbEditCat.AutoSize = true;
            this.ckbEditCat.Location = new System.Drawing.Point(818, 132);
            this.ckbEditCat.Name = "ckbEditCat";
            this.ckbEditCat.Size = new System.Drawing.Size(108, 16);
            this.ckbEditCat.TabIndex = 118;
            this.ckbEditCat.Text = "迁移为指定类目";
            this.ckbEditCat.UseVisualStyleBackColor = true;
            this.ckbEditCat.Visible = false;
            this.ckbEditCat.CheckedChanged += new System.EventHandler(this.ckbEditCat_CheckedChanged);
            // 
            // btnSetCat
            // 
            this.btnSetCat.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSetCat.BackgroundImage")));
            this.btnSetCat.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSetCat.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnSetCat.FlatAppearance.BorderSize = 0;
            this.btnSetCat.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSetCat.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSetCat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetCat.ForeColor = System.Drawing.Color.White;
            this.btnSetCat.Location = new System.Drawing.Point(932, 128);
            this.btnSetCat.Name = "btnSetCat";
            this.btnSetCat.Size = new System.Drawing.Size(72, 23);
            this.btnSetCat.TabIndex = 119;
            this.btnSetCat.Tag = 0;
            this.btnSetCat.Text = "设置类目";
            this.btnSetCat.UseVisualStyleBackColor = true;
            this.btnSetCat.Visible = false;
            this.btnSetCat.Click += new System.EventHandler(this.btnSetCat_Click);
            // 
            // btnSetGoodsId
            // 
            this.btnSetGoodsId.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSetGoodsId.BackgroundImage")));
            this.btnSetGoodsId.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSetGoodsId.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnSetGoodsId.FlatAppearance.BorderSize = 0;
            this.btnSetGoodsId.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSetGoodsId.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSetGoodsId.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetGoodsId.ForeColor = System.Drawing.Color.White;
            this.btnSetGoodsId.Location = new System.Drawing.Point(136, 129);
            this.btnSetGoodsId.Name = "btnSetGoodsId";
            this.btnSetGoodsId.Size = new System.Drawing.Size(87, 20);
            this.btnSetGoodsId.TabIndex = 116;
            this.btnSetGoodsId.Tag = 0;
            this.btnSetGoodsId.Text = "设置商品Id";
            this.btnSetGoodsId.UseVisualStyleBackColor = true;
            this.btnSetGoodsId.Click += new System.EventHandler(this.btnSetGoodsId_Click);
            // 
            // btnSetting
            // 
            this.btnSetting.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSetting.BackgroundImage")));
            this.btnSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSetting.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnSetting.FlatAppearance.BorderSize = 0;
            this.btnSetting.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSetting.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetting.ForeColor = System.Drawing.Color.White;
            this.btnSetting.Location = new System.Drawing.Point(484, 78);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(109, 23);
            this.btnSetting.TabIndex = 112;
            this.btnSetting.Tag = 0;
            this.btnSetting.Text = "其他迁移配置";
            this.btnSetting.UseVisualStyleBackColor = true;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // btnWaitOk
            // 
            this.btnWaitOk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnWaitOk.BackgroundImage")));
            this.btnWaitOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnWaitOk.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnWaitOk.FlatAppearance.BorderSize = 0;
            this.btnWaitOk.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnWaitOk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnWaitOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWaitOk.ForeColor = System.Drawing.Color.White;
            this.btnWaitOk.Location = new System.Drawing.Point(818, 701);
            this.btnWaitOk.Name = "btnWaitOk";
            this.btnWaitOk.Size = new System.Drawing.Size(83, 23);
            this.btnWaitOk.TabIndex = 107;
            this.btnWaitOk.Tag = 0;
            this.btnWaitOk.Text = "定时迁移";
            this.btnWaitOk.UseVisualStyleBackColor = true;
            this.btnWaitOk.Click += new System.EventHandler(this.btnWaitOk_Click);
            // 
            // btnPropertyPreset
            // 
            this.btnPropertyPreset.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPropertyPreset.BackgroundImage")));
            this.btnPropertyPreset.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPropertyPreset.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnPropertyPreset.FlatAppearance.BorderSize = 0;
            this.btnPropertyPreset.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPropertyPreset.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPropertyPreset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPropertyPreset.ForeColor = System.Drawing.Color.White;
            this.btnPropertyPreset.Location = new System.Drawing.Point(369, 78);
            this.btnPropertyPreset.Name = "btnPropertyPreset";
            this.btnPropertyPreset.Size = new System.Drawing.Size(109, 23);
            this.btnPropertyPreset.TabIndex = 106;
            this.btnPropertyPreset.Tag = 0;
            this.btnPropertyPreset.Text = "商品属性预设";
            this.btnPropertyPreset.UseVisualStyleBackColor = true;
            this.btnPropertyPreset.Click += new System.EventHandler(this.btnPropertyPreset_Click);
            // 
            // btnThreadCountSet
            // 
            this.btnThreadCountSet.BackgroundImage = global::garnoro.Properties.Resources.ButtonBackground;
            this.btnThreadCountSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnThreadCountSet.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnThreadCountSet.FlatAppearance.BorderSize = 0;
            this.btnThreadCountSet.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnThreadCountSet.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnThreadCountSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnThreadCountSet.ForeColor = System.Drawing.Color.White;
            this.btnThreadCountSet.Location = new System.Drawing.Point(1003, 47);
            this.btnThreadCountSet.Name = "btnThreadCountSet";
            this.btnThreadCountSet.Size = new System.Drawing.Size(109, 23);
            this.btnThreadCountSet.TabIndex = 100;
            this.btnThreadCountSet.Tag = 0;
            this.btnThreadCountSet.Text = "迁移速度设置";
            this.btnThreadCountSet.UseVisualStyleBackColor = true;
            this.btnThreadCountSet.Click += new System.EventHandler(this.btnThreadCountSet_Click);
            // 
            // btnPageSet
            // 
            this.btnPageSet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPageSet.BackgroundImage")));
            this.btnPageSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPageSet.Enabled = false;
            this.btnPageSet.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnPageSet.FlatAppearance.BorderSize = 0;
            this.btnPageSet.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPageSet.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPageSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPageSet.ForeColor = System.Drawing.Color.White;
            this.btnPageSet.Location = new System.Drawing.Point(485, 107);
            this.btnPageSet.Name = "btnPageSet";
            this.btnPageSet.Size = new System.Drawing.Size(109, 23);
            this.btnPageSet.TabIndex = 99;
            this.btnPageSet.Tag = 0;
            this.btnPageSet.Text = "设置每页商品数量";
            this.btnPageSet.UseVisualStyleBackColor = true;
            this.btnPageSet.Click += new System.EventHandler(this.btnPageSet_Click);
            // 
            // sxkButton1
            // 
            this.sxkButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("sxkButton1.BackgroundImage")));
            this.sxkButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.sxkButton1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.sxkButton1.FlatAppearance.BorderSize = 0;
            this.sxkButton1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.sxkButton1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.sxkButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sxkButton1.ForeColor = System.Drawing.Color.White;
            this.sxkButton1.Location = new System.Drawing.Point(369, 47);
            this.sxkButton1.Name = "sxkButton1";
            this.sxkButton1.Size = new System.Drawing.Size(109, 23);
            this.sxkButton1.TabIndex = 95;
            this.sxkButton1.Tag = 0;
            this.sxkButton1.Text = "品牌属性设置";
            this.sxkButton1.UseVisualStyleBackColor = true;
            this.sxkButton1.Click += new System.EventHandler(this.sxkButton1_Click);
            // 
            // btnKaquan
            // 
            this.btnKaquan.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnKaquan.BackgroundImage")));
            this.btnKaquan.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnKaquan.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnKaquan.FlatAppearance.BorderSize = 0;
            this.btnKaquan.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnKaquan.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnKaquan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnKaquan.ForeColor = System.Drawing.Color.White;
            this.btnKaquan.Location = new System.Drawing.Point(484, 47);
            this.btnKaquan.Name = "btnKaquan";
            this.btnKaquan.Size = new System.Drawing.Size(109, 23);
            this.btnKaquan.TabIndex = 94;
            this.btnKaquan.Tag = 0;
            this.btnKaquan.Text = "卡券属性设置";
            this.btnKaquan.UseVisualStyleBackColor = true;
            this.btnKaquan.Click += new System.EventHandler(this.btnKaquan_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUpdate.BackgroundImage")));
            this.btnUpdate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnUpdate.Enabled = false;
            this.btnUpdate.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnUpdate.FlatAppearance.BorderSize = 0;
            this.btnUpdate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnUpdate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdate.ForeColor = System.Drawing.Color.White;
            this.btnUpdate.Location = new System.Drawing.Point(137, 153);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(87, 20);
            this.btnUpdate.TabIndex = 64;
            this.btnUpdate.Tag = 0;
            this.btnUpdate.Text = "同步商品";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(1041, 701);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 61;
            this.btnCancel.Tag = 0;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(922, 701);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(103, 23);
            this.btnOK.TabIndex = 62;
            this.btnOK.Tag = 0;
            this.btnOK.Text = "立即开始迁移";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnFlushItem
            // 
            this.btnFlushItem.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFlushItem.BackgroundImage")));
            this.btnFlushItem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFlushItem.Enabled = false;
            this.btnFlushItem.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnFlushItem.FlatAppearance.BorderSize = 0;
            this.btnFlushItem.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnFlushItem.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnFlushItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFlushItem.ForeColor = System.Drawing.Color.White;
            this.btnFlushItem.Location = new System.Drawing.Point(484, 174);
            this.btnFlushItem.Name = "btnFlushItem";
            this.btnFlushItem.Size = new System.Drawing.Size(109, 23);
            this.btnFlushItem.TabIndex = 2;
            this.btnFlushItem.Tag = 0;
            this.btnFlushItem.Text = "查询商品";
            this.btnFlushItem.UseVisualStyleBackColor = true;
            this.btnFlushItem.Click += new System.EventHandler(this.btnFlushItem_Click);
            // 
            // PddToPddSelectViewSH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1130, 735);
            this.Controls.Add(this.btnSetCat);
            this.Controls.Add(this.ckbEditCat);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.btnSetGoodsId);
            this.Controls.Add(this.rdbByGoodsid);
            this.Controls.Add(this.ckbPassPreSaleItem);
            this.Controls.Add(this.ckbUploadToOffsale);
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.ckbOutOfOrder);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtMoveCount);
            this.Controls.Add(this.rdbCount);
            this.Controls.Add(this.btnWaitOk);
            this.Controls.Add(this.btnPropertyPreset);
            this.Controls.Add(this.txbGoodsId);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbIsOnsale);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnThreadCountSet);
            this.Controls.Add(this.btnPageSet);
            this.Controls.Add(this.ckbNotSaveSucLog);
            this.Controls.Add(this.ckbPassSameItem);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.sxkButton1);
            this.Controls.Add(this.btnKaquan);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.cmbFromShop);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.flpShop);
            this.Controls.Add(this.dgvItem);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.rdbSelect);
            this.Controls.Add(this.rdbAll);
            this.Controls.Add(this.btnFlushItem);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PddToPddSelectViewSH";
            this.Text = "拼多多店铺迁移";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PddToPddSelectViewSH_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Container that holds the combo boxes created with it, so that Dispose releases them
        /// along with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private garnoro.view.ItemControl.SxkButton btnFlushItem;
        private System.Windows.Forms.RadioButton rdbAll;
        private System.Windows.Forms.RadioButton rdbSelect;
        private System.Windows.Forms.Label label2;
        private CommonControl.DataGridViewAndPage dgvItem;
        private System.Windows.Forms.FlowLayoutPanel flpShop;
        private garnoro.view.ItemControl.SxkButton btnCancel;
        private garnoro.view.ItemControl.SxkButton btnOK;
        private CommonControl.EldaniaCombox cmbFromShop;
        private garnoro.view.ItemControl.SxkButton btnUpdate;
        private garnoro.view.ItemControl.SxkButton btnKaquan;
        private garnoro.view.ItemControl.SxkButton sxkButton1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox ckbPassSameItem;
        private System.Windows.Forms.CheckBox ckbNotSaveSucLog;
        private garnoro.view.ItemControl.SxkButton btnPageSet;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rdbOffsale;
        private System.Windows.Forms.RadioButton rdbOnsale;
        private System.Windows.Forms.Label label4;
        private CommonControl.EldaniaCombox cmbIsOnsale;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txbGoodsId;
        private garnoro.view.ItemControl.SxkButton btnPropertyPreset;
        private garnoro.view.ItemControl.SxkButtonV1 btnThreadCountSet;
        private garnoro.view.ItemControl.SxkButton btnWaitOk;
        private System.Windows.Forms.RadioButton rdbCount;
        private System.Windows.Forms.TextBox txtMoveCount;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox ckbOutOfOrder;
        private garnoro.view.ItemControl.SxkButton btnSetting;
        private System.Windows.Forms.CheckBox ckbUploadToOffsale;
        private System.Windows.Forms.CheckBox ckbPassPreSaleItem;
        private System.Windows.Forms.RadioButton rdbByGoodsid;
        private garnoro.view.ItemControl.SxkButton btnSetGoodsId;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox ckbEditCat;
        private garnoro.view.ItemControl.SxkButton btnSetCat;
    }
}
