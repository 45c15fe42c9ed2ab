using System;
using System.Collections.Generic;

namespace garnoro.view
{
    partial class XHSToPddView
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XHSToPddView));
            this.label1 = new System.Windows.Forms.Label();
            this.cmbXHSShop = new CommonControl.EldaniaCombox(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.cmbPddShop = new CommonControl.EldaniaCombox(this.components);
            this.cmbTemplate = new CommonControl.EldaniaCombox(this.components);
            this.label14 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbCat4 = new CommonControl.EldaniaCombox(this.components);
            this.cmbCat3 = new CommonControl.EldaniaCombox(this.components);
            this.cmbCat2 = new CommonControl.EldaniaCombox(this.components);
            this.cmbCat1 = new CommonControl.EldaniaCombox(this.components);
            this.label18 = new System.Windows.Forms.Label();
            this.dtpresaleTime = new System.Windows.Forms.DateTimePicker();
            this.ckbIsPreSale = new System.Windows.Forms.CheckBox();
            this.txbAddTo = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txbMultipliedBy = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.dgvItem = new System.Windows.Forms.DataGridView();
            this.chkValue = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDYCategory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.linkSelectAll = new System.Windows.Forms.LinkLabel();
            this.linkNotSelect = new System.Windows.Forms.LinkLabel();
            this.chkNotOnsale = new System.Windows.Forms.CheckBox();
            this.chkOnsale = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbDdCat = new CommonControl.EldaniaCombox(this.components);
            this.btnCancle = new garnoro.view.ItemControl.SxkButton();
            this.btnOK = new garnoro.view.ItemControl.SxkButton();
            this.btnGetItems = new garnoro.view.ItemControl.SxkButton();
            this.btnRlushTemplate = new garnoro.view.ItemControl.SxkButton();
            this.btnDeleteDYShop = new garnoro.view.ItemControl.SxkButton();
            this.btnUpdateDYShop = new garnoro.view.ItemControl.SxkButton();
            this.btnSetXHSShop = new garnoro.view.ItemControl.SxkButton();
            this.lableCount = new System.Windows.Forms.Label();
            this.ckbAutoCat = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "从店铺";
            // 
            // cmbXHSShop
            // 
            this.cmbXHSShop.CType = CommonControl.RedrawStyleTypeEnum.NONE;
            this.cmbXHSShop.DataSourceImg = null;
            this.cmbXHSShop.DisplayMember = "Name";
            this.cmbXHSShop.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbXHSShop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbXHSShop.FormattingEnabled = true;
            this.cmbXHSShop.itemListHeight = 0;
            this.cmbXHSShop.itemListWidth = 0;
            this.cmbXHSShop.Location = new System.Drawing.Point(72, 49);
            this.cmbXHSShop.Name = "cmbXHSShop";
            this.cmbXHSShop.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbXHSShop.Size = new System.Drawing.Size(128, 22);
            this.cmbXHSShop.TabIndex = 68;
            this.cmbXHSShop.ValueMember = "Value";
            this.cmbXHSShop.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbDyCat_DrawItem);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(25, 83);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 69;
            this.label2.Text = "复制到";
            // 
            // cmbPddShop
            // 
            this.cmbPddShop.CType = CommonControl.RedrawStyleTypeEnum.NONE;
            this.cmbPddShop.DataSourceImg = null;
            this.cmbPddShop.DisplayMember = "Name";
            this.cmbPddShop.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbPddShop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPddShop.FormattingEnabled = true;
            this.cmbPddShop.itemListHeight = 0;
            this.cmbPddShop.itemListWidth = 0;
            this.cmbPddShop.Location = new System.Drawing.Point(72, 80);
            this.cmbPddShop.Name = "cmbPddShop";
            this.cmbPddShop.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbPddShop.Size = new System.Drawing.Size(128, 22);
            this.cmbPddShop.TabIndex = 70;
            this.cmbPddShop.ValueMember = "Value";
            this.cmbPddShop.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbPddShop_DrawItem);
            this.cmbPddShop.SelectedIndexChanged += new System.EventHandler(this.cmbPddShop_SelectedIndexChanged);
            // 
            // cmbTemplate
            // 
            this.cmbTemplate.CType = CommonControl.RedrawStyleTypeEnum.NONE;
            this.cmbTemplate.DataSourceImg = null;
            this.cmbTemplate.DisplayMember = "Name";
            this.cmbTemplate.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTemplate.FormattingEnabled = true;
            this.cmbTemplate.itemListHeight = 0;
            this.cmbTemplate.itemListWidth = 0;
            this.cmbTemplate.Location = new System.Drawing.Point(281, 80);
            this.cmbTemplate.Name = "cmbTemplate";
            this.cmbTemplate.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbTemplate.Size = new System.Drawing.Size(109, 22);
            this.cmbTemplate.TabIndex = 75;
            this.cmbTemplate.ValueMember = "Value";
            this.cmbTemplate.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbTemplate_DrawItem);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(214, 83);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 12);
            this.label14.TabIndex = 74;
            this.label14.Text = "运费模板：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 111);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 81;
            this.label3.Text = "商品类目";
            // 
            // cmbCat4
            // 
            this.cmbCat4.CType = CommonControl.RedrawStyleTypeEnum.NONE;
            this.cmbCat4.DataSourceImg = null;
            this.cmbCat4.DisplayMember = "Name";
            this.cmbCat4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbCat4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCat4.FormattingEnabled = true;
            this.cmbCat4.itemListHeight = 0;
            this.cmbCat4.itemListWidth = 0;
            this.cmbCat4.Location = new System.Drawing.Point(342, 108);
            this.cmbCat4.Name = "cmbCat4";
            this.cmbCat4.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbCat4.Size = new System.Drawing.Size(84, 22);
            this.cmbCat4.TabIndex = 80;
            this.cmbCat4.ValueMember = "Value";
            this.cmbCat4.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbCat4_DrawItem);
            // 
            // cmbCat3
            // 
            this.cmbCat3.CType = CommonControl.RedrawStyleTypeEnum.NONE;
            this.cmbCat3.DataSourceImg = null;
            this.cmbCat3.DisplayMember = "Name";
            this.cmbCat3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbCat3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCat3.FormattingEnabled = true;
            this.cmbCat3.itemListHeight = 0;
            this.cmbCat3.itemListWidth = 0;
            this.cmbCat3.Location = new System.Drawing.Point(252, 108);
            this.cmbCat3.Name = "cmbCat3";
            this.cmbCat3.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbCat3.Size = new System.Drawing.Size(84, 22);
            this.cmbCat3.TabIndex = 79;
            this.cmbCat3.ValueMember = "Value";
            this.cmbCat3.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbCat3_DrawItem);
            this.cmbCat3.SelectedIndexChanged += new System.EventHandler(this.cmbDYCat3_SelectedIndexChanged);
            // 
            // cmbCat2
            // 
            this.cmbCat2.CType = CommonControl.RedrawStyleTypeEnum.NONE;
            this.cmbCat2.DataSourceImg = null;
            this.cmbCat2.DisplayMember = "Name";
            this.cmbCat2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbCat2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCat2.FormattingEnabled = true;
            this.cmbCat2.itemListHeight = 0;
            this.cmbCat2.itemListWidth = 0;
            this.cmbCat2.Location = new System.Drawing.Point(162, 108);
            this.cmbCat2.Name = "cmbCat2";
            this.cmbCat2.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbCat2.Size = new System.Drawing.Size(84, 22);
            this.cmbCat2.TabIndex = 78;
            this.cmbCat2.ValueMember = "Value";
            this.cmbCat2.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbCat2_DrawItem);
            this.cmbCat2.SelectedIndexChanged += new System.EventHandler(this.cmbDYCat2_SelectedIndexChanged);
            // 
            // cmbCat1
            // 
            this.cmbCat1.CType = CommonControl.RedrawStyleTypeEnum.NONE;
            this.cmbCat1.DataSourceImg = null;
            this.cmbCat1.DisplayMember = "Name";
            this.cmbCat1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbCat1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCat1.FormattingEnabled = true;
            this.cmbCat1.itemListHeight = 0;
            this.cmbCat1.itemListWidth = 0;
            this.cmbCat1.Location = new System.Drawing.Point(72, 108);
            this.cmbCat1.Name = "cmbCat1";
            this.cmbCat1.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbCat1.Size = new System.Drawing.Size(84, 22);
            this.cmbCat1.TabIndex = 77;
            this.cmbCat1.ValueMember = "Value";
            this.cmbCat1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbCat1_DrawItem);
            this.cmbCat1.SelectedIndexChanged += new System.EventHandler(this.cmbDYCat1_SelectedIndexChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Red;
            this.label18.Location = new System.Drawing.Point(181, 143);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(251, 12);
            this.label18.TabIndex = 84;
            this.label18.Text = "预售时间不能小于当前时间+承诺发货时间+1天";
            // 
            // dtpresaleTime
            // 
            this.dtpresaleTime.CustomFormat = "yyyy-MM-dd";
            this.dtpresaleTime.Enabled = false;
            this.dtpresaleTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpresaleTime.Location = new System.Drawing.Point(72, 138);
            this.dtpresaleTime.Name = "dtpresaleTime";
            this.dtpresaleTime.Size = new System.Drawing.Size(102, 21);
            this.dtpresaleTime.TabIndex = 83;
            // 
            // ckbIsPreSale
            // 
            this.ckbIsPreSale.AutoSize = true;
            this.ckbIsPreSale.Location = new System.Drawing.Point(18, 141);
            this.ckbIsPreSale.Name = "ckbIsPreSale";
            this.ckbIsPreSale.Size = new System.Drawing.Size(48, 16);
            this.ckbIsPreSale.TabIndex = 82;
            this.ckbIsPreSale.Text = "预售";
            this.ckbIsPreSale.UseVisualStyleBackColor = true;
            // 
            // txbAddTo
            // 
            this.txbAddTo.Location = new System.Drawing.Point(286, 167);
            this.txbAddTo.Name = "txbAddTo";
            this.txbAddTo.Size = new System.Drawing.Size(56, 21);
            this.txbAddTo.TabIndex = 88;
            this.txbAddTo.Text = "0";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(263, 170);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(17, 12);
            this.label10.TabIndex = 87;
            this.label10.Text = "加";
            // 
            // txbMultipliedBy
            // 
            this.txbMultipliedBy.Location = new System.Drawing.Point(201, 167);
            this.txbMultipliedBy.Name = "txbMultipliedBy";
            this.txbMultipliedBy.Size = new System.Drawing.Size(56, 21);
            this.txbMultipliedBy.TabIndex = 86;
            this.txbMultipliedBy.Text = "1.08";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(16, 170);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(179, 12);
            this.label9.TabIndex = 85;
            this.label9.Text = "价格修改：团购价格=抓取价格乘";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(350, 171);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(401, 12);
            this.label8.TabIndex = 89;
            this.label8.Text = "注意：拼多多规定，加价幅度不可超过原平台的8%。超过一律设为加价8%。";
            // 
            // dgvItem
            // 
            this.dgvItem.AllowUserToAddRows = false;
            this.dgvItem.AllowUserToDeleteRows = false;
            this.dgvItem.AllowUserToResizeColumns = false;
            this.dgvItem.AllowUserToResizeRows = false;
            this.dgvItem.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgvItem.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.chkValue,
            this.colItemName,
            this.colDYCategory,
            this.colID});
            this.dgvItem.Location = new System.Drawing.Point(14, 247);
            this.dgvItem.Name = "dgvItem";
            this.dgvItem.ReadOnly = true;
            this.dgvItem.RowHeadersVisible = false;
            this.dgvItem.RowTemplate.Height = 28;
            this.dgvItem.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvItem.Size = new System.Drawing.Size(891, 386);
            this.dgvItem.TabIndex = 97;
            this.dgvItem.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvItem_CellClick);
            // 
            // chkValue
            // 
            this.chkValue.HeaderText = "";
            this.chkValue.Name = "chkValue";
            this.chkValue.ReadOnly = true;
            this.chkValue.Width = 50;
            // 
            // colItemName
            // 
            this.colItemName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colItemName.HeaderText = "商品名称";
            this.colItemName.Name = "colItemName";
            this.colItemName.ReadOnly = true;
            // 
            // colDYCategory
            // 
            this.colDYCategory.HeaderText = "小红书商品类目";
            this.colDYCategory.Name = "colDYCategory";
            this.colDYCategory.ReadOnly = true;
            this.colDYCategory.Width = 250;
            // 
            // colID
            // 
            this.colID.HeaderText = "商品id";
            this.colID.Name = "colID";
            this.colID.ReadOnly = true;
            // 
            // linkSelectAll
            // 
            this.linkSelectAll.AutoSize = true;
            this.linkSelectAll.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkSelectAll.Location = new System.Drawing.Point(18, 640);
            this.linkSelectAll.Name = "linkSelectAll";
            this.linkSelectAll.Size = new System.Drawing.Size(29, 12);
            this.linkSelectAll.TabIndex = 98;
            this.linkSelectAll.TabStop = true;
            this.linkSelectAll.Text = "全选";
            this.linkSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSelectAll_LinkClicked);
            // 
            // linkNotSelect
            // 
            this.linkNotSelect.AutoSize = true;
            this.linkNotSelect.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkNotSelect.Location = new System.Drawing.Point(57, 640);
            this.linkNotSelect.Name = "linkNotSelect";
            this.linkNotSelect.Size = new System.Drawing.Size(41, 12);
            this.linkNotSelect.TabIndex = 99;
            this.linkNotSelect.TabStop = true;
            this.linkNotSelect.Text = "全不选";
            this.linkNotSelect.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkNotSelect_LinkClicked);
            // 
            // chkNotOnsale
            // 
            this.chkNotOnsale.AutoSize = true;
            this.chkNotOnsale.Location = new System.Drawing.Point(154, 196);
            this.chkNotOnsale.Name = "chkNotOnsale";
            this.chkNotOnsale.Size = new System.Drawing.Size(72, 16);
            this.chkNotOnsale.TabIndex = 102;
            this.chkNotOnsale.Text = "下架商品";
            this.chkNotOnsale.UseVisualStyleBackColor = true;
            this.chkNotOnsale.Visible = false;
            // 
            // chkOnsale
            // 
            this.chkOnsale.AutoSize = true;
            this.chkOnsale.Location = new System.Drawing.Point(77, 196);
            this.chkOnsale.Name = "chkOnsale";
            this.chkOnsale.Size = new System.Drawing.Size(72, 16);
            this.chkOnsale.TabIndex = 101;
            this.chkOnsale.Text = "上架商品";
            this.chkOnsale.UseVisualStyleBackColor = true;
            this.chkOnsale.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 197);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 100;
            this.label4.Text = "商品状态：";
            this.label4.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(556, 223);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 103;
            this.label5.Text = "类目：";
            // 
            // cmbDdCat
            // 
            this.cmbDdCat.CType = CommonControl.RedrawStyleTypeEnum.NONE;
            this.cmbDdCat.DataSourceImg = null;
            this.cmbDdCat.DisplayMember = "Name";
            this.cmbDdCat.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbDdCat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDdCat.FormattingEnabled = true;
            this.cmbDdCat.itemListHeight = 0;
            this.cmbDdCat.itemListWidth = 0;
            this.cmbDdCat.Location = new System.Drawing.Point(599, 218);
            this.cmbDdCat.Name = "cmbDdCat";
            this.cmbDdCat.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbDdCat.Size = new System.Drawing.Size(303, 22);
            this.cmbDdCat.TabIndex = 104;
            this.cmbDdCat.ValueMember = "Value";
            this.cmbDdCat.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbDyCat_DrawItem);
            this.cmbDdCat.SelectedIndexChanged += new System.EventHandler(this.cmbDyCat_SelectedIndexChanged);
            // 
            // btnCancle
            // 
            this.btnCancle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancle.BackgroundImage")));
            this.btnCancle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancle.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnCancle.FlatAppearance.BorderSize = 0;
            this.btnCancle.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancle.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancle.ForeColor = System.Drawing.Color.White;
            this.btnCancle.Location = new System.Drawing.Point(827, 643);
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.Size = new System.Drawing.Size(75, 23);
            this.btnCancle.TabIndex = 96;
            this.btnCancle.Tag = 0;
            this.btnCancle.Text = "取消";
            this.btnCancle.UseVisualStyleBackColor = true;
            this.btnCancle.Click += new System.EventHandler(this.btnCancle_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(738, 643);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 95;
            this.btnOK.Tag = 0;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnGetItems
            // 
            this.btnGetItems.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnGetItems.BackgroundImage")));
            this.btnGetItems.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnGetItems.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnGetItems.FlatAppearance.BorderSize = 0;
            this.btnGetItems.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnGetItems.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnGetItems.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGetItems.ForeColor = System.Drawing.Color.White;
            this.btnGetItems.Location = new System.Drawing.Point(15, 218);
            this.btnGetItems.Name = "btnGetItems";
            this.btnGetItems.Size = new System.Drawing.Size(148, 23);
            this.btnGetItems.TabIndex = 93;
            this.btnGetItems.Tag = 0;
            this.btnGetItems.Text = "获取商品";
            this.btnGetItems.UseVisualStyleBackColor = true;
            this.btnGetItems.Click += new System.EventHandler(this.btnGetItems_Click);
            // 
            // btnRlushTemplate
            // 
            this.btnRlushTemplate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRlushTemplate.BackgroundImage")));
            this.btnRlushTemplate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRlushTemplate.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnRlushTemplate.FlatAppearance.BorderSize = 0;
            this.btnRlushTemplate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnRlushTemplate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnRlushTemplate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRlushTemplate.ForeColor = System.Drawing.Color.White;
            this.btnRlushTemplate.Location = new System.Drawing.Point(397, 78);
            this.btnRlushTemplate.Name = "btnRlushTemplate";
            this.btnRlushTemplate.Size = new System.Drawing.Size(75, 23);
            this.btnRlushTemplate.TabIndex = 76;
            this.btnRlushTemplate.Tag = 0;
            this.btnRlushTemplate.Text = "刷新模板";
            this.btnRlushTemplate.UseVisualStyleBackColor = true;
            this.btnRlushTemplate.Click += new System.EventHandler(this.cmbDYTemplate_SelectedIndexChanged);
            // 
            // btnDeleteDYShop
            // 
            this.btnDeleteDYShop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDeleteDYShop.BackgroundImage")));
            this.btnDeleteDYShop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDeleteDYShop.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnDeleteDYShop.FlatAppearance.BorderSize = 0;
            this.btnDeleteDYShop.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDeleteDYShop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDeleteDYShop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteDYShop.ForeColor = System.Drawing.Color.White;
            this.btnDeleteDYShop.Location = new System.Drawing.Point(434, 47);
            this.btnDeleteDYShop.Name = "btnDeleteDYShop";
            this.btnDeleteDYShop.Size = new System.Drawing.Size(98, 23);
            this.btnDeleteDYShop.TabIndex = 73;
            this.btnDeleteDYShop.Tag = 0;
            this.btnDeleteDYShop.Text = "删除当前店铺";
            this.btnDeleteDYShop.UseVisualStyleBackColor = true;
            this.btnDeleteDYShop.Click += new System.EventHandler(this.button10_Click);
            // 
            // btnUpdateDYShop
            // 
            this.btnUpdateDYShop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUpdateDYShop.BackgroundImage")));
            this.btnUpdateDYShop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnUpdateDYShop.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnUpdateDYShop.FlatAppearance.BorderSize = 0;
            this.btnUpdateDYShop.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnUpdateDYShop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnUpdateDYShop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdateDYShop.ForeColor = System.Drawing.Color.White;
            this.btnUpdateDYShop.Location = new System.Drawing.Point(321, 48);
            this.btnUpdateDYShop.Name = "btnUpdateDYShop";
            this.btnUpdateDYShop.Size = new System.Drawing.Size(98, 23);
            this.btnUpdateDYShop.TabIndex = 72;
            this.btnUpdateDYShop.Tag = 0;
            this.btnUpdateDYShop.Text = "修改当前店铺";
            this.btnUpdateDYShop.UseVisualStyleBackColor = true;
            this.btnUpdateDYShop.Click += new System.EventHandler(this.button11_Click);
            // 
            // btnSetXHSShop
            // 
            this.btnSetXHSShop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSetXHSShop.BackgroundImage")));
            this.btnSetXHSShop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSetXHSShop.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnSetXHSShop.FlatAppearance.BorderSize = 0;
            this.btnSetXHSShop.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSetXHSShop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSetXHSShop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetXHSShop.ForeColor = System.Drawing.Color.White;
            this.btnSetXHSShop.Location = new System.Drawing.Point(207, 48);
            this.btnSetXHSShop.Name = "btnSetXHSShop";
            this.btnSetXHSShop.Size = new System.Drawing.Size(98, 23);
            this.btnSetXHSShop.TabIndex = 71;
            this.btnSetXHSShop.Tag = 0;
            this.btnSetXHSShop.Text = "配置小红书店铺";
            this.btnSetXHSShop.UseVisualStyleBackColor = true;
            this.btnSetXHSShop.Click += new System.EventHandler(this.button14_Click);
            // 
            // lableCount
            // 
            this.lableCount.AutoSize = true;
            this.lableCount.Location = new System.Drawing.Point(152, 640);
            this.lableCount.Name = "lableCount";
            this.lableCount.Size = new System.Drawing.Size(0, 12);
            this.lableCount.TabIndex = 105;
            // 
            // ckbAutoCat
            // 
            this.ckbAutoCat.AutoSize = true;
            this.ckbAutoCat.Checked = true;
            this.ckbAutoCat.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbAutoCat.Location = new System.Drawing.Point(436, 111);
            this.ckbAutoCat.Name = "ckbAutoCat";
            this.ckbAutoCat.Size = new System.Drawing.Size(96, 16);
            this.ckbAutoCat.TabIndex = 113;
            this.ckbAutoCat.Text = "自动匹配类目";
            this.ckbAutoCat.UseVisualStyleBackColor = true;
            // 
            // XHSToPddView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(913, 679);
            this.Controls.Add(this.ckbAutoCat);
            this.Controls.Add(this.lableCount);
            this.Controls.Add(this.cmbDdCat);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.chkNotOnsale);
            this.Controls.Add(this.chkOnsale);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.linkNotSelect);
            this.Controls.Add(this.linkSelectAll);
            this.Controls.Add(this.dgvItem);
            this.Controls.Add(this.btnCancle);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnGetItems);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txbAddTo);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txbMultipliedBy);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.dtpresaleTime);
            this.Controls.Add(this.ckbIsPreSale);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbCat4);
            this.Controls.Add(this.cmbCat3);
            this.Controls.Add(this.cmbCat2);
            this.Controls.Add(this.cmbCat1);
            this.Controls.Add(this.btnRlushTemplate);
            this.Controls.Add(this.cmbTemplate);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.btnDeleteDYShop);
            this.Controls.Add(this.btnUpdateDYShop);
            this.Controls.Add(this.btnSetXHSShop);
            this.Controls.Add(this.cmbPddShop);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbXHSShop);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XHSToPddView";
            this.Text = "小红书商品列表";
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private CommonControl.EldaniaCombox cmbXHSShop;
        private System.Windows.Forms.Label label2;
        private CommonControl.EldaniaCombox cmbPddShop;
        private garnoro.view.ItemControl.SxkButton btnSetXHSShop;
        private garnoro.view.ItemControl.SxkButton btnUpdateDYShop;
        private garnoro.view.ItemControl.SxkButton btnDeleteDYShop;
        private CommonControl.EldaniaCombox cmbTemplate;
        private System.Windows.Forms.Label label14;
        private garnoro.view.ItemControl.SxkButton btnRlushTemplate;
        private System.Windows.Forms.Label label3;
        private CommonControl.EldaniaCombox cmbCat4;
        private CommonControl.EldaniaCombox cmbCat3;
        private CommonControl.EldaniaCombox cmbCat2;
        private CommonControl.EldaniaCombox cmbCat1;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.DateTimePicker dtpresaleTime;
        private System.Windows.Forms.CheckBox ckbIsPreSale;
        private System.Windows.Forms.TextBox txbAddTo;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txbMultipliedBy;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private garnoro.view.ItemControl.SxkButton btnGetItems;
        private garnoro.view.ItemControl.SxkButton btnOK;
        private garnoro.view.ItemControl.SxkButton btnCancle;
        private System.Windows.Forms.DataGridView dgvItem;
        private System.Windows.Forms.LinkLabel linkSelectAll;
        private System.Windows.Forms.LinkLabel linkNotSelect;
        private System.Windows.Forms.CheckBox chkNotOnsale;
        private System.Windows.Forms.CheckBox chkOnsale;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private CommonControl.EldaniaCombox cmbDdCat;
        private System.Windows.Forms.DataGridViewCheckBoxColumn chkValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDYCategory;
        private System.Windows.Forms.DataGridViewTextBoxColumn colID;
        private System.Windows.Forms.Label lableCount;
        private System.Windows.Forms.CheckBox ckbAutoCat;
    }
}
