using garnoro.common;
using garnoro.view.ItemControl;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// 店铺备注：SetRemark填入当前备注，确定后由Remark返回新备注。
    /// </summary>
    public class ShopRemarkView : CCWin.Skin_Mac
    {
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; private set; }

        public ShopRemarkView()
        {
            InitializeComponent();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
        }

        /// <summary>
        /// 显示当前备注
        /// </summary>
        public void SetRemark(string remark)
        {
            txbRemark.Text = remark;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Remark = txbRemark.Text.Trim();
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #region 窗体设计
        private IContainer components = null;
        private Label lblRemark;
        private TextBox txbRemark;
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
            this.lblRemark = new Label();
            this.txbRemark = new TextBox();
            this.btnOk = new SxkButton();
            this.btnCancel = new SxkButton();
            this.SuspendLayout();
            // 
            // lblRemark
            // 
            this.lblRemark.AutoSize = true;
            this.lblRemark.Location = new Point(20, 52);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Text = "备注：";
            // 
            // txbRemark
            // 
            this.txbRemark.Location = new Point(64, 48);
            this.txbRemark.MaxLength = 100;
            this.txbRemark.Name = "txbRemark";
            this.txbRemark.Size = new Size(240, 21);
            this.txbRemark.TabIndex = 0;
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(136, 92);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(229, 92);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // ShopRemarkView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(330, 132);
            this.Controls.Add(this.lblRemark);
            this.Controls.Add(this.txbRemark);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShopRemarkView";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "店铺备注";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
