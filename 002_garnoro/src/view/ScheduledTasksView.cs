using garnoro.common;
using garnoro.view.ItemControl;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// 定时迁移：选好开始时间后等待，到点时以 OK 关闭，调用方随即开始迁移；取消则不迁移
    /// </summary>
    public class ScheduledTasksView : CCWin.Skin_Mac
    {
        private DateTimePicker dtStartTime;
        private Label label1;
        private Label labelState;
        private SxkButton btnOK;
        private SxkButton btnCancel;
        private Timer timer;

        public ScheduledTasksView()
        {
            InitializeComponent();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
            dtStartTime.Value = DateTime.Now.AddHours(1);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            dtStartTime.Enabled = false;
            btnOK.Enabled = false;
            timer.Start();
            timer_Tick(timer, EventArgs.Empty);
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            TimeSpan left = dtStartTime.Value - DateTime.Now;
            if (left <= TimeSpan.Zero)
            {
                timer.Stop();
                this.DialogResult = DialogResult.OK;
                return;
            }
            labelState.Text = "距离开始迁移还有：" + (int)left.TotalHours + "小时" + left.Minutes + "分" + left.Seconds + "秒";
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            timer.Stop();
            this.DialogResult = DialogResult.Cancel;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            timer.Stop();
            base.OnFormClosed(e);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.labelState = new Label();
            this.dtStartTime = new DateTimePicker();
            this.btnOK = new SxkButton();
            this.btnCancel = new SxkButton();
            this.timer = new Timer();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(30, 34);
            this.label1.Text = "开始迁移时间：";
            this.dtStartTime.Location = new Point(130, 30);
            this.dtStartTime.Size = new Size(180, 21);
            this.dtStartTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtStartTime.Format = DateTimePickerFormat.Custom;
            this.labelState.AutoSize = true;
            this.labelState.Location = new Point(30, 66);
            this.labelState.ForeColor = Color.Red;
            this.labelState.Text = "";
            this.timer.Interval = 1000;
            this.timer.Tick += new EventHandler(this.timer_Tick);
            this.btnOK.Location = new Point(110, 100);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new Point(205, 100);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.BackColor = Color.White;
            this.ClientSize = new Size(380, 145);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtStartTime);
            this.Controls.Add(this.labelState);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "ScheduledTasksView";
            this.Text = "定时迁移";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
