using CommonControl;
using CommonUtil;
using garnoro.common;
using garnoro.entity;
using garnoro.service;
using garnoro.view.ItemControl;
using PDDSDK.Request.Eldania;
using PDDSDK.Response.Eldania;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// 定时任务页：列出店铺在服务端的定时任务，创建、编辑、开启/关闭并查看任务。
    /// Type 0 shows the on/off-sale tasks, Type 1 the timed stock edits; the main windows set it
    /// before the page is shown.
    /// </summary>
    public class TimerTaskView : UserControl
    {
        /// <summary>
        /// 操作类型名称，与CreateTimerTaskView的选项一致
        /// </summary>
        private static readonly Dictionary<int, string> OperateTypeNames = new Dictionary<int, string>
        {
            { 0, "单次定时下架" }, { 1, "单次定时上架" }, { 2, "每日定时下架" }, { 3, "每日定时上架" },
            { 4, "每周定时下架" }, { 5, "每周定时上架" }, { 6, "定时修改库存" }, { 7, "每日定时修改库存" },
            { 8, "每周定时修改库存" }, { 10, "自定义下架" }, { 11, "自定义上架" }
        };

        /// <summary>
        /// 0：定时上下架，1：定时修改
        /// </summary>
        public int Type { get; set; }

        private int _pageSize = 20;

        private ShopService _shopService;
        private ShopService ShopService
        {
            get
            {
                if (_shopService == null)
                {
                    _shopService = new ShopService();
                }
                return _shopService;
            }
        }

        public TimerTaskView()
        {
            InitializeComponent();
            CreateColumn();
        }

        /// <summary>
        /// 来源：AppType为1时是2，否则是1（与创建任务时一致）
        /// </summary>
        private static int Source
        {
            get { return CommonData.AppType == 1 ? 2 : 1; }
        }

        private void TimerTaskView_Load(object sender, EventArgs e)
        {
            // Type 1 creates stock tasks only; the on-sale plus off-sale dialog belongs to Type 0.
            btnCreateBoth.Visible = Type == 0;
            btnCreate.Text = Type == 0 ? "创建定时上下架" : "创建定时修改库存";
            InitShop();
            SearchData(1, _pageSize);
        }

        private void InitShop()
        {
            cmbShop.SelectedIndexChanged -= cmbShop_SelectedIndexChanged;
            IList<Bean> beans = new List<Bean>();
            IList<Shop> shops = ShopService.GetShopBySysid((int)SysidEnum.拼多多);
            if (shops != null)
            {
                foreach (Shop shop in shops)
                {
                    beans.Add(new Bean(shop.ShopName + (string.IsNullOrEmpty(shop.Remark2) ? "" : "(" + shop.Remark2 + ")"), DataConvert.ToString(shop.Id)));
                }
            }
            cmbShop.DrawPanel(beans);
            if (beans.Count > 0)
            {
                cmbShop.SelectedIndex = 0;
            }
            cmbShop.SelectedIndexChanged += cmbShop_SelectedIndexChanged;
        }

        private void CreateColumn()
        {
            DataGridView grid = dgvTask.MyDataGridView;
            grid.RowTemplate.Height = 28;
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "colTaskName", HeaderText = "任务名称", ReadOnly = true, MinimumWidth = 120, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "colOperateType", HeaderText = "任务类型", ReadOnly = true, Width = 110 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "colTime", HeaderText = "执行时间", ReadOnly = true, Width = 140 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "colStatus", HeaderText = "任务状态", ReadOnly = true, Width = 80 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "colResult", HeaderText = "执行结果", ReadOnly = true, Width = 160 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "colCreateTime", HeaderText = "创建时间", ReadOnly = true, Width = 130 });
            grid.Columns.Add(new DataGridViewLinkColumn { Name = "colEdit", HeaderText = "编辑", ReadOnly = true, Width = 50 });
            grid.Columns.Add(new DataGridViewLinkColumn { Name = "colSwitch", HeaderText = "开启/关闭", ReadOnly = true, Width = 70 });
            grid.Columns.Add(new DataGridViewLinkColumn { Name = "colDetail", HeaderText = "详情", ReadOnly = true, Width = 50 });
            grid.Columns.Add(new DataGridViewLinkColumn { Name = "colFailLog", HeaderText = "失败记录", ReadOnly = true, Width = 70 });
            grid.CellMouseDown += Grid_CellMouseDown;
            dgvTask.SearchDataEvent += new CommonSearchData(SearchData);
        }

        /// <summary>
        /// 任务是否属于当前页：Type 1 只列修改库存（6–8），Type 0 列其余的上下架任务
        /// </summary>
        private bool IsOwnTask(TimingTask task)
        {
            bool isStock = task.OperateType >= 6 && task.OperateType <= 8;
            return Type == 1 ? isStock : !isStock;
        }

        /// <summary>
        /// 查询当前店铺的定时任务
        /// </summary>
        public void SearchData(int page, int pageSize)
        {
            dgvTask.MyDataGridView.Rows.Clear();
            Shop shop = ShopService.GetShopById(DataConvert.ToInt(cmbShop.SelectedValue));
            if (shop == null)
            {
                return;
            }
            EldaniaGetTimingTaskListResponse response = APIUtil.EldaniaGetTimingTaskList(new EldaniaGetTimingTaskListRequest
            {
                MallId = DataConvert.ToLong(shop.ShopCode),
                Source = Source,
                Page = page,
                PageSize = pageSize
            });
            if (response == null || response.errorResponse != null)
            {
                MessageBox.Show("获取定时任务失败，" + (response == null ? "接口异常" : response.errorResponse.error_msg));
                return;
            }
            dgvTask.TotalCount = response.TotalCount;
            dgvTask.PageCount = response.TotalCount / pageSize + (response.TotalCount % pageSize != 0 ? 1 : 0);
            dgvTask.PageSize = pageSize;
            dgvTask.PageNum = page;
            if (response.TaskList != null)
            {
                foreach (TimingTask task in response.TaskList.Where(IsOwnTask))
                {
                    DataGridViewRow row = dgvTask.MyDataGridView.Rows[dgvTask.MyDataGridView.Rows.Add()];
                    row.Tag = task;
                    row.Cells["colTaskName"].Value = task.TaskName;
                    row.Cells["colOperateType"].Value = OperateTypeNames.ContainsKey(task.OperateType) ? OperateTypeNames[task.OperateType] : DataConvert.ToString(task.OperateType);
                    row.Cells["colTime"].Value = string.IsNullOrEmpty(task.RunningTime) ? task.Time : task.RunningTime;
                    row.Cells["colStatus"].Value = task.TaskStatusMsg;
                    row.Cells["colResult"].Value = task.Result;
                    row.Cells["colCreateTime"].Value = task.CreateTime;
                    row.Cells["colEdit"].Value = "编辑";
                    row.Cells["colSwitch"].Value = task.TaskStatus == 1 ? "关闭" : "开启";
                    row.Cells["colDetail"].Value = "详情";
                    row.Cells["colFailLog"].Value = "失败记录";
                }
            }
            dgvTask.DisplayTotalInfo();
        }

        private void Grid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            TimingTask task = dgvTask.MyDataGridView.Rows[e.RowIndex].Tag as TimingTask;
            if (task == null)
            {
                return;
            }
            switch (dgvTask.MyDataGridView.Columns[e.ColumnIndex].Name)
            {
                case "colEdit":
                    CreateTimerTaskView editView = new CreateTimerTaskView(task);
                    if (editView.ShowDialog() == DialogResult.OK)
                    {
                        SearchData(dgvTask.PageNum, _pageSize);
                    }
                    break;
                case "colSwitch":
                    SwitchTask(task);
                    break;
                case "colDetail":
                    ShowDetail(task);
                    break;
                case "colFailLog":
                    ShowFailLog(task);
                    break;
            }
        }

        /// <summary>
        /// 开启或关闭任务（状态1为开启）
        /// </summary>
        private void SwitchTask(TimingTask task)
        {
            int status = task.TaskStatus == 1 ? 0 : 1;
            if (MessageBox.Show("确定要" + (status == 1 ? "开启" : "关闭") + "任务“" + task.TaskName + "”么？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }
            APIUtil.UseLog(DataConvert.ToString(task.ShopId), status == 1 ? "开启定时任务" : "关闭定时任务");
            EldaniaUpdateTimingTaskResponse response = APIUtil.EldaniaUpdateTimingTask(new EldaniaUpdateTimingTaskRequestL
            {
                MallId = task.ShopId,
                Source = Source,
                TaskId = task.Id,
                Status = status
            });
            if (response == null || response.errorResponse != null)
            {
                MessageBox.Show("操作失败，" + (response == null ? "接口异常" : response.errorResponse.error_msg));
                return;
            }
            SearchData(dgvTask.PageNum, _pageSize);
        }

        private void ShowDetail(TimingTask task)
        {
            StringBuilder text = new StringBuilder();
            text.AppendLine("任务名称：" + task.TaskName);
            text.AppendLine("任务说明：" + task.TaskDescription);
            text.AppendLine("执行时间：" + (string.IsNullOrEmpty(task.RunningTime) ? task.Time : task.RunningTime));
            text.AppendLine("任务状态：" + task.TaskStatusMsg);
            text.AppendLine("执行结果：" + task.Result);
            text.AppendLine("修改时间：" + task.ModifyTime);
            text.AppendLine("商品：" + task.GoodIds);
            MessageBox.Show(text.ToString(), task.TaskName);
        }

        private void ShowFailLog(TimingTask task)
        {
            EldaniaGetTimingTaskFailLogListResponse response = APIUtil.EldaniaGetTimingTaskFailLogList(new EldaniaGetTimingTaskFailLogListRequest
            {
                MallId = task.ShopId,
                Source = Source,
                TaskId = task.Id,
                Page = 1,
                PageSize = 100
            });
            if (response == null || response.errorResponse != null)
            {
                MessageBox.Show("获取失败记录失败，" + (response == null ? "接口异常" : response.errorResponse.error_msg));
                return;
            }
            if (response.DataList == null || response.DataList.Count == 0)
            {
                MessageBox.Show("没有失败记录");
                return;
            }
            StringBuilder text = new StringBuilder();
            foreach (GetTimingTaskFailLogResponse log in response.DataList)
            {
                text.AppendLine(log.GoodId + "：" + log.Result);
            }
            if (response.TotalCount > response.DataList.Count)
            {
                text.AppendLine("……共" + response.TotalCount + "条");
            }
            MessageBox.Show(text.ToString(), task.TaskName + "失败记录");
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            CreateTimerTaskView createView = new CreateTimerTaskView(Type);
            if (createView.ShowDialog() == DialogResult.OK)
            {
                SearchData(1, _pageSize);
            }
        }

        private void btnCreateBoth_Click(object sender, EventArgs e)
        {
            CreateTimerTaskBothView createView = new CreateTimerTaskBothView();
            if (createView.ShowDialog() == DialogResult.OK)
            {
                SearchData(1, _pageSize);
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            SearchData(1, _pageSize);
        }

        private void cmbShop_SelectedIndexChanged(object sender, EventArgs e)
        {
            SearchData(1, _pageSize);
        }

        private void cmbShop_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        #region 组件设计器生成的代码
        private IContainer components = null;
        private Panel panelTop;
        private Label lblShop;
        private EldaniaCombox cmbShop;
        private SxkButton btnCreate;
        private SxkButton btnCreateBoth;
        private SxkButton btnRefresh;
        private DataGridViewAndPage dgvTask;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.panelTop = new Panel();
            this.lblShop = new Label();
            this.cmbShop = new EldaniaCombox(this.components);
            this.btnCreate = new SxkButton();
            this.btnCreateBoth = new SxkButton();
            this.btnRefresh = new SxkButton();
            this.dgvTask = new DataGridViewAndPage();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.lblShop);
            this.panelTop.Controls.Add(this.cmbShop);
            this.panelTop.Controls.Add(this.btnCreate);
            this.panelTop.Controls.Add(this.btnCreateBoth);
            this.panelTop.Controls.Add(this.btnRefresh);
            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new Size(1000, 44);
            // 
            // lblShop
            // 
            this.lblShop.AutoSize = true;
            this.lblShop.Location = new Point(12, 16);
            this.lblShop.Name = "lblShop";
            this.lblShop.Text = "店铺：";
            // 
            // cmbShop
            // 
            this.cmbShop.CType = RedrawStyleTypeEnum.NormalStyle;
            this.cmbShop.DisplayMember = "Name";
            this.cmbShop.ValueMember = "Value";
            this.cmbShop.DrawMode = DrawMode.OwnerDrawVariable;
            this.cmbShop.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbShop.Location = new Point(56, 12);
            this.cmbShop.Name = "cmbShop";
            this.cmbShop.Size = new Size(220, 22);
            this.cmbShop.DrawItem += new DrawItemEventHandler(this.cmbShop_DrawItem);
            // 
            // btnCreate
            // 
            this.btnCreate.Location = new Point(296, 10);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new Size(120, 26);
            this.btnCreate.Text = "创建定时任务";
            this.btnCreate.Click += new EventHandler(this.btnCreate_Click);
            // 
            // btnCreateBoth
            // 
            this.btnCreateBoth.Location = new Point(426, 10);
            this.btnCreateBoth.Name = "btnCreateBoth";
            this.btnCreateBoth.Size = new Size(120, 26);
            this.btnCreateBoth.Text = "创建上架+下架";
            this.btnCreateBoth.Click += new EventHandler(this.btnCreateBoth_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new Point(556, 10);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(75, 26);
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            // 
            // dgvTask
            // 
            this.dgvTask.Dock = DockStyle.Fill;
            this.dgvTask.Name = "dgvTask";
            // 
            // TimerTaskView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.dgvTask);
            this.Controls.Add(this.panelTop);
            this.Name = "TimerTaskView";
            this.Size = new Size(1000, 600);
            this.Load += new EventHandler(this.TimerTaskView_Load);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
