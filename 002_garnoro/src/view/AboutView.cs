using garnoro.common;
using garnoro.service;
using garnoro.view.ItemControl;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// 关于：软件名称和版本号（版本号来自升级配置）。
    /// </summary>
    public class AboutView : CCWin.Skin_Mac
    {
        public AboutView()
        {
            InitializeComponent();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
            this.Text = "关于" + CommonData.AppName;
            lblName.Text = CommonData.AppName;
            string curVersion;
            string lastVersion;
            new UpgradeAppService().GetToolBoxCode(out curVersion, out lastVersion);
            lblVersion.Text = "版本号：" + curVersion;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region 窗体设计
        private IContainer components = null;
        private Label lblName;
        private Label lblVersion;
        private SxkButton btnOk;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblName = new Label();
            this.lblVersion = new Label();
            this.btnOk = new SxkButton();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new Font("宋体", 14F, FontStyle.Bold);
            this.lblName.Location = new Point(30, 50);
            this.lblName.Name = "lblName";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new Point(32, 86);
            this.lblVersion.Name = "lblVersion";
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(200, 120);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // AboutView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(300, 160);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.btnOk);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutView";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
