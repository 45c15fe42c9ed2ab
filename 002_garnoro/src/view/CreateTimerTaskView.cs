/*
 * Dialog that creates or edits scheduled listing, delisting and stock-change tasks for a shop. The
 * constructor sets the mode. An int type means create; an existing TimingTask means edit, and its
 * stored time is split into week days and a clock time. Init fills the operation radios, the hour
 * and minute lists and the shop list. In edit mode it also locks shop, goods and operation and
 * restores the saved time. Radio_CheckedChanged keeps _operateType in step with the checked option
 * and rearranges the time controls. btnSetGoods_Click fills the goods dictionaries from a picker
 * dialog. btnOk_Click validates the input, builds the request time string and calls the create or
 * update API.
 */
using CCWin;
using CommonUtil;
using Newtonsoft.Json;
using garnoro.common;
using garnoro.entity;
using garnoro.service;
using PDDSDK.Request.Eldania;
using PDDSDK.Response;
using PDDSDK.Response.Eldania;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace garnoro.view
{
    public partial class CreateTimerTaskView : Skin_Mac
    {

        /// <summary>
        /// Read by InitSelect, Init and btnOk_Click to choose the options, the visible panels and
        /// whether OK creates or updates, so it must be set before Init runs.
        /// </summary>
        public int _type; //类型，0创建上下架，1创建修改库存，3修改

        /// <summary>
        /// 修改来源时的OperateType
        /// </summary>
        private int _operateType = 0;

        /// <summary>
        /// In edit mode this holds the time Init restores. For daily and custom week-day types it
        /// is a clock time split on ':'. For the other types it is a date and a clock time
        /// separated by a space.
        /// </summary>
        private string _time = "";

        /// <summary>
        /// 自定义的周几列表
        /// </summary>
        private IList<string> _week = null;

        /// <summary>
        /// The task being edited; null when creating. btnOk_Click reads its ShopId and Id only when
        /// _type is 3.
        /// </summary>
        private TimingTask _timingTask = null;

        /// <summary>
        /// Goods id to name for the picked goods. Its keys become the GoodIds of listing tasks, and
        /// its count drives the empty-selection check and the tips label. btnSetGoods_Click
        /// replaces the whole dictionary.
        /// </summary>
        public Dictionary<string, string> GoodsIdAndNameDic { get; set; }

        /// <summary>
        /// Goods id to the SKUs picked for it. It is used only when building a stock-change
        /// request, where each entry becomes one TimingModifyStockDto.
        /// </summary>
        public Dictionary<string, IList<TimingSkuInfo>> GoodsIdAndSkuIdsDic { get; set; }

        private ShopService _shopService = null;

        /// <summary>
        /// Creates the ShopService on first read and reuses it afterwards. Assigning null through
        /// the setter just makes the next read create a fresh one.
        /// </summary>
        private ShopService _svc
        {
            get
            {
                if (_shopService == null)
                {
                    _shopService = new ShopService();
                }
                return _shopService;
            }
            set
            {
                _shopService = value;
            }
        }

        /// <summary>
        /// Create mode. InitializeComponent must run first because Init reads and changes the
        /// designer controls. _type must be set before Init because InitSelect and Init branch on
        /// it.
        /// </summary>
        public CreateTimerTaskView(int type)
        {
            InitializeComponent();
            _type = type; 
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;

            Init();

        }


        /// <summary>
        /// Edit mode. _operateType and _time are filled before Init, so InitSelect can pre-check
        /// the matching radio and Init can restore the hour and minute.
        /// </summary>
        public CreateTimerTaskView(TimingTask timingTask)
        {
            InitializeComponent();
            _type = 3;
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
            this.Text = "编辑" + timingTask.TaskName + "任务信息";
            btnOk.Text = "修改";
            _operateType = timingTask.OperateType;

            _time = timingTask.Time;

            // Example: a stored Time of "1,3=09:05:00" gives _week ["1","3"] and _time "09:05:00".
            // A Time without exactly one '=' is kept whole in _time.
            if (timingTask.Time.Split('=').Length == 2) //新的表示方式Time=1,2,3的形式，info保存的数据中去除了周几的信息，只有时间信息
            {
                _week = timingTask.Time.Split('=')[0].Split(',').ToList();
                _time = timingTask.Time.Split('=')[1];
            }

            _timingTask = timingTask;
            // Daily types 2 and 3 and week-day types 10 and 11 keep the time parsed from Time.
            // Every other type takes RunningTime instead, which Init expects to hold a date and a
            // clock time separated by a space.
            if (_operateType != 2 && _operateType != 3 && _operateType != 10 && _operateType != 11)
            {
                _time = timingTask.RunningTime;
            }
            
            Init(timingTask);
        }

        /// <summary>
        /// 初始化界面，如果有任务数据，则同时赋值给界面
        /// </summary>
        /// <param name="timingTask"></param>
        private void Init(TimingTask timingTask = null)
        {

            // Order matters. InitSelect sets _operateType when creating. InitTime must fill the
            // hour and minute lists before Init assigns SelectedValue to them. InitShopList fills
            // the shop list before the edit branch selects a shop.
            InitSelect();
            
            InitTime();
            
            InitShopList();

            // New empty dictionaries, so btnOk_Click's goods check fails until goods are picked.
            GoodsIdAndNameDic = new Dictionary<string, string>();
            GoodsIdAndSkuIdsDic = new Dictionary<string, IList<TimingSkuInfo>>();
            // Type 1 shows the stock field and narrows the radio panel. Type 3 restores the task.
            // Any other type hides the stock field.
            if (_type == 1)
            {
                panelStock.Visible = true;
                ckbPassWeekend.Visible = false;
                flowLayoutPanel1.Width = 200;
            }
            else if (_type == 3)
            {
                panelStock.Visible = false;
                ckbPassWeekend.Visible = false;
                // InitSelect checked the radios before attaching their handler, so
                // Radio_CheckedChanged never ran. This branch therefore lays out the time controls
                // itself, and disabling the radio panel keeps the operation type fixed while
                // editing.
                flowLayoutPanel1.Enabled = false;
                cmbShop.Enabled = false;
                var shops = _svc.GetShopBySysid((int)SysidEnum.拼多多);
                if (shops!=null&&shops.Count>0)
                {
                    // Tasks store the shop as a numeric mall id, so each ShopCode is converted to
                    // long and compared with ShopId. If none matches, the combo keeps the first
                    // shop chosen by InitShopList.
                    var shop = shops.FirstOrDefault(p => DataConvert.ToLong(p.ShopCode) == timingTask.ShopId);
                    if (shop!=null)
                    {
                        cmbShop.SelectedValue = shop.Id;
                    }
                }
                txbTaskName.Text = timingTask.TaskName;
                btnSetGoods.Enabled = false;


                if (_operateType == 2 || _operateType == 3)
                {
                    // Daily types get the same layout Radio_CheckedChanged gives values 2 and 3:
                    // the date is hidden and hour and minute move left into its place.
                    dateTimePicker.Visible = false;
                    lblDay.Visible = false;
                    cmbHour.Location = new Point(103, cmbHour.Location.Y);
                    lblhour.Location = new Point(154, lblhour.Location.Y);
                    cmbMinute.Location = new Point(174, cmbMinute.Location.Y);
                    lblminute.Location = new Point(222, lblminute.Location.Y);

                    // Example: "06:25:00" splits into "06" and "25". ToInt then ToString turns
                    // "06" into "6", which matches the unpadded values InitTime puts in the hour
                    // list.
                    var hour = DataConvert.ToString(DataConvert.ToInt(_time.Split(':')[0])); //数据库里的初始时间带00的，出现过0625这种的情况去掉前面的0
                    var minute = DataConvert.ToString(DataConvert.ToInt(_time.Split(':')[1]));

                    cmbHour.SelectedValue = hour;
                    cmbMinute.SelectedValue = minute;


                    panelWeekDay.Visible = false;
                }
                else if (_operateType == 10 || _operateType == 11)
                {
                    dateTimePicker.Visible = false;
                    lblDay.Visible = false;
                    cmbHour.Location = new Point(103, cmbHour.Location.Y);
                    lblhour.Location = new Point(154, lblhour.Location.Y);
                    cmbMinute.Location = new Point(174, cmbMinute.Location.Y);
                    lblminute.Location = new Point(222, lblminute.Location.Y);

                    var hour = DataConvert.ToString(DataConvert.ToInt(_time.Split(':')[0])); //数据库里的初始时间带00的，出现过0625这种的情况去掉前面的0
                    var minute = DataConvert.ToString(DataConvert.ToInt(_time.Split(':')[1]));

                    cmbHour.SelectedValue = hour;
                    cmbMinute.SelectedValue = minute;


                    panelWeekDay.Visible = true;
                }
                else
                {
                    // The part after the space supplies the hour and minute, and the whole string
                    // sets the date picker.
                    var timeStr = _time.Split(' ')[1];

                    dateTimePicker.Value = DataConvert.ToDateTime(_time);
                    var hour = DataConvert.ToString(DataConvert.ToInt(timeStr.Split(':')[0])); //数据库里的初始时间带00的，出现过0625这种的情况去掉前面的0
                    var minute = DataConvert.ToString(DataConvert.ToInt(timeStr.Split(':')[1]));

                    cmbHour.SelectedValue = hour;
                    cmbMinute.SelectedValue = minute;
                    panelWeekDay.Visible = false;
                }


                // Each week-day number from 1 to 7 in _week ticks the matching checkbox; any other
                // entry is ignored.
                if ((_operateType == 10 || _operateType == 11) && _week != null && _week.Count > 0) //选中星期几
                {
                    foreach (var item in _week)
                    {
                        switch (item)
                        {
                            case "1":
                                ckbweek1.Checked = true;
                                break;
                            case "2":
                                ckbweek2.Checked = true;
                                break;
                            case "3":
                                ckbweek3.Checked = true;
                                break;
                            case "4":
                                ckbweek4.Checked = true;
                                break;
                            case "5":
                                ckbweek5.Checked = true;
                                break;
                            case "6":
                                ckbweek6.Checked = true;
                                break;
                            case "7":
                                ckbweek7.Checked = true;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            else
            {
                panelStock.Visible = false;
            }
        }

        /// <summary>
        /// 初始化选择的内容，选择的时候会赋值相应的值
        /// </summary>
        private void InitSelect()
        {
            // Each option label is paired with the operateType value sent to the API. Types 0 and
            // 3 get the listing and delisting options; every other type gets the stock options.
            IList<Bean> beans = new List<Bean>();
            if (_type == 0 || _type == 3)
            {
                beans.Add(new Bean("单次定时下架", "0"));
                beans.Add(new Bean("单次定时上架", "1"));
                beans.Add(new Bean("每日定时下架", "2"));
                beans.Add(new Bean("每日定时上架", "3"));
                beans.Add(new Bean("每周定时下架", "4"));
                beans.Add(new Bean("每周定时上架", "5"));
                beans.Add(new Bean("自定义上架", "11"));
                beans.Add(new Bean("自定义下架", "10"));

            }
            else
            {
                beans.Add(new Bean("定时修改库存", "6"));
                beans.Add(new Bean("每日定时修改库存", "7"));
                beans.Add(new Bean("每周定时修改库存", "8"));
            }


            for (int i = 0; i < beans.Count; i++)
            {
                var col = beans[i];
                RadioButton radio = new RadioButton();
                radio.Text = col.Name;
                radio.Tag = col.Value;
                if (_type == 3)  // 修改的时候直接根据操作类型选中
                {
                    if (DataConvert.ToInt(col.Value)==_operateType)
                    {
                        radio.Checked = true;
                    }
                }
                else
                {
                    // When creating, the first option is checked before the handler is attached.
                    // The layout therefore stays as the designer set it, with the date picker
                    // visible. _operateType is set to the first option's value, "0" for listing
                    // tasks and "6" for stock tasks.
                    radio.Checked = i == 0 ? true : false;
                    if (i == 0)
                    {
                        _operateType = DataConvert.ToInt(col.Value);
                    }
                }
                
                // The handler is attached after Checked is set, so the initial selection does not
                // trigger Radio_CheckedChanged.
                radio.CheckedChanged += Radio_CheckedChanged;
                flowLayoutPanel1.Controls.Add(radio);
            }
        }

        /// <summary>
        /// 选中的时候赋值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Radio_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both for the radio losing its check and for the one gaining it.
            // Only the newly checked radio updates the form.
            var radio = (RadioButton)sender;
            if (radio.Checked)
            {
                var val = DataConvert.ToInt(radio.Tag);

                //有周日、周六不执行的设置
                if (val == 2 || val == 3)
                {
                    ckbPassWeekend.Visible = true;
                }
                else
                {
                    // Unchecking before hiding stops an old weekend-skip choice from carrying
                    // over. btnOk_Click reads the box only for values 2 and 3.
                    ckbPassWeekend.Checked = false;
                    ckbPassWeekend.Visible = false;
                }

                //只需要设置时间控件
                if (val == 2 || val == 3 || val == 7 || val == 11 || val == 10)
                {
                    // Values 2, 3, 7, 10 and 11 hide the date picker and shift the hour and minute
                    // controls left to x 103 to 222. The other values restore the designer
                    // positions 214 to 333.
                    dateTimePicker.Visible = false;
                    lblDay.Visible = false;
                    cmbHour.Location = new Point(103, cmbHour.Location.Y);
                    lblhour.Location = new Point(154, lblhour.Location.Y);
                    cmbMinute.Location = new Point(174, cmbMinute.Location.Y);
                    lblminute.Location = new Point(222, lblminute.Location.Y);

                }
                else
                {
                    dateTimePicker.Visible = true;
                    lblDay.Visible = true; 
                    cmbHour.Location = new Point(214, cmbHour.Location.Y);
                    lblhour.Location = new Point(265, lblhour.Location.Y);
                    cmbMinute.Location = new Point(285, cmbMinute.Location.Y);
                    lblminute.Location = new Point(333, lblminute.Location.Y);
                }

                //这两个类型没有具体的时间
                if (val == 4 || val == 5)
                {
                    // For values 4 and 5 the picked date and time is labelled as the first run.
                    label4.Text = "首次执行时间";
                }
                else
                {
                    label4.Text = "执行时间";
                }

                if (val == 11 || val == 10) //自定义上下架要选周几
                {
                    panelWeekDay.Visible = true;
                }
                else
                {
                    panelWeekDay.Visible = false;
                }

                // Stored last, so btnOk_Click sees the value of the most recently checked option.
                _operateType = val;
            }

        }

        /// <summary>
        /// 初始化时间下拉框
        /// </summary>
        private void InitTime()
        {
            // Hours 0 to 23 and minutes 0 to 59 use the unpadded number as both text and value,
            // for example "7" rather than "07". Any code setting SelectedValue must use that form.
            IList<Bean> hours = new List<Bean>(); //小时
            for (int j = 0; j < 24; j++)
            {
                hours.Add(new Bean(DataConvert.ToString(j), DataConvert.ToString(j)));
            }
            cmbHour.DrawPanel(hours);
            cmbHour.SelectedValue = DataConvert.ToString(DateTime.Now.Hour); //默认选择当前小时

            IList<Bean> minutes = new List<Bean>(); //分钟
            for (int j = 0; j < 60; j++)
            {
                minutes.Add(new Bean(DataConvert.ToString(j), DataConvert.ToString(j)));
            }
            cmbMinute.DrawPanel(minutes);
            cmbMinute.SelectedValue = DataConvert.ToString(DateTime.Now.Minute); //默认选择当前分钟

        }

        /// <summary>
        /// 初始化店铺
        /// </summary>
        private void InitShopList()
        {
            var shops = GetShops();
            cmbShop.DrawPanel(shops);
            // With no shops the combo stays empty, with nothing selected.
            if (shops.Count > 0)
            {
                cmbShop.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 获取店铺数据
        /// </summary>
        /// <returns></returns>
        public IList<Bean> GetShops()
        {
            // A shop name gets its Remark2 in parentheses when Remark2 is not empty: name "A" with
            // remark "B" shows "A(B)". The value is the shop Id as a string. A null result from
            // the service gives an empty list.
            var shops = _svc.GetShopBySysid((int)SysidEnum.拼多多);
            IList<Bean> beans = new List<Bean>();
            if (shops != null)
            {
                foreach (var shop in shops)
                {
                    Bean bean = new Bean(shop.ShopName + (string.IsNullOrEmpty(shop.Remark2) ? "" : ("(" + shop.Remark2 + ")")), DataConvert.ToString(shop.Id));
                    beans.Add(bean);
                }
            }
            return beans;
        }

        /// <summary>
        /// The owner-drawn combos hand their item painting to CommonHelper.CmbDrawItem.
        /// </summary>
        private void cmbShop_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void cmbTimer_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it and reports Cancel to
            // the caller.
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Edit path. Only the name and time can change; they are sent in a time-and-name
            // update request together with the task's id and mall id.
            if (_type == 3)//修改
            {
                var name = txbTaskName.Text;

                if (string.IsNullOrEmpty(name))
                {
                    MessageBoxEx.Show("任务名称不能为空");
                    return;
                }
                // The time is the picker's date plus the chosen hour and minute. For example, hour
                // 9 and minute 5 give that date at 09:05.
                var date = dateTimePicker.Value.Date;

                date = date.AddHours(DataConvert.ToInt(cmbHour.SelectedValue));

                var time = date.AddMinutes(DataConvert.ToInt(cmbMinute.SelectedValue));

                // Types 0, 1 and 6 must run at least ten minutes from now; the other types skip
                // this check.
                if (_operateType == 0 || _operateType == 1 || _operateType == 6)//单次和定时修改库存
                {
                    if (time < DateTime.Now.AddMinutes(10))
                    { //必须大于10分钟
                        MessageBoxEx.Show("定时任务时间必须是十分钟后");
                        return;
                    }
                }

                var timeStr = "";
                // Types 0, 1, 4 and 5 send a full date and time. Every other type sends only
                // "HH:mm:ss", for example "09:05:00".
                if (_operateType == 0 || _operateType == 1 || _operateType == 4 || _operateType == 5)
                {
                    timeStr = time.ToString("yyyy-MM-dd HH:mm:ss");
                }
                else
                {
                    timeStr = time.ToString("HH:mm:ss");
                }

                //自定义时间时，实际的time=周一=12:00:00
                var eachWeek = "";
                if (_operateType == 11 || _operateType == 10) //自定义时间（周几，定时上架下架）
                {
                    // Ticked days are collected from 1 to 7 in checkbox order, so ticking
                    // Wednesday and Monday still gives "1,3". If none are ticked, the save stops.
                    IList<int> weeks = new List<int>();
                    if (ckbweek1.Checked)
                    {
                        weeks.Add(1);
                    }
                    if (ckbweek2.Checked)
                    {
                        weeks.Add(2);
                    }
                    if (ckbweek3.Checked)
                    {
                        weeks.Add(3);
                    }
                    if (ckbweek4.Checked)
                    {
                        weeks.Add(4);
                    }
                    if (ckbweek5.Checked)
                    {
                        weeks.Add(5);
                    }
                    if (ckbweek6.Checked)
                    {
                        weeks.Add(6);
                    }
                    if (ckbweek7.Checked)
                    {
                        weeks.Add(7);
                    }
                    if (weeks.Count == 0)
                    {
                        MessageBoxEx.Show("请选择执行时间");
                        return;
                    }
                    eachWeek = string.Join(",", weeks);//周几

                }


                APIUtil.UseLog(DataConvert.ToString(_timingTask.ShopId), "修改定时任务");
                var request = new EldaniaTimingTaskTimeAndNameUpdateRequest();
                request.Time = timeStr;
                if (_operateType == 10 || _operateType == 11)
                {
                    // Week-day types put the day list in front, giving for example "1,3=09:05:00",
                    // the same form the edit constructor splits on '='.
                    request.Time = eachWeek + "=" + request.Time;
                }
                request.Name = name; // 任务名称
                request.MallId = _timingTask.ShopId; // mallId
                // Source is 2 when CommonData.AppType is 1 and 1 otherwise; the create path uses
                // the same rule.
                if (CommonData.AppType == 1)
                {
                    request.Source = 2;
                }
                else
                {
                    request.Source = 1;
                }
                request.TaskId = _timingTask.Id; // 修改的时候需要input当前任务的
                var response = APIUtil.EldaniaTimingTaskTimeAndNameUpdate(request);
                // The update counts as done only if there is a response, it has no errorResponse
                // and its Code is "1". Each failure shows a message and returns, so the dialog
                // stays open without an OK result.
                if (response != null && response.errorResponse == null && response.Code == "1")
                {
                    MessageBoxEx.Show("修改成功");
                }
                else
                {
                    if (response == null)
                    {
                        CCWin.MessageBoxEx.Show("修改失败，接口异常");
                       
                        return;
                    }
                    if (response.errorResponse!=null)
                    {
                        CCWin.MessageBoxEx.Show("修改失败，" + response.errorResponse.error_msg);
                        
                        return;
                    }
                    CCWin.MessageBoxEx.Show("修改失败，接口异常");
                    
                    return;
                }
            }
            else//创建
            {
                // Create path. Checks run in this order: shop, goods, ten-minute rule, stock text,
                // confirmation, week days. The first failure returns and leaves the dialog open.
                if (DataConvert.ToInt(cmbShop.SelectedValue) <= 0)
                {
                    MessageBox.Show("请选择要操作的店铺");
                    return;
                }
                if (GoodsIdAndNameDic == null || GoodsIdAndNameDic.Count <= 0)
                {
                    MessageBox.Show("请选择要操作的商品");
                    return;
                }
                var date = dateTimePicker.Value.Date;

                date = date.AddHours(DataConvert.ToInt(cmbHour.SelectedValue));

                var time = date.AddMinutes(DataConvert.ToInt(cmbMinute.SelectedValue));

                if (_operateType == 0 || _operateType == 1 || _operateType == 6)
                {
                    if (time < DateTime.Now.AddMinutes(10))
                    { //必须大于10分钟
                        MessageBox.Show("定时任务时间必须是十分钟后");
                        return;
                    }
                }

                // Only type 1 needs the stock field, and it is checked only for emptiness. The
                // confirmation shows the number ToInt makes of the text.
                if (string.IsNullOrEmpty(txbStock.Text) && _type == 1)
                {
                    MessageBox.Show("请填写要修改的库存");
                    return;
                }
                if (_type == 1)
                {
                    var res = MessageBox.Show($"确定要创建将库存修改为“{DataConvert.ToInt(txbStock.Text)}”定时任务么?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (res != DialogResult.OK)
                    {
                        return;
                    }
                }

                //自定义时间时，实际的time=周一=12:00:00
                var eachWeek = "";
                if (_operateType == 11 || _operateType == 10) //自定义时间（周几，定时上架下架）
                {
                    IList<int> weeks = new List<int>();
                    if (ckbweek1.Checked)
                    {
                        weeks.Add(1);
                    }
                    if (ckbweek2.Checked)
                    {
                        weeks.Add(2);
                    }
                    if (ckbweek3.Checked)
                    {
                        weeks.Add(3);
                    }
                    if (ckbweek4.Checked)
                    {
                        weeks.Add(4);
                    }
                    if (ckbweek5.Checked)
                    {
                        weeks.Add(5);
                    }
                    if (ckbweek6.Checked)
                    {
                        weeks.Add(6);
                    }
                    if (ckbweek7.Checked)
                    {
                        weeks.Add(7);
                    }
                    if (weeks.Count == 0)
                    {
                        MessageBoxEx.Show("请选择执行时间");
                        return;
                    }
                    eachWeek = string.Join(",", weeks);//周几

                }

                // The combo holds the shop Id, so the shop record is read again for its ShopCode.
                // ShopCode is the log key and, as a long, the request's MallId.
                var shop = _svc.GetShopById(DataConvert.ToInt(cmbShop.SelectedValue));

                APIUtil.UseLog(shop.ShopCode, "创建定时任务");
                var request = new EldaniaCreateTimingUpAndDownRequest();
                request.MallId = DataConvert.ToLong(shop.ShopCode); // mallId       
                if (CommonData.AppType == 1)
                {
                    request.Source = 2;
                }
                else
                {
                    request.Source = 1;
                }
                request.OperateType = _operateType;
                request.TaskName = txbTaskName.Text;
                // WeekStop carries the weekend-skip box only for daily types 2 and 3, and is 0 for
                // all others.
                if (request.OperateType == 2 || request.OperateType == 3)
                {
                    request.WeekStop = ckbPassWeekend.Checked ? 1 : 0; //周日周六不执行
                }
                else
                {
                    request.WeekStop = 0;
                }
                IList<string> ids = new List<string>();
                foreach (var key in GoodsIdAndNameDic.Keys)
                {
                    ids.Add(key);
                }
                // Listing tasks send the goods ids joined by commas. Stock tasks send a JSON array
                // with one entry per goods id in GoodsIdAndSkuIdsDic, each carrying its SKU list
                // and the same stock number from txbStock.
                if (_type == 0)
                {
                    request.GoodIds = string.Join(",", ids);
                }
                else //修改库存
                {
                    IList<TimingModifyStockDto> updatestocks = new List<TimingModifyStockDto>();
                    foreach (var key in GoodsIdAndSkuIdsDic.Keys)
                    {
                        TimingModifyStockDto stockdto = new TimingModifyStockDto();
                        stockdto.GoodId = DataConvert.ToLong(key);
                        stockdto.SkuList = GoodsIdAndSkuIdsDic[key];
                        stockdto.SkuStock = DataConvert.ToInt(txbStock.Text);

                        updatestocks.Add(stockdto);
                    }
                    request.GoodIds = JsonConvert.SerializeObject(updatestocks);
                }

                // Same time format and week-day prefix rules as the edit path.
                if (_operateType == 0 || _operateType == 1 || _operateType == 4 || _operateType == 5)
                {
                    request.Time = time.ToString("yyyy-MM-dd HH:mm:ss");
                }
                else
                {
                    request.Time = time.ToString("HH:mm:ss");
                }
                if (request.OperateType == 10 || request.OperateType == 11)//自定义时间添加周几的时间
                {
                    request.Time = eachWeek + "=" + request.Time;
                }
                var response = APIUtil.EldaniaCreateTimingUpAndDown(request);
                // A null response, or one with errorResponse, is logged and returns with the
                // dialog still open. Any other response counts as created; Code is not examined on
                // this path.
                if (response == null)
                {
                    CommonUtil.Log.WriteLog("创建失败，返回response为空");
                    MessageBoxEx.Show("创建失败,返回数据异常");
                    return;
                }
                if (response != null && response.errorResponse != null)
                {
                    CommonUtil.Log.WriteLog(response.Body);
                    MessageBoxEx.Show("创建失败，" + response.errorResponse.error_msg);
                    return;
                }
                else
                {
                    MessageBoxEx.Show("创建成功");
                }
            }
            // Reached only after a successful update or create. Setting OK closes the dialog and
            // tells the caller the task was saved.
            this.DialogResult = DialogResult.OK;
        }

        private void btnSetGoods_Click(object sender, EventArgs e)
        {
            // Goods can be picked only once a shop is chosen, because the picker is opened with
            // that shop id and the current type.
            if (DataConvert.ToInt(cmbShop.SelectedValue) <= 0)
            {
                MessageBoxEx.Show("请选择要修改的店铺");
                return;
            }
            TimerTaskSelectItemView itemView = new TimerTaskSelectItemView(DataConvert.ToInt(cmbShop.SelectedValue), _type);
            // On OK, both dictionaries are replaced by the picker's rather than merged, and the
            // tips label shows the new goods count.
            if (itemView.ShowDialog() == DialogResult.OK)
            {
                GoodsIdAndNameDic = itemView._goodsidAndName;
                GoodsIdAndSkuIdsDic = itemView._goodsidAndSkuids;
                lblTips.Text = "（已选择" + GoodsIdAndNameDic.Count.ToString() + "条商品）";
            }
        }

        private void cmbHour_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void cmbMinute_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }
    }
}
