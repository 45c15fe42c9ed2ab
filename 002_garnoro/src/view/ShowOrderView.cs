using CommonUtil;
using garnoro.common;
using garnoro.service;
using garnoro.view.ItemControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// 店铺订购到期提醒：列出已过期或7天内过期的店铺。勾选“今天不再提醒”后，
    /// 到明天之前主界面不再检查（写入Config/ShowOrderViewTime）。
    /// </summary>
    public class ShowOrderView : CCWin.Skin_Mac
    {
        public ShowOrderView(Dictionary<string, string> shops)
        {
            InitializeComponent();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
            foreach (KeyValuePair<string, string> shop in shops)
            {
                int index = dgvShop.Rows.Add(shop.Key, shop.Value);
                dgvShop.Rows[index].Cells[1].Style.ForeColor = Color.Red;
            }
        }

        private void btnOrder_Click(object sender, EventArgs e)
        {
            UrlUtil.OpenUrlUseDefaultBrowser(CommonData.MallServiceUrl);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ShowOrderView_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ckbNotShowToday.Checked)
            {
                ConfigUtil.SaveUserConfig("Config", "ShowOrderViewTime", DateTime.Today.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss"));
            }
        }

        #region 窗体设计
        private IContainer components = null;
        private Label lblTip;
        private DataGridView dgvShop;
        private CheckBox ckbNotShowToday;
        private SxkButton btnOrder;
        private SxkButton btnClose;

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
            this.lblTip = new Label();
            this.dgvShop = new DataGridView();
            this.ckbNotShowToday = new CheckBox();
            this.btnOrder = new SxkButton();
            this.btnClose = new SxkButton();
            ((ISupportInitialize)(this.dgvShop)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.Location = new Point(12, 40);
            this.lblTip.Name = "lblTip";
            this.lblTip.Text = "以下店铺的软件订购已过期或即将过期，请及时续费：";
            // 
            // dgvShop
            // 
            this.dgvShop.AllowUserToAddRows = false;
            this.dgvShop.AllowUserToDeleteRows = false;
            this.dgvShop.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvShop.BackgroundColor = Color.White;
            this.dgvShop.Columns.Add("colShopName", "店铺名称");
            this.dgvShop.Columns.Add("colState", "状态");
            this.dgvShop.Location = new Point(12, 62);
            this.dgvShop.Name = "dgvShop";
            this.dgvShop.ReadOnly = true;
            this.dgvShop.RowHeadersVisible = false;
            this.dgvShop.Size = new Size(456, 220);
            this.dgvShop.TabIndex = 0;
            // 
            // ckbNotShowToday
            // 
            this.ckbNotShowToday.AutoSize = true;
            this.ckbNotShowToday.Location = new Point(12, 296);
            this.ckbNotShowToday.Name = "ckbNotShowToday";
            this.ckbNotShowToday.TabIndex = 1;
            this.ckbNotShowToday.Text = "今天不再提醒";
            // 
            // btnOrder
            // 
            this.btnOrder.Location = new Point(300, 292);
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.Size = new Size(80, 23);
            this.btnOrder.TabIndex = 2;
            this.btnOrder.Text = "立即续费";
            this.btnOrder.Click += new EventHandler(this.btnOrder_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(388, 292);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(80, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // ShowOrderView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(480, 330);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.dgvShop);
            this.Controls.Add(this.ckbNotShowToday);
            this.Controls.Add(this.btnOrder);
            this.Controls.Add(this.btnClose);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShowOrderView";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "订购到期提醒";
            this.FormClosing += new FormClosingEventHandler(this.ShowOrderView_FormClosing);
            ((ISupportInitialize)(this.dgvShop)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
