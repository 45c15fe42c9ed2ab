/*
 * A dialog that builds one batch pre-sale rule for SKUs from one of two input rows, chosen by
 * radio buttons. Each row has a field selector, a text value and a date. OK copies the checked row
 * into a new PreSaleSkuEntity, stores it in the property and sets DialogResult to OK. Callers
 * should read PreSaleSkuEntity only after an OK result.
 */
using CommonControl;
using CommonUtil;
using garnoro.common;
using garnoro.entity;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace garnoro.view
{
    public class PreSaleSkuSetView : CCWin.Skin_Mac
    {
        /// <summary>
        /// Stays null until OK is clicked.
        /// </summary>
        private PreSaleSkuEntity preSaleSkuEntity;

        private IContainer components;

        private ItemControl.SxkButton btnClose;

        private ItemControl.SxkButton btnOK;

        private RadioButton rdbEquel;

        private Label label1;

        private TextBox txbEquel;

        private Label label2;

        private DateTimePicker timePickerEquel;

        private Label label3;

        private Label label4;

        private DateTimePicker timePickerIndex;

        private Label label5;

        private TextBox txbIndex;

        private Label label6;

        private RadioButton rdbIndex;

        private EldaniaCombox cmbEquel;

        private EldaniaCombox cmbIndex;

        public PreSaleSkuEntity PreSaleSkuEntity
        {
            get
            {
                return this.preSaleSkuEntity;
            }
            set
            {
                this.preSaleSkuEntity = value;
            }
        }

        public PreSaleSkuSetView()
        {
            // Must run before InitCmb, because it creates the combo boxes that InitCmb fills.
            this.InitializeComponent();
            this.InitCmb();
            // Replaces the fixed designer date with a default of three days from now.
            this.timePickerEquel.Value = DateTime.Now.AddDays(3.0);
            this.timePickerIndex.Value = DateTime.Now.AddDays(3.0);
        }
        public void InitCmb()
        {
            // Both combos share this list, so its order defines the index that btnOK_Click stores
            // as SkuType. Reordering the list changes the stored meaning.
            System.Collections.Generic.IList<CommonUtil.Bean> comBoxBeanList = new System.Collections.Generic.List<CommonUtil.Bean>();
            comBoxBeanList.Add(new CommonUtil.Bean("规格值", "specValue"));
            comBoxBeanList.Add(new CommonUtil.Bean("规格编码", "skuoutid"));
            this.cmbIndex.DrawPanel(comBoxBeanList);
            this.cmbEquel.DrawPanel(comBoxBeanList);
        }

        private void cmbEquel_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void cmbIndex_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            PreSaleSkuEntity preSaleSkuEntity = new PreSaleSkuEntity();
            // rdbEquel starts checked. The else branch handles the "包含" row, and the rows are
            // stored as Type 0 and 1.
            if (rdbEquel.Checked)
            {
                preSaleSkuEntity.Type = 0;
                // The index is stored as is, including -1 if no item is selected.
                preSaleSkuEntity.SkuType = cmbEquel.SelectedIndex;
                // The text is not checked, so an empty value is stored.
                preSaleSkuEntity.SkuValue = this.txbEquel.Text;
                // The date is formatted and parsed again to move its time to 23:59:59 on the
                // chosen day, matching the label.
                preSaleSkuEntity.PreTime = DataConvert.ToDateTime(timePickerEquel.Value.ToString("yyyy-MM-dd 23:59:59"));
            }
            else
            {
                preSaleSkuEntity.Type = 1;
                preSaleSkuEntity.SkuType = cmbIndex.SelectedIndex;
                preSaleSkuEntity.SkuValue = this.txbIndex.Text;
                preSaleSkuEntity.PreTime = DataConvert.ToDateTime(timePickerIndex.Value.ToString("yyyy-MM-dd 23:59:59"));
            }
            this.PreSaleSkuEntity = preSaleSkuEntity;
            // Setting DialogResult closes a dialog shown with ShowDialog.
            base.DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Leaves the property unchanged, so the caller gets no new entity.
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PreSaleSkuSetView));
            this.btnClose = new ItemControl.SxkButton();
            this.btnOK = new ItemControl.SxkButton();
            this.rdbEquel = new RadioButton();
            this.label1 = new Label();
            this.txbEquel = new TextBox();
            this.label2 = new Label();
            this.timePickerEquel = new DateTimePicker();
            this.label3 = new Label();
            this.label4 = new Label();
            this.timePickerIndex = new DateTimePicker();
            this.label5 = new Label();
            this.txbIndex = new TextBox();
            this.label6 = new Label();
            this.rdbIndex = new RadioButton();
            this.cmbEquel = new EldaniaCombox(this.components);
            this.cmbIndex = new EldaniaCombox(this.components);
            base.SuspendLayout();
            this.btnClose.BackgroundImage = (Image)resources.GetObject("btnClose.BackgroundImage");
            this.btnClose.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnClose.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219);
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Location = new Point(531, 150);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 18;
            this.btnClose.Tag = 0;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.btnOK.BackgroundImage = (Image)resources.GetObject("btnOK.BackgroundImage");
            this.btnOK.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnOK.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219);
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnOK.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Location = new Point(440, 150);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 17;
            this.btnOK.Tag = 0;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.rdbEquel.AutoSize = true;
            this.rdbEquel.Checked = true;
            this.rdbEquel.Location = new Point(22, 57);
            this.rdbEquel.Name = "rdbEquel";
            this.rdbEquel.Size = new Size(59, 16);
            this.rdbEquel.TabIndex = 19;
            this.rdbEquel.TabStop = true;
            this.rdbEquel.Text = "批量将";
            this.rdbEquel.UseVisualStyleBackColor = true;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(171, 59);
            this.label1.Name = "label1";
            this.label1.Size = new Size(29, 12);
            this.label1.TabIndex = 21;
            this.label1.Text = "等于";
            this.txbEquel.Location = new Point(206, 53);
            this.txbEquel.Name = "txbEquel";
            this.txbEquel.Size = new Size(90, 21);
            this.txbEquel.TabIndex = 22;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(302, 59);
            this.label2.Name = "label2";
            this.label2.Size = new Size(101, 12);
            this.label2.TabIndex = 23;
            this.label2.Text = "的规格预售设置为";
            this.timePickerEquel.CustomFormat = "yyyy-MM-dd";
            this.timePickerEquel.Format = DateTimePickerFormat.Custom;
            this.timePickerEquel.Location = new Point(409, 52);
            this.timePickerEquel.Name = "timePickerEquel";
            this.timePickerEquel.Size = new Size(105, 21);
            this.timePickerEquel.TabIndex = 24;
            this.timePickerEquel.Value = new DateTime(2024, 10, 17, 0, 0, 0, 0);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(520, 59);
            this.label3.Name = "label3";
            this.label3.Size = new Size(89, 12);
            this.label3.TabIndex = 25;
            this.label3.Text = "23:59:59前发出";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(520, 100);
            this.label4.Name = "label4";
            this.label4.Size = new Size(89, 12);
            this.label4.TabIndex = 32;
            this.label4.Text = "23:59:59前发出";
            this.timePickerIndex.CustomFormat = "yyyy-MM-dd";
            this.timePickerIndex.Format = DateTimePickerFormat.Custom;
            this.timePickerIndex.Location = new Point(409, 93);
            this.timePickerIndex.Name = "timePickerIndex";
            this.timePickerIndex.Size = new Size(105, 21);
            this.timePickerIndex.TabIndex = 31;
            this.timePickerIndex.Value = new DateTime(2024, 10, 17, 0, 0, 0, 0);
            this.label5.AutoSize = true;
            this.label5.Location = new Point(302, 100);
            this.label5.Name = "label5";
            this.label5.Size = new Size(101, 12);
            this.label5.TabIndex = 30;
            this.label5.Text = "的规格预售设置为";
            this.txbIndex.Location = new Point(206, 93);
            this.txbIndex.Name = "txbIndex";
            this.txbIndex.Size = new Size(90, 21);
            this.txbIndex.TabIndex = 29;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(171, 100);
            this.label6.Name = "label6";
            this.label6.Size = new Size(29, 12);
            this.label6.TabIndex = 28;
            this.label6.Text = "包含";
            this.rdbIndex.AutoSize = true;
            this.rdbIndex.Location = new Point(22, 98);
            this.rdbIndex.Name = "rdbIndex";
            this.rdbIndex.Size = new Size(59, 16);
            this.rdbIndex.TabIndex = 26;
            this.rdbIndex.Text = "批量将";
            this.rdbIndex.UseVisualStyleBackColor = true;
            this.cmbEquel.CType = RedrawStyleTypeEnum.Default;
            this.cmbEquel.DataSourceImg = (System.Collections.Generic.IList<CommonUtil.BeanWithImg>)null;
            this.cmbEquel.DisplayMember = "Name";
            this.cmbEquel.DrawMode = DrawMode.OwnerDrawVariable;
            this.cmbEquel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbEquel.FormattingEnabled = true;
            this.cmbEquel.itemListHeight = 0;
            this.cmbEquel.itemListWidth = 0;
            this.cmbEquel.Location = new Point(85, 52);
            this.cmbEquel.Name = "cmbEquel";
            this.cmbEquel.SelectBackColor = Color.FromArgb(255, 153, 102);
            this.cmbEquel.Size = new Size(80, 22);
            this.cmbEquel.TabIndex = 63;
            this.cmbEquel.ValueMember = "Value";
            this.cmbEquel.DrawItem += new DrawItemEventHandler(this.cmbEquel_DrawItem);
            this.cmbIndex.CType = RedrawStyleTypeEnum.Default;
            this.cmbIndex.DataSourceImg = (System.Collections.Generic.IList<CommonUtil.BeanWithImg>)null;
            this.cmbIndex.DisplayMember = "Name";
            this.cmbIndex.DrawMode = DrawMode.OwnerDrawVariable;
            this.cmbIndex.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbIndex.FormattingEnabled = true;
            this.cmbIndex.itemListHeight = 0;
            this.cmbIndex.itemListWidth = 0;
            this.cmbIndex.Location = new Point(85, 95);
            this.cmbIndex.Name = "cmbIndex";
            this.cmbIndex.SelectBackColor = Color.FromArgb(255, 153, 102);
            this.cmbIndex.Size = new Size(80, 22);
            this.cmbIndex.TabIndex = 64;
            this.cmbIndex.ValueMember = "Value";
            this.cmbIndex.DrawItem += new DrawItemEventHandler(this.cmbIndex_DrawItem);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.BackColor = Color.White;
            base.ClientSize = new Size(632, 204);
            base.Controls.Add(this.cmbIndex);
            base.Controls.Add(this.cmbEquel);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.timePickerIndex);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.txbIndex);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.rdbIndex);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.timePickerEquel);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.txbEquel);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.rdbEquel);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.btnOK);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "PreSaleSkuSetView";
            this.Text = "设置sku规格预售";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
