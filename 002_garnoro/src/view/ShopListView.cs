/*
 * Lists the shops of one system type in a grid and lets the user add, reauthorize, annotate,
 * verify, search and delete them. Loading and the refresh button go through a one-shot 100 ms
 * Timer into RefreshShop, which builds one row per Shop and then passes the same list to
 * ShopService.RefreshShopInfo. Results raised through the service's SetViewDataEvent are moved
 * onto the UI thread by OExecuteUiThreadResult, and ExecuteUiThreadResult then updates the row
 * whose hidden id cell matches the Shop. CommonData.AppType decides which count columns are filled
 * and shown. Every cell is addressed by column Name, so the names set in InitializeComponent are
 * keys that all handlers share.
 */
using PDDSDK.Request.vas;
using PDDSDK.Response.vas;
using garnoro.common;
using garnoro.entity;
using garnoro.service;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommonUtil;

namespace garnoro.view
{
    /// <summary>
    /// UserControl whose only per-shop state is the grid itself: each row carries the shop id in a
    /// hidden cell and the Shop object in its Tag.
    /// </summary>
    public class ShopListView : UserControl
    {
        /// <summary>
        /// Backing field for the lazily created ShopService property; read it only through the
        /// property so the event subscription is in place.
        /// </summary>
        private ShopService _ShopService;
        /// <summary>
        /// Same parameter list as OExecuteUiThreadResult, so Control.Invoke can call
        /// ExecuteUiThreadResult with the two values packed in an object array.
        /// </summary>
        private delegate void UiThreadResultDelegate(PDDSDK.Response.pddServicemarketContractSearchResponse response, Shop shop);
        /// <summary>
        /// Optional callback from the constructor, null when none is given; called after a shop is
        /// added or deleted, and every call site checks for null first.
        /// </summary>
        private Action _refreshShop;
        /// <summary>
        /// Backing field for the lazily created ItemService property used by the delete routines.
        /// </summary>
        private ItemService _ItemService;

        /// <summary>
        /// Disposed in Dispose when set; InitializeComponent does not assign it.
        /// </summary>
        private IContainer components;
        private Label label1;
        private DataGridView dgvShop;
        private ItemControl.SxkButton btnAddNewShop;
        private ItemControl.SxkButton btnShopGroupView;
        private ItemControl.SxkButton btnFlush;
        private Label label2;
        private TextBox txbkeyword;
        private ItemControl.SxkButton btnSearch;
        private ItemControl.SxkButton btnDel;
        /// <summary>
        /// Hidden column holding Shop.Id; every click and delete handler reads the shop id from
        /// here.
        /// </summary>
        private DataGridViewTextBoxColumn id;
        /// <summary>
        /// Checkbox column; BtnDel_Click reads it to find the shops selected for batch deletion.
        /// </summary>
        private DataGridViewCheckBoxColumn isCheck;
        private DataGridViewTextBoxColumn shopName;
        private DataGridViewTextBoxColumn Mallid;
        private DataGridViewTextBoxColumn Remark;
        /// <summary>
        /// Filled only by ExecuteUiThreadResult, so it stays empty until a result arrives for that
        /// shop.
        /// </summary>
        private DataGridViewTextBoxColumn tokenStatus;
        private DataGridViewTextBoxColumn EndTime;
        /// <summary>
        /// The meaning of the four count columns depends on CommonData.AppType;
        /// ExecuteUiThreadResult relabels the first two and hides the last two when AppType is 1.
        /// </summary>
        private DataGridViewTextBoxColumn currentCount;
        private DataGridViewTextBoxColumn totalCount;
        private DataGridViewTextBoxColumn totalItemMoveCount;
        private DataGridViewTextBoxColumn currentItemMoveCount;
        /// <summary>
        /// The link columns below act as per-row buttons; DgvShop_CellMouseDown picks the action by
        /// comparing the clicked column's Name.
        /// </summary>
        private DataGridViewLinkColumn order;
        private DataGridViewLinkColumn ColRemark;
        private DataGridViewLinkColumn edit;
        private DataGridViewLinkColumn del;
        private DataGridViewLinkColumn VerifyCard;

        #region "属性定义"

        private ShopService ShopService
        {
            get
            {
                // The first access creates the service and subscribes OExecuteUiThreadResult;
                // later accesses find the field set, so the handler is subscribed only once.
                if (_ShopService == null)
                {
                    _ShopService = new ShopService();
                    _ShopService.SetViewDataEvent += new ShopService.SetViewData(OExecuteUiThreadResult);
                }
                return _ShopService;
            }
            set
            {
                // A service assigned here is not subscribed to SetViewDataEvent, so its results
                // would not reach the grid.
                _ShopService = value;
            }
        }

        private ItemService ItemService
        {
            get
            {
                // Created on first use; unlike ShopService it has no event to wire up.
                if (_ItemService == null)
                {
                    _ItemService = new ItemService();
                }
                return _ItemService;
            }
            set
            {
                _ItemService = value;
            }
        }
        #endregion

        public ShopListView(Action refreshShop = null)
        {
            InitializeComponent();
            _refreshShop = refreshShop;
        }

        private void ShopView_Load(object sender, EventArgs e)
        {
            // Deferred through the timer rather than filling the grid directly inside Load.
            RereshShop();
        }

