using garnoro.common;
using garnoro.service;
using garnoro.view.ItemControl;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// 复制速度设置：迁移的线程数，保存在用户配置 PddToPdd/ThreadCount，0 表示按 CPU 数
    /// </summary>
    public class ThreadCountSetView : CCWin.Skin_Mac
    {
        private NumericUpDown numThreadCount;
        private Label label1;
        private SxkButton btnOK;
        private SxkButton btnCancel;

        public ThreadCountSetView()
        {
            InitializeComponent();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
            int count = CommonUtil.DataConvert.ToInt(ConfigUtil.GetUserConfig("PddToPdd", "ThreadCount"));
            numThreadCount.Value = Math.Max(numThreadCount.Minimum, Math.Min(numThreadCount.Maximum, count));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ConfigUtil.SaveUserConfig("PddToPdd", "ThreadCount", CommonUtil.DataConvert.ToString((int)numThreadCount.Value));
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.numThreadCount = new NumericUpDown();
            this.btnOK = new SxkButton();
            this.btnCancel = new SxkButton();
            ((System.ComponentModel.ISupportInitialize)(this.numThreadCount)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(30, 34);
            this.label1.Text = "迁移线程数（0为按CPU数）：";
            this.numThreadCount.Location = new Point(200, 30);
            this.numThreadCount.Size = new Size(100, 21);
            this.numThreadCount.Minimum = 0;
            this.numThreadCount.Maximum = 50;
            this.btnOK.Location = new Point(90, 80);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new Point(185, 80);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.BackColor = Color.White;
            this.ClientSize = new Size(350, 125);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numThreadCount);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "ThreadCountSetView";
            this.Text = "复制速度设置";
            ((System.ComponentModel.ISupportInitialize)(this.numThreadCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
