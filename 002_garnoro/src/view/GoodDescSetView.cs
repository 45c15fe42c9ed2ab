using garnoro.common;
using garnoro.service;
using garnoro.view.ItemControl;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// 自定义商品描述：抓取设置选“自定义描述”时，抓取的商品用这里保存的描述
    /// </summary>
    public class GoodDescSetView : CCWin.Skin_Mac
    {
        private TextBox txtDesc;
        private SxkButton btnOk;
        private SxkButton btnCancel;

        public GoodDescSetView()
        {
            InitializeComponent();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
            txtDesc.Text = ConfigUtil.GetUserConfig("GoodDescSet", "GoodDesc");
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            ConfigUtil.SaveUserConfig("GoodDescSet", "GoodDesc", txtDesc.Text.Trim());
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.txtDesc = new TextBox();
            this.btnOk = new SxkButton();
            this.btnCancel = new SxkButton();
            this.SuspendLayout();
            this.txtDesc.Multiline = true;
            this.txtDesc.Location = new Point(12, 12);
            this.txtDesc.Size = new Size(420, 150);
            this.btnOk.Location = new Point(262, 172);
            this.btnOk.Size = new Size(80, 28);
            this.btnOk.Text = "保存";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Location = new Point(352, 172);
            this.btnCancel.Size = new Size(80, 28);
            this.btnCancel.Text = "关闭";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.ClientSize = new Size(444, 212);
            this.Controls.AddRange(new Control[] { txtDesc, btnOk, btnCancel });
            this.CancelButton = this.btnCancel;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "GoodDescSetView";
            this.Text = "自定义商品描述";
            this.ResumeLayout(false);
        }
    }
}