        /// <summary>
        ///新增
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private void BtnAddNewShop_Click(object sender, EventArgs e)
        {
            ShopSetView shopSetView = new ShopSetView(null);
            // ShowDialog blocks, so the reload below runs only after the dialog has closed.
            shopSetView.ShowDialog();
            //重新加载店铺信息
            RefreshShop();
            if (_refreshShop != null)
            {
                _refreshShop();
            }
        }

        /// <summary>
        /// 操作处理
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private void DgvShop_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header clicks report index -1; returning here also keeps the Cells lookup below from
            // using a missing row.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            // Rows built by RefreshShop and BtnSearch_Click always set this cell, so Value is
            // present for every data row.
            int shopid = CommonUtil.DataConvert.ToInt(dgvShop.Rows[e.RowIndex].Cells["id"].Value.ToString());
            if (dgvShop.Columns[e.ColumnIndex].Name == "edit")
            {
                //编辑
                EditShop(shopid);
            }
            else if (dgvShop.Columns[e.ColumnIndex].Name == "del")
            {
                //删除
                DelShop(shopid, e.RowIndex);
            }
            else if (dgvShop.Columns[e.ColumnIndex].Name == "ColRemark")
            {
                //备注
                SetRemark(shopid);
                // SetRemark saves through the service, so reloading the shop puts the current
                // Remark2 into the Remark cell; if the dialog was cancelled the same text is
                // written back.
                Shop shop = ShopService.GetShopById(shopid);
                if (shop != null)
                {
                    dgvShop.Rows[e.RowIndex].Cells["Remark"].Value = shop.Remark2;
                }
            }
            else if (dgvShop.Columns[e.ColumnIndex].Name == "order")
            {
                //订购
                OpenOrder();
            }
            else if (dgvShop.Columns[e.ColumnIndex].Name == "VerifyCard")
            {
                //核销
                Shop shop = ShopService.GetShopById(shopid);
                if (shop != null)
                {
                    VerifyCardView verifyCardView = new VerifyCardView(shop);
                    // Blocks until the verification dialog closes; the counts below are queried
                    // afterwards, so they include whatever the dialog changed.
                    verifyCardView.ShowDialog();
                    // Sets the link text back to the verify label.
                    dgvShop.Rows[e.RowIndex].Cells["VerifyCard"].Value = "核销";

                    // The shop's ShopCode is converted to a long and sent as the mall id of the
                    // count request.
                    EldaniaSPYHCheckUpdateCountResponse countResposne = APIUtil.EldaniaSPYHCheckUpdateCount(new EldaniaSPYHCheckUpdateCountRequest()
                    {
                        mallid = CommonUtil.DataConvert.ToLong(shop.ShopCode)
                    });
                    if (countResposne != null)
                    {
                        // The total travels Base64-encoded in MallName; it is decoded, parsed to
                        // int, and UpdateCount is subtracted from it to get the remaining amount.
                        int totalCount = CommonUtil.DataConvert.ToInt(CommonUtil.Base64.FromBase64(countResposne.MallName));
                        // AppType 1 writes the two general count columns; other types write the
                        // move-count columns.
                        if (CommonData.AppType == 1)
                        {
                            dgvShop.Rows[e.RowIndex].Cells["totalCount"].Value = totalCount;
                            dgvShop.Rows[e.RowIndex].Cells["currentCount"].Value = totalCount - countResposne.UpdateCount;
                        }
                        else
                        {
                            dgvShop.Rows[e.RowIndex].Cells["totalItemMoveCount"].Value = totalCount;
                            // Clamped at zero: total 500 with UpdateCount 620 gives 500 − 620 =
                            // −120, so 0 is shown.
                            dgvShop.Rows[e.RowIndex].Cells["currentItemMoveCount"].Value = totalCount - countResposne.UpdateCount < 0 ? 0 : totalCount - countResposne.UpdateCount;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("店铺信息不存在！");
                }
            }
            // Clearing keeps the clicked cell from staying highlighted after the action.
            dgvShop.ClearSelection();
        }

        /// <summary>
        ///店铺分组
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private void BtnShopGroupView_Click(object sender, EventArgs e)
        {
            // Modal; the shop list is not reloaded after it closes.
            ShopGroupView groupView = new ShopGroupView();
            groupView.ShowDialog();
        }

        /// <summary>
        ///刷新店铺列表
        /// </summary>
        private void RefreshShop_ElapsedHandler(object sender, EventArgs e)
        {
            (sender as Timer).Stop();
            // The timer is stopped first because a WinForms Timer repeats every Interval; this
            // makes each RereshShop call produce exactly one refresh on the UI thread.
            RefreshShop();
        }

        /// <summary>
        ///校验授权是否过期，重置状态
        /// </summary>
        private void OExecuteUiThreadResult(PDDSDK.Response.pddServicemarketContractSearchResponse d, Shop e)
        {
            // True when SetViewDataEvent is raised off the UI thread; Invoke runs the update on
            // the grid's thread and blocks the caller until it finishes.
            if (dgvShop.InvokeRequired)
            {
                dgvShop.Invoke(new UiThreadResultDelegate(ExecuteUiThreadResult), new object[]
					{
						d,
						e
					});
                // Returns so that the direct call below does not update the rows a second time.
                return;
            }
            ExecuteUiThreadResult(d, e);
        }

        private void ExecuteUiThreadResult(PDDSDK.Response.pddServicemarketContractSearchResponse d, Shop e)
        {
            // Column setup is repeated on every result; with AppType 1 the general count columns
            // are relabelled to the move-count headers and the separate move-count columns are
            // hidden.
            if (CommonData.AppType == 1)
            {
                dgvShop.Columns["totalCount"].HeaderText = "总跨店复制数量";
                dgvShop.Columns["currentCount"].HeaderText = "剩余可跨店复制数量";
                dgvShop.Columns["totalItemMoveCount"].Visible = false;
                dgvShop.Columns["currentItemMoveCount"].Visible = false;
            }
            // The verify column is made visible for every app type once a result arrives.
            dgvShop.Columns["VerifyCard"].Visible = true;
            //传入的对象，重置授权状态，重置填充商品数据
            foreach (DataGridViewRow row in dgvShop.Rows)
            {
                // Linear search by id; if the shop has no row (for example after a search that
                // filtered it out), nothing changes.
                if (CommonUtil.DataConvert.ToInt(row.Cells["id"].Value) == e.Id)
                {
                    // A null response or a null inner contract part marks the shop as expired; any
                    // other response is treated as valid.
                    if (d != null && d.GetpddServicemarketContractSearchResponse != null)
                    {
                        row.Cells["tokenStatus"].Value = "授权正常";
                        // EndAt is converted to a long and turned into a DateTime by
                        // CommonHelper.GetTime.
                        DateTime d2 = CommonHelper.GetTime(CommonUtil.DataConvert.ToLong(d.GetpddServicemarketContractSearchResponse.EndAt));
                        row.Cells["EndTime"].Value = d2;
                        //当授权到期时间小于当前时间加10天时，显示红色
                        if (d2 < DateTime.Now.AddDays(10.0))
                        {
                            // Example: an end date 7 days away is earlier than now + 10 days and
                            // turns red; one 15 days away keeps the default color.
                            row.Cells["EndTime"].Style.ForeColor = Color.Red;
                        }
                        row.Cells["tokenStatus"].Style.ForeColor = Color.Blue;

                        // Types other than 1 get the catch/update counts from ShopService plus the
                        // move counts; type 1 gets only the verify label and the general counts.
                        if (CommonData.AppType != 1)
                        {
                            PDDSDK.Response.EldaniaShGetVessionResponse countCatch = ShopService.GetEldaniaShGetVession(e.ShopCode);
                            // AllMaxCount must be positive for the numbers to be used; otherwise
                            // both cells show the failure text in red.
                            if (countCatch != null && countCatch.AllMaxCount > 0)
                            {
                                // The smaller of the remaining catch and update numbers is shown:
                                // catch 250 and update 80 give 80, which is below 100 and turns
                                // red.
                                int tempCount = countCatch.RemainingCatchNumber > countCatch.RemainingUpdateNumber ? countCatch.RemainingUpdateNumber : countCatch.RemainingCatchNumber;
                                // Same minimum over the monthly figures; anything below 1000 is
                                // shown in red.
                                int allTempCount = countCatch.RemainingCatchAllNumber > countCatch.RemainingUpdateAllNumber ? countCatch.RemainingUpdateAllNumber : countCatch.RemainingCatchAllNumber;
                                row.Cells["currentCount"].Value = tempCount;
                                if (tempCount < 100)
                                {
                                    row.Cells["currentCount"].Style.ForeColor = Color.Red;
                                }
                                row.Cells["totalCount"].Value = allTempCount;
                                if (allTempCount < 1000)
                                {
                                    row.Cells["totalCount"].Style.ForeColor = Color.Red;
                                }
                            }
                            else
                            {
                                row.Cells["currentCount"].Style.ForeColor = Color.Red;
                                row.Cells["currentCount"].Value = "查询数量失败";

                                row.Cells["totalCount"].Style.ForeColor = Color.Red;
                                row.Cells["totalCount"].Value = "查询数量失败";
                            }

                            // A second request for the move counts; a null response leaves those
                            // two cells unchanged.
                            PDDSDK.Response.vas.EldaniaSPYHCheckUpdateCountResponse countResposne = APIUtil.EldaniaSPYHCheckUpdateCount(new PDDSDK.Request.vas.EldaniaSPYHCheckUpdateCountRequest()
                            {
                                mallid = CommonUtil.DataConvert.ToLong(e.ShopCode)
                            });
                            if (countResposne != null)
                            {
                                int totalCount = CommonUtil.DataConvert.ToInt(CommonUtil.Base64.FromBase64(countResposne.MallName));
                                row.Cells["totalItemMoveCount"].Value = totalCount;
                                // Clamped at zero, as in the verify handler.
                                row.Cells["currentItemMoveCount"].Value = totalCount - countResposne.UpdateCount < 0 ? 0 : totalCount - countResposne.UpdateCount;
                            }
                        }
                        else
                        {
                            row.Cells["VerifyCard"].Value = "核销";
                            PDDSDK.Response.vas.EldaniaSPYHCheckUpdateCountResponse countResposne = APIUtil.EldaniaSPYHCheckUpdateCount(new PDDSDK.Request.vas.EldaniaSPYHCheckUpdateCountRequest()
                            {
                                mallid = CommonUtil.DataConvert.ToLong(e.ShopCode)
                            });
                            if (countResposne != null)
                            {
                                int totalCount = CommonUtil.DataConvert.ToInt(CommonUtil.Base64.FromBase64(countResposne.MallName));
                                row.Cells["totalCount"].Value = totalCount;
                                // Not clamped in this branch, so the shown value is exactly total
                                // minus UpdateCount.
                                row.Cells["currentCount"].Value = totalCount - countResposne.UpdateCount;
                            }
                        }
                    }
                    else
                    {
                        // Expired shops get a blank end time and red status text; their count
                        // cells are not changed.
                        row.Cells["tokenStatus"].Value = "授权已过期";
                        row.Cells["EndTime"].Value = "";
                        row.Cells["tokenStatus"].Style.ForeColor = Color.Red;
                    }
                }
            }
        }

        /// <summary>
        ///刷新店铺列表
        /// </summary>
        public void RereshShop()
        {
            // Each call creates a new timer; the Tick handler stops it after the first tick.
            Timer timer = new Timer
            {
                Interval = 100
            };
            timer.Tick += new EventHandler(RefreshShop_ElapsedHandler);
            timer.Start();
        }

        /// <summary>
        ///刷新店铺列表
        /// </summary>
        private void RefreshShop()
        {
            // Clearing first means rows left over from a search are removed before the full list
            // is rebuilt.
            dgvShop.Rows.Clear();
            // Only shops registered under the given SysidEnum member are loaded.
            IList<Shop> shopBySysid = ShopService.GetShopBySysid((int)SysidEnum.拼多多);
            if (shopBySysid != null && shopBySysid.Count > 0)
            {
                foreach (Shop current in shopBySysid)
                {
                    // Rows.Add returns the index of the new row, which is then used to reach that
                    // row.
                    DataGridViewRow dataGridViewRow = dgvShop.Rows[dgvShop.Rows.Add()];
                    dataGridViewRow.Cells["id"].Value = current.Id;
                    dataGridViewRow.Cells["shopName"].Value = current.ShopName;
                    dataGridViewRow.Cells["Mallid"].Value = current.ShopCode;
                    dataGridViewRow.Cells["Remark"].Value = current.Remark2;
                    dataGridViewRow.Cells["order"].Value = "续费";
                    dataGridViewRow.Cells["order"].Style.ForeColor = Color.Red;
                    dataGridViewRow.Cells["edit"].Value = "重新授权";
                    dataGridViewRow.Cells["del"].Value = "删除";
                    dataGridViewRow.Cells["ColRemark"].Value = "备注";
                    dataGridViewRow.Cells["VerifyCard"].Value = "核销";
                    // Tag keeps the Shop object the row was built from.
                    dataGridViewRow.Tag = current;
                    // Only AppType 1 gets a count here; other types receive theirs later through
                    // ExecuteUiThreadResult. A null response shows the fixed value 20000.
                    if (CommonData.AppType == 1)
                    {
                        //卡密查询权限数量
                        EldaniaSPYHCheckUpdateCountResponse countResposne = APIUtil.EldaniaSPYHCheckUpdateCount(new EldaniaSPYHCheckUpdateCountRequest()
                        {
                            mallid = CommonUtil.DataConvert.ToLong(current.ShopCode)
                        });
                        if (countResposne != null)
                        {
                            int totalCount = CommonUtil.DataConvert.ToInt(CommonUtil.Base64.FromBase64(countResposne.MallName));
                            dataGridViewRow.Cells["currentCount"].Value = totalCount;
                        }
                        else
                        {
                            dataGridViewRow.Cells["currentCount"].Value = 20000;
                        }
                    }
                }
                dgvShop.ClearSelection();
                // Called only after all rows exist, so any result for these shops can find its row
                // by id.
                this.ShopService.RefreshShopInfo(shopBySysid);
            }
        }

        /// <summary>
        ///编辑店铺
        /// </summary>
        /// <param name="id"></param>
        private void EditShop(int id)
        {
            Shop shop = ShopService.GetShopById(id);
            if (shop != null)
            {
                ShopSetView shopSetView = new ShopSetView(null);
                // The grid is not reloaded after editing.
                shopSetView.ShowEditView(shop);
                return;
            }
            MessageBox.Show("店铺信息不存在！");
        }

        /// <summary>
        ///删除店铺
        /// </summary>
        /// <param name="id"></param>
        /// <param name="rowIndex"></param>
        private void DelShop(int id, int rowIndex)
        {
            // Only OK continues; Cancel leaves both the data and the grid unchanged.
            if (MessageBox.Show("确定要删除当前店铺么？确认后,将会删除软件内所有与当前店铺相关的商品信息数据。", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // The id is passed in an object array and read back by DeleteShopItems; the shop's
                // items are removed before the shop record itself.
                ExcuteUseProgessBar.Excute("删除店铺相关数据信息", false, new ExcuteDelegate(DeleteShopItems), new object[]
		        {
		        id
		        });
                ShopService.DelShopById(id);
                // The row is removed by the index captured at the click.
                dgvShop.Rows.Remove(dgvShop.Rows[rowIndex]);
                if (_refreshShop != null)
                {
                    _refreshShop();
                }
            }
        }

        /// <summary>
        ///刷新
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private void BtnFlush_Click(object sender, EventArgs e)
        {
            // Same deferred path as the initial load.
            RereshShop();
        }

        /// <summary>
        ///搜索店铺
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private void BtnSearch_Click(object sender, EventArgs e)
        {
            this.dgvShop.Rows.Clear();
            // The keyword is trimmed and sent with the fixed second argument 4; an empty result
            // leaves the grid empty.
            IList<Shop> shopByKeyword = ShopService.GetShopByKeyword(txbkeyword.Text.Trim(), 4);
            if (shopByKeyword != null && shopByKeyword.Count > 0)
            {
                foreach (Shop current in shopByKeyword)
                {
                    DataGridViewRow dataGridViewRow = dgvShop.Rows[dgvShop.Rows.Add()];
                    dataGridViewRow.Cells["id"].Value = current.Id;
                    dataGridViewRow.Cells["shopName"].Value = current.ShopName;
                    dataGridViewRow.Cells["Mallid"].Value = current.ShopCode;
                    dataGridViewRow.Cells["Remark"].Value = current.Remark2;
                    dataGridViewRow.Cells["order"].Value = "续费";
                    dataGridViewRow.Cells["order"].Style.ForeColor = Color.Red;
                    dataGridViewRow.Cells["edit"].Value = "重新授权";
                    dataGridViewRow.Cells["del"].Value = "删除";
                    dataGridViewRow.Cells["ColRemark"].Value = "备注";
                    dataGridViewRow.Cells["VerifyCard"].Value = "核销";
                    dataGridViewRow.Tag = current;
                    // Unlike RefreshShop, a search fetches the counts for types other than 1 right
                    // away. This block and the AppType 1 block below exclude each other.
                    if (CommonData.AppType != 1)
                    {
                        PDDSDK.Response.EldaniaShGetVessionResponse countCatch = ShopService.GetEldaniaShGetVession(current.ShopCode);
                        if (countCatch != null && countCatch.AllMaxCount > 0)
                        {
                            // Same minimum rule as in ExecuteUiThreadResult: the smaller remaining
                            // number is shown, in red below 100.
                            int tempCount = countCatch.RemainingCatchNumber > countCatch.RemainingUpdateNumber ? countCatch.RemainingUpdateNumber : countCatch.RemainingCatchNumber;
                            int allTempCount = countCatch.RemainingCatchAllNumber > countCatch.RemainingUpdateAllNumber ? countCatch.RemainingUpdateAllNumber : countCatch.RemainingCatchAllNumber;
                            dataGridViewRow.Cells["currentCount"].Value = tempCount;
                            if (tempCount < 100)
                            {
                                dataGridViewRow.Cells["currentCount"].Style.ForeColor = Color.Red;
                            }
                            dataGridViewRow.Cells["totalCount"].Value = allTempCount;
                            if (allTempCount < 1000)
                            {
                                dataGridViewRow.Cells["totalCount"].Style.ForeColor = Color.Red;
                            }
                        }
                        else
                        {
                            dataGridViewRow.Cells["currentCount"].Style.ForeColor = Color.Red;
                            dataGridViewRow.Cells["currentCount"].Value = "查询数量失败";

                            dataGridViewRow.Cells["totalCount"].Style.ForeColor = Color.Red;
                            dataGridViewRow.Cells["totalCount"].Value = "查询数量失败";
                        }

                        PDDSDK.Response.vas.EldaniaSPYHCheckUpdateCountResponse countResposne = APIUtil.EldaniaSPYHCheckUpdateCount(new PDDSDK.Request.vas.EldaniaSPYHCheckUpdateCountRequest()
                        {
                            mallid = CommonUtil.DataConvert.ToLong(current.ShopCode)
                        });
                        if (countResposne != null)
                        {
                            int totalCount = CommonUtil.DataConvert.ToInt(CommonUtil.Base64.FromBase64(countResposne.MallName));
                            dataGridViewRow.Cells["totalItemMoveCount"].Value = totalCount;
                            // Clamped at zero, as elsewhere.
                            dataGridViewRow.Cells["currentItemMoveCount"].Value = totalCount - countResposne.UpdateCount < 0 ? 0 : totalCount - countResposne.UpdateCount;
                        }
                    }

                    if (CommonData.AppType == 1)
                    {
                        //卡密查询权限数量
                        EldaniaSPYHCheckUpdateCountResponse countResposne = APIUtil.EldaniaSPYHCheckUpdateCount(new EldaniaSPYHCheckUpdateCountRequest()
                        {
                            mallid = CommonUtil.DataConvert.ToLong(current.ShopCode)
                        });
                        if (countResposne != null)
                        {
                            int totalCount = CommonUtil.DataConvert.ToInt(CommonUtil.Base64.FromBase64(countResposne.MallName));
                            dataGridViewRow.Cells["currentCount"].Value = totalCount;
                        }
                        else
                        {
                            // Falls back to 20000 when no count response arrives, as in
                            // RefreshShop.
                            dataGridViewRow.Cells["currentCount"].Value = 20000;
                        }
                    }
                }
                dgvShop.ClearSelection();
                // Only the matched shops are passed on, so results update only the rows that are
                // shown.
                ShopService.RefreshShopInfo(shopByKeyword);
            }
        }

        #region "设置备注信息"
        /// <summary>
        ///设置备注
        /// </summary>
        /// <param name="id"></param>
        private void SetRemark(int id)
        {
            // The shop is reloaded from the service and its current remark prefills the dialog;
            // only OK saves the new text.
            Shop shop = ShopService.GetShopById(id);

            ShopRemarkView shopRemarkView = new ShopRemarkView();
            shopRemarkView.SetRemark(shop.Remark2);
            if (shopRemarkView.ShowDialog() == DialogResult.OK)
            {
                shop.Remark2 = shopRemarkView.Remark;
                ShopService.SaveShop(shop);
            }
        }
        #endregion

        private void OpenOrder()
        {
            // Opens CommonData.MallServiceUrl in the system's default browser.
            UrlUtil.OpenUrlUseDefaultBrowser(CommonData.MallServiceUrl);
        }

        /// <summary>
        /// 批量删除选中的店铺
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private void BtnDel_Click(object sender, EventArgs e)
        {
            IList<int> shopids = new List<int>();
            IList<DataGridViewRow> rows = new List<DataGridViewRow>();
            // Ids and rows are collected first and the rows are removed afterwards, so Rows is not
            // changed while it is being enumerated.
            foreach (DataGridViewRow row in dgvShop.Rows)
            {
                // An unchecked checkbox cell may hold null; DataConvert.ToBoolean turns that into
                // false.
                if (CommonUtil.DataConvert.ToBoolean(row.Cells["isCheck"].Value))//选择框
                {
                    shopids.Add(CommonUtil.DataConvert.ToInt(row.Cells["id"].Value.ToString()));
                    rows.Add(row);
                }
            }

            if (shopids.Count > 0)
            {
                // The message shows how many shops are selected.
                if (MessageBox.Show("确定要删除当前选择的" + shopids.Count.ToString() + "个店铺么？确认后,将会删除软件内所有与当前店铺相关的商品信息数据。", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    // The whole id list is the single element of the args array; DeleteShops
                    // deletes the shop records too, so no separate DelShopById call follows.
                    ExcuteUseProgessBar.Excute("删除店铺相关数据信息", false, new ExcuteDelegate(DeleteShops), new object[]
		        {
		        shopids
		        });
                    foreach (DataGridViewRow row in rows)
                    {
                        // Rows are removed by reference, so earlier removals do not shift the rows
                        // still to be removed.
                        dgvShop.Rows.Remove(row);
                    }
                    if (_refreshShop != null)
                    {
                        _refreshShop();
                    }
                }
            }
        }

        #region 删除店铺数据
        /// <summary>
        /// 删除店铺数据
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        private object DeleteShops(object[] args)
        {
            // args[0] is the list of ids built in BtnDel_Click. For each id, its items are deleted
            // before the shop record.
            foreach (int id in args[0] as IList<int>)
            {
                // A null item list is skipped, and the shop record is still deleted.
                IList<Item> items = this.ItemService.GetItemsByShopid(id);
                if (items != null)
                {
                    foreach (Item current in items)
                    {
                        this.ItemService.DeleteItem(current.Id);
                    }
                }
                this.ShopService.DelShopById(id);
            }

            // Nothing is returned.
            return null;
        }
        #endregion

        #region 删除店铺数据
        /// <summary>
        /// 删除店铺数据
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        private object DeleteShopItems(object[] args)
        {
            // args[0] is the single shop id packed by DelShop.
            int shopId = CommonUtil.DataConvert.ToInt(args[0]);
            IList<Item> items = this.ItemService.GetItemsByShopid(shopId);
            // A null list means nothing is deleted; the caller removes the shop record afterwards.
            if (items != null)
            {
                foreach (Item current in items)//删除商品信息
                {
                    this.ItemService.DeleteItem(current.Id);
                }
            }
            // Nothing is returned.
            return null;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Because components is never assigned, only the base disposal runs in practice.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// The column Names set here ("id", "isCheck", "Remark", "currentCount" and so on) are the
        /// string keys used by every Cells[...] lookup, so renaming a column breaks those lookups.
        /// AddRange fixes the display order, and the Load event is wired to ShopView_Load here.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ShopListView));
            DataGridViewCellStyle mallidStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle tokenStatusStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle endTimeStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle currentCountStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle totalCountStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle orderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle colRemarkStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle editStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle delStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle verifyCardStyle = new DataGridViewCellStyle();
            this.label1 = new Label();
            this.dgvShop = new DataGridView();
            this.label2 = new Label();
            this.txbkeyword = new TextBox();
            this.btnSearch = new ItemControl.SxkButton();
            this.btnFlush = new ItemControl.SxkButton();
            this.btnShopGroupView = new ItemControl.SxkButton();
            this.btnAddNewShop = new ItemControl.SxkButton();
            this.btnDel = new ItemControl.SxkButton();
            this.id = new DataGridViewTextBoxColumn();
            this.isCheck = new DataGridViewCheckBoxColumn();
            this.shopName = new DataGridViewTextBoxColumn();
            this.Mallid = new DataGridViewTextBoxColumn();
            this.Remark = new DataGridViewTextBoxColumn();
            this.tokenStatus = new DataGridViewTextBoxColumn();
            this.EndTime = new DataGridViewTextBoxColumn();
            this.currentCount = new DataGridViewTextBoxColumn();
            this.totalCount = new DataGridViewTextBoxColumn();
            this.totalItemMoveCount = new DataGridViewTextBoxColumn();
            this.currentItemMoveCount = new DataGridViewTextBoxColumn();
            this.order = new DataGridViewLinkColumn();
            this.ColRemark = new DataGridViewLinkColumn();
            this.edit = new DataGridViewLinkColumn();
            this.del = new DataGridViewLinkColumn();
            this.VerifyCard = new DataGridViewLinkColumn();
            ((ISupportInitialize)(this.dgvShop)).BeginInit();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(269, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "以下为当前软件所授权的店铺，如需新增，请点击";
            //
            // dgvShop
            //
            this.dgvShop.AllowUserToAddRows = false;
            this.dgvShop.AllowUserToDeleteRows = false;
            this.dgvShop.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvShop.BackgroundColor = SystemColors.ButtonHighlight;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dgvShop.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgvShop.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvShop.Columns.AddRange(new DataGridViewColumn[] {
            this.id,
            this.isCheck,
            this.shopName,
            this.Mallid,
            this.Remark,
            this.tokenStatus,
            this.EndTime,
            this.currentCount,
            this.totalCount,
            this.totalItemMoveCount,
            this.currentItemMoveCount,
            this.order,
            this.ColRemark,
            this.edit,
            this.del,
            this.VerifyCard});
            this.dgvShop.Location = new Point(12, 44);
            this.dgvShop.Name = "dgvShop";
            this.dgvShop.RowHeadersVisible = false;
            this.dgvShop.RowTemplate.Height = 23;
            this.dgvShop.Size = new Size(1120, 548);
            this.dgvShop.TabIndex = 2;
            this.dgvShop.CellMouseDown += new DataGridViewCellMouseEventHandler(this.DgvShop_CellMouseDown);
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new Point(603, 20);
            this.label2.Name = "label2";
            this.label2.Size = new Size(107, 12);
            this.label2.TabIndex = 8;
            this.label2.Text = "店铺id/店铺名称：";
            //
            // txbkeyword
            //
            this.txbkeyword.Location = new Point(716, 15);
            this.txbkeyword.Name = "txbkeyword";
            this.txbkeyword.Size = new Size(183, 21);
            this.txbkeyword.TabIndex = 9;
            //
            // btnSearch
            //
            this.btnSearch.BackgroundImage = ((Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnSearch.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219);
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnSearch.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnSearch.FlatStyle = FlatStyle.Flat;
            this.btnSearch.ForeColor = Color.White;
            this.btnSearch.Location = new Point(905, 15);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(75, 23);
            this.btnSearch.TabIndex = 10;
            this.btnSearch.Tag = 0;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new EventHandler(this.BtnSearch_Click);
            //
            // btnFlush
            //
            this.btnFlush.BackgroundImage = ((Image)(resources.GetObject("btnFlush.BackgroundImage")));
            this.btnFlush.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnFlush.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219);
            this.btnFlush.FlatAppearance.BorderSize = 0;
            this.btnFlush.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnFlush.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnFlush.FlatStyle = FlatStyle.Flat;
            this.btnFlush.ForeColor = Color.White;
            this.btnFlush.Location = new Point(477, 15);
            this.btnFlush.Name = "btnFlush";
            this.btnFlush.Size = new Size(75, 23);
            this.btnFlush.TabIndex = 7;
            this.btnFlush.Tag = 0;
            this.btnFlush.Text = "刷新";
            this.btnFlush.UseVisualStyleBackColor = true;
            this.btnFlush.Click += new EventHandler(this.BtnFlush_Click);
            //
            // btnShopGroupView
            //
            this.btnShopGroupView.BackgroundImage = ((Image)(resources.GetObject("btnShopGroupView.BackgroundImage")));
            this.btnShopGroupView.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnShopGroupView.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219);
            this.btnShopGroupView.FlatAppearance.BorderSize = 0;
            this.btnShopGroupView.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnShopGroupView.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnShopGroupView.FlatStyle = FlatStyle.Flat;
            this.btnShopGroupView.ForeColor = Color.White;
            this.btnShopGroupView.Location = new Point(387, 15);
            this.btnShopGroupView.Name = "btnShopGroupView";
            this.btnShopGroupView.Size = new Size(75, 23);
            this.btnShopGroupView.TabIndex = 6;
            this.btnShopGroupView.Tag = 0;
            this.btnShopGroupView.Text = "店铺分组";
            this.btnShopGroupView.UseVisualStyleBackColor = true;
            this.btnShopGroupView.Click += new EventHandler(this.BtnShopGroupView_Click);
            //
            // btnAddNewShop
            //
            this.btnAddNewShop.BackgroundImage = ((Image)(resources.GetObject("btnAddNewShop.BackgroundImage")));
            this.btnAddNewShop.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnAddNewShop.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219);
            this.btnAddNewShop.FlatAppearance.BorderSize = 0;
            this.btnAddNewShop.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnAddNewShop.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnAddNewShop.FlatStyle = FlatStyle.Flat;
            this.btnAddNewShop.ForeColor = Color.White;
            this.btnAddNewShop.Location = new Point(294, 15);
            this.btnAddNewShop.Name = "btnAddNewShop";
            this.btnAddNewShop.Size = new Size(75, 23);
            this.btnAddNewShop.TabIndex = 4;
            this.btnAddNewShop.Tag = 0;
            this.btnAddNewShop.Text = "新增授权";
            this.btnAddNewShop.UseVisualStyleBackColor = true;
            this.btnAddNewShop.Click += new EventHandler(this.BtnAddNewShop_Click);
            //
            // btnDel
            //
            this.btnDel.BackgroundImage = ((Image)(resources.GetObject("btnDel.BackgroundImage")));
            this.btnDel.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnDel.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219);
            this.btnDel.FlatAppearance.BorderSize = 0;
            this.btnDel.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnDel.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnDel.FlatStyle = FlatStyle.Flat;
            this.btnDel.ForeColor = Color.White;
            this.btnDel.Location = new Point(1009, 15);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new Size(123, 23);
            this.btnDel.TabIndex = 11;
            this.btnDel.Tag = 0;
            this.btnDel.Text = "批量删除所选店铺";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new EventHandler(this.BtnDel_Click);
            //
            // id
            //
            this.id.HeaderText = "id";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Visible = false;
            //
            // isCheck
            //
            this.isCheck.HeaderText = "";
            this.isCheck.Name = "isCheck";
            this.isCheck.Width = 40;
            //
            // shopName
            //
            this.shopName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.shopName.HeaderText = "店铺名称";
            this.shopName.Name = "shopName";
            this.shopName.ReadOnly = true;
            //
            // Mallid
            //
            mallidStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Mallid.DefaultCellStyle = mallidStyle;
            this.Mallid.HeaderText = "店铺id";
            this.Mallid.Name = "Mallid";
            this.Mallid.ReadOnly = true;
            this.Mallid.Width = 120;
            //
            // Remark
            //
            this.Remark.HeaderText = "备注信息";
            this.Remark.Name = "Remark";
            this.Remark.ReadOnly = true;
            //
            // tokenStatus
            //
            tokenStatusStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.tokenStatus.DefaultCellStyle = tokenStatusStyle;
            this.tokenStatus.HeaderText = "授权状态";
            this.tokenStatus.Name = "tokenStatus";
            this.tokenStatus.ReadOnly = true;
            this.tokenStatus.Width = 120;
            //
            // EndTime
            //
            endTimeStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.EndTime.DefaultCellStyle = endTimeStyle;
            this.EndTime.HeaderText = "到期时间";
            this.EndTime.Name = "EndTime";
            this.EndTime.ReadOnly = true;
            this.EndTime.Width = 200;
            //
            // currentCount
            //
            currentCountStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.currentCount.DefaultCellStyle = currentCountStyle;
            this.currentCount.HeaderText = "当日剩余数量";
            this.currentCount.Name = "currentCount";
            this.currentCount.ReadOnly = true;
            this.currentCount.Width = 120;
            //
            // totalCount
            //
            totalCountStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.totalCount.DefaultCellStyle = totalCountStyle;
            this.totalCount.HeaderText = "当月总剩余数量";
            this.totalCount.Name = "totalCount";
            this.totalCount.ReadOnly = true;
            this.totalCount.Width = 120;
            //
            // totalItemMoveCount
            //
            this.totalItemMoveCount.HeaderText = "总跨店复制数量";
            this.totalItemMoveCount.Name = "totalItemMoveCount";
            this.totalItemMoveCount.ReadOnly = true;
            this.totalItemMoveCount.Width = 120;
            //
            // currentItemMoveCount
            //
            this.currentItemMoveCount.HeaderText = "剩余可跨店复制数量";
            this.currentItemMoveCount.Name = "currentItemMoveCount";
            this.currentItemMoveCount.ReadOnly = true;
            this.currentItemMoveCount.Width = 150;
            //
            // order
            //
            orderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.order.DefaultCellStyle = orderStyle;
            this.order.HeaderText = "";
            this.order.LinkBehavior = LinkBehavior.NeverUnderline;
            this.order.Name = "order";
            this.order.ReadOnly = true;
            this.order.Width = 60;
            //
            // ColRemark
            //
            colRemarkStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.ColRemark.DefaultCellStyle = colRemarkStyle;
            this.ColRemark.HeaderText = "";
            this.ColRemark.LinkBehavior = LinkBehavior.NeverUnderline;
            this.ColRemark.Name = "ColRemark";
            this.ColRemark.VisitedLinkColor = Color.Blue;
            this.ColRemark.Width = 60;
            //
            // edit
            //
            editStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.edit.DefaultCellStyle = editStyle;
            this.edit.HeaderText = "";
            this.edit.LinkBehavior = LinkBehavior.NeverUnderline;
            this.edit.Name = "edit";
            this.edit.ReadOnly = true;
            this.edit.Width = 60;
            //
            // del
            //
            delStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.del.DefaultCellStyle = delStyle;
            this.del.HeaderText = "";
            this.del.LinkBehavior = LinkBehavior.NeverUnderline;
            this.del.Name = "del";
            this.del.ReadOnly = true;
            this.del.Width = 60;
            //
            // VerifyCard
            //
            verifyCardStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.VerifyCard.DefaultCellStyle = verifyCardStyle;
            this.VerifyCard.HeaderText = "";
            this.VerifyCard.LinkBehavior = LinkBehavior.NeverUnderline;
            this.VerifyCard.Name = "VerifyCard";
            this.VerifyCard.ReadOnly = true;
            this.VerifyCard.VisitedLinkColor = Color.Blue;
            this.VerifyCard.Width = 60;
            //
            // ShopListView
            //
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txbkeyword);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnFlush);
            this.Controls.Add(this.btnShopGroupView);
            this.Controls.Add(this.btnAddNewShop);
            this.Controls.Add(this.dgvShop);
            this.Controls.Add(this.label1);
            this.Margin = new Padding(2);
            this.Name = "ShopListView";
            this.Size = new Size(1146, 613);
            this.Load += new EventHandler(this.ShopView_Load);
            ((ISupportInitialize)(this.dgvShop)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
