using garnoro.common;
using garnoro.entity;
using garnoro.view.ItemControl;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// 未完成的抓取任务：列出上次没抓完的链接，确定后继续抓取
    /// </summary>
    public class TaskView : CCWin.Skin_Mac
    {
        private Label lblTip;
        private DataGridView dgvTask;
        private SxkButton btnOk;
        private SxkButton btnCancel;

        public TaskView()
        {
            InitializeComponent();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
        }

        public void InitView(IList<ItemTask> tasks)
        {
            dgvTask.Rows.Clear();
            foreach (ItemTask task in tasks)
            {
                dgvTask.Rows.Add(task.Url, task.CreateTime == DateTime.MinValue ? "" : task.CreateTime.ToString("yyyy-MM-dd HH:mm:ss"), task.IsSucess ? "已抓取" : "未抓取");
            }
            lblTip.Text = "检测到" + tasks.Count + "条未完成的抓取任务，是否继续抓取？";
        }

        private void InitializeComponent()
        {
            this.lblTip = new Label();
            this.dgvTask = new DataGridView();
            this.btnOk = new SxkButton();
            this.btnCancel = new SxkButton();
            this.SuspendLayout();
            this.lblTip.Location = new Point(12, 12);
            this.lblTip.Size = new Size(600, 20);
            this.dgvTask.Location = new Point(12, 40);
            this.dgvTask.Size = new Size(600, 260);
            this.dgvTask.AllowUserToAddRows = false;
            this.dgvTask.ReadOnly = true;
            this.dgvTask.RowHeadersVisible = false;
            this.dgvTask.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvTask.Columns.Add("colUrl", "商品链接");
            this.dgvTask.Columns.Add("colTime", "创建时间");
            this.dgvTask.Columns.Add("colState", "状态");
            this.btnOk.Location = new Point(420, 312);
            this.btnOk.Size = new Size(90, 28);
            this.btnOk.Text = "继续抓取";
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnCancel.Location = new Point(522, 312);
            this.btnCancel.Size = new Size(90, 28);
            this.btnCancel.Text = "取消";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.ClientSize = new Size(624, 352);
            this.Controls.AddRange(new Control[] { lblTip, dgvTask, btnOk, btnCancel });
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "TaskView";
            this.Text = "抓取任务";
            this.ResumeLayout(false);
        }
    }
}
