/*
 * A dialog that collects options for syncing products from the shops of one platform type. The
 * constructor sets the checkboxes for the chosen mode and fills the shop list through InitCmb. The
 * shop list's selection change turns the group-price option on or off. On OK, the dialog checks
 * the input, stores it in its public properties and closes with DialogResult.OK, so the caller
 * should read the properties only after that result.
 */
using garnoro.common;
using garnoro.service;
using garnoro.view.ItemControl;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace garnoro.view
{
    public class DownloadStateView : CCWin.Skin_Mac
    {
        /// <summary>
        /// Comma-separated status codes: "0" for off-sale and "1" for on-sale, so both checked
        /// gives "0,1".
        /// </summary>
        public string Status { get; set; }
        public int ShopId { get; set; }
        public bool IsByTime { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }

        private ShopService _shopService = new ShopService();

        private System.ComponentModel.IContainer components = null;
        private SxkButton btnOk;
        private SxkButton btnCancel;
        private Label label1;
        private CheckBox ckbOnsale;
        private CheckBox ckbOffSale;
        private CommonControl.EldaniaCombox cmbshop;
        private Label label4;
        private CheckBox ckbDownloadDetail;
        private CheckBox chkByTime;
        private DateTimePicker dtStartTime;
        private Label label2;
        private DateTimePicker dtEndTime;
        private Label label3;

        /// <summary>
        /// In move-product mode the detail option is hidden and unchecked, and on-sale is
        /// preselected; otherwise the red hint label is shown.
        /// </summary>
        public DownloadStateView(bool isMoveProduct = false, int shopId = 0)
        {
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;

            InitializeComponent();

            // The end picker keeps its default value, so the preset range is the last three days.
            dtStartTime.Value = DateTime.Now.AddDays(-3);

            if (isMoveProduct)
            {
                ckbDownloadDetail.Visible = false;
                ckbDownloadDetail.Checked = false;
                ckbOffSale.Visible = true;
                ckbOnsale.Checked = true;
                // This must be set before InitCmb runs below, because InitCmb lists only the shop
                // whose Id matches ShopId.
                this.ShopId = shopId;
            }
            else
            {
                label3.Visible = true;
            }

            InitCmb(isMoveProduct);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Normal mode puts an all-shops entry with value -1 first. Move mode lists only the
        /// matching shop, so an unknown ShopId leaves the list empty.
        /// </summary>
        private void InitCmb(bool isMoveProduct = false)
        {
            // 网店类型
            var shops = _shopService.GetShopBySysid((int)entity.SysidEnum.拼多多);
            var shopWithImgs = new List<CommonUtil.Bean>();
            if (!isMoveProduct)
            {
                shopWithImgs.Add(new CommonUtil.Bean("全部店铺", "-1"));
                foreach (var j in shops)
                {
                    shopWithImgs.Add(new CommonUtil.Bean(j.ShopName, j.Id.ToString()));
                }
            }
            else
            {
                foreach (var j in shops)
                {
                    if (ShopId == j.Id)
                    {
                        shopWithImgs.Add(new CommonUtil.Bean(j.ShopName, j.Id.ToString()));
                    }
                }
            }

            this.cmbshop.DrawPanel(shopWithImgs);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Off-sale goes first, so both checked builds "0,1," and the trim turns it into "0,1".
            Status = "";
            if (ckbOffSale.Checked)
            {
                Status += "0,";
            }
            if (ckbOnsale.Checked)
            {
                Status += "1,";
            }
            
            if (string.IsNullOrEmpty(Status))
            {
                MessageBox.Show("请选择需要同步的商品状态");
                return;
            }

            Status = Status.Trim(',');

            // Choosing the all-shops entry gives -1 here.
            ShopId = CommonUtil.DataConvert.ToInt(cmbshop.SelectedValue);
            IsByTime = chkByTime.Checked;
            StartTime = dtStartTime.Value;
            EndTime = dtEndTime.Value;

            if (chkByTime.Checked)
            {
                // The span is checked only when time sync is on; an end that is exactly 30 days
                // after the start passes, and one a minute later is rejected.
                if (EndTime > StartTime.AddDays(30))
                {
                    MessageBox.Show("更新时间跨度不得超过30天，请重新选择时间");
                    return;
                }
            }

            // The detail choice is saved only after every check has passed, just before the dialog
            // closes.
            ConfigUtil.SaveUserConfig("DownloadDetail", "DownloadDetail", CommonUtil.DataConvert.ToString(ckbDownloadDetail.Checked));
            this.DialogResult = DialogResult.OK;
        }

        private void cmbshop_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A value that converts to 0 means no usable selection, so the detail option is
            // cleared.
            if (CommonUtil.DataConvert.ToInt(cmbshop.SelectedValue) == 0)
            {
                this.ckbDownloadDetail.Enabled = false;
                this.ckbDownloadDetail.Checked = false;
                return;
            }

            var shop = _shopService.GetShopById(CommonUtil.DataConvert.ToInt(cmbshop.SelectedValue));
            // When AppType is not 0, the checkbox keeps whatever state it already has.
            if (CommonData.AppType != 0)
            {
                return;
            }

            // The all-shops value -1 passes the zero check above, so its outcome depends on what
            // GetShopById returns for -1.
            if (shop != null && ShopUtil.isHighVer(shop))
            {
                this.ckbDownloadDetail.Enabled = true;
            }
            else
            {
                this.ckbDownloadDetail.Enabled = false;
                this.ckbDownloadDetail.Checked = false;
            }
        }

        private void cmbshop_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void ckbDownloadDetail_CheckedChanged(object sender, EventArgs e)
        {
            // Clearing the box here raises CheckedChanged again with Checked false, so the
            // question is not asked a second time.
            if (ckbDownloadDetail.Checked && MessageBox.Show("同步团购价会导致同步速度变慢，建议不要使用该功能，是否继续使用？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                ckbDownloadDetail.Checked = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// label3 starts hidden, and only the constructor's normal-mode branch shows it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadStateView));
            this.btnOk = new SxkButton();
            this.btnCancel = new SxkButton();
            this.label1 = new Label();
            this.ckbOnsale = new CheckBox();
            this.ckbOffSale = new CheckBox();
            this.cmbshop = new CommonControl.EldaniaCombox(this.components);
            this.label4 = new Label();
            this.ckbDownloadDetail = new CheckBox();
            this.chkByTime = new CheckBox();
            this.dtStartTime = new DateTimePicker();
            this.label2 = new Label();
            this.dtEndTime = new DateTimePicker();
            this.label3 = new Label();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.BackgroundImage = ((Image)(resources.GetObject("btnOk.BackgroundImage")));
            this.btnOk.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnOk.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219);
            this.btnOk.FlatAppearance.BorderSize = 0;
            this.btnOk.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnOk.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnOk.FlatStyle = FlatStyle.Flat;
            this.btnOk.ForeColor = Color.White;
            this.btnOk.Location = new Point(153, 205);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 15;
            this.btnOk.Tag = 0;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ((Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnCancel.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219);
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.Location = new Point(246, 205);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Tag = 0;
            this.btnCancel.Text = "关闭";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(14, 86);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 12);
            this.label1.TabIndex = 16;
            this.label1.Text = "商品状态";
            // 
            // ckbOnsale
            // 
            this.ckbOnsale.AutoSize = true;
            this.ckbOnsale.Location = new Point(72, 85);
            this.ckbOnsale.Name = "ckbOnsale";
            this.ckbOnsale.Size = new Size(84, 16);
            this.ckbOnsale.TabIndex = 17;
            this.ckbOnsale.Text = "上架中商品";
            this.ckbOnsale.UseVisualStyleBackColor = true;
            // 
            // ckbOffSale
            // 
            this.ckbOffSale.AutoSize = true;
            this.ckbOffSale.Location = new Point(172, 85);
            this.ckbOffSale.Name = "ckbOffSale";
            this.ckbOffSale.Size = new Size(84, 16);
            this.ckbOffSale.TabIndex = 18;
            this.ckbOffSale.Text = "下架中商品";
            this.ckbOffSale.UseVisualStyleBackColor = true;
            // 
            // cmbshop
            // 
            this.cmbshop.CType = CommonControl.RedrawStyleTypeEnum.None;
            this.cmbshop.DataSourceImg = null;
            this.cmbshop.DisplayMember = "Name";
            this.cmbshop.DrawMode = DrawMode.OwnerDrawVariable;
            this.cmbshop.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbshop.FormattingEnabled = true;
            this.cmbshop.itemListHeight = 0;
            this.cmbshop.itemListWidth = 0;
            this.cmbshop.Location = new Point(72, 45);
            this.cmbshop.Name = "cmbshop";
            this.cmbshop.SelectBackColor = Color.FromArgb(255, 153, 102);
            this.cmbshop.Size = new Size(390, 22);
            this.cmbshop.TabIndex = 30;
            this.cmbshop.ValueMember = "Value";
            this.cmbshop.DrawItem += new DrawItemEventHandler(this.cmbshop_DrawItem);
            this.cmbshop.SelectedIndexChanged += new EventHandler(this.cmbshop_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(14, 49);
            this.label4.Name = "label4";
            this.label4.Size = new Size(53, 12);
            this.label4.TabIndex = 29;
            this.label4.Text = "选择店铺";
            // 
            // ckbDownloadDetail
            // 
            this.ckbDownloadDetail.AutoSize = true;
            this.ckbDownloadDetail.Location = new Point(15, 167);
            this.ckbDownloadDetail.Name = "ckbDownloadDetail";
            this.ckbDownloadDetail.Size = new Size(180, 16);
            this.ckbDownloadDetail.TabIndex = 31;
            this.ckbDownloadDetail.Text = "同步团购价格（高级版可用）";
            this.ckbDownloadDetail.UseVisualStyleBackColor = true;
            this.ckbDownloadDetail.CheckedChanged += new EventHandler(this.ckbDownloadDetail_CheckedChanged);
            // 
            // chkByTime
            // 
            this.chkByTime.AutoSize = true;
            this.chkByTime.Location = new Point(16, 133);
            this.chkByTime.Name = "chkByTime";
            this.chkByTime.Size = new Size(108, 16);
            this.chkByTime.TabIndex = 32;
            this.chkByTime.Text = "根据时间段同步";
            this.chkByTime.UseVisualStyleBackColor = true;
            // 
            // dtStartTime
            // 
            this.dtStartTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtStartTime.Format = DateTimePickerFormat.Custom;
            this.dtStartTime.Location = new Point(130, 128);
            this.dtStartTime.Name = "dtStartTime";
            this.dtStartTime.Size = new Size(155, 21);
            this.dtStartTime.TabIndex = 53;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(285, 133);
            this.label2.Name = "label2";
            this.label2.Size = new Size(17, 12);
            this.label2.TabIndex = 54;
            this.label2.Text = "至";
            // 
            // dtEndTime
            // 
            this.dtEndTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtEndTime.Format = DateTimePickerFormat.Custom;
            this.dtEndTime.Location = new Point(305, 129);
            this.dtEndTime.Name = "dtEndTime";
            this.dtEndTime.Size = new Size(157, 21);
            this.dtEndTime.TabIndex = 55;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = Color.Red;
            this.label3.Location = new Point(16, 113);
            this.label3.Name = "label3";
            this.label3.Size = new Size(335, 12);
            this.label3.TabIndex = 56;
            this.label3.Text = "注意：如果整店商品数量超过1万，请使用根据时间段同步功能";
            this.label3.Visible = false;
            // 
            // DownloadStateView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(475, 248);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dtEndTime);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtStartTime);
            this.Controls.Add(this.chkByTime);
            this.Controls.Add(this.ckbDownloadDetail);
            this.Controls.Add(this.cmbshop);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ckbOffSale);
            this.Controls.Add(this.ckbOnsale);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DownloadStateView";
            this.Text = "同步商品";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
