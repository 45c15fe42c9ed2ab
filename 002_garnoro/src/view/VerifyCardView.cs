using CommonUtil;
using garnoro.common;
using garnoro.entity;
using garnoro.service;
using garnoro.view.ItemControl;
using PDDSDK.Request.Eldania;
using PDDSDK.Response.Eldania;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// 核销卡密：把卡密交给服务端验证，为店铺增加可用数量。是否有效只由服务端决定。
    /// </summary>
    public class VerifyCardView : CCWin.Skin_Mac
    {
        private Shop _shop;

        public VerifyCardView(Shop shop)
        {
            InitializeComponent();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
            _shop = shop;
            lblShop.Text = "店铺：" + shop.ShopName;
        }

        private void btnVerify_Click(object sender, EventArgs e)
        {
            string card = txbCard.Text.Trim();
            if (string.IsNullOrEmpty(card))
            {
                MessageBox.Show("请输入卡密");
                return;
            }
            APIUtil.UseLog(_shop.ShopCode, "核销卡密");
            EldaniaVerifyCardInfoResponse response = APIUtil.EldaniaVerifyCardInfo(new EldaniaVerifyCardInfoRequest
            {
                MallId = DataConvert.ToLong(_shop.ShopCode),
                CardPsd = card,
                IsAllVerify = ckbAll.Checked
            });
            if (response != null && response.errorResponse == null && response.Success)
            {
                MessageBox.Show("核销成功");
                this.DialogResult = DialogResult.OK;
                return;
            }
            if (response != null && response.errorResponse != null)
            {
                MessageBox.Show("核销失败，" + response.errorResponse.error_msg);
                return;
            }
            MessageBox.Show("核销失败，卡密无效或接口异常");
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #region 窗体设计
        private IContainer components = null;
        private Label lblShop;
        private Label lblCard;
        private TextBox txbCard;
        private CheckBox ckbAll;
        private SxkButton btnVerify;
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
            this.lblShop = new Label();
            this.lblCard = new Label();
            this.txbCard = new TextBox();
            this.ckbAll = new CheckBox();
            this.btnVerify = new SxkButton();
            this.btnCancel = new SxkButton();
            this.SuspendLayout();
            // 
            // lblShop
            // 
            this.lblShop.AutoSize = true;
            this.lblShop.Location = new Point(20, 44);
            this.lblShop.Name = "lblShop";
            // 
            // lblCard
            // 
            this.lblCard.AutoSize = true;
            this.lblCard.Location = new Point(20, 76);
            this.lblCard.Name = "lblCard";
            this.lblCard.Text = "卡密：";
            // 
            // txbCard
            // 
            this.txbCard.Location = new Point(64, 72);
            this.txbCard.Name = "txbCard";
            this.txbCard.Size = new Size(260, 21);
            this.txbCard.TabIndex = 0;
            // 
            // ckbAll
            // 
            this.ckbAll.AutoSize = true;
            this.ckbAll.Location = new Point(64, 102);
            this.ckbAll.Name = "ckbAll";
            this.ckbAll.TabIndex = 1;
            this.ckbAll.Text = "全部核销";
            // 
            // btnVerify
            // 
            this.btnVerify.Location = new Point(156, 132);
            this.btnVerify.Name = "btnVerify";
            this.btnVerify.Size = new Size(75, 23);
            this.btnVerify.TabIndex = 2;
            this.btnVerify.Text = "核销";
            this.btnVerify.Click += new EventHandler(this.btnVerify_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(249, 132);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // VerifyCardView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(350, 172);
            this.Controls.Add(this.lblShop);
            this.Controls.Add(this.lblCard);
            this.Controls.Add(this.txbCard);
            this.Controls.Add(this.ckbAll);
            this.Controls.Add(this.btnVerify);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VerifyCardView";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "核销卡密";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
