using CommonUtil;
using garnoro.common;
using garnoro.view.ItemControl;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// 网页地址：打开商品网页（系统默认浏览器），确定后由UrlStr返回该商品的地址。
    /// No browser engine is embedded, so building the form at startup costs nothing.
    /// </summary>
    public class WebView : CCWin.Skin_Mac
    {
        /// <summary>
        /// 确定时的网页地址
        /// </summary>
        public string UrlStr { get; private set; }

        public WebView()
        {
            InitializeComponent();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txbUrl.Text.Trim()))
            {
                UrlUtil.OpenUrlUseDefaultBrowser(txbUrl.Text.Trim());
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txbUrl.Text.Trim()))
            {
                MessageBox.Show("请输入商品网址");
                return;
            }
            UrlStr = txbUrl.Text.Trim();
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #region 窗体设计
        private IContainer components = null;
        private Label lblUrl;
        private TextBox txbUrl;
        private SxkButton btnOpen;
        private SxkButton btnOk;
        private SxkButton btnCancel;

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
            this.lblUrl = new Label();
            this.txbUrl = new TextBox();
            this.btnOpen = new SxkButton();
            this.btnOk = new SxkButton();
            this.btnCancel = new SxkButton();
            this.SuspendLayout();
            // 
            // lblUrl
            // 
            this.lblUrl.AutoSize = true;
            this.lblUrl.Location = new Point(16, 52);
            this.lblUrl.Name = "lblUrl";
            this.lblUrl.Text = "网址：";
            // 
            // txbUrl
            // 
            this.txbUrl.Location = new Point(60, 48);
            this.txbUrl.Name = "txbUrl";
            this.txbUrl.Size = new Size(400, 21);
            this.txbUrl.TabIndex = 0;
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new Point(470, 47);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new Size(60, 23);
            this.btnOpen.TabIndex = 1;
            this.btnOpen.Text = "打开";
            this.btnOpen.Click += new EventHandler(this.btnOpen_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(362, 92);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(455, 92);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // WebView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(550, 132);
            this.Controls.Add(this.lblUrl);
            this.Controls.Add(this.txbUrl);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WebView";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "商品网址";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
