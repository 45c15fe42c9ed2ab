/*
 * A Windows Forms dialog that saves the user's choice of presale mode to user configuration under
 * the "Presale" and "groupPresale" sections. It offers three options: no presale with a promised
 * shipping time of 24 or 48 hours, presale until a fixed date, or shipping a chosen number of days
 * after payment. The constructor fills the day list. The OK handler then writes only the keys that
 * belong to the chosen branch, so keys from other branches keep whatever was stored before.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using garnoro.common;
using CommonUtil;
using garnoro.service;

namespace garnoro.view
{
    public class PreSaleSetView : CCWin.Skin_Mac
    {
        #region 属性
        #endregion


        #region 构造函数
        // 方法: public PreSaleSetView()
        ///<summary>
        ///功能：构造函数
        ///参数：
        ///返回：
        ///异常：
        ///编写时间：2019-10-10
        ///</summary>
        public PreSaleSetView()
        {
            // Controls are created here, so this must run before the styling lines and before
            // initView touches them.
            InitializeComponent();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
            initView();
        }
        #endregion


        #region 私有方法
        private void initView()
        {
            // The default date is three days after today's midnight.
            dtpresaleTime.Value = DateTime.Now.Date.AddDays(3);
            IList<Bean> dataSource = new List<Bean>();
            // This fills 13 entries, for 3 through 15 days.
            for (var i = 3; i < 16; i++)
            {
                // Each entry pairs a day count with that span in seconds, e.g. 3 gives "259200".
                var temp = new Bean(i.ToString(), DataConvert.ToString(i * 24 * 60 * 60));
                dataSource.Add(temp);
            }
            cmbSendDay.DrawPanel(dataSource);
        }
        #endregion


        #region UI事件
        // 方法: private void btnOK_Click(object sender, EventArgs e)
        ///<summary>
        ///功能：保存预售设置
        ///参数：
        ///sender 事件发送者
        ///e 参数
        ///返回：
        ///异常：
        ///编写时间：2019-10-10
        ///</summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string value = string.Empty;
            string groupPresale = string.Empty;
            // If none of the three mode buttons is checked, control falls into the
            // days-after-payment branch.
            if (!rdbNotPresale.Checked)
            {
                value = "true";
                if (!rdbPresale.Checked)
                {
                     groupPresale = "true";
                     // The stored value is the selected entry's seconds, not its day count.
                     ConfigUtil.SaveUserConfig("Presale", "groupPresaleDay", DataConvert.ToString(cmbSendDay.SelectedValue));
                }
                else
                {
                     groupPresale = "false";
                     ConfigUtil.SaveUserConfig("Presale", "PresaleTime", dtpresaleTime.Value.ToString("yyyy-MM-dd HH:mm:ss"));
                }
            }
            else
            {
                value = "false";
                groupPresale = "false";
                // Any state other than 24 hours being checked saves 48 hours (172800 seconds),
                // which matches the designer's default.
                if (rdb24H.Checked)
                {
                    ConfigUtil.SaveUserConfig("Presale", "shipment_limit_second", "86400"); 
                }
                else
                {
                    ConfigUtil.SaveUserConfig("Presale", "shipment_limit_second", "172800"); 
                }
            }
            // These two flags are written on every save: "true"/"true" for days after payment,
            // "true"/"false" for a fixed date, and "false"/"false" for no presale.
            ConfigUtil.SaveUserConfig("Presale", "PresaleValue", value);
            ConfigUtil.SaveUserConfig("groupPresale", "groupPresale", groupPresale);

            // On a dialog shown modally, setting DialogResult closes it and tells the caller to
            // read the saved settings.
            this.DialogResult = DialogResult.OK;
        }

        // 方法: private void btnClose_Click(object sender, EventArgs e)
        ///<summary>
        ///功能：关闭窗口
        ///参数：
        ///sender 事件发送者
        ///e 参数
        ///返回：
        ///异常：
        ///编写时间：2019-10-10
        ///</summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        private void cmbSendDay_DrawItem(object sender, DrawItemEventArgs e)
        {
            // cmbSendDay uses owner-drawn items, so without this handler its entries would not be
            // painted.
            CommonHelper.CmbDrawItem(sender, e);
        }


        private void PreSaleSetView_Load(object sender, EventArgs e)
        {

        }

        private void rdbNotPresale_CheckedChanged(object sender, EventArgs e)
        {
            // The panel starts visible because nothing hides it before the first change. The
            // 24h/48h buttons sit inside the panel, so they form their own radio group apart from
            // the three mode buttons.
            if (rdbNotPresale.Checked)
            {
                panelSendTime.Visible = true;
            }
            else
            {
                panelSendTime.Visible = false;
            }
        }
        #endregion


        #region 窗体设计
        private IContainer components = null;
        private RadioButton rdbNotPresale;
        private RadioButton rdbPresale;
        private DateTimePicker dtpresaleTime;
        private Label label16;
        private ItemControl.SxkButton btnOK;
        private ItemControl.SxkButton btnClose;
        private RadioButton rdbSkuPreSale;
        private Label label1;
        private Label label2;
        private CommonControl.EldaniaCombox cmbSendDay;
        private Panel panelSendTime;
        private RadioButton rdb48H;
        private RadioButton rdb24H;
        private Label label3;

        protected override void Dispose(bool disposing)
        {
            // components owns cmbSendDay, which was constructed with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PreSaleSetView));
            this.rdbNotPresale = new RadioButton();
            this.rdbPresale = new RadioButton();
            this.dtpresaleTime = new DateTimePicker();
            this.label16 = new Label();
            this.rdbSkuPreSale = new RadioButton();
            this.label1 = new Label();
            this.label2 = new Label();
            this.cmbSendDay = new CommonControl.EldaniaCombox(this.components);
            this.btnClose = new ItemControl.SxkButton();
            this.btnOK = new ItemControl.SxkButton();
            this.panelSendTime = new Panel();
            this.rdb48H = new RadioButton();
            this.rdb24H = new RadioButton();
            this.label3 = new Label();
            this.panelSendTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // rdbNotPresale
            // 
            this.rdbNotPresale.AutoSize = true;
            this.rdbNotPresale.Location = new Point(41, 64);
            this.rdbNotPresale.Name = "rdbNotPresale";
            this.rdbNotPresale.Size = new Size(59, 16);
            this.rdbNotPresale.TabIndex = 0;
            this.rdbNotPresale.TabStop = true;
            this.rdbNotPresale.Text = "非预售";
            this.rdbNotPresale.UseVisualStyleBackColor = true;
            this.rdbNotPresale.CheckedChanged += new EventHandler(this.rdbNotPresale_CheckedChanged);
            // 
            // rdbPresale
            // 
            this.rdbPresale.AutoSize = true;
            this.rdbPresale.Location = new Point(42, 102);
            this.rdbPresale.Name = "rdbPresale";
            this.rdbPresale.Size = new Size(47, 16);
            this.rdbPresale.TabIndex = 1;
            this.rdbPresale.TabStop = true;
            this.rdbPresale.Text = "预售";
            this.rdbPresale.UseVisualStyleBackColor = true;
            // 
            // dtpresaleTime
            // 
            this.dtpresaleTime.CustomFormat = "yyyy-MM-dd";
            this.dtpresaleTime.Format = DateTimePickerFormat.Custom;
            this.dtpresaleTime.Location = new Point(93, 100);
            this.dtpresaleTime.Name = "dtpresaleTime";
            this.dtpresaleTime.Size = new Size(102, 21);
            this.dtpresaleTime.TabIndex = 53;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = SystemColors.ActiveCaption;
            this.label16.Location = new Point(9, 39);
            this.label16.Name = "label16";
            this.label16.Size = new Size(311, 12);
            this.label16.TabIndex = 56;
            this.label16.Text = "提示：预售时间不能小于当前时间+承诺发货时间+1天之和";
            // 
            // rdbSkuPreSale
            // 
            this.rdbSkuPreSale.AutoSize = true;
            this.rdbSkuPreSale.Location = new Point(41, 143);
            this.rdbSkuPreSale.Name = "rdbSkuPreSale";
            this.rdbSkuPreSale.Size = new Size(71, 16);
            this.rdbSkuPreSale.TabIndex = 59;
            this.rdbSkuPreSale.TabStop = true;
            this.rdbSkuPreSale.Text = "时段预售";
            this.rdbSkuPreSale.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = SystemColors.ActiveCaptionText;
            this.label1.Location = new Point(118, 145);
            this.label1.Name = "label1";
            this.label1.Size = new Size(65, 12);
            this.label1.TabIndex = 60;
            this.label1.Text = "支付成功后";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = SystemColors.ActiveCaptionText;
            this.label2.Location = new Point(234, 145);
            this.label2.Name = "label2";
            this.label2.Size = new Size(41, 12);
            this.label2.TabIndex = 61;
            this.label2.Text = "天发货";
            // 
            // cmbSendDay
            // 
            this.cmbSendDay.CType = default(CommonControl.RedrawStyleTypeEnum);
            this.cmbSendDay.DataSourceImg = null;
            this.cmbSendDay.DisplayMember = "Name";
            this.cmbSendDay.DrawMode = DrawMode.OwnerDrawVariable;
            this.cmbSendDay.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSendDay.FormattingEnabled = true;
            this.cmbSendDay.itemListHeight = 0;
            this.cmbSendDay.itemListWidth = 0;
            this.cmbSendDay.Location = new Point(184, 141);
            this.cmbSendDay.Name = "cmbSendDay";
            this.cmbSendDay.SelectBackColor = Color.FromArgb(255, 153, 102);
            this.cmbSendDay.Size = new Size(44, 22);
            this.cmbSendDay.TabIndex = 62;
            this.cmbSendDay.ValueMember = "Value";
            this.cmbSendDay.DrawItem += new DrawItemEventHandler(this.cmbSendDay_DrawItem);
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImage = (Image)resources.GetObject("btnClose.BackgroundImage");
            this.btnClose.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnClose.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219);
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Location = new Point(306, 174);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 58;
            this.btnClose.Tag = 0;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackgroundImage = (Image)resources.GetObject("btnOK.BackgroundImage");
            this.btnOK.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnOK.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219);
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnOK.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Location = new Point(213, 174);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 57;
            this.btnOK.Tag = 0;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // panelSendTime
            // 
            this.panelSendTime.Controls.Add(this.rdb48H);
            this.panelSendTime.Controls.Add(this.rdb24H);
            this.panelSendTime.Controls.Add(this.label3);
            this.panelSendTime.Location = new Point(106, 55);
            this.panelSendTime.Name = "panelSendTime";
            this.panelSendTime.Size = new Size(270, 34);
            this.panelSendTime.TabIndex = 76;
            // 
            // rdb48H
            // 
            this.rdb48H.Anchor = AnchorStyles.None;
            this.rdb48H.AutoSize = true;
            this.rdb48H.Checked = true;
            this.rdb48H.Location = new Point(183, 10);
            this.rdb48H.Name = "rdb48H";
            this.rdb48H.Size = new Size(59, 16);
            this.rdb48H.TabIndex = 75;
            this.rdb48H.TabStop = true;
            this.rdb48H.Text = "48小时";
            this.rdb48H.UseVisualStyleBackColor = true;
            // 
            // rdb24H
            // 
            this.rdb24H.Anchor = AnchorStyles.None;
            this.rdb24H.AutoSize = true;
            this.rdb24H.Location = new Point(102, 9);
            this.rdb24H.Name = "rdb24H";
            this.rdb24H.Size = new Size(59, 16);
            this.rdb24H.TabIndex = 74;
            this.rdb24H.Text = "24小时";
            this.rdb24H.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.None;
            this.label3.AutoSize = true;
            this.label3.ForeColor = SystemColors.ActiveCaptionText;
            this.label3.Location = new Point(3, 11);
            this.label3.Name = "label3";
            this.label3.Size = new Size(77, 12);
            this.label3.TabIndex = 73;
            this.label3.Text = "承诺发货时间";
            // 
            // PreSaleSetView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(401, 209);
            this.Controls.Add(this.panelSendTime);
            this.Controls.Add(this.cmbSendDay);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rdbSkuPreSale);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.dtpresaleTime);
            this.Controls.Add(this.rdbPresale);
            this.Controls.Add(this.rdbNotPresale);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PreSaleSetView";
            this.Text = "预售商品设置";
            this.Load += new EventHandler(this.PreSaleSetView_Load);
            this.panelSendTime.ResumeLayout(false);
            this.panelSendTime.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
