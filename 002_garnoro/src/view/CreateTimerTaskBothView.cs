/*
 * Collects a shop, a set of goods and a schedule, then creates up to two timed tasks for those
 * goods through APIUtil: an off-sale task and an on-sale task. The constructor loads the shop and
 * hour/minute drop-downs; the goods button fills the goods dictionaries from a selection dialog;
 * the schedule radio buttons show or hide the date pickers and weekday panels. btnOk_Click
 * validates the inputs and builds one request object, sends it for the off-sale task, then changes
 * its operation, time and name and sends it again for the on-sale task.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CCWin;
using CommonUtil;
using garnoro.common;
using garnoro.entity;
using garnoro.service;
using garnoro.view.ItemControl;

namespace garnoro.view
{
    /// <summary>
    /// 创建任务（上架+下架）
    /// </summary>
    public partial class CreateTimerTaskBothView : Skin_Mac
    {
        /// <summary>
        /// 商品ID和名称
        /// </summary>
        public Dictionary<string, string> GoodsIdAndNameDic { get; set; }
        /// <summary>
        /// Filled together with GoodsIdAndNameDic from the goods selection dialog, keyed by goods
        /// id; btnOk_Click sends only the name dictionary's keys.
        /// </summary>
        public Dictionary<string, IList<TimingSkuInfo>> GoodsIdAndSkuIdsDic { get; set; }

        /// <summary>
        /// 保存任务Id
        /// </summary>
        string taskId;

        PDDSDK.Response.Eldania.TimingTask timingTask = null;

        public CreateTimerTaskBothView()
        {
            // Builds the controls first, so Init can fill the drop-downs and the skin colours have
            // a form to apply to.
            InitializeComponent();

            this.Icon = CommonData.Icon;
            ((Skin_Mac)this).CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            ((Skin_Mac)this).CaptionBackColorTop = CommonData.CaptionBackColorTop;

            // Runs after InitializeComponent because it writes into the combo boxes created there.
            Init();
        }

        private ShopService shopService = null;
        /// <summary>
        /// Created on first use and reused for every later shop lookup in this form.
        /// </summary>
        private ShopService ShopService { get { if (shopService == null) { shopService = new ShopService(); } return shopService; } set { shopService = value; } }

        private void Init()
        {
            // Loads shops before the time lists; InitShop selects the first shop when there is
            // one, so cmbShop starts with a value.
            InitShop();
            //基础设置
            InitBaseSetting();

            // Starts with empty dictionaries rather than null, so btnOk_Click's count check
            // reports "no goods selected" until the dialog returns a selection.
            GoodsIdAndNameDic = new Dictionary<string, string>();
            GoodsIdAndSkuIdsDic = new Dictionary<string, IList<TimingSkuInfo>>();
            // Hidden because rdbOnce starts checked; rdbEveryday_CheckedChanged shows it only
            // while "every day" is chosen.
            ckbPassWeekend.Visible = false;
        }

        /// <summary>
        /// 获取当前系统日期时间
        /// </summary>
        private void InitBaseSetting()
        {
            // Each combo box gets its own list of Beans whose display text and value are the same
            // number as a string, for example "9" and "9".
            IList<Bean> list = new List<Bean>();
            for (int i = 0; i < 24; i++)
            {
                list.Add(new Bean(DataConvert.ToString(i), DataConvert.ToString(i)));
            }
            cmbHourOnsale.DrawPanel(list);
            // Pre-selects the current hour; it matches because the Bean values are the same
            // decimal strings that DataConvert.ToString produces here.
            cmbHourOnsale.SelectedValue = DataConvert.ToString(DateTime.Now.Hour);


            IList<Bean> onSaleHourList = new List<Bean>();
            for (int i = 0; i < 24; i++)
            {
                onSaleHourList.Add(new Bean(DataConvert.ToString(i), DataConvert.ToString(i)));
            }
            cmbHourOffsale.DrawPanel(onSaleHourList);
            cmbHourOffsale.SelectedValue = DataConvert.ToString(DateTime.Now.Hour);

            IList<Bean> offsaleMinuteList = new List<Bean>();
            // Minutes run 0 to 59, the minute limit for AddMinutes in btnOk_Click.
            for (int i = 0; i < 60; i++)
            {
                offsaleMinuteList.Add(new Bean(DataConvert.ToString(i), DataConvert.ToString(i)));
            }
            cmbMinuteOnsale.DrawPanel(offsaleMinuteList);
            // Pre-selects the current minute, so with rdbOnce checked an unchanged time is earlier
            // than now plus ten minutes and fails validation.
            cmbMinuteOnsale.SelectedValue = DataConvert.ToString(DateTime.Now.Minute);


            IList<Bean> onSaleMinuteList = new List<Bean>();
            for (int i = 0; i < 60; i++)
            {
                onSaleMinuteList.Add(new Bean(DataConvert.ToString(i), DataConvert.ToString(i)));
            }
            cmbMinuteOffsale.DrawPanel(onSaleMinuteList);
            cmbMinuteOffsale.SelectedValue = DataConvert.ToString(DateTime.Now.Minute);
        }



        /// <summary>
        /// 加载店铺数据
        /// </summary>
        private void InitShop()
        {
            IList<Bean> data = GetShops();
            cmbShop.DrawPanel(data);
            // With no shops the combo stays unselected, and btnOk_Click then stops at the shop
            // check.
            if (data.Count > 0)
            {
                cmbShop.SelectedIndex = 0;
            }

        }
        /// <summary>
        /// 获取店铺Bena
        /// </summary>
        /// <returns></returns>
        public IList<Bean> GetShops()
        {
            // Reads only shops registered under the 拼多多 system id.
            IList<Shop> shopList = ShopService.GetShopBySysid((int)SysidEnum.拼多多);

            IList<Bean> baseDataSource = new List<Bean>();
            if (shopList != null)
            {
                foreach (Shop shop in shopList)
                {
                    // The display text appends Remark2 in parentheses when it is not empty, for
                    // example shop "Main" with remark "B" shows "Main(B)"; the value is the shop
                    // Id as a string, which the handlers turn back into an int.
                    Bean bean = new Bean(shop.ShopName + (string.IsNullOrEmpty(shop.Remark2) ? "" : "(" + shop.Remark2 + ")"), DataConvert.ToString(shop.Id));
                    baseDataSource.Add(bean);
                }
            }
            // Returns an empty list, never null, when the service returns null.
            return baseDataSource;
        }
        #region 事件
        /// <summary>
        /// cmb下拉框渲染
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbShop_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Each DrawItem handler in this region only forwards to the shared
            // CommonHelper.CmbDrawItem; there are several because the designer binds a separate
            // handler name to each combo box.
            CommonHelper.CmbDrawItem(sender, e);
        }
        /// <summary>
        /// cmb下拉框渲染
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comCat_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }
        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it is shown with ShowDialog, and the
            // caller reads Cancel.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 创建任务
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            //验证
            if (cmbShop.SelectedValue.ToInt() <= 0)
            {
                // Each failed check shows a message and returns before any request is built.
                MessageBox.Show("请选择要操作的店铺");
                return;
            }
            if (GoodsIdAndNameDic == null || GoodsIdAndNameDic.Count <= 0)
            {
                MessageBox.Show("请选择要操作的商品");
                return;
            }
            if (ckbOnsale.Checked == false && ckbOffsale.Checked == false)
            {
                // At least one of the two tasks must be requested, or the method would report
                // success without sending anything.
                MessageBox.Show("上下架时间至少选择一项");
                return;
            }

            // Takes the picked day at midnight and adds the selected hour and minute, so hour "9"
            // and minute "5" give 09:05 on that day. The cast to string depends on the Bean values
            // being strings.
            DateTime onTime = dateTimePickerOnsale.Value.Date.AddHours(((string)cmbHourOnsale.SelectedValue).ToInt()).AddMinutes(((string)cmbMinuteOnsale.SelectedValue).ToInt());
            DateTime offTime = dateTimePickerOffsale.Value.Date.AddHours(((string)cmbHourOffsale.SelectedValue).ToInt()).AddMinutes(((string)cmbMinuteOffsale.SelectedValue).ToInt());
            //只有固定时间点才验证时间，自定义不需要验证
            if (rdbOnce.Checked)
            {
                if (ckbOnsale.Checked)
                {
                    // Only the one-time mode is checked against now plus ten minutes; a time of
                    // 14:08 entered at 14:00 is rejected.
                    if (onTime < DateTime.Now.AddMinutes(10))
                    {
                        MessageBox.Show("定时上架时间必须是十分钟后");
                        return;
                    }
                }
                // Each side is checked only when its checkbox is ticked, so an old off-sale time
                // is ignored when only the on-sale task is wanted.
                if (ckbOffsale.Checked)
                {
                    if (offTime < DateTime.Now.AddMinutes(10))
                    {
                        MessageBox.Show("定时下架时间必须是十分钟后");
                        return;
                    }
                }
            }
            #region 每周时间判断

            //每周询渲染
            List<int> onSaleWeekDays = null;
            //每周上架时间
            string onSaleDays = "";

            //每周下架时间
            string offSaleDays = "";
            //每周下架渲染
            List<int> offSaleWeekDays = null;

            // For the custom mode, each ticked side must have at least one weekday ticked. The
            // days are collected in the order 1 to 7 and joined with commas, for example Monday,
            // Wednesday and Friday give "1,3,5".
            if (rdbCustomWeekDay.Checked)
            {
                if (ckbOnsale.Checked == true)
                {
                    var dateRange = false;

                    onSaleWeekDays = new List<int>();

                    if (ckbOnsaleWeek1.Checked == true)
                    {
                        onSaleWeekDays.Add(1);
                        dateRange = true;
                    }
                    if (ckbOnsaleWeek2.Checked == true)
                    {
                        onSaleWeekDays.Add(2);
                        dateRange = true;
                    }
                    if (ckbOnsaleWeek3.Checked == true)
                    {
                        onSaleWeekDays.Add(3);
                        dateRange = true;
                    }
                    if (ckbOnsaleWeek4.Checked == true)
                    {
                        onSaleWeekDays.Add(4);
                        dateRange = true;
                    }
                    if (ckbOnsaleWeek5.Checked == true)
                    {
                        onSaleWeekDays.Add(5);
                        dateRange = true;
                    }
                    if (ckbOnsaleWeek6.Checked == true)
                    {
                        onSaleWeekDays.Add(6);
                        dateRange = true;
                    }
                    if (ckbOnsaleWeek7.Checked == true)
                    {
                        onSaleWeekDays.Add(7);
                        dateRange = true;
                    }
                    // No weekday ticked for a side that is enabled stops the whole creation before
                    // any request is sent.
                    if (dateRange == false)
                    {
                        CCWin.MessageBoxEx.Show("请选择执行时间");
                        return;
                    }
                    onSaleDays = string.Join(",", onSaleWeekDays);
                }


                // Same collection for the off-sale side, kept separate so the two tasks can run on
                // different weekdays.
                if (ckbOffsale.Checked == true)
                {
                    bool dateRange = false;
                    offSaleWeekDays = new List<int>();
                    if (ckbOffsaleWeek1.Checked == true)
                    {
                        offSaleWeekDays.Add(1);
                        dateRange = true;
                    }
                    if (ckbOffsaleWeek2.Checked == true)
                    {
                        offSaleWeekDays.Add(2);
                        dateRange = true;
                    }
                    if (ckbOffsaleWeek3.Checked == true)
                    {
                        offSaleWeekDays.Add(3);
                        dateRange = true;
                    }
                    if (ckbOffsaleWeek4.Checked == true)
                    {
                        offSaleWeekDays.Add(4);
                        dateRange = true;
                    }
                    if (ckbOffsaleWeek5.Checked == true)
                    {
                        offSaleWeekDays.Add(5);
                        dateRange = true;
                    }
                    if (ckbOffsaleWeek6.Checked == true)
                    {
                        offSaleWeekDays.Add(6);
                        dateRange = true;
                    }
                    if (ckbOffsaleWeek7.Checked == true)
                    {
                        offSaleWeekDays.Add(7);
                        dateRange = true;
                    }
                    if (dateRange == false)
                    {
                        CCWin.MessageBoxEx.Show("请选择执行时间");
                        return;
                    }
                    offSaleDays = string.Join(",", offSaleWeekDays);
                }
            }

            #endregion


            // Converts the selected shop Id back to a shop record to get ShopCode, which becomes
            // the MallId sent with both requests.
            var shopInfo = ShopService.GetShopById(cmbShop.SelectedValue.ToInt());
            APIUtil.UseLog(shopInfo.ShopCode, "创建多个定时任务");
            PDDSDK.Request.Eldania.EldaniaCreateTimingUpAndDownRequest request = new PDDSDK.Request.Eldania.EldaniaCreateTimingUpAndDownRequest();
            request.MallId = DataConvert.ToLong(shopInfo.ShopCode);
            // Source is 2 when CommonData.AppType is 1 and 1 otherwise.
            if (CommonData.AppType == 1)
            {
                request.Source = 2;
            }
            else
            {
                request.Source = 1;
            }

            // WeekStop is 1 only in the every-day mode with the weekend checkbox ticked; every
            // other mode sends 0.
            if (rdbEveryday.Checked == true)
            {
                request.WeekStop = ckbPassWeekend.Checked == true ? 1 : 0;
            }
            else
            {
                request.WeekStop = 0;
            }
            // All selected goods ids are sent together as one comma-joined string, for example
            // "101,102", so one call covers every goods item.
            IList<string> goodIds = new List<string>();
            foreach (string id in GoodsIdAndNameDic.Keys)
            {
                goodIds.Add(id);
            }
            request.GoodIds = string.Join(",", goodIds);
            //先创建下架任务
            if (rdbOnce.Checked == true) //定时1次
            {
                // The off-sale operation codes are 0, 2, 4 and 10 for once, every day, every week
                // and custom. The every-day mode sends only the time of day, because its date
                // picker is hidden.
                request.OperateType = 0;
                request.Time = offTime.ToString("yyyy-MM-dd HH:mm:ss");
            }
            else if (rdbEveryday.Checked == true) //每天重复
            {
                request.OperateType = 2;
                request.Time = offTime.ToString("HH:mm:ss");
            }
            else if (rdbEveryweek.Checked == true)  //每周重复  
            {
                request.OperateType = 4;
                request.Time = offTime.ToString("yyyy-MM-dd HH:mm:ss");
            }
            else if (rdbCustomWeekDay.Checked == true)  //自定义
            {
                // The custom format is the day list, "=" and the time, for example
                // "1,3,5=21:30:00".
                request.OperateType = 10;
                request.Time = $"{offSaleDays}={offTime.ToString("HH:mm:ss")}";
            }

            // The suffix tells the two tasks apart, because the same name text is used for both.
            request.TaskName = txbTaskName.Text + "(下架)";

            // The request is built even when off-sale is not ticked, but it is sent only when the
            // box is ticked.
            if (ckbOffsale.Checked == true)
            {
                PDDSDK.Response.EldaniaCreateTimingUpAndDownResponse response = APIUtil.EldaniaCreateTimingUpAndDown(request);
                // A null response and an error response both stop the method, so a failed off-sale
                // task means the on-sale task is never attempted.
                if (response == null)
                {
                    CommonUtil.Log.WriteLog("创建下架失败，返回response为空");
                    MessageBoxEx.Show("创建下架失败,返回数据异常");
                    return;
                }
                else if (response != null && response.errorResponse != null)
                {
                    CommonUtil.Log.WriteLog(response.Body);
                    MessageBoxEx.Show("创建下架失败，" + response.errorResponse.error_msg);
                    return;
                }
            }
            //创建上架定时任务
            if (rdbOnce.Checked == true) //定时1次
            {
                // The same request object is reused: MallId, Source, WeekStop and GoodIds carry
                // over, and only OperateType, Time and TaskName are replaced. The on-sale codes
                // are 1, 3, 5 and 11, each one above the matching off-sale code.
                request.OperateType = 1;
                request.Time = onTime.ToString("yyyy-MM-dd HH:mm:ss");
            }
            else if (rdbEveryday.Checked == true) //每天重复
            {
                request.OperateType = 3;
                request.Time = onTime.ToString("HH:mm:ss");
            }
            else if (rdbEveryweek.Checked == true)  //每周重复  
            {
                request.OperateType = 5;
                request.Time = onTime.ToString("yyyy-MM-dd HH:mm:ss");
            }
            else if (rdbCustomWeekDay.Checked == true)  //自定义
            {
                request.OperateType = 11;
                request.Time = $"{onSaleDays}={onTime.ToString("HH:mm:ss")}";
            }

            request.TaskName = txbTaskName.Text + "(上架)";
            // 上架
            if (ckbOnsale.Checked == true)
            {
                // If this call fails after the off-sale task was created, the method returns with
                // the dialog still open and the off-sale task already sent.
                PDDSDK.Response.EldaniaCreateTimingUpAndDownResponse response = APIUtil.EldaniaCreateTimingUpAndDown(request);
                if (response == null)
                {
                    CommonUtil.Log.WriteLog("创建上架失败，返回response为空");
                    MessageBoxEx.Show("创建上架失败,返回数据异常");
                    return;
                }
                else if (response != null && response.errorResponse != null)
                {
                    CommonUtil.Log.WriteLog(response.Body);
                    MessageBoxEx.Show("创建上架失败，" + response.errorResponse.error_msg);
                    return;
                }
            }
            MessageBoxEx.Show("创建成功");
            // OK tells the caller that every requested task was created.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 多选商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetGoods_Click(object sender, EventArgs e)
        {
            // Shows a warning when no shop is selected but does not return, so the selection
            // dialog still opens with that shop id.
            if (cmbShop.SelectedValue.ToInt() <= 0)
            {
                MessageBoxEx.Show("请选择要修改的店铺");
            }
            TimerTaskSelectItemView timerTaskSelectItem = new TimerTaskSelectItemView(cmbShop.SelectedValue.ToInt(), 0);
            if (timerTaskSelectItem.ShowDialog() == DialogResult.OK)
            {
                // Replaces both dictionaries with the dialog's selection instead of merging, so
                // reopening the dialog starts a new selection. Cancelling keeps the previous one.
                this.GoodsIdAndNameDic = timerTaskSelectItem._goodsidAndName;
                GoodsIdAndSkuIdsDic = timerTaskSelectItem._goodsidAndSkuids;

                // Shows the count of selected goods, for example "（已选择3条商品）" after three are
                // chosen.
                lblTips.Text = $"（已选择{GoodsIdAndNameDic.Count.ToString()}条商品）";
            }
        }

        private void comSource_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void comCat_DrawItem_1(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        /// <summary>
        /// rdbOnce, rdbEveryday and rdbEveryweek are bound to this handler in the designer;
        /// rdbCustomWeekDay is not, so its state is read here only when one of those three raises
        /// CheckedChanged.
        /// </summary>
        private void rdbEveryday_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbEveryday.Checked == true)
            {
                ckbPassWeekend.Visible = true;
            }
            else
            {
                // Clearing the box when leaving the every-day mode means it starts unticked the
                // next time that mode is shown.
                ckbPassWeekend.Checked = false;
                ckbPassWeekend.Visible = false;
            }
            if (rdbEveryday.Checked == true)
            {
                // The every-day mode sends only the time of day, so the date pickers and their "日"
                // labels are hidden.
                dateTimePickerOnsale.Visible = false;
                dateTimePickerOffsale.Visible = false;
                lblDay.Visible = false;
                lblDay0.Visible = false;
            }
            else
            {
                dateTimePickerOnsale.Visible = true;
                dateTimePickerOffsale.Visible = true;
                lblDay.Visible = true;
                lblDay0.Visible = true;
            }


            //自定义选择日期
            if (rdbCustomWeekDay.Checked == true)
            {
                // The weekday panels are shown only for the custom mode, the only mode that reads
                // their checkboxes.
                panelWeekDayOnsale.Visible = true;
                panelWeekDayOffsale.Visible = true;
            }
            else
            {
                panelWeekDayOnsale.Visible = false;
                panelWeekDayOffsale.Visible = false;
            }
        }



        private void cmbCatIds_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Bound to cmbHourOffsale in the designer; it draws items the same way as the other
            // combo boxes.
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void cmbMinuteOffsale_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Bound to cmbMinuteOffsale in the designer.
            CommonHelper.CmbDrawItem(sender, e);
        }
        #endregion
    }
}
