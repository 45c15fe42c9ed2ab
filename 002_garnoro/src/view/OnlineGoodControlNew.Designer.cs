using CommonControl;
using garnoro.view.ItemControl;

namespace garnoro.view
{
    partial class OnlineGoodControlNew
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private global::System.ComponentModel.IContainer components;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
	System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnlineGoodControlNew));
            this.mainContainer = new System.Windows.Forms.SplitContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.linkCopyOnline = new System.Windows.Forms.LinkLabel();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbSearchShop = new EldaniaCombox(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.cmbSaleState = new EldaniaCombox(this.components);
            this.label6 = new System.Windows.Forms.Label();
            this.txbKeyWords = new System.Windows.Forms.TextBox();
            this.btnSearch = new SxkButton();
            this.linkOnline = new System.Windows.Forms.LinkLabel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnBackCheckGood = new System.Windows.Forms.ToolStripMenuItem();
            this.btnAllCheckGood = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButton3 = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnSetPropertis = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSetLunboImg = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButton2 = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnBatchOnsale = new System.Windows.Forms.ToolStripMenuItem();
            this.btnUnderSale = new System.Windows.Forms.ToolStripMenuItem();
            this.btntoolmodify = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnEditName = new System.Windows.Forms.ToolStripMenuItem();
            this.btnUpdateTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.btnBatchPresaleGood = new System.Windows.Forms.ToolStripMenuItem();
            this.批量设置规格预售ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnBatchUpdateStock = new System.Windows.Forms.ToolStripMenuItem();
            this.批量修改商品编码ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.批量修改商品属性ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.批量修改商品描述ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.批量修改包装标签图ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.批量移除商品属性ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eddd = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnBatchExportGood = new System.Windows.Forms.ToolStripMenuItem();
            this.btnBatchExportImage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripDropDownButton();
            this.批量生成白底图ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.批量水印ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.批量打标ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.批量换图ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnReplaceLunbo = new System.Windows.Forms.ToolStripMenuItem();
            this.btnReplaceDesc = new System.Windows.Forms.ToolStripMenuItem();
            this.批量加图ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnAddLunbo = new System.Windows.Forms.ToolStripMenuItem();
            this.btnAddDesc = new System.Windows.Forms.ToolStripMenuItem();
            this.批量去图ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDeleteLunbo = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDelteDesc = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmOnSaleAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmUnderSaleAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPreSaleAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmUnderSaleByName = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmTwoZhekou = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmClearDrafts = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDownNotBrandGoods = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButton4 = new System.Windows.Forms.ToolStripDropDownButton();
            this.生成视频ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关联视频ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnShowRepeatName = new System.Windows.Forms.ToolStripButton();
            this.btnGood = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnDelGood = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDeleteLocalGood = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButton6 = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.btnUploadVideoLog = new System.Windows.Forms.ToolStripButton();
            this.btnGetSalesItem = new System.Windows.Forms.ToolStripButton();
            this.dgvItem = new CommonControl.DataGridViewAndPage();
            this.dgvContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsCopyGoodId = new System.Windows.Forms.ToolStripMenuItem();
            this.btnPageSet = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_modifyNotSecondHand = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.mainContainer)).BeginInit();
            this.mainContainer.Panel1.SuspendLayout();
            this.mainContainer.Panel2.SuspendLayout();
            this.mainContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.dgvContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainContainer
            // 
            this.mainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.mainContainer.Location = new System.Drawing.Point(0, 0);
            this.mainContainer.Name = "mainContainer";
            this.mainContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // mainContainer.Panel1
            // 
            this.mainContainer.Panel1.Controls.Add(this.splitContainer1);
            // 
            // mainContainer.Panel2
            // 
            this.mainContainer.Panel2.Controls.Add(this.dgvItem);
            this.mainContainer.Size = new System.Drawing.Size(1149, 658);
            this.mainContainer.SplitterDistance = 110;
            this.mainContainer.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.toolStrip1);
            this.splitContainer1.Size = new System.Drawing.Size(1149, 110);
            this.splitContainer1.SplitterDistance = 40;
            this.splitContainer1.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 9;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 71F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 99F));
            this.tableLayoutPanel1.Controls.Add(this.linkCopyOnline, 8, 0);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmbSearchShop, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmbSaleState, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label6, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.txbKeyWords, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnSearch, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.linkOnline, 7, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1149, 40);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // linkCopyOnline
            // 
            this.linkCopyOnline.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))); this.linkCopyOnline.AutoSize = true;
            this.linkCopyOnline.Location = new System.Drawing.Point(1053, 14);
            this.linkCopyOnline.Name = "linkCopyOnline";
            this.linkCopyOnline.Size = new System.Drawing.Size(93, 12);
            this.linkCopyOnline.TabIndex = 36;
            this.linkCopyOnline.TabStop = true;
            this.linkCopyOnline.Text = "复制网页版链接";
            this.linkCopyOnline.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkCopyOnline.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkCopyOnline_LinkClicked);
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 14);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 12);
            this.label5.TabIndex = 30;
            this.label5.Text = "查询店铺:";
            // 
            // cmbSearchShop
            // 
            this.cmbSearchShop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))); this.cmbSearchShop.CType = CommonControl.RedrawStyleTypeEnum.COMBOX;
            this.cmbSearchShop.DataSourceImg = null;
            this.cmbSearchShop.DisplayMember = "Name";
            this.cmbSearchShop.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbSearchShop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearchShop.FormattingEnabled = true;
            this.cmbSearchShop.itemListHeight = 0;
            this.cmbSearchShop.itemListWidth = 0;
            this.cmbSearchShop.Location = new System.Drawing.Point(73, 9);
            this.cmbSearchShop.Name = "cmbSearchShop";
            this.cmbSearchShop.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbSearchShop.Size = new System.Drawing.Size(131, 22);
            this.cmbSearchShop.TabIndex = 31;
            this.cmbSearchShop.ValueMember = "Value";
            this.cmbSearchShop.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbSearchShop_DrawItem);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(213, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "上下架状态:";
            // 
            // cmbSaleState
            // 
            this.cmbSaleState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))); this.cmbSaleState.CType = CommonControl.RedrawStyleTypeEnum.COMBOX;
            this.cmbSaleState.DataSourceImg = null;
            this.cmbSaleState.DisplayMember = "Name";
            this.cmbSaleState.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbSaleState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSaleState.FormattingEnabled = true;
            this.cmbSaleState.itemListHeight = 0;
            this.cmbSaleState.itemListWidth = 0;
            this.cmbSaleState.Location = new System.Drawing.Point(290, 9);
            this.cmbSaleState.Name = "cmbSaleState";
            this.cmbSaleState.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbSaleState.Size = new System.Drawing.Size(131, 22);
            this.cmbSaleState.TabIndex = 25;
            this.cmbSaleState.ValueMember = "Value";
            this.cmbSaleState.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbSaleState_DrawItem);
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(432, 14);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 12);
            this.label6.TabIndex = 32;
            this.label6.Text = "商品信息:";
            // 
            // txbKeyWords
            // 
            this.txbKeyWords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txbKeyWords.Location = new System.Drawing.Point(497, 9);
            this.txbKeyWords.Name = "txbKeyWords";
            this.txbKeyWords.Size = new System.Drawing.Size(405, 21);
            this.txbKeyWords.TabIndex = 33;
            this.txbKeyWords.Text = "可查询商品名称/商品编码/商品ID信息，多个编码或ID需用英文逗号 , 隔开";
            this.txbKeyWords.MouseEnter += new System.EventHandler(this.txbKeyWords_MouseEnter);
            this.txbKeyWords.MouseLeave += new System.EventHandler(this.txbKeyWords_MouseLeave);
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = System.Windows.Forms.AnchorStyles.None; this.btnSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSearch.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.Location = new System.Drawing.Point(908, 8);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(68, 23);
            this.btnSearch.TabIndex = 34;
            this.btnSearch.Tag = 0;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // linkOnline
            // 
            this.linkOnline.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))); this.linkOnline.AutoSize = true;
            this.linkOnline.Location = new System.Drawing.Point(982, 14);
            this.linkOnline.Name = "linkOnline";
            this.linkOnline.Size = new System.Drawing.Size(65, 12);
            this.linkOnline.TabIndex = 35;
            this.linkOnline.TabStop = true;
            this.linkOnline.Text = "使用网页版";
            this.linkOnline.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkOnline.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkOnline_LinkClicked);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton5,
            this.toolStripButton3,
            this.toolStripDropDownButton3,
            this.toolStripDropDownButton2,
            this.btntoolmodify,
            this.eddd,
            this.toolStripButton2,
            this.toolStripDropDownButton1,
            this.toolStripDropDownButton4,
            this.btnShowRepeatName,
            this.btnGood,
            this.toolStripDropDownButton6,
            this.btnUploadVideoLog,
            this.btnGetSalesItem});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1149, 66);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.AutoSize = false;
            this.toolStripButton5.AutoToolTip = false;
            this.toolStripButton5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton5.Image")));
            this.toolStripButton5.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(78, 55);
            this.toolStripButton5.Text = "同步商品";
            this.toolStripButton5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.AutoSize = false;
            this.toolStripButton3.AutoToolTip = false;
            this.toolStripButton3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnBackCheckGood,
            this.btnAllCheckGood});
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(74, 55);
            this.toolStripButton3.Text = "商品体检";
            this.toolStripButton3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton3.ToolTipText = "仅体检在售商品中的白底图、商品必填属性是否缺失";
            // 
            // btnBackCheckGood
            // 
            this.btnBackCheckGood.Image = ((System.Drawing.Image)(resources.GetObject("btnBackCheckGood.Image")));
            this.btnBackCheckGood.Name = "btnBackCheckGood";
            this.btnBackCheckGood.Size = new System.Drawing.Size(124, 22);
            this.btnBackCheckGood.Text = "批量体检";
            this.btnBackCheckGood.Click += new System.EventHandler(this.btnBackCheckGood_Click);
            // 
            // btnAllCheckGood
            // 
            this.btnAllCheckGood.Image = ((System.Drawing.Image)(resources.GetObject("btnAllCheckGood.Image")));
            this.btnAllCheckGood.Name = "btnAllCheckGood";
            this.btnAllCheckGood.Size = new System.Drawing.Size(124, 22);
            this.btnAllCheckGood.Text = "整店体检";
            this.btnAllCheckGood.Click += new System.EventHandler(this.btnAllCheckGood_Click);
            // 
            // toolStripDropDownButton3
            // 
            this.toolStripDropDownButton3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSetPropertis,
            this.btnSetLunboImg});
            this.toolStripDropDownButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton3.Image")));
            this.toolStripDropDownButton3.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripDropDownButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton3.Name = "toolStripDropDownButton3";
            this.toolStripDropDownButton3.Size = new System.Drawing.Size(69, 63);
            this.toolStripDropDownButton3.Text = "商品优化";
            this.toolStripDropDownButton3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // btnSetPropertis
            // 
            this.btnSetPropertis.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSetPropertis.Image = ((System.Drawing.Image)(resources.GetObject("btnSetPropertis.Image")));
            this.btnSetPropertis.Name = "btnSetPropertis";
            this.btnSetPropertis.Size = new System.Drawing.Size(172, 22);
            this.btnSetPropertis.Text = "一键优化商品属性";
            this.btnSetPropertis.Visible = false;
            this.btnSetPropertis.Click += new System.EventHandler(this.btnSetPropertis_Click);
            // 
            // btnSetLunboImg
            // 
            this.btnSetLunboImg.Image = ((System.Drawing.Image)(resources.GetObject("btnSetLunboImg.Image")));
            this.btnSetLunboImg.Name = "btnSetLunboImg";
            this.btnSetLunboImg.Size = new System.Drawing.Size(172, 22);
            this.btnSetLunboImg.Text = "一键补全轮播图";
            this.btnSetLunboImg.Click += new System.EventHandler(this.btnSetLunboImg_Click);
            // 
            // toolStripDropDownButton2
            // 
            this.toolStripDropDownButton2.AutoSize = false;
            this.toolStripDropDownButton2.AutoToolTip = false;
            this.toolStripDropDownButton2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnBatchOnsale,
            this.btnUnderSale});
            this.toolStripDropDownButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton2.Image")));
            this.toolStripDropDownButton2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripDropDownButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton2.Name = "toolStripDropDownButton2";
            this.toolStripDropDownButton2.Size = new System.Drawing.Size(78, 55);
            this.toolStripDropDownButton2.Text = "批量上下架";
            this.toolStripDropDownButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // btnBatchOnsale
            // 
            this.btnBatchOnsale.Image = ((System.Drawing.Image)(resources.GetObject("btnBatchOnsale.Image")));
            this.btnBatchOnsale.Name = "btnBatchOnsale";
            this.btnBatchOnsale.Size = new System.Drawing.Size(124, 22);
            this.btnBatchOnsale.Text = "批量上架";
            this.btnBatchOnsale.Click += new System.EventHandler(this.btnBatchOnsale_Click);
            // 
            // btnUnderSale
            // 
            this.btnUnderSale.Image = ((System.Drawing.Image)(resources.GetObject("btnUnderSale.Image")));
            this.btnUnderSale.Name = "btnUnderSale";
            this.btnUnderSale.Size = new System.Drawing.Size(124, 22);
            this.btnUnderSale.Text = "批量下架";
            this.btnUnderSale.Click += new System.EventHandler(this.btnUnderSale_Click);
            // 
            // btntoolmodify
            // 
            this.btntoolmodify.AutoSize = false;
            this.btntoolmodify.AutoToolTip = false;
            this.btntoolmodify.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnEditName,
            this.btnUpdateTemplate,
            this.btnBatchPresaleGood,
            this.批量设置规格预售ToolStripMenuItem,
            this.btnBatchUpdateStock,
            this.批量修改商品编码ToolStripMenuItem,
            this.批量修改商品属性ToolStripMenuItem,
            this.批量修改商品描述ToolStripMenuItem,
            this.批量修改包装标签图ToolStripMenuItem,
            this.批量移除商品属性ToolStripMenuItem,
            this.btn_modifyNotSecondHand});
            this.btntoolmodify.Image = ((System.Drawing.Image)(resources.GetObject("btntoolmodify.Image")));
            this.btntoolmodify.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btntoolmodify.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btntoolmodify.Name = "btntoolmodify";
            this.btntoolmodify.Size = new System.Drawing.Size(78, 55);
            this.btntoolmodify.Text = "批量修改";
            this.btntoolmodify.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // btnEditName
            // 
            this.btnEditName.Image = ((System.Drawing.Image)(resources.GetObject("btnEditName.Image")));
            this.btnEditName.Name = "btnEditName";
            this.btnEditName.Size = new System.Drawing.Size(184, 22);
            this.btnEditName.Text = "批量修改名称";
            this.btnEditName.Click += new System.EventHandler(this.btnEditName_Click);
            // 
            // btnUpdateTemplate
            // 
            this.btnUpdateTemplate.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdateTemplate.Image")));
            this.btnUpdateTemplate.Name = "btnUpdateTemplate";
            this.btnUpdateTemplate.Size = new System.Drawing.Size(184, 22);
            this.btnUpdateTemplate.Text = "批量修改运费模板";
            this.btnUpdateTemplate.Click += new System.EventHandler(this.btnUpdateTemplate_Click);
            // 
            // btnBatchPresaleGood
            // 
            this.btnBatchPresaleGood.Image = ((System.Drawing.Image)(resources.GetObject("btnBatchPresaleGood.Image")));
            this.btnBatchPresaleGood.Name = "btnBatchPresaleGood";
            this.btnBatchPresaleGood.Size = new System.Drawing.Size(184, 22);
            this.btnBatchPresaleGood.Text = "批量修改预售";
            this.btnBatchPresaleGood.Click += new System.EventHandler(this.btnBatchPresaleGood_Click);
            // 
            // 批量设置规格预售ToolStripMenuItem
            // 
            this.批量设置规格预售ToolStripMenuItem.Image = global::garnoro.Properties.Resources.批量预售;
            this.批量设置规格预售ToolStripMenuItem.Name = "批量设置规格预售ToolStripMenuItem";
            this.批量设置规格预售ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.批量设置规格预售ToolStripMenuItem.Text = "批量规格预售";
            this.批量设置规格预售ToolStripMenuItem.Click += new System.EventHandler(this.批量设置规格预售ToolStripMenuItem_Click);
            // 
            // btnBatchUpdateStock
            // 
            this.btnBatchUpdateStock.Image = ((System.Drawing.Image)(resources.GetObject("btnBatchUpdateStock.Image")));
            this.btnBatchUpdateStock.Name = "btnBatchUpdateStock";
            this.btnBatchUpdateStock.Size = new System.Drawing.Size(184, 22);
            this.btnBatchUpdateStock.Text = "批量修改库存";
            this.btnBatchUpdateStock.Click += new System.EventHandler(this.btnBatchUpdateStock_Click);
            // 
            // 批量修改商品编码ToolStripMenuItem
            // 
            this.批量修改商品编码ToolStripMenuItem.Image = global::garnoro.Properties.Resources.清空草稿箱;
            this.批量修改商品编码ToolStripMenuItem.Name = "批量修改商品编码ToolStripMenuItem";
            this.批量修改商品编码ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.批量修改商品编码ToolStripMenuItem.Text = "批量修改商品编码";
            this.批量修改商品编码ToolStripMenuItem.Click += new System.EventHandler(this.批量修改商品编码ToolStripMenuItem_Click);
            // 
            // 批量修改商品属性ToolStripMenuItem
            // 
            this.批量修改商品属性ToolStripMenuItem.Image = global::garnoro.Properties.Resources.修改名称;
            this.批量修改商品属性ToolStripMenuItem.Name = "批量修改商品属性ToolStripMenuItem";
            this.批量修改商品属性ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.批量修改商品属性ToolStripMenuItem.Text = "批量修改商品属性";
            this.批量修改商品属性ToolStripMenuItem.Click += new System.EventHandler(this.批量修改商品属性ToolStripMenuItem_Click);
            // 
            // 批量修改商品描述ToolStripMenuItem
            // 
            this.批量修改商品描述ToolStripMenuItem.Name = "批量修改商品描述ToolStripMenuItem";
            this.批量修改商品描述ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.批量修改商品描述ToolStripMenuItem.Text = "批量修改商品描述";
            this.批量修改商品描述ToolStripMenuItem.Visible = false;
            this.批量修改商品描述ToolStripMenuItem.Click += new System.EventHandler(this.批量修改商品描述ToolStripMenuItem_Click);
            // 
            // 批量修改包装标签图ToolStripMenuItem
            // 
            this.批量修改包装标签图ToolStripMenuItem.Name = "批量修改包装标签图ToolStripMenuItem";
            this.批量修改包装标签图ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.批量修改包装标签图ToolStripMenuItem.Text = "批量修改包装标签图";
            this.批量修改包装标签图ToolStripMenuItem.Click += new System.EventHandler(this.批量修改包装标签图ToolStripMenuItem_Click);
            // 
            // 批量移除商品属性ToolStripMenuItem
            // 
            this.批量移除商品属性ToolStripMenuItem.Name = "批量移除商品属性ToolStripMenuItem";
            this.批量移除商品属性ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.批量移除商品属性ToolStripMenuItem.Text = "批量移除商品属性";
            this.批量移除商品属性ToolStripMenuItem.Click += new System.EventHandler(this.批量移除商品属性ToolStripMenuItem_Click);
            // 
            // eddd
            // 
            this.eddd.AutoSize = false;
            this.eddd.AutoToolTip = false;
            this.eddd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnBatchExportGood,
            this.btnBatchExportImage});
            this.eddd.Image = ((System.Drawing.Image)(resources.GetObject("eddd.Image")));
            this.eddd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.eddd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.eddd.Name = "eddd";
            this.eddd.Size = new System.Drawing.Size(78, 55);
            this.eddd.Text = "批量导出";
            this.eddd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // btnBatchExportGood
            // 
            this.btnBatchExportGood.Image = ((System.Drawing.Image)(resources.GetObject("btnBatchExportGood.Image")));
            this.btnBatchExportGood.Name = "btnBatchExportGood";
            this.btnBatchExportGood.Size = new System.Drawing.Size(148, 22);
            this.btnBatchExportGood.Text = "批量导出商品";
            this.btnBatchExportGood.Click += new System.EventHandler(this.btnBatchExportGood_Click);
            // 
            // btnBatchExportImage
            // 
            this.btnBatchExportImage.Image = ((System.Drawing.Image)(resources.GetObject("btnBatchExportImage.Image")));
            this.btnBatchExportImage.Name = "btnBatchExportImage";
            this.btnBatchExportImage.Size = new System.Drawing.Size(148, 22);
            this.btnBatchExportImage.Text = "批量导出图片";
            this.btnBatchExportImage.Click += new System.EventHandler(this.btnBatchExportImage_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.AutoSize = false;
            this.toolStripButton2.AutoToolTip = false;
            this.toolStripButton2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.批量生成白底图ToolStripMenuItem,
            this.批量水印ToolStripMenuItem,
            this.批量打标ToolStripMenuItem,
            this.批量换图ToolStripMenuItem,
            this.批量加图ToolStripMenuItem,
            this.批量去图ToolStripMenuItem});
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(74, 55);
            this.toolStripButton2.Text = "图片处理";
            this.toolStripButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // 批量生成白底图ToolStripMenuItem
            // 
            this.批量生成白底图ToolStripMenuItem.Name = "批量生成白底图ToolStripMenuItem";
            this.批量生成白底图ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.批量生成白底图ToolStripMenuItem.Text = "批量生成白底图";
            this.批量生成白底图ToolStripMenuItem.Visible = false;
            // 
            // 批量水印ToolStripMenuItem
            // 
            this.批量水印ToolStripMenuItem.Name = "批量水印ToolStripMenuItem";
            this.批量水印ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.批量水印ToolStripMenuItem.Text = "批量水印主图";
            this.批量水印ToolStripMenuItem.Visible = false;
            // 
            // 批量打标ToolStripMenuItem
            // 
            this.批量打标ToolStripMenuItem.Name = "批量打标ToolStripMenuItem";
            this.批量打标ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.批量打标ToolStripMenuItem.Text = "批量生成促销图";
            this.批量打标ToolStripMenuItem.Visible = false;
            // 
            // 批量换图ToolStripMenuItem
            // 
            this.批量换图ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnReplaceLunbo,
            this.btnReplaceDesc});
            this.批量换图ToolStripMenuItem.Name = "批量换图ToolStripMenuItem";
            this.批量换图ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.批量换图ToolStripMenuItem.Text = "批量换图";
            // 
            // btnReplaceLunbo
            // 
            this.btnReplaceLunbo.Name = "btnReplaceLunbo";
            this.btnReplaceLunbo.Size = new System.Drawing.Size(160, 22);
            this.btnReplaceLunbo.Text = "批量替换轮播图";
            this.btnReplaceLunbo.Click += new System.EventHandler(this.btnReplaceLunbo_Click);
            // 
            // btnReplaceDesc
            // 
            this.btnReplaceDesc.Name = "btnReplaceDesc";
            this.btnReplaceDesc.Size = new System.Drawing.Size(160, 22);
            this.btnReplaceDesc.Text = "批量替换详情图";
            this.btnReplaceDesc.Click += new System.EventHandler(this.btnReplaceDesc_Click);
            // 
            // 批量加图ToolStripMenuItem
            // 
            this.批量加图ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAddLunbo,
            this.btnAddDesc});
            this.批量加图ToolStripMenuItem.Name = "批量加图ToolStripMenuItem";
            this.批量加图ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.批量加图ToolStripMenuItem.Text = "批量加图";
            // 
            // btnAddLunbo
            // 
            this.btnAddLunbo.Name = "btnAddLunbo";
            this.btnAddLunbo.Size = new System.Drawing.Size(160, 22);
            this.btnAddLunbo.Text = "批量添加轮播图";
            this.btnAddLunbo.Click += new System.EventHandler(this.btnAddLunbo_Click);
            // 
            // btnAddDesc
            // 
            this.btnAddDesc.Name = "btnAddDesc";
            this.btnAddDesc.Size = new System.Drawing.Size(160, 22);
            this.btnAddDesc.Text = "批量添加详情图";
            this.btnAddDesc.Click += new System.EventHandler(this.btnAddDesc_Click);
            // 
            // 批量去图ToolStripMenuItem
            // 
            this.批量去图ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnDeleteLunbo,
            this.btnDelteDesc});
            this.批量去图ToolStripMenuItem.Name = "批量去图ToolStripMenuItem";
            this.批量去图ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.批量去图ToolStripMenuItem.Text = "批量删图";
            // 
            // btnDeleteLunbo
            // 
            this.btnDeleteLunbo.Name = "btnDeleteLunbo";
            this.btnDeleteLunbo.Size = new System.Drawing.Size(160, 22);
            this.btnDeleteLunbo.Text = "批量删除轮播图";
            this.btnDeleteLunbo.Click += new System.EventHandler(this.btnDeleteLunbo_Click);
            // 
            // btnDelteDesc
            // 
            this.btnDelteDesc.Name = "btnDelteDesc";
            this.btnDelteDesc.Size = new System.Drawing.Size(160, 22);
            this.btnDelteDesc.Text = "批量删除详情图";
            this.btnDelteDesc.Click += new System.EventHandler(this.btnDelteDesc_Click);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.AutoSize = false;
            this.toolStripDropDownButton1.AutoToolTip = false;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmOnSaleAll,
            this.tsmUnderSaleAll,
            this.tsmPreSaleAll,
            this.tsmUnderSaleByName,
            this.tsmTwoZhekou,
            this.tsmClearDrafts,
            this.btnDownNotBrandGoods});
            this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(74, 55);
            this.toolStripDropDownButton1.Text = "整店修改";
            this.toolStripDropDownButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tsmOnSaleAll
            // 
            this.tsmOnSaleAll.Name = "tsmOnSaleAll";
            this.tsmOnSaleAll.Size = new System.Drawing.Size(172, 22);
            this.tsmOnSaleAll.Text = "全店上架";
            this.tsmOnSaleAll.Click += new System.EventHandler(this.tsmOnSaleAll_Click);
            // 
            // tsmUnderSaleAll
            // 
            this.tsmUnderSaleAll.Name = "tsmUnderSaleAll";
            this.tsmUnderSaleAll.Size = new System.Drawing.Size(172, 22);
            this.tsmUnderSaleAll.Text = "全店下架";
            this.tsmUnderSaleAll.Click += new System.EventHandler(this.tsmUnderSaleAll_Click);
            // 
            // tsmPreSaleAll
            // 
            this.tsmPreSaleAll.Name = "tsmPreSaleAll";
            this.tsmPreSaleAll.Size = new System.Drawing.Size(172, 22);
            this.tsmPreSaleAll.Text = "全店预售";
            this.tsmPreSaleAll.Click += new System.EventHandler(this.tsmPreSaleAll_Click);
            // 
            // tsmUnderSaleByName
            // 
            this.tsmUnderSaleByName.Name = "tsmUnderSaleByName";
            this.tsmUnderSaleByName.Size = new System.Drawing.Size(172, 22);
            this.tsmUnderSaleByName.Text = "按标题下架";
            this.tsmUnderSaleByName.Click += new System.EventHandler(this.tsmUnderSaleByName_Click);
            // 
            // tsmTwoZhekou
            // 
            this.tsmTwoZhekou.Name = "tsmTwoZhekou";
            this.tsmTwoZhekou.Size = new System.Drawing.Size(172, 22);
            this.tsmTwoZhekou.Text = "全店修改两件折扣";
            this.tsmTwoZhekou.Click += new System.EventHandler(this.tsmTwoZhekou_Click);
            // 
            // tsmClearDrafts
            // 
            this.tsmClearDrafts.Name = "tsmClearDrafts";
            this.tsmClearDrafts.Size = new System.Drawing.Size(172, 22);
            this.tsmClearDrafts.Text = "清空草稿箱";
            this.tsmClearDrafts.Click += new System.EventHandler(this.tsmClearDrafts_Click);
            // 
            // btnDownNotBrandGoods
            // 
            this.btnDownNotBrandGoods.Name = "btnDownNotBrandGoods";
            this.btnDownNotBrandGoods.Size = new System.Drawing.Size(172, 22);
            this.btnDownNotBrandGoods.Text = "下架无品牌商品";
            this.btnDownNotBrandGoods.Click += new System.EventHandler(this.btnDownNotBrandGoods_Click);
            // 
            // toolStripDropDownButton4
            // 
            this.toolStripDropDownButton4.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.生成视频ToolStripMenuItem,
            this.关联视频ToolStripMenuItem});
            this.toolStripDropDownButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton4.Image")));
            this.toolStripDropDownButton4.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripDropDownButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton4.Name = "toolStripDropDownButton4";
            this.toolStripDropDownButton4.Size = new System.Drawing.Size(69, 63);
            this.toolStripDropDownButton4.Text = "商品视频";
            this.toolStripDropDownButton4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripDropDownButton4.Visible = false;
            // 
            // 生成视频ToolStripMenuItem
            // 
            this.生成视频ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("生成视频ToolStripMenuItem.Image")));
            this.生成视频ToolStripMenuItem.Name = "生成视频ToolStripMenuItem";
            this.生成视频ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.生成视频ToolStripMenuItem.Text = "生成视频";
            // 
            // 关联视频ToolStripMenuItem
            // 
            this.关联视频ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("关联视频ToolStripMenuItem.Image")));
            this.关联视频ToolStripMenuItem.Name = "关联视频ToolStripMenuItem";
            this.关联视频ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.关联视频ToolStripMenuItem.Text = "上传视频";
            // 
            // btnShowRepeatName
            // 
            this.btnShowRepeatName.AutoSize = false;
            this.btnShowRepeatName.AutoToolTip = false;
            this.btnShowRepeatName.Image = ((System.Drawing.Image)(resources.GetObject("btnShowRepeatName.Image")));
            this.btnShowRepeatName.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnShowRepeatName.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShowRepeatName.Name = "btnShowRepeatName";
            this.btnShowRepeatName.Size = new System.Drawing.Size(74, 55);
            this.btnShowRepeatName.Text = "过滤重名商品";
            this.btnShowRepeatName.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnShowRepeatName.Click += new System.EventHandler(this.btnShowRepeatName_Click);
            // 
            // btnGood
            // 
            this.btnGood.AutoSize = false;
            this.btnGood.AutoToolTip = false;
            this.btnGood.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnDelGood,
            this.btnDeleteLocalGood});
            this.btnGood.Image = ((System.Drawing.Image)(resources.GetObject("btnGood.Image")));
            this.btnGood.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnGood.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnGood.Name = "btnGood";
            this.btnGood.Size = new System.Drawing.Size(78, 55);
            this.btnGood.Text = "删除商品";
            this.btnGood.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // btnDelGood
            // 
            this.btnDelGood.Image = ((System.Drawing.Image)(resources.GetObject("btnDelGood.Image")));
            this.btnDelGood.Name = "btnDelGood";
            this.btnDelGood.Size = new System.Drawing.Size(148, 22);
            this.btnDelGood.Text = "删除线上商品";
            this.btnDelGood.Click += new System.EventHandler(this.btnDelGood_Click);
            // 
            // btnDeleteLocalGood
            // 
            this.btnDeleteLocalGood.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteLocalGood.Image")));
            this.btnDeleteLocalGood.Name = "btnDeleteLocalGood";
            this.btnDeleteLocalGood.Size = new System.Drawing.Size(148, 22);
            this.btnDeleteLocalGood.Text = "删除本地商品";
            this.btnDeleteLocalGood.Click += new System.EventHandler(this.btnDeleteLocalGood_Click);
            // 
            // toolStripDropDownButton6
            // 
            this.toolStripDropDownButton6.AutoSize = false;
            this.toolStripDropDownButton6.AutoToolTip = false;
            this.toolStripDropDownButton6.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2});
            this.toolStripDropDownButton6.Image = global::garnoro.Properties.Resources.清理;
            this.toolStripDropDownButton6.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripDropDownButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton6.Name = "toolStripDropDownButton6";
            this.toolStripDropDownButton6.Size = new System.Drawing.Size(78, 55);
            this.toolStripDropDownButton6.Text = "清理无销量";
            this.toolStripDropDownButton6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItem1.Text = "清理无销量任务";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItem2.Text = "清理无销量记录";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // btnUploadVideoLog
            // 
            this.btnUploadVideoLog.AutoSize = false;
            this.btnUploadVideoLog.AutoToolTip = false;
            this.btnUploadVideoLog.Image = ((System.Drawing.Image)(resources.GetObject("btnUploadVideoLog.Image")));
            this.btnUploadVideoLog.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnUploadVideoLog.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUploadVideoLog.Name = "btnUploadVideoLog";
            this.btnUploadVideoLog.Size = new System.Drawing.Size(78, 55);
            this.btnUploadVideoLog.Text = "视频记录";
            this.btnUploadVideoLog.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnUploadVideoLog.Click += new System.EventHandler(this.btnUploadVideoLog_Click);
            // 
            // btnGetSalesItem
            // 
            this.btnGetSalesItem.AutoSize = false;
            this.btnGetSalesItem.AutoToolTip = false;
            this.btnGetSalesItem.Image = global::garnoro.Properties.Resources.销量;
            this.btnGetSalesItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnGetSalesItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnGetSalesItem.Name = "btnGetSalesItem";
            this.btnGetSalesItem.Size = new System.Drawing.Size(78, 55);
            this.btnGetSalesItem.Text = "导出销量商品";
            this.btnGetSalesItem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnGetSalesItem.Click += new System.EventHandler(this.btnGetSalesItem_Click);
            // 
            // dgvItem
            // 
            this.dgvItem.BackColor = System.Drawing.Color.White;
            this.dgvItem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.dgvItem.DataName = null;
            this.dgvItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvItem.InfoVisible = true;
            this.dgvItem.Location = new System.Drawing.Point(0, 0);
            this.dgvItem.Name = "dgvItem";
            this.dgvItem.PageCount = 0;
            this.dgvItem.PageNum = 0;
            this.dgvItem.PageSize = 0;
            this.dgvItem.Size = new System.Drawing.Size(1149, 544);
            this.dgvItem.TabIndex = 1;
            this.dgvItem.TotalCount = 0;
            // 
            // dgvContextMenuStrip
            // 
            this.dgvContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsCopyGoodId,
            this.btnPageSet});
            this.dgvContextMenuStrip.Name = "dgvContextMenuStrip";
            this.dgvContextMenuStrip.Size = new System.Drawing.Size(173, 48);
            // 
            // tsCopyGoodId
            // 
            this.tsCopyGoodId.Name = "tsCopyGoodId";
            this.tsCopyGoodId.Size = new System.Drawing.Size(172, 22);
            this.tsCopyGoodId.Text = "复制商品ID";
            this.tsCopyGoodId.Click += new System.EventHandler(this.tsCopyGoodId_Click);
            // 
            // btnPageSet
            // 
            this.btnPageSet.Name = "btnPageSet";
            this.btnPageSet.Size = new System.Drawing.Size(172, 22);
            this.btnPageSet.Text = "设置每页商品数量";
            this.btnPageSet.Click += new System.EventHandler(this.btnPageSet_Click);
            // 
            // btn_modifyNotSecondHand
            // 
            this.btn_modifyNotSecondHand.Name = "btn_modifyNotSecondHand";
            this.btn_modifyNotSecondHand.Size = new System.Drawing.Size(184, 22);
            this.btn_modifyNotSecondHand.Text = "批量改非二手";
            this.btn_modifyNotSecondHand.Click += new System.EventHandler(this.btn_modifyNotSecondHand_Click);
            // 
            // OnlineGoodControlNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font; this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.mainContainer);
            this.Name = "OnlineGoodControlNew";
            this.Size = new System.Drawing.Size(1149, 658);
            this.mainContainer.Panel1.ResumeLayout(false);
            this.mainContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainContainer)).EndInit();
            this.mainContainer.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.dgvContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer mainContainer;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label5;
        private EldaniaCombox cmbSearchShop;
        private System.Windows.Forms.Label label1;
        private EldaniaCombox cmbSaleState;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txbKeyWords;
        private SxkButton btnSearch;
        private System.Windows.Forms.LinkLabel linkOnline;
        private System.Windows.Forms.LinkLabel linkCopyOnline;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripDropDownButton toolStripButton3;
        private System.Windows.Forms.ToolStripMenuItem btnBackCheckGood;
        private System.Windows.Forms.ToolStripMenuItem btnAllCheckGood;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton3;
        private System.Windows.Forms.ToolStripMenuItem btnSetPropertis;
        private System.Windows.Forms.ToolStripMenuItem btnSetLunboImg;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton2;
        private System.Windows.Forms.ToolStripMenuItem btnBatchOnsale;
        private System.Windows.Forms.ToolStripMenuItem btnUnderSale;
        private System.Windows.Forms.ToolStripDropDownButton btntoolmodify;
        private System.Windows.Forms.ToolStripMenuItem btnEditName;
        private System.Windows.Forms.ToolStripMenuItem btnUpdateTemplate;
        private System.Windows.Forms.ToolStripMenuItem btnBatchPresaleGood;
        private System.Windows.Forms.ToolStripMenuItem 批量设置规格预售ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem btnBatchUpdateStock;
        private System.Windows.Forms.ToolStripMenuItem 批量修改商品编码ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 批量修改商品属性ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 批量修改商品描述ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 批量修改包装标签图ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 批量移除商品属性ToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton eddd;
        private System.Windows.Forms.ToolStripMenuItem btnBatchExportGood;
        private System.Windows.Forms.ToolStripMenuItem btnBatchExportImage;
        private System.Windows.Forms.ToolStripDropDownButton toolStripButton2;
        private System.Windows.Forms.ToolStripMenuItem 批量生成白底图ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 批量水印ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 批量打标ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 批量换图ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem btnReplaceLunbo;
        private System.Windows.Forms.ToolStripMenuItem btnReplaceDesc;
        private System.Windows.Forms.ToolStripMenuItem 批量加图ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem btnAddLunbo;
        private System.Windows.Forms.ToolStripMenuItem btnAddDesc;
        private System.Windows.Forms.ToolStripMenuItem 批量去图ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem btnDeleteLunbo;
        private System.Windows.Forms.ToolStripMenuItem btnDelteDesc;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem tsmOnSaleAll;
        private System.Windows.Forms.ToolStripMenuItem tsmUnderSaleAll;
        private System.Windows.Forms.ToolStripMenuItem tsmPreSaleAll;
        private System.Windows.Forms.ToolStripMenuItem tsmUnderSaleByName;
        private System.Windows.Forms.ToolStripMenuItem tsmTwoZhekou;
        private System.Windows.Forms.ToolStripMenuItem tsmClearDrafts;
        private System.Windows.Forms.ToolStripMenuItem btnDownNotBrandGoods;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton4;
        private System.Windows.Forms.ToolStripMenuItem 生成视频ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 关联视频ToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton btnShowRepeatName;
        private System.Windows.Forms.ToolStripDropDownButton btnGood;
        private System.Windows.Forms.ToolStripMenuItem btnDelGood;
        private System.Windows.Forms.ToolStripMenuItem btnDeleteLocalGood;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripButton btnUploadVideoLog;
        private System.Windows.Forms.ToolStripButton btnGetSalesItem;
        private DataGridViewAndPage dgvItem;
        private System.Windows.Forms.ContextMenuStrip dgvContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem tsCopyGoodId;
        private System.Windows.Forms.ToolStripMenuItem btnPageSet;
        private System.Windows.Forms.ToolStripMenuItem btn_modifyNotSecondHand;
    }
}
