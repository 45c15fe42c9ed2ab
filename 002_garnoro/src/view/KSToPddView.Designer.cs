namespace garnoro.view
{
    partial class KSToPddView
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KSToPddView));
            this.label1 = new System.Windows.Forms.Label();
            this.cmbKSShop = new CommonControl.EldaniaCombox(this.components);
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
            this.label4 = new System.Windows.Forms.Label();
            this.chkZJItem = new System.Windows.Forms.CheckBox();
            this.chkSDGItem = new System.Windows.Forms.CheckBox();
            this.dgvItem = new System.Windows.Forms.DataGridView();
            this.chkValue = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKSCategory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.linkSelectAll = new System.Windows.Forms.LinkLabel();
            this.linkNotSelect = new System.Windows.Forms.LinkLabel();
            this.btnCancle = new garnoro.view.ItemControl.SxkButton();
            this.btnOK = new garnoro.view.ItemControl.SxkButton();
            this.btnGetItems = new garnoro.view.ItemControl.SxkButton();
            this.btnRlushTemplate = new garnoro.view.ItemControl.SxkButton();
            this.btnDeleteKSShop = new garnoro.view.ItemControl.SxkButton();
            this.btnUpdateKSShop = new garnoro.view.ItemControl.SxkButton();
            this.btnSetKSShop = new garnoro.view.ItemControl.SxkButton();
            this.cmbDdCat = new CommonControl.EldaniaCombox(this.components);
            this.label5 = new System.Windows.Forms.Label();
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
            // cmbKSShop
            // 
            this.cmbKSShop.CType = default(CommonControl.RedrawStyleTypeEnum);
            this.cmbKSShop.DataSourceImg = null;
            this.cmbKSShop.DisplayMember = "Name";
            this.cmbKSShop.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbKSShop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKSShop.FormattingEnabled = true;
            this.cmbKSShop.itemListHeight = 0;
            this.cmbKSShop.itemListWidth = 0;
            this.cmbKSShop.Location = new System.Drawing.Point(72, 49);
            this.cmbKSShop.Name = "cmbKSShop";
            this.cmbKSShop.SelectBackColor = System.Drawing.Color.FromArgb(255, 153, 102);
            this.cmbKSShop.Size = new System.Drawing.Size(128, 22);
            this.cmbKSShop.TabIndex = 68;
            this.cmbKSShop.ValueMember = "Value";
            this.cmbKSShop.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbKSShop_DrawItem);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(25, 87);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 69;
            this.label2.Text = "复制到";
            // 
            // cmbPddShop
            // 
            this.cmbPddShop.CType = default(CommonControl.RedrawStyleTypeEnum);
            this.cmbPddShop.DataSourceImg = null;
            this.cmbPddShop.DisplayMember = "Name";
            this.cmbPddShop.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbPddShop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPddShop.FormattingEnabled = true;
            this.cmbPddShop.itemListHeight = 0;
            this.cmbPddShop.itemListWidth = 0;
            this.cmbPddShop.Location = new System.Drawing.Point(72, 84);
            this.cmbPddShop.Name = "cmbPddShop";
            this.cmbPddShop.SelectBackColor = System.Drawing.Color.FromArgb(255, 153, 102);
            this.cmbPddShop.Size = new System.Drawing.Size(128, 22);
            this.cmbPddShop.TabIndex = 70;
            this.cmbPddShop.ValueMember = "Value";
            this.cmbPddShop.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbPddShop_DrawItem);
            this.cmbPddShop.SelectedIndexChanged += new System.EventHandler(this.cmbPddShop_SelectedIndexChanged);
            // 
            // cmbTemplate
            // 
            this.cmbTemplate.CType = default(CommonControl.RedrawStyleTypeEnum);
            this.cmbTemplate.DataSourceImg = null;
            this.cmbTemplate.DisplayMember = "Name";
            this.cmbTemplate.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTemplate.FormattingEnabled = true;
            this.cmbTemplate.itemListHeight = 0;
            this.cmbTemplate.itemListWidth = 0;
            this.cmbTemplate.Location = new System.Drawing.Point(281, 84);
            this.cmbTemplate.Name = "cmbTemplate";
            this.cmbTemplate.SelectBackColor = System.Drawing.Color.FromArgb(255, 153, 102);
            this.cmbTemplate.Size = new System.Drawing.Size(109, 22);
            this.cmbTemplate.TabIndex = 75;
            this.cmbTemplate.ValueMember = "Value";
            this.cmbTemplate.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbTemplate_DrawItem);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(214, 87);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 12);
            this.label14.TabIndex = 74;
            this.label14.Text = "运费模板：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 127);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 81;
            this.label3.Text = "商品类目";
            // 
            // cmbCat4
            // 
            this.cmbCat4.CType = default(CommonControl.RedrawStyleTypeEnum);
            this.cmbCat4.DataSourceImg = null;
            this.cmbCat4.DisplayMember = "Name";
            this.cmbCat4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbCat4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCat4.FormattingEnabled = true;
            this.cmbCat4.itemListHeight = 0;
            this.cmbCat4.itemListWidth = 0;
            this.cmbCat4.Location = new System.Drawing.Point(342, 124);
            this.cmbCat4.Name = "cmbCat4";
            this.cmbCat4.SelectBackColor = System.Drawing.Color.FromArgb(255, 153, 102);
            this.cmbCat4.Size = new System.Drawing.Size(84, 22);
            this.cmbCat4.TabIndex = 80;
            this.cmbCat4.ValueMember = "Value";
            this.cmbCat4.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbCat4_DrawItem);
            // 
            // cmbCat3
            // 
            this.cmbCat3.CType = default(CommonControl.RedrawStyleTypeEnum);
            this.cmbCat3.DataSourceImg = null;
            this.cmbCat3.DisplayMember = "Name";
            this.cmbCat3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbCat3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCat3.FormattingEnabled = true;
            this.cmbCat3.itemListHeight = 0;
            this.cmbCat3.itemListWidth = 0;
            this.cmbCat3.Location = new System.Drawing.Point(252, 124);
            this.cmbCat3.Name = "cmbCat3";
            this.cmbCat3.SelectBackColor = System.Drawing.Color.FromArgb(255, 153, 102);
            this.cmbCat3.Size = new System.Drawing.Size(84, 22);
            this.cmbCat3.TabIndex = 79;
            this.cmbCat3.ValueMember = "Value";
            this.cmbCat3.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbCat3_DrawItem);
            this.cmbCat3.SelectedIndexChanged += new System.EventHandler(this.cmbCat3_SelectedIndexChanged);
            // 
            // cmbCat2
            // 
            this.cmbCat2.CType = default(CommonControl.RedrawStyleTypeEnum);
            this.cmbCat2.DataSourceImg = null;
            this.cmbCat2.DisplayMember = "Name";
            this.cmbCat2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbCat2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCat2.FormattingEnabled = true;
            this.cmbCat2.itemListHeight = 0;
            this.cmbCat2.itemListWidth = 0;
            this.cmbCat2.Location = new System.Drawing.Point(162, 124);
            this.cmbCat2.Name = "cmbCat2";
            this.cmbCat2.SelectBackColor = System.Drawing.Color.FromArgb(255, 153, 102);
            this.cmbCat2.Size = new System.Drawing.Size(84, 22);
            this.cmbCat2.TabIndex = 78;
            this.cmbCat2.ValueMember = "Value";
            this.cmbCat2.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbCat2_DrawItem);
            this.cmbCat2.SelectedIndexChanged += new System.EventHandler(this.cmbCat2_SelectedIndexChanged);
            // 
            // cmbCat1
            // 
            this.cmbCat1.CType = default(CommonControl.RedrawStyleTypeEnum);
            this.cmbCat1.DataSourceImg = null;
            this.cmbCat1.DisplayMember = "Name";
            this.cmbCat1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbCat1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCat1.FormattingEnabled = true;
            this.cmbCat1.itemListHeight = 0;
            this.cmbCat1.itemListWidth = 0;
            this.cmbCat1.Location = new System.Drawing.Point(72, 124);
            this.cmbCat1.Name = "cmbCat1";
            this.cmbCat1.SelectBackColor = System.Drawing.Color.FromArgb(255, 153, 102);
            this.cmbCat1.Size = new System.Drawing.Size(84, 22);
            this.cmbCat1.TabIndex = 77;
            this.cmbCat1.ValueMember = "Value";
            this.cmbCat1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbCat1_DrawItem);
            this.cmbCat1.SelectedIndexChanged += new System.EventHandler(this.cmbCat1_SelectedIndexChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Red;
            this.label18.Location = new System.Drawing.Point(181, 165);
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
            this.dtpresaleTime.Location = new System.Drawing.Point(72, 160);
            this.dtpresaleTime.Name = "dtpresaleTime";
            this.dtpresaleTime.Size = new System.Drawing.Size(102, 21);
            this.dtpresaleTime.TabIndex = 83;
            // 
            // ckbIsPreSale
            // 
            this.ckbIsPreSale.AutoSize = true;
            this.ckbIsPreSale.Location = new System.Drawing.Point(18, 165);
            this.ckbIsPreSale.Name = "ckbIsPreSale";
            this.ckbIsPreSale.Size = new System.Drawing.Size(48, 16);
            this.ckbIsPreSale.TabIndex = 82;
            this.ckbIsPreSale.Text = "预售";
            this.ckbIsPreSale.UseVisualStyleBackColor = true;
            // 
            // txbAddTo
            // 
            this.txbAddTo.Location = new System.Drawing.Point(286, 196);
            this.txbAddTo.Name = "txbAddTo";
            this.txbAddTo.Size = new System.Drawing.Size(56, 21);
            this.txbAddTo.TabIndex = 88;
            this.txbAddTo.Text = "0";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(263, 199);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(17, 12);
            this.label10.TabIndex = 87;
            this.label10.Text = "加";
            // 
            // txbMultipliedBy
            // 
            this.txbMultipliedBy.Location = new System.Drawing.Point(201, 196);
            this.txbMultipliedBy.Name = "txbMultipliedBy";
            this.txbMultipliedBy.Size = new System.Drawing.Size(56, 21);
            this.txbMultipliedBy.TabIndex = 86;
            this.txbMultipliedBy.Text = "1.08";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(16, 199);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(179, 12);
            this.label9.TabIndex = 85;
            this.label9.Text = "价格修改：团购价格=抓取价格乘";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(350, 200);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(401, 12);
            this.label8.TabIndex = 89;
            this.label8.Text = "注意：拼多多规定，加价幅度不可超过原平台的8%。超过一律设为加价8%。";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 231);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 90;
            this.label4.Text = "商品类型：";
            // 
            // chkZJItem
            // 
            this.chkZJItem.AutoSize = true;
            this.chkZJItem.Location = new System.Drawing.Point(77, 230);
            this.chkZJItem.Name = "chkZJItem";
            this.chkZJItem.Size = new System.Drawing.Size(72, 16);
            this.chkZJItem.TabIndex = 91;
            this.chkZJItem.Text = "自建商品";
            this.chkZJItem.UseVisualStyleBackColor = true;
            // 
            // chkSDGItem
            // 
            this.chkSDGItem.AutoSize = true;
            this.chkSDGItem.Location = new System.Drawing.Point(155, 230);
            this.chkSDGItem.Name = "chkSDGItem";
            this.chkSDGItem.Size = new System.Drawing.Size(84, 16);
            this.chkSDGItem.TabIndex = 92;
            this.chkSDGItem.Text = "闪电购商品";
            this.chkSDGItem.UseVisualStyleBackColor = true;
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
            this.colKSCategory,
            this.colType,
            this.colPrice});
            this.dgvItem.Location = new System.Drawing.Point(13, 262);
            this.dgvItem.Name = "dgvItem";
            this.dgvItem.ReadOnly = true;
            this.dgvItem.RowHeadersVisible = false;
            this.dgvItem.RowTemplate.Height = 28;
            this.dgvItem.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvItem.Size = new System.Drawing.Size(891, 370);
            this.dgvItem.TabIndex = 97;
            this.dgvItem.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_CellClick);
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
            // colKSCategory
            // 
            this.colKSCategory.HeaderText = "快手商品类目";
            this.colKSCategory.Name = "colKSCategory";
            this.colKSCategory.ReadOnly = true;
            // 
            // colType
            // 
            this.colType.HeaderText = "商品分类";
            this.colType.Name = "colType";
            this.colType.ReadOnly = true;
            // 
            // colPrice
            // 
            this.colPrice.HeaderText = "商品价格";
            this.colPrice.Name = "colPrice";
            this.colPrice.ReadOnly = true;
            // 
            // linkSelectAll
            // 
            this.linkSelectAll.AutoSize = true;
            this.linkSelectAll.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkSelectAll.Location = new System.Drawing.Point(15, 639);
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
            this.linkNotSelect.Location = new System.Drawing.Point(54, 639);
            this.linkNotSelect.Name = "linkNotSelect";
            this.linkNotSelect.Size = new System.Drawing.Size(41, 12);
            this.linkNotSelect.TabIndex = 99;
            this.linkNotSelect.TabStop = true;
            this.linkNotSelect.Text = "全不选";
            this.linkNotSelect.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkNotSelect_LinkClicked);
            // 
            // btnCancle
            // 
            this.btnCancle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancle.BackgroundImage")));
            this.btnCancle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancle.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.btnCancle.FlatAppearance.BorderSize = 0;
            this.btnCancle.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancle.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancle.ForeColor = System.Drawing.Color.White;
            this.btnCancle.Location = new System.Drawing.Point(826, 640);
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.Size = new System.Drawing.Size(75, 23);
            this.btnCancle.TabIndex = 96;
            this.btnCancle.Tag = 0;
            this.btnCancle.Text = "取消";
            this.btnCancle.UseVisualStyleBackColor = true;
            this.btnCancle.Click += new System.EventHandler(this.btnCancle_Click_1);
            // 
            // btnOK
            // 
            this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(737, 640);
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
            this.btnGetItems.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.btnGetItems.FlatAppearance.BorderSize = 0;
            this.btnGetItems.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnGetItems.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnGetItems.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGetItems.ForeColor = System.Drawing.Color.White;
            this.btnGetItems.Location = new System.Drawing.Point(286, 226);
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
            this.btnRlushTemplate.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.btnRlushTemplate.FlatAppearance.BorderSize = 0;
            this.btnRlushTemplate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnRlushTemplate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnRlushTemplate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRlushTemplate.ForeColor = System.Drawing.Color.White;
            this.btnRlushTemplate.Location = new System.Drawing.Point(397, 82);
            this.btnRlushTemplate.Name = "btnRlushTemplate";
            this.btnRlushTemplate.Size = new System.Drawing.Size(75, 23);
            this.btnRlushTemplate.TabIndex = 76;
            this.btnRlushTemplate.Tag = 0;
            this.btnRlushTemplate.Text = "刷新模板";
            this.btnRlushTemplate.UseVisualStyleBackColor = true;
            this.btnRlushTemplate.Click += new System.EventHandler(this.btnRlushTemplate_Click);
            // 
            // btnDeleteKSShop
            // 
            this.btnDeleteKSShop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDeleteKSShop.BackgroundImage")));
            this.btnDeleteKSShop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDeleteKSShop.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.btnDeleteKSShop.FlatAppearance.BorderSize = 0;
            this.btnDeleteKSShop.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDeleteKSShop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDeleteKSShop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteKSShop.ForeColor = System.Drawing.Color.White;
            this.btnDeleteKSShop.Location = new System.Drawing.Point(434, 47);
            this.btnDeleteKSShop.Name = "btnDeleteKSShop";
            this.btnDeleteKSShop.Size = new System.Drawing.Size(98, 23);
            this.btnDeleteKSShop.TabIndex = 73;
            this.btnDeleteKSShop.Tag = 0;
            this.btnDeleteKSShop.Text = "删除当前店铺";
            this.btnDeleteKSShop.UseVisualStyleBackColor = true;
            this.btnDeleteKSShop.Click += new System.EventHandler(this.btnDeleteKSShop_Click);
            // 
            // btnUpdateKSShop
            // 
            this.btnUpdateKSShop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUpdateKSShop.BackgroundImage")));
            this.btnUpdateKSShop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnUpdateKSShop.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.btnUpdateKSShop.FlatAppearance.BorderSize = 0;
            this.btnUpdateKSShop.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnUpdateKSShop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnUpdateKSShop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdateKSShop.ForeColor = System.Drawing.Color.White;
            this.btnUpdateKSShop.Location = new System.Drawing.Point(321, 48);
            this.btnUpdateKSShop.Name = "btnUpdateKSShop";
            this.btnUpdateKSShop.Size = new System.Drawing.Size(98, 23);
            this.btnUpdateKSShop.TabIndex = 72;
            this.btnUpdateKSShop.Tag = 0;
            this.btnUpdateKSShop.Text = "修改当前店铺";
            this.btnUpdateKSShop.UseVisualStyleBackColor = true;
            this.btnUpdateKSShop.Click += new System.EventHandler(this.btnUpdateKSShop_Click);
            // 
            // btnSetKSShop
            // 
            this.btnSetKSShop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSetKSShop.BackgroundImage")));
            this.btnSetKSShop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSetKSShop.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.btnSetKSShop.FlatAppearance.BorderSize = 0;
            this.btnSetKSShop.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSetKSShop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSetKSShop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetKSShop.ForeColor = System.Drawing.Color.White;
            this.btnSetKSShop.Location = new System.Drawing.Point(207, 48);
            this.btnSetKSShop.Name = "btnSetKSShop";
            this.btnSetKSShop.Size = new System.Drawing.Size(98, 23);
            this.btnSetKSShop.TabIndex = 71;
            this.btnSetKSShop.Tag = 0;
            this.btnSetKSShop.Text = "配置快手店铺";
            this.btnSetKSShop.UseVisualStyleBackColor = true;
            this.btnSetKSShop.Click += new System.EventHandler(this.btnSetKSShop_Click);
            // 
            // cmbDdCat
            // 
            this.cmbDdCat.CType = default(CommonControl.RedrawStyleTypeEnum);
            this.cmbDdCat.DataSourceImg = null;
            this.cmbDdCat.DisplayMember = "Name";
            this.cmbDdCat.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbDdCat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDdCat.FormattingEnabled = true;
            this.cmbDdCat.itemListHeight = 0;
            this.cmbDdCat.itemListWidth = 0;
            this.cmbDdCat.Location = new System.Drawing.Point(601, 234);
            this.cmbDdCat.Name = "cmbDdCat";
            this.cmbDdCat.SelectBackColor = System.Drawing.Color.FromArgb(255, 153, 102);
            this.cmbDdCat.Size = new System.Drawing.Size(303, 22);
            this.cmbDdCat.TabIndex = 106;
            this.cmbDdCat.ValueMember = "Value";
            this.cmbDdCat.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbCat1_DrawItem);
            this.cmbDdCat.SelectedIndexChanged += new System.EventHandler(this.cmbDdCat_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(558, 239);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 105;
            this.label5.Text = "类目：";
            // 
            // lableCount
            // 
            this.lableCount.AutoSize = true;
            this.lableCount.Location = new System.Drawing.Point(149, 640);
            this.lableCount.Name = "lableCount";
            this.lableCount.Size = new System.Drawing.Size(0, 12);
            this.lableCount.TabIndex = 107;
            // 
            // ckbAutoCat
            // 
            this.ckbAutoCat.AutoSize = true;
            this.ckbAutoCat.Checked = true;
            this.ckbAutoCat.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbAutoCat.Location = new System.Drawing.Point(436, 126);
            this.ckbAutoCat.Name = "ckbAutoCat";
            this.ckbAutoCat.Size = new System.Drawing.Size(96, 16);
            this.ckbAutoCat.TabIndex = 112;
            this.ckbAutoCat.Text = "自动匹配类目";
            this.ckbAutoCat.UseVisualStyleBackColor = true;
            // 
            // KSToPddView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(913, 679);
            this.Controls.Add(this.ckbAutoCat);
            this.Controls.Add(this.lableCount);
            this.Controls.Add(this.cmbDdCat);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.linkNotSelect);
            this.Controls.Add(this.linkSelectAll);
            this.Controls.Add(this.dgvItem);
            this.Controls.Add(this.btnCancle);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnGetItems);
            this.Controls.Add(this.chkSDGItem);
            this.Controls.Add(this.chkZJItem);
            this.Controls.Add(this.label4);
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
            this.Controls.Add(this.btnDeleteKSShop);
            this.Controls.Add(this.btnUpdateKSShop);
            this.Controls.Add(this.btnSetKSShop);
            this.Controls.Add(this.cmbPddShop);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbKSShop);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KSToPddView";
            this.Text = "快手商品列表";
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private CommonControl.EldaniaCombox cmbKSShop;
        private System.Windows.Forms.Label label2;
        private CommonControl.EldaniaCombox cmbPddShop;
        private garnoro.view.ItemControl.SxkButton btnSetKSShop;
        private garnoro.view.ItemControl.SxkButton btnUpdateKSShop;
        private garnoro.view.ItemControl.SxkButton btnDeleteKSShop;
        private garnoro.view.ItemControl.SxkButton btnRlushTemplate;
        private CommonControl.EldaniaCombox cmbTemplate;
        private System.Windows.Forms.Label label14;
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
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chkZJItem;
        private System.Windows.Forms.CheckBox chkSDGItem;
        private garnoro.view.ItemControl.SxkButton btnGetItems;
        private garnoro.view.ItemControl.SxkButton btnOK;
        private garnoro.view.ItemControl.SxkButton btnCancle;
        private System.Windows.Forms.DataGridView dgvItem;
        private System.Windows.Forms.LinkLabel linkSelectAll;
        private System.Windows.Forms.LinkLabel linkNotSelect;
        private System.Windows.Forms.DataGridViewCheckBoxColumn chkValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKSCategory;
        private System.Windows.Forms.DataGridViewTextBoxColumn colType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrice;
        private CommonControl.EldaniaCombox cmbDdCat;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lableCount;
        private System.Windows.Forms.CheckBox ckbAutoCat;
    }
}
