namespace garnoro.view
{
    public partial class ItemListMainControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemListMainControl));
            this.mainContainer = new System.Windows.Forms.SplitContainer();
            this.CatchInfoSplitContainer = new System.Windows.Forms.SplitContainer();
            this.TxbTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblUrlCount = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.btnGoodGoods = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnKSShopCopy = new garnoro.view.ItemControl.SxkButton();
            this.btnPDDShopCopy = new garnoro.view.ItemControl.SxkButton();
            this.btnSearchByImg = new garnoro.view.ItemControl.SxkButton();
            this.btnDYShopCopy = new garnoro.view.ItemControl.SxkButton();
            this.btnSearch1688Url = new garnoro.view.ItemControl.SxkButton();
            this.btnGetUrlByBroswer = new garnoro.view.ItemControl.SxkButton();
            this.btnCatchAll = new garnoro.view.ItemControl.SxkButton();
            this.btnGetUrlBySearch = new garnoro.view.ItemControl.SxkButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txbUrl = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanelCatchSet = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.cmbSendDay = new CommonControl.EldaniaCombox(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.rdbIsGroupPreSale = new System.Windows.Forms.RadioButton();
            this.rdbIsPreSale = new System.Windows.Forms.RadioButton();
            this.rdbNoPre = new System.Windows.Forms.RadioButton();
            this.dtpresaleTime = new System.Windows.Forms.DateTimePicker();
            this.sxkButton1 = new garnoro.view.ItemControl.SxkButton();
            this.btnCatchSet = new garnoro.view.ItemControl.SxkButton();
            this.btnRlushTemplate = new garnoro.view.ItemControl.SxkButton();
            this.btnAddshop = new garnoro.view.ItemControl.SxkButton();
            this.btnRlushShop = new garnoro.view.ItemControl.SxkButton();
            this.linkImport = new System.Windows.Forms.LinkLabel();
            this.ckbImportant = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.chkAutoCategory = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.ckbAutoSetProperty = new System.Windows.Forms.CheckBox();
            this.cmbTemplate = new CommonControl.EldaniaCombox(this.components);
            this.label14 = new System.Windows.Forms.Label();
            this.cmbCat4 = new CommonControl.EldaniaCombox(this.components);
            this.txbAddTo = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txbMultipliedBy = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbCat3 = new CommonControl.EldaniaCombox(this.components);
            this.cmbCat2 = new CommonControl.EldaniaCombox(this.components);
            this.cmbCat1 = new CommonControl.EldaniaCombox(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.cmbShop = new CommonControl.EldaniaCombox(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnStartCatch = new garnoro.view.ItemControl.SxkButton();
            this.panel6 = new System.Windows.Forms.Panel();
            this.linkShowVideoHelp = new System.Windows.Forms.LinkLabel();
            this.linkShowPicHelp = new System.Windows.Forms.LinkLabel();
            this.label11 = new System.Windows.Forms.Label();
            this.splitContainerItemView = new System.Windows.Forms.SplitContainer();
            this.SearchAndUploadContainer = new System.Windows.Forms.SplitContainer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.btnUpdateProperty = new System.Windows.Forms.ToolStripButton();
            this.btnYjbqProperty = new System.Windows.Forms.ToolStripButton();
            this.btnDeleteGood = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.假一赔十ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.是ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.否ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.天无理由ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.是ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.否ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.全国联保ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.是ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.否ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.发货时间ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.小时ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.小时ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.坏果包赔ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.是ToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.否ToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.保密发货toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.是toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.否toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.是否二手ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.是ToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.否ToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.商品类型ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.预售信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.店铺运费模板ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.商品描述ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.商品规格ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.添加轮播图ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsAddFirstLunbo = new System.Windows.Forms.ToolStripMenuItem();
            this.至末张ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.添加详情图ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.至首张ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.至末张ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.满两件打折信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.批量修改价格ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.导入修改sku编码ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnQuickRead = new System.Windows.Forms.ToolStripButton();
            this.btnVideoLog = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.btnUploadToEdit = new System.Windows.Forms.ToolStripButton();
            this.btnUploadToMoreShop = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnSearch = new garnoro.view.ItemControl.SxkButton();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbState = new CommonControl.EldaniaCombox(this.components);
            this.label13 = new System.Windows.Forms.Label();
            this.cmbFromShop = new CommonControl.EldaniaCombox(this.components);
            this.label15 = new System.Windows.Forms.Label();
            this.txtSearchCondition = new System.Windows.Forms.TextBox();
            this.dgvItem = new CommonControl.DataGridViewAndPage();
            this.dgvContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsCopyCatchUrl = new System.Windows.Forms.ToolStripMenuItem();
            this.tsAddGoodGoods = new System.Windows.Forms.ToolStripMenuItem();
            this.tsExportGood = new System.Windows.Forms.ToolStripMenuItem();
            this.tsExportGoodPic = new System.Windows.Forms.ToolStripMenuItem();
            this.批量删除商品ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置每页显示数量ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.复制到新店铺ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.mainContainer)).BeginInit();
            this.mainContainer.Panel1.SuspendLayout();
            this.mainContainer.Panel2.SuspendLayout();
            this.mainContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CatchInfoSplitContainer)).BeginInit();
            this.CatchInfoSplitContainer.Panel1.SuspendLayout();
            this.CatchInfoSplitContainer.Panel2.SuspendLayout();
            this.CatchInfoSplitContainer.SuspendLayout();
            this.TxbTableLayoutPanel.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanelCatchSet.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerItemView)).BeginInit();
            this.splitContainerItemView.Panel1.SuspendLayout();
            this.splitContainerItemView.Panel2.SuspendLayout();
            this.splitContainerItemView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SearchAndUploadContainer)).BeginInit();
            this.SearchAndUploadContainer.Panel1.SuspendLayout();
            this.SearchAndUploadContainer.Panel2.SuspendLayout();
            this.SearchAndUploadContainer.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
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
            this.mainContainer.Panel1.Controls.Add(this.CatchInfoSplitContainer);
            // 
            // mainContainer.Panel2
            // 
            this.mainContainer.Panel2.Controls.Add(this.splitContainerItemView);
            this.mainContainer.Size = new System.Drawing.Size(1262, 702);
            this.mainContainer.SplitterDistance = 310;
            this.mainContainer.SplitterWidth = 2;
            this.mainContainer.TabIndex = 0;
            // 
            // CatchInfoSplitContainer
            // 
            this.CatchInfoSplitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CatchInfoSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.CatchInfoSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.CatchInfoSplitContainer.Name = "CatchInfoSplitContainer";
            // 
            // CatchInfoSplitContainer.Panel1
            // 
            this.CatchInfoSplitContainer.Panel1.Controls.Add(this.TxbTableLayoutPanel);
            // 
            // CatchInfoSplitContainer.Panel2
            // 
            this.CatchInfoSplitContainer.Panel2.Controls.Add(this.panel1);
            this.CatchInfoSplitContainer.Size = new System.Drawing.Size(1262, 310);
            this.CatchInfoSplitContainer.SplitterDistance = 904;
            this.CatchInfoSplitContainer.SplitterWidth = 1;
            this.CatchInfoSplitContainer.TabIndex = 0;
            // 
            // TxbTableLayoutPanel
            // 
            this.TxbTableLayoutPanel.ColumnCount = 1;
            this.TxbTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TxbTableLayoutPanel.Controls.Add(this.panel4, 0, 2);
            this.TxbTableLayoutPanel.Controls.Add(this.panel5, 0, 0);
            this.TxbTableLayoutPanel.Controls.Add(this.txbUrl, 0, 1);
            this.TxbTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TxbTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.TxbTableLayoutPanel.Margin = new System.Windows.Forms.Padding(1);
            this.TxbTableLayoutPanel.Name = "TxbTableLayoutPanel";
            this.TxbTableLayoutPanel.RowCount = 3;
            this.TxbTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TxbTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TxbTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TxbTableLayoutPanel.Size = new System.Drawing.Size(904, 310);
            this.TxbTableLayoutPanel.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblUrlCount);
            this.panel4.Controls.Add(this.label17);
            this.panel4.Controls.Add(this.btnGoodGoods);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(1, 281);
            this.panel4.Margin = new System.Windows.Forms.Padding(1);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(902, 28);
            this.panel4.TabIndex = 2;
            // 
            // lblUrlCount
            // 
            this.lblUrlCount.AutoSize = true;
            this.lblUrlCount.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblUrlCount.Location = new System.Drawing.Point(124, 8);
            this.lblUrlCount.Name = "lblUrlCount";
            this.lblUrlCount.Size = new System.Drawing.Size(143, 12);
            this.lblUrlCount.TabIndex = 43;
            this.lblUrlCount.Text = "当前复制的链接数量：0条";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.Fuchsia;
            this.label17.Location = new System.Drawing.Point(4, 8);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(89, 12);
            this.label17.TabIndex = 42;
            this.label17.Text = "支持平台：1688";
            // 
            // btnGoodGoods
            // 
            this.btnGoodGoods.BackgroundImage = global::garnoro.Properties.Resources.斐乐色;
            this.btnGoodGoods.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnGoodGoods.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnGoodGoods.Location = new System.Drawing.Point(751, 2);
            this.btnGoodGoods.Name = "btnGoodGoods";
            this.btnGoodGoods.Size = new System.Drawing.Size(128, 23);
            this.btnGoodGoods.TabIndex = 8;
            this.btnGoodGoods.Text = "精选货源商品(测试)";
            this.btnGoodGoods.UseVisualStyleBackColor = true;
            this.btnGoodGoods.Visible = false;
            this.btnGoodGoods.Click += new System.EventHandler(this.btnGoodGoods_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btnKSShopCopy);
            this.panel5.Controls.Add(this.btnPDDShopCopy);
            this.panel5.Controls.Add(this.btnSearchByImg);
            this.panel5.Controls.Add(this.btnDYShopCopy);
            this.panel5.Controls.Add(this.btnSearch1688Url);
            this.panel5.Controls.Add(this.btnGetUrlByBroswer);
            this.panel5.Controls.Add(this.btnCatchAll);
            this.panel5.Controls.Add(this.btnGetUrlBySearch);
            this.panel5.Controls.Add(this.label1);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(1, 1);
            this.panel5.Margin = new System.Windows.Forms.Padding(1);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(902, 33);
            this.panel5.TabIndex = 3;
            // 
            // btnKSShopCopy
            // 
            this.btnKSShopCopy.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnKSShopCopy.BackgroundImage")));
            this.btnKSShopCopy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnKSShopCopy.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnKSShopCopy.FlatAppearance.BorderSize = 0;
            this.btnKSShopCopy.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnKSShopCopy.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnKSShopCopy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnKSShopCopy.ForeColor = System.Drawing.Color.White;
            this.btnKSShopCopy.Location = new System.Drawing.Point(824, 5);
            this.btnKSShopCopy.Name = "btnKSShopCopy";
            this.btnKSShopCopy.Size = new System.Drawing.Size(65, 23);
            this.btnKSShopCopy.TabIndex = 71;
            this.btnKSShopCopy.Tag = 0;
            this.btnKSShopCopy.Text = "快手整店复制";
            this.btnKSShopCopy.UseVisualStyleBackColor = true;
            this.btnKSShopCopy.Visible = false;
            this.btnKSShopCopy.Click += new System.EventHandler(this.goodsImportOfCompetingProductsToPDDClick);
            // 
            // btnPDDShopCopy
            // 
            this.btnPDDShopCopy.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPDDShopCopy.BackgroundImage")));
            this.btnPDDShopCopy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPDDShopCopy.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnPDDShopCopy.FlatAppearance.BorderSize = 0;
            this.btnPDDShopCopy.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPDDShopCopy.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPDDShopCopy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPDDShopCopy.ForeColor = System.Drawing.Color.White;
            this.btnPDDShopCopy.Location = new System.Drawing.Point(824, 7);
            this.btnPDDShopCopy.Name = "btnPDDShopCopy";
            this.btnPDDShopCopy.Size = new System.Drawing.Size(62, 23);
            this.btnPDDShopCopy.TabIndex = 70;
            this.btnPDDShopCopy.Tag = 0;
            this.btnPDDShopCopy.Text = "拼多多授权复制";
            this.btnPDDShopCopy.UseVisualStyleBackColor = true;
            this.btnPDDShopCopy.Visible = false;
            // 
            // btnSearchByImg
            // 
            this.btnSearchByImg.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearchByImg.BackgroundImage")));
            this.btnSearchByImg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSearchByImg.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnSearchByImg.FlatAppearance.BorderSize = 0;
            this.btnSearchByImg.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSearchByImg.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSearchByImg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearchByImg.ForeColor = System.Drawing.Color.White;
            this.btnSearchByImg.Location = new System.Drawing.Point(109, 4);
            this.btnSearchByImg.Name = "btnSearchByImg";
            this.btnSearchByImg.Size = new System.Drawing.Size(98, 23);
            this.btnSearchByImg.TabIndex = 69;
            this.btnSearchByImg.Tag = 0;
            this.btnSearchByImg.Text = "以图搜款";
            this.btnSearchByImg.UseVisualStyleBackColor = true;
            this.btnSearchByImg.Click += new System.EventHandler(this.SearchByImageButton_Click);
            // 
            // btnDYShopCopy
            // 
            this.btnDYShopCopy.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDYShopCopy.BackgroundImage")));
            this.btnDYShopCopy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDYShopCopy.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnDYShopCopy.FlatAppearance.BorderSize = 0;
            this.btnDYShopCopy.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDYShopCopy.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDYShopCopy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDYShopCopy.ForeColor = System.Drawing.Color.White;
            this.btnDYShopCopy.Location = new System.Drawing.Point(615, 5);
            this.btnDYShopCopy.Name = "btnDYShopCopy";
            this.btnDYShopCopy.Size = new System.Drawing.Size(221, 23);
            this.btnDYShopCopy.TabIndex = 68;
            this.btnDYShopCopy.Tag = 0;
            this.btnDYShopCopy.Text = "跨平台(抖音,快手,小红书)授权复制";
            this.btnDYShopCopy.UseVisualStyleBackColor = true;
            this.btnDYShopCopy.Click += new System.EventHandler(this.crossPlatformShopCopyClick);
            // 
            // btnSearch1688Url
            // 
            this.btnSearch1688Url.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch1688Url.BackgroundImage")));
            this.btnSearch1688Url.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSearch1688Url.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnSearch1688Url.FlatAppearance.BorderSize = 0;
            this.btnSearch1688Url.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSearch1688Url.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSearch1688Url.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch1688Url.ForeColor = System.Drawing.Color.White;
            this.btnSearch1688Url.Location = new System.Drawing.Point(481, 5);
            this.btnSearch1688Url.Name = "btnSearch1688Url";
            this.btnSearch1688Url.Size = new System.Drawing.Size(128, 23);
            this.btnSearch1688Url.TabIndex = 67;
            this.btnSearch1688Url.Tag = 0;
            this.btnSearch1688Url.Text = "1688低价货源搜索";
            this.btnSearch1688Url.UseVisualStyleBackColor = true;
            this.btnSearch1688Url.Click += new System.EventHandler(this.btn_item_rule_Click);
            // 
            // btnGetUrlByBroswer
            // 
            this.btnGetUrlByBroswer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnGetUrlByBroswer.BackgroundImage")));
            this.btnGetUrlByBroswer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnGetUrlByBroswer.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnGetUrlByBroswer.FlatAppearance.BorderSize = 0;
            this.btnGetUrlByBroswer.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnGetUrlByBroswer.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnGetUrlByBroswer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGetUrlByBroswer.ForeColor = System.Drawing.Color.White;
            this.btnGetUrlByBroswer.Location = new System.Drawing.Point(347, 5);
            this.btnGetUrlByBroswer.Name = "btnGetUrlByBroswer";
            this.btnGetUrlByBroswer.Size = new System.Drawing.Size(128, 23);
            this.btnGetUrlByBroswer.TabIndex = 66;
            this.btnGetUrlByBroswer.Tag = 0;
            this.btnGetUrlByBroswer.Text = "1688低价货源推荐";
            this.btnGetUrlByBroswer.UseVisualStyleBackColor = true;
            this.btnGetUrlByBroswer.Click += new System.EventHandler(this.btn_item_rule_Click);
            // 
            // btnCatchAll
            // 
            this.btnCatchAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCatchAll.BackgroundImage")));
            this.btnCatchAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCatchAll.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnCatchAll.FlatAppearance.BorderSize = 0;
            this.btnCatchAll.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCatchAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCatchAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCatchAll.ForeColor = System.Drawing.Color.White;
            this.btnCatchAll.Location = new System.Drawing.Point(109, 5);
            this.btnCatchAll.Name = "btnCatchAll";
            this.btnCatchAll.Size = new System.Drawing.Size(98, 23);
            this.btnCatchAll.TabIndex = 65;
            this.btnCatchAll.Tag = 0;
            this.btnCatchAll.Text = "整店抓取";
            this.btnCatchAll.UseVisualStyleBackColor = true;
            this.btnCatchAll.Visible = false;
            this.btnCatchAll.Click += new System.EventHandler(this.btn_advance_item_Click);
            // 
            // btnGetUrlBySearch
            // 
            this.btnGetUrlBySearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnGetUrlBySearch.BackgroundImage")));
            this.btnGetUrlBySearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnGetUrlBySearch.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnGetUrlBySearch.FlatAppearance.BorderSize = 0;
            this.btnGetUrlBySearch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnGetUrlBySearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnGetUrlBySearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGetUrlBySearch.ForeColor = System.Drawing.Color.White;
            this.btnGetUrlBySearch.Location = new System.Drawing.Point(213, 4);
            this.btnGetUrlBySearch.Name = "btnGetUrlBySearch";
            this.btnGetUrlBySearch.Size = new System.Drawing.Size(128, 23);
            this.btnGetUrlBySearch.TabIndex = 64;
            this.btnGetUrlBySearch.Tag = 0;
            this.btnGetUrlBySearch.Text = "搜索1688精选货源";
            this.btnGetUrlBySearch.UseVisualStyleBackColor = true;
            this.btnGetUrlBySearch.Visible = false;
            this.btnGetUrlBySearch.Click += new System.EventHandler(this.btn_item_rule_Click);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 18.75F);
            this.label1.Location = new System.Drawing.Point(3, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 25);
            this.label1.TabIndex = 0;
            this.label1.Text = "商品链接";
            // 
            // txbUrl
            // 
            this.txbUrl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txbUrl.Location = new System.Drawing.Point(1, 36);
            this.txbUrl.Margin = new System.Windows.Forms.Padding(1);
            this.txbUrl.MaxLength = 200000;
            this.txbUrl.Multiline = true;
            this.txbUrl.Name = "txbUrl";
            this.txbUrl.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txbUrl.Size = new System.Drawing.Size(902, 243);
            this.txbUrl.TabIndex = 1;
            this.txbUrl.TextChanged += new System.EventHandler(this.UrlTextBox_TextChanged);
            this.txbUrl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textItemRuleKeyDown);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanelCatchSet);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(357, 310);
            this.panel1.TabIndex = 0;
            // 
            // tableLayoutPanelCatchSet
            // 
            this.tableLayoutPanelCatchSet.ColumnCount = 1;
            this.tableLayoutPanelCatchSet.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelCatchSet.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanelCatchSet.Controls.Add(this.panel3, 0, 2);
            this.tableLayoutPanelCatchSet.Controls.Add(this.panel6, 0, 0);
            this.tableLayoutPanelCatchSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelCatchSet.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelCatchSet.Margin = new System.Windows.Forms.Padding(1);
            this.tableLayoutPanelCatchSet.Name = "tableLayoutPanelCatchSet";
            this.tableLayoutPanelCatchSet.RowCount = 3;
            this.tableLayoutPanelCatchSet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanelCatchSet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelCatchSet.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanelCatchSet.Size = new System.Drawing.Size(357, 310);
            this.tableLayoutPanelCatchSet.TabIndex = 22;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel7);
            this.panel2.Controls.Add(this.sxkButton1);
            this.panel2.Controls.Add(this.btnCatchSet);
            this.panel2.Controls.Add(this.btnRlushTemplate);
            this.panel2.Controls.Add(this.btnAddshop);
            this.panel2.Controls.Add(this.btnRlushShop);
            this.panel2.Controls.Add(this.linkImport);
            this.panel2.Controls.Add(this.ckbImportant);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.chkAutoCategory);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.ckbAutoSetProperty);
            this.panel2.Controls.Add(this.cmbTemplate);
            this.panel2.Controls.Add(this.label14);
            this.panel2.Controls.Add(this.cmbCat4);
            this.panel2.Controls.Add(this.txbAddTo);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.txbMultipliedBy);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.cmbCat3);
            this.panel2.Controls.Add(this.cmbCat2);
            this.panel2.Controls.Add(this.cmbCat1);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.cmbShop);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(1, 36);
            this.panel2.Margin = new System.Windows.Forms.Padding(1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(355, 229);
            this.panel2.TabIndex = 21;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.cmbSendDay);
            this.panel7.Controls.Add(this.label4);
            this.panel7.Controls.Add(this.label6);
            this.panel7.Controls.Add(this.rdbIsGroupPreSale);
            this.panel7.Controls.Add(this.rdbIsPreSale);
            this.panel7.Controls.Add(this.rdbNoPre);
            this.panel7.Controls.Add(this.dtpresaleTime);
            this.panel7.Location = new System.Drawing.Point(98, 96);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(268, 47);
            this.panel7.TabIndex = 66;
            // 
            // cmbSendDay
            // 
            this.cmbSendDay.CType = CommonControl.RedrawStyleTypeEnum.Select;
            this.cmbSendDay.DataSourceImg = null;
            this.cmbSendDay.DisplayMember = "Name";
            this.cmbSendDay.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbSendDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSendDay.FormattingEnabled = true;
            this.cmbSendDay.itemListHeight = 0;
            this.cmbSendDay.itemListWidth = 0;
            this.cmbSendDay.Location = new System.Drawing.Point(147, 23);
            this.cmbSendDay.Name = "cmbSendDay";
            this.cmbSendDay.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbSendDay.Size = new System.Drawing.Size(44, 22);
            this.cmbSendDay.TabIndex = 65;
            this.cmbSendDay.ValueMember = "Value";
            this.cmbSendDay.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBoxDrawItem1);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label4.Location = new System.Drawing.Point(197, 27);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 64;
            this.label4.Text = "天发货";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label6.Location = new System.Drawing.Point(81, 27);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 63;
            this.label6.Text = "支付成功后";
            // 
            // rdbIsGroupPreSale
            // 
            this.rdbIsGroupPreSale.AutoSize = true;
            this.rdbIsGroupPreSale.Location = new System.Drawing.Point(3, 26);
            this.rdbIsGroupPreSale.Name = "rdbIsGroupPreSale";
            this.rdbIsGroupPreSale.Size = new System.Drawing.Size(71, 16);
            this.rdbIsGroupPreSale.TabIndex = 55;
            this.rdbIsGroupPreSale.Text = "时段预售";
            this.rdbIsGroupPreSale.UseVisualStyleBackColor = true;
            this.rdbIsGroupPreSale.CheckedChanged += new System.EventHandler(this.rbCondition_CheckedChanged);
            // 
            // rdbIsPreSale
            // 
            this.rdbIsPreSale.AutoSize = true;
            this.rdbIsPreSale.Location = new System.Drawing.Point(75, 6);
            this.rdbIsPreSale.Name = "rdbIsPreSale";
            this.rdbIsPreSale.Size = new System.Drawing.Size(47, 16);
            this.rdbIsPreSale.TabIndex = 54;
            this.rdbIsPreSale.Text = "预售";
            this.rdbIsPreSale.UseVisualStyleBackColor = true;
            this.rdbIsPreSale.CheckedChanged += new System.EventHandler(this.rbCondition_CheckedChanged);
            // 
            // rdbNoPre
            // 
            this.rdbNoPre.AutoSize = true;
            this.rdbNoPre.Checked = true;
            this.rdbNoPre.Location = new System.Drawing.Point(3, 6);
            this.rdbNoPre.Name = "rdbNoPre";
            this.rdbNoPre.Size = new System.Drawing.Size(59, 16);
            this.rdbNoPre.TabIndex = 53;
            this.rdbNoPre.TabStop = true;
            this.rdbNoPre.Text = "非预售";
            this.rdbNoPre.UseVisualStyleBackColor = true;
            this.rdbNoPre.CheckedChanged += new System.EventHandler(this.rbCondition_CheckedChanged);
            // 
            // dtpresaleTime
            // 
            this.dtpresaleTime.CustomFormat = "yyyy-MM-dd";
            this.dtpresaleTime.Enabled = false;
            this.dtpresaleTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpresaleTime.Location = new System.Drawing.Point(122, 2);
            this.dtpresaleTime.Name = "dtpresaleTime";
            this.dtpresaleTime.Size = new System.Drawing.Size(102, 21);
            this.dtpresaleTime.TabIndex = 52;
            // 
            // sxkButton1
            // 
            this.sxkButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("sxkButton1.BackgroundImage")));
            this.sxkButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.sxkButton1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.sxkButton1.FlatAppearance.BorderSize = 0;
            this.sxkButton1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.sxkButton1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.sxkButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sxkButton1.ForeColor = System.Drawing.Color.White;
            this.sxkButton1.Location = new System.Drawing.Point(17, 120);
            this.sxkButton1.Name = "sxkButton1";
            this.sxkButton1.Size = new System.Drawing.Size(75, 23);
            this.sxkButton1.TabIndex = 65;
            this.sxkButton1.Tag = 0;
            this.sxkButton1.Text = "测试";
            this.sxkButton1.UseVisualStyleBackColor = true;
            this.sxkButton1.Visible = false;
            this.sxkButton1.Click += new System.EventHandler(this.btn_batch_catch_Click);
            // 
            // btnCatchSet
            // 
            this.btnCatchSet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCatchSet.BackgroundImage")));
            this.btnCatchSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCatchSet.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnCatchSet.FlatAppearance.BorderSize = 0;
            this.btnCatchSet.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCatchSet.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCatchSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCatchSet.ForeColor = System.Drawing.Color.White;
            this.btnCatchSet.Location = new System.Drawing.Point(224, 183);
            this.btnCatchSet.Name = "btnCatchSet";
            this.btnCatchSet.Size = new System.Drawing.Size(75, 23);
            this.btnCatchSet.TabIndex = 64;
            this.btnCatchSet.Tag = 0;
            this.btnCatchSet.Text = "更多设置";
            this.btnCatchSet.UseVisualStyleBackColor = true;
            this.btnCatchSet.Click += new System.EventHandler(this.catchSeetingScbtn_Click);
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
            this.btnRlushTemplate.Location = new System.Drawing.Point(232, 29);
            this.btnRlushTemplate.Name = "btnRlushTemplate";
            this.btnRlushTemplate.Size = new System.Drawing.Size(65, 23);
            this.btnRlushTemplate.TabIndex = 63;
            this.btnRlushTemplate.Tag = 0;
            this.btnRlushTemplate.Text = "刷新模板";
            this.btnRlushTemplate.UseVisualStyleBackColor = true;
            this.btnRlushTemplate.Click += new System.EventHandler(this.btnTMPGet_Click);
            // 
            // btnAddshop
            // 
            this.btnAddshop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddshop.BackgroundImage")));
            this.btnAddshop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddshop.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnAddshop.FlatAppearance.BorderSize = 0;
            this.btnAddshop.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAddshop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAddshop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddshop.ForeColor = System.Drawing.Color.White;
            this.btnAddshop.Location = new System.Drawing.Point(299, 3);
            this.btnAddshop.Name = "btnAddshop";
            this.btnAddshop.Size = new System.Drawing.Size(69, 23);
            this.btnAddshop.TabIndex = 62;
            this.btnAddshop.Tag = 0;
            this.btnAddshop.Text = "添加店铺";
            this.btnAddshop.UseVisualStyleBackColor = true;
            this.btnAddshop.Click += new System.EventHandler(this.AddShop_Click);
            // 
            // btnRlushShop
            // 
            this.btnRlushShop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRlushShop.BackgroundImage")));
            this.btnRlushShop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRlushShop.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnRlushShop.FlatAppearance.BorderSize = 0;
            this.btnRlushShop.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnRlushShop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnRlushShop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRlushShop.ForeColor = System.Drawing.Color.White;
            this.btnRlushShop.Location = new System.Drawing.Point(232, 3);
            this.btnRlushShop.Name = "btnRlushShop";
            this.btnRlushShop.Size = new System.Drawing.Size(65, 23);
            this.btnRlushShop.TabIndex = 61;
            this.btnRlushShop.Tag = 0;
            this.btnRlushShop.Text = "刷新店铺";
            this.btnRlushShop.UseVisualStyleBackColor = true;
            this.btnRlushShop.Click += new System.EventHandler(this.RefreshShop_Click);
            // 
            // linkImport
            // 
            this.linkImport.AutoSize = true;
            this.linkImport.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkImport.Location = new System.Drawing.Point(265, 209);
            this.linkImport.Name = "linkImport";
            this.linkImport.Size = new System.Drawing.Size(53, 12);
            this.linkImport.TabIndex = 58;
            this.linkImport.TabStop = true;
            this.linkImport.Text = "使用协议";
            this.linkImport.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkImport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ShowAgreement_LinkClicked);
            // 
            // ckbImportant
            // 
            this.ckbImportant.AutoSize = true;
            this.ckbImportant.Location = new System.Drawing.Point(7, 208);
            this.ckbImportant.Name = "ckbImportant";
            this.ckbImportant.Size = new System.Drawing.Size(264, 16);
            this.ckbImportant.TabIndex = 57;
            this.ckbImportant.Text = "本人承诺遵守平台商品复制规范，并同意软件";
            this.ckbImportant.CheckedChanged += new System.EventHandler(this.AgreementCheckBox_CheckedChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(3, 169);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(371, 12);
            this.label8.TabIndex = 56;
            this.label8.Text = "tip：拼多多规定，加价不可超过原平台的8%。超过一律设为加价8%。";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(136, 57);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(125, 12);
            this.label7.TabIndex = 54;
            this.label7.Text = "（自动匹配仅供参考）";
            // 
            // chkAutoCategory
            // 
            this.chkAutoCategory.AutoSize = true;
            this.chkAutoCategory.Checked = true;
            this.chkAutoCategory.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoCategory.Location = new System.Drawing.Point(69, 56);
            this.chkAutoCategory.Name = "chkAutoCategory";
            this.chkAutoCategory.Size = new System.Drawing.Size(72, 16);
            this.chkAutoCategory.TabIndex = 53;
            this.chkAutoCategory.Text = "自动匹配";
            this.chkAutoCategory.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(3, 189);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(221, 12);
            this.label5.TabIndex = 48;
            this.label5.Text = "其余更多抓取设置项，请点击右侧按钮：";
            // 
            // ckbAutoSetProperty
            // 
            this.ckbAutoSetProperty.AutoSize = true;
            this.ckbAutoSetProperty.Checked = true;
            this.ckbAutoSetProperty.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbAutoSetProperty.Location = new System.Drawing.Point(262, 56);
            this.ckbAutoSetProperty.Name = "ckbAutoSetProperty";
            this.ckbAutoSetProperty.Size = new System.Drawing.Size(96, 16);
            this.ckbAutoSetProperty.TabIndex = 46;
            this.ckbAutoSetProperty.Text = "自动补全属性";
            this.ckbAutoSetProperty.UseVisualStyleBackColor = true;
            // 
            // cmbTemplate
            // 
            this.cmbTemplate.CType = CommonControl.RedrawStyleTypeEnum.Select;
            this.cmbTemplate.DataSourceImg = null;
            this.cmbTemplate.DisplayMember = "Name";
            this.cmbTemplate.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTemplate.FormattingEnabled = true;
            this.cmbTemplate.itemListHeight = 0;
            this.cmbTemplate.itemListWidth = 0;
            this.cmbTemplate.Location = new System.Drawing.Point(65, 30);
            this.cmbTemplate.Name = "cmbTemplate";
            this.cmbTemplate.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbTemplate.Size = new System.Drawing.Size(161, 22);
            this.cmbTemplate.TabIndex = 42;
            this.cmbTemplate.ValueMember = "Value";
            this.cmbTemplate.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBoxDrawItem2);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(3, 33);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 12);
            this.label14.TabIndex = 41;
            this.label14.Text = "运费模板：";
            // 
            // cmbCat4
            // 
            this.cmbCat4.CType = CommonControl.RedrawStyleTypeEnum.Select;
            this.cmbCat4.DataSourceImg = null;
            this.cmbCat4.DisplayMember = "Name";
            this.cmbCat4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbCat4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCat4.FormattingEnabled = true;
            this.cmbCat4.itemListHeight = 0;
            this.cmbCat4.itemListWidth = 0;
            this.cmbCat4.Location = new System.Drawing.Point(278, 73);
            this.cmbCat4.Name = "cmbCat4";
            this.cmbCat4.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbCat4.Size = new System.Drawing.Size(84, 22);
            this.cmbCat4.TabIndex = 40;
            this.cmbCat4.ValueMember = "Value";
            this.cmbCat4.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBoxDrawItem3);
            // 
            // txbAddTo
            // 
            this.txbAddTo.Location = new System.Drawing.Point(273, 144);
            this.txbAddTo.Name = "txbAddTo";
            this.txbAddTo.Size = new System.Drawing.Size(56, 21);
            this.txbAddTo.TabIndex = 39;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(250, 149);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(17, 12);
            this.label10.TabIndex = 38;
            this.label10.Text = "加";
            // 
            // txbMultipliedBy
            // 
            this.txbMultipliedBy.Location = new System.Drawing.Point(188, 144);
            this.txbMultipliedBy.Name = "txbMultipliedBy";
            this.txbMultipliedBy.Size = new System.Drawing.Size(56, 21);
            this.txbMultipliedBy.TabIndex = 37;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(3, 149);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(179, 12);
            this.label9.TabIndex = 33;
            this.label9.Text = "价格修改：团购价格=抓取价格乘";
            // 
            // cmbCat3
            // 
            this.cmbCat3.CType = CommonControl.RedrawStyleTypeEnum.Select;
            this.cmbCat3.DataSourceImg = null;
            this.cmbCat3.DisplayMember = "Name";
            this.cmbCat3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbCat3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCat3.FormattingEnabled = true;
            this.cmbCat3.itemListHeight = 0;
            this.cmbCat3.itemListWidth = 0;
            this.cmbCat3.Location = new System.Drawing.Point(187, 73);
            this.cmbCat3.Name = "cmbCat3";
            this.cmbCat3.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbCat3.Size = new System.Drawing.Size(84, 22);
            this.cmbCat3.TabIndex = 26;
            this.cmbCat3.ValueMember = "Value";
            this.cmbCat3.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBoxDrawItem4);
            this.cmbCat3.SelectedIndexChanged += new System.EventHandler(this.cmbCat3_SelectedIndexChanged);
            // 
            // cmbCat2
            // 
            this.cmbCat2.CType = CommonControl.RedrawStyleTypeEnum.Select;
            this.cmbCat2.DataSourceImg = null;
            this.cmbCat2.DisplayMember = "Name";
            this.cmbCat2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbCat2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCat2.FormattingEnabled = true;
            this.cmbCat2.itemListHeight = 0;
            this.cmbCat2.itemListWidth = 0;
            this.cmbCat2.Location = new System.Drawing.Point(96, 73);
            this.cmbCat2.Name = "cmbCat2";
            this.cmbCat2.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbCat2.Size = new System.Drawing.Size(84, 22);
            this.cmbCat2.TabIndex = 25;
            this.cmbCat2.ValueMember = "Value";
            this.cmbCat2.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBoxDrawItem5);
            this.cmbCat2.SelectedIndexChanged += new System.EventHandler(this.cmbCat2_SelectedIndexChanged);
            // 
            // cmbCat1
            // 
            this.cmbCat1.CType = CommonControl.RedrawStyleTypeEnum.Select;
            this.cmbCat1.DataSourceImg = null;
            this.cmbCat1.DisplayMember = "Name";
            this.cmbCat1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbCat1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCat1.FormattingEnabled = true;
            this.cmbCat1.itemListHeight = 0;
            this.cmbCat1.itemListWidth = 0;
            this.cmbCat1.Location = new System.Drawing.Point(5, 73);
            this.cmbCat1.Name = "cmbCat1";
            this.cmbCat1.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbCat1.Size = new System.Drawing.Size(84, 22);
            this.cmbCat1.TabIndex = 24;
            this.cmbCat1.ValueMember = "Value";
            this.cmbCat1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBoxDrawItem6);
            this.cmbCat1.SelectedIndexChanged += new System.EventHandler(this.cmbCat1_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 23;
            this.label3.Text = "商品类目：";
            // 
            // cmbShop
            // 
            this.cmbShop.CType = CommonControl.RedrawStyleTypeEnum.Select;
            this.cmbShop.DataSourceImg = null;
            this.cmbShop.DisplayMember = "Name";
            this.cmbShop.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbShop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShop.FormattingEnabled = true;
            this.cmbShop.itemListHeight = 0;
            this.cmbShop.itemListWidth = 0;
            this.cmbShop.Location = new System.Drawing.Point(65, 4);
            this.cmbShop.Name = "cmbShop";
            this.cmbShop.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbShop.Size = new System.Drawing.Size(161, 22);
            this.cmbShop.TabIndex = 21;
            this.cmbShop.ValueMember = "Value";
            this.cmbShop.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBoxDrawItem7);
            this.cmbShop.SelectedIndexChanged += new System.EventHandler(this.cmbShop_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 20;
            this.label2.Text = "抓取店铺：";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnStartCatch);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 269);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(351, 38);
            this.panel3.TabIndex = 22;
            // 
            // btnStartCatch
            // 
            this.btnStartCatch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnStartCatch.BackgroundImage")));
            this.btnStartCatch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnStartCatch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnStartCatch.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnStartCatch.FlatAppearance.BorderSize = 0;
            this.btnStartCatch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnStartCatch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnStartCatch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStartCatch.ForeColor = System.Drawing.Color.White;
            this.btnStartCatch.Location = new System.Drawing.Point(0, 0);
            this.btnStartCatch.Margin = new System.Windows.Forms.Padding(1);
            this.btnStartCatch.Name = "btnStartCatch";
            this.btnStartCatch.Size = new System.Drawing.Size(351, 38);
            this.btnStartCatch.TabIndex = 64;
            this.btnStartCatch.Tag = 0;
            this.btnStartCatch.Text = "开始抓取";
            this.btnStartCatch.UseVisualStyleBackColor = true;
            this.btnStartCatch.Click += new System.EventHandler(this.btnCaptureGoods_Click);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.linkShowVideoHelp);
            this.panel6.Controls.Add(this.linkShowPicHelp);
            this.panel6.Controls.Add(this.label11);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(1, 1);
            this.panel6.Margin = new System.Windows.Forms.Padding(1);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(355, 33);
            this.panel6.TabIndex = 23;
            // 
            // linkShowVideoHelp
            // 
            this.linkShowVideoHelp.AutoSize = true;
            this.linkShowVideoHelp.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkShowVideoHelp.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkShowVideoHelp.Location = new System.Drawing.Point(222, 10);
            this.linkShowVideoHelp.Name = "linkShowVideoHelp";
            this.linkShowVideoHelp.Size = new System.Drawing.Size(97, 14);
            this.linkShowVideoHelp.TabIndex = 60;
            this.linkShowVideoHelp.TabStop = true;
            this.linkShowVideoHelp.Text = "查看视频教程";
            this.linkShowVideoHelp.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkShowVideoHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.videoHelpLinkClicked);
            // 
            // linkShowPicHelp
            // 
            this.linkShowPicHelp.AutoSize = true;
            this.linkShowPicHelp.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkShowPicHelp.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkShowPicHelp.Location = new System.Drawing.Point(116, 10);
            this.linkShowPicHelp.Name = "linkShowPicHelp";
            this.linkShowPicHelp.Size = new System.Drawing.Size(97, 14);
            this.linkShowPicHelp.TabIndex = 59;
            this.linkShowPicHelp.TabStop = true;
            this.linkShowPicHelp.Text = "查看图文教程";
            this.linkShowPicHelp.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkShowPicHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ShowPicHelp_LinkClicked);
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("宋体", 18F);
            this.label11.Location = new System.Drawing.Point(3, 4);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(106, 24);
            this.label11.TabIndex = 21;
            this.label11.Text = "抓取设置";
            // 
            // splitContainerItemView
            // 
            this.splitContainerItemView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerItemView.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerItemView.IsSplitterFixed = true;
            this.splitContainerItemView.Location = new System.Drawing.Point(0, 0);
            this.splitContainerItemView.Name = "splitContainerItemView";
            this.splitContainerItemView.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerItemView.Panel1
            // 
            this.splitContainerItemView.Panel1.Controls.Add(this.SearchAndUploadContainer);
            this.splitContainerItemView.Panel1MinSize = 60;
            // 
            // splitContainerItemView.Panel2
            // 
            this.splitContainerItemView.Panel2.Controls.Add(this.dgvItem);
            this.splitContainerItemView.Size = new System.Drawing.Size(1262, 390);
            this.splitContainerItemView.SplitterDistance = 60;
            this.splitContainerItemView.TabIndex = 0;
            // 
            // SearchAndUploadContainer
            // 
            this.SearchAndUploadContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SearchAndUploadContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SearchAndUploadContainer.Location = new System.Drawing.Point(0, 0);
            this.SearchAndUploadContainer.Margin = new System.Windows.Forms.Padding(1);
            this.SearchAndUploadContainer.Name = "SearchAndUploadContainer";
            // 
            // SearchAndUploadContainer.Panel1
            // 
            this.SearchAndUploadContainer.Panel1.Controls.Add(this.toolStrip1);
            // 
            // SearchAndUploadContainer.Panel2
            // 
            this.SearchAndUploadContainer.Panel2.Controls.Add(this.tableLayoutPanel1);
            this.SearchAndUploadContainer.Size = new System.Drawing.Size(1262, 60);
            this.SearchAndUploadContainer.SplitterDistance = 810;
            this.SearchAndUploadContainer.SplitterWidth = 1;
            this.SearchAndUploadContainer.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton5,
            this.btnUpdateProperty,
            this.btnYjbqProperty,
            this.btnDeleteGood,
            this.toolStripDropDownButton1,
            this.btnQuickRead,
            this.btnVideoLog,
            this.toolStripButton2,
            this.btnUploadToEdit,
            this.btnUploadToMoreShop,
            this.toolStripButton3,
            this.toolStripButton1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(812, 58);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.AutoSize = false;
            this.toolStripButton5.AutoToolTip = false;
            this.toolStripButton5.Image = global::garnoro.Properties.Resources.修改名称;
            this.toolStripButton5.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(78, 55);
            this.toolStripButton5.Text = "批量修改标题";
            this.toolStripButton5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton5.Click += new System.EventHandler(this.UpdateItemName_Click);
            // 
            // btnUpdateProperty
            // 
            this.btnUpdateProperty.AutoSize = false;
            this.btnUpdateProperty.AutoToolTip = false;
            this.btnUpdateProperty.Image = global::garnoro.Properties.Resources.批量修改属性;
            this.btnUpdateProperty.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnUpdateProperty.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUpdateProperty.Name = "btnUpdateProperty";
            this.btnUpdateProperty.Size = new System.Drawing.Size(78, 55);
            this.btnUpdateProperty.Text = "批量修改属性";
            this.btnUpdateProperty.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnUpdateProperty.Click += new System.EventHandler(this.updateItemPropClick);
            // 
            // btnYjbqProperty
            // 
            this.btnYjbqProperty.AutoSize = false;
            this.btnYjbqProperty.AutoToolTip = false;
            this.btnYjbqProperty.Image = global::garnoro.Properties.Resources.一健补全属性;
            this.btnYjbqProperty.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnYjbqProperty.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnYjbqProperty.Name = "btnYjbqProperty";
            this.btnYjbqProperty.Size = new System.Drawing.Size(78, 55);
            this.btnYjbqProperty.Text = "一键补全属性";
            this.btnYjbqProperty.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnYjbqProperty.Click += new System.EventHandler(this.supplyItemCatClick);
            // 
            // btnDeleteGood
            // 
            this.btnDeleteGood.AutoSize = false;
            this.btnDeleteGood.AutoToolTip = false;
            this.btnDeleteGood.Image = global::garnoro.Properties.Resources.删除;
            this.btnDeleteGood.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDeleteGood.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDeleteGood.Name = "btnDeleteGood";
            this.btnDeleteGood.Size = new System.Drawing.Size(78, 55);
            this.btnDeleteGood.Text = "批量删除商品";
            this.btnDeleteGood.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnDeleteGood.Click += new System.EventHandler(this.deteleItemClick);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.AutoSize = false;
            this.toolStripDropDownButton1.AutoToolTip = false;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.假一赔十ToolStripMenuItem1,
            this.天无理由ToolStripMenuItem,
            this.全国联保ToolStripMenuItem1,
            this.发货时间ToolStripMenuItem1,
            this.坏果包赔ToolStripMenuItem1,
            this.保密发货toolStripMenuItem1,
            this.是否二手ToolStripMenuItem1,
            this.商品类型ToolStripMenuItem,
            this.预售信息ToolStripMenuItem,
            this.店铺运费模板ToolStripMenuItem,
            this.商品描述ToolStripMenuItem,
            this.商品规格ToolStripMenuItem,
            this.添加轮播图ToolStripMenuItem,
            this.添加详情图ToolStripMenuItem,
            this.满两件打折信息ToolStripMenuItem,
            this.批量修改价格ToolStripMenuItem,
            this.导入修改sku编码ToolStripMenuItem});
            this.toolStripDropDownButton1.Image = global::garnoro.Properties.Resources.更多批量修改;
            this.toolStripDropDownButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(85, 55);
            this.toolStripDropDownButton1.Text = "更多批量修改";
            this.toolStripDropDownButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // 假一赔十ToolStripMenuItem1
            // 
            this.假一赔十ToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.是ToolStripMenuItem,
            this.否ToolStripMenuItem});
            this.假一赔十ToolStripMenuItem1.Name = "假一赔十ToolStripMenuItem1";
            this.假一赔十ToolStripMenuItem1.Size = new System.Drawing.Size(168, 22);
            this.假一赔十ToolStripMenuItem1.Text = "假一赔十";
            // 
            // 是ToolStripMenuItem
            // 
            this.是ToolStripMenuItem.Name = "是ToolStripMenuItem";
            this.是ToolStripMenuItem.Size = new System.Drawing.Size(88, 22);
            this.是ToolStripMenuItem.Text = "是";
            this.是ToolStripMenuItem.Click += new System.EventHandler(this.SetFoltYes_Click);
            // 
            // 否ToolStripMenuItem
            // 
            this.否ToolStripMenuItem.Name = "否ToolStripMenuItem";
            this.否ToolStripMenuItem.Size = new System.Drawing.Size(88, 22);
            this.否ToolStripMenuItem.Text = "否";
            this.否ToolStripMenuItem.Click += new System.EventHandler(this.SetFoltNo_Click);
            // 
            // 天无理由ToolStripMenuItem
            // 
            this.天无理由ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.是ToolStripMenuItem1,
            this.否ToolStripMenuItem1});
            this.天无理由ToolStripMenuItem.Name = "天无理由ToolStripMenuItem";
            this.天无理由ToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.天无理由ToolStripMenuItem.Text = "7天无理由";
            // 
            // 是ToolStripMenuItem1
            // 
            this.是ToolStripMenuItem1.Name = "是ToolStripMenuItem1";
            this.是ToolStripMenuItem1.Size = new System.Drawing.Size(88, 22);
            this.是ToolStripMenuItem1.Text = "是";
            this.是ToolStripMenuItem1.Click += new System.EventHandler(this.SetRefundYes_Click);
            // 
            // 否ToolStripMenuItem1
            // 
            this.否ToolStripMenuItem1.Name = "否ToolStripMenuItem1";
            this.否ToolStripMenuItem1.Size = new System.Drawing.Size(88, 22);
            this.否ToolStripMenuItem1.Text = "否";
            this.否ToolStripMenuItem1.Click += new System.EventHandler(this.SetRefundNo_Click);
            // 
            // 全国联保ToolStripMenuItem1
            // 
            this.全国联保ToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.是ToolStripMenuItem2,
            this.否ToolStripMenuItem2});
            this.全国联保ToolStripMenuItem1.Name = "全国联保ToolStripMenuItem1";
            this.全国联保ToolStripMenuItem1.Size = new System.Drawing.Size(168, 22);
            this.全国联保ToolStripMenuItem1.Text = "全国联保";
            // 
            // 是ToolStripMenuItem2
            // 
            this.是ToolStripMenuItem2.Name = "是ToolStripMenuItem2";
            this.是ToolStripMenuItem2.Size = new System.Drawing.Size(88, 22);
            this.是ToolStripMenuItem2.Text = "是";
            this.是ToolStripMenuItem2.Click += new System.EventHandler(this.SetQuanguoYes_Click);
            // 
            // 否ToolStripMenuItem2
            // 
            this.否ToolStripMenuItem2.Name = "否ToolStripMenuItem2";
            this.否ToolStripMenuItem2.Size = new System.Drawing.Size(88, 22);
            this.否ToolStripMenuItem2.Text = "否";
            this.否ToolStripMenuItem2.Click += new System.EventHandler(this.SetQuanguoNo_Click);
            // 
            // 发货时间ToolStripMenuItem1
            // 
            this.发货时间ToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.小时ToolStripMenuItem,
            this.小时ToolStripMenuItem1});
            this.发货时间ToolStripMenuItem1.Name = "发货时间ToolStripMenuItem1";
            this.发货时间ToolStripMenuItem1.Size = new System.Drawing.Size(168, 22);
            this.发货时间ToolStripMenuItem1.Text = "发货时间";
            // 
            // 小时ToolStripMenuItem
            // 
            this.小时ToolStripMenuItem.Name = "小时ToolStripMenuItem";
            this.小时ToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.小时ToolStripMenuItem.Text = "24小时";
            this.小时ToolStripMenuItem.Click += new System.EventHandler(this.SetDeliveryTime24_Click);
            // 
            // 小时ToolStripMenuItem1
            // 
            this.小时ToolStripMenuItem1.Name = "小时ToolStripMenuItem1";
            this.小时ToolStripMenuItem1.Size = new System.Drawing.Size(114, 22);
            this.小时ToolStripMenuItem1.Text = "48小时";
            this.小时ToolStripMenuItem1.Click += new System.EventHandler(this.SetDeliveryTime48_Click);
            // 
            // 坏果包赔ToolStripMenuItem1
            // 
            this.坏果包赔ToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.是ToolStripMenuItem3,
            this.否ToolStripMenuItem3});
            this.坏果包赔ToolStripMenuItem1.Name = "坏果包赔ToolStripMenuItem1";
            this.坏果包赔ToolStripMenuItem1.Size = new System.Drawing.Size(168, 22);
            this.坏果包赔ToolStripMenuItem1.Text = "坏果包赔";
            this.是ToolStripMenuItem3.Click += new System.EventHandler(this.SetHuanguoYes_Click);
            // 
            // 是ToolStripMenuItem3
            // 
            this.是ToolStripMenuItem3.Name = "是ToolStripMenuItem3";
            this.是ToolStripMenuItem3.Size = new System.Drawing.Size(88, 22);
            this.是ToolStripMenuItem3.Text = "是";
            // 
            // 否ToolStripMenuItem3
            // 
            this.否ToolStripMenuItem3.Name = "否ToolStripMenuItem3";
            this.否ToolStripMenuItem3.Size = new System.Drawing.Size(88, 22);
            this.否ToolStripMenuItem3.Text = "否";
            this.否ToolStripMenuItem3.Click += new System.EventHandler(this.SetHuanguoNo_Click);
            // 
            // 保密发货toolStripMenuItem1
            // 
            this.保密发货toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.是toolStripMenuItem5,
            this.否toolStripMenuItem5});
            this.保密发货toolStripMenuItem1.Name = "保密发货toolStripMenuItem1";
            this.保密发货toolStripMenuItem1.Size = new System.Drawing.Size(168, 22);
            this.保密发货toolStripMenuItem1.Text = "保密发货";
            // 
            // 是toolStripMenuItem5
            // 
            this.是toolStripMenuItem5.Name = "是toolStripMenuItem5";
            this.是toolStripMenuItem5.Size = new System.Drawing.Size(88, 22);
            this.是toolStripMenuItem5.Text = "是";
            this.是toolStripMenuItem5.Click += new System.EventHandler(this.SetPrivateDeliveryYes_Click);
            // 
            // 否toolStripMenuItem5
            // 
            this.否toolStripMenuItem5.Name = "否toolStripMenuItem5";
            this.否toolStripMenuItem5.Size = new System.Drawing.Size(88, 22);
            this.否toolStripMenuItem5.Text = "否";
            this.否toolStripMenuItem5.Click += new System.EventHandler(this.SetPrivateDeliveryNo_Click);
            // 
            // 是否二手ToolStripMenuItem1
            // 
            this.是否二手ToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.是ToolStripMenuItem4,
            this.否ToolStripMenuItem4});
            this.是否二手ToolStripMenuItem1.Name = "是否二手ToolStripMenuItem1";
            this.是否二手ToolStripMenuItem1.Size = new System.Drawing.Size(168, 22);
            this.是否二手ToolStripMenuItem1.Text = "是否二手";
            // 
            // 是ToolStripMenuItem4
            // 
            this.是ToolStripMenuItem4.Name = "是ToolStripMenuItem4";
            this.是ToolStripMenuItem4.Size = new System.Drawing.Size(88, 22);
            this.是ToolStripMenuItem4.Text = "是";
            this.是ToolStripMenuItem4.Click += new System.EventHandler(this.SetSecondHandYes_Click);
            // 
            // 否ToolStripMenuItem4
            // 
            this.否ToolStripMenuItem4.Name = "否ToolStripMenuItem4";
            this.否ToolStripMenuItem4.Size = new System.Drawing.Size(88, 22);
            this.否ToolStripMenuItem4.Text = "否";
            this.否ToolStripMenuItem4.Click += new System.EventHandler(this.SetSecondHandNo_Click);
            // 
            // 商品类型ToolStripMenuItem
            // 
            this.商品类型ToolStripMenuItem.Name = "商品类型ToolStripMenuItem";
            this.商品类型ToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.商品类型ToolStripMenuItem.Text = "商品类型";
            this.商品类型ToolStripMenuItem.Click += new System.EventHandler(this.updateItemTypeClick);
            // 
            // 预售信息ToolStripMenuItem
            // 
            this.预售信息ToolStripMenuItem.Name = "预售信息ToolStripMenuItem";
            this.预售信息ToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.预售信息ToolStripMenuItem.Text = "预售信息";
            this.预售信息ToolStripMenuItem.Click += new System.EventHandler(this.updatePresaleInfoClick);
            // 
            // 店铺运费模板ToolStripMenuItem
            // 
            this.店铺运费模板ToolStripMenuItem.Name = "店铺运费模板ToolStripMenuItem";
            this.店铺运费模板ToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.店铺运费模板ToolStripMenuItem.Text = "店铺/运费模板";
            this.店铺运费模板ToolStripMenuItem.Click += new System.EventHandler(this.updateGoodsFreightTemplateClick);
            // 
            // 商品描述ToolStripMenuItem
            // 
            this.商品描述ToolStripMenuItem.Name = "商品描述ToolStripMenuItem";
            this.商品描述ToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.商品描述ToolStripMenuItem.Text = "商品描述";
            this.商品描述ToolStripMenuItem.Click += new System.EventHandler(this.updateItemDescClick);
            // 
            // 商品规格ToolStripMenuItem
            // 
            this.商品规格ToolStripMenuItem.Name = "商品规格ToolStripMenuItem";
            this.商品规格ToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.商品规格ToolStripMenuItem.Text = "商品规格";
            this.商品规格ToolStripMenuItem.Click += new System.EventHandler(this.updateItemSpecClick);
            // 
            // 添加轮播图ToolStripMenuItem
            // 
            this.添加轮播图ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsAddFirstLunbo,
            this.至末张ToolStripMenuItem});
            this.添加轮播图ToolStripMenuItem.Name = "添加轮播图ToolStripMenuItem";
            this.添加轮播图ToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.添加轮播图ToolStripMenuItem.Text = "添加轮播图";
            // 
            // tsAddFirstLunbo
            // 
            this.tsAddFirstLunbo.Name = "tsAddFirstLunbo";
            this.tsAddFirstLunbo.Size = new System.Drawing.Size(112, 22);
            this.tsAddFirstLunbo.Text = "至首张";
            this.tsAddFirstLunbo.Click += new System.EventHandler(this.update_first_imgClick);
            // 
            // 至末张ToolStripMenuItem
            // 
            this.至末张ToolStripMenuItem.Name = "至末张ToolStripMenuItem";
            this.至末张ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.至末张ToolStripMenuItem.Text = "至末张";
            this.至末张ToolStripMenuItem.Click += new System.EventHandler(this.update_end_imgClick);
            // 
            // 添加详情图ToolStripMenuItem
            // 
            this.添加详情图ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.至首张ToolStripMenuItem1,
            this.至末张ToolStripMenuItem1});
            this.添加详情图ToolStripMenuItem.Name = "添加详情图ToolStripMenuItem";
            this.添加详情图ToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.添加详情图ToolStripMenuItem.Text = "添加详情图";
            // 
            // 至首张ToolStripMenuItem1
            // 
            this.至首张ToolStripMenuItem1.Name = "至首张ToolStripMenuItem1";
            this.至首张ToolStripMenuItem1.Size = new System.Drawing.Size(112, 22);
            this.至首张ToolStripMenuItem1.Text = "至首张";
            this.至首张ToolStripMenuItem1.Click += new System.EventHandler(this.update_first_desc_imgClick);
            // 
            // 至末张ToolStripMenuItem1
            // 
            this.至末张ToolStripMenuItem1.Name = "至末张ToolStripMenuItem1";
            this.至末张ToolStripMenuItem1.Size = new System.Drawing.Size(112, 22);
            this.至末张ToolStripMenuItem1.Text = "至末张";
            this.至末张ToolStripMenuItem1.Click += new System.EventHandler(this.update_end_desc_imgClick);
            // 
            // 满两件打折信息ToolStripMenuItem
            // 
            this.满两件打折信息ToolStripMenuItem.Name = "满两件打折信息ToolStripMenuItem";
            this.满两件打折信息ToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.满两件打折信息ToolStripMenuItem.Text = "满两件打折信息";
            this.满两件打折信息ToolStripMenuItem.Click += new System.EventHandler(this.updateItemPdClick);
            // 
            // 批量修改价格ToolStripMenuItem
            // 
            this.批量修改价格ToolStripMenuItem.Name = "批量修改价格ToolStripMenuItem";
            this.批量修改价格ToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.批量修改价格ToolStripMenuItem.Text = "批量修改价格";
            this.批量修改价格ToolStripMenuItem.Visible = false;
            this.批量修改价格ToolStripMenuItem.Click += new System.EventHandler(this.updateItemPriceClick);
            // 
            // 导入修改sku编码ToolStripMenuItem
            // 
            this.导入修改sku编码ToolStripMenuItem.Name = "导入修改sku编码ToolStripMenuItem";
            this.导入修改sku编码ToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.导入修改sku编码ToolStripMenuItem.Text = "导入修改sku编码";
            this.导入修改sku编码ToolStripMenuItem.Click += new System.EventHandler(this.编辑菜单_批量修改SKU商家编码);
            // 
            // btnQuickRead
            // 
            this.btnQuickRead.AutoSize = false;
            this.btnQuickRead.AutoToolTip = false;
            this.btnQuickRead.Image = global::garnoro.Properties.Resources.快速审核;
            this.btnQuickRead.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnQuickRead.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnQuickRead.Name = "btnQuickRead";
            this.btnQuickRead.Size = new System.Drawing.Size(65, 55);
            this.btnQuickRead.Text = "快速审核";
            this.btnQuickRead.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnQuickRead.Click += new System.EventHandler(this.QuickReadButton_Click);
            // 
            // btnVideoLog
            // 
            this.btnVideoLog.AutoSize = false;
            this.btnVideoLog.AutoToolTip = false;
            this.btnVideoLog.Image = ((System.Drawing.Image)(resources.GetObject("btnVideoLog.Image")));
            this.btnVideoLog.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnVideoLog.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnVideoLog.Name = "btnVideoLog";
            this.btnVideoLog.Size = new System.Drawing.Size(65, 55);
            this.btnVideoLog.Text = "视频记录";
            this.btnVideoLog.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnVideoLog.Click += new System.EventHandler(this.VideoLogButton_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.AutoSize = false;
            this.toolStripButton2.AutoToolTip = false;
            this.toolStripButton2.Enabled = false;
            this.toolStripButton2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(60, 55);
            this.toolStripButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // btnUploadToEdit
            // 
            this.btnUploadToEdit.AutoSize = false;
            this.btnUploadToEdit.AutoToolTip = false;
            this.btnUploadToEdit.Image = global::garnoro.Properties.Resources.加入草稿箱;
            this.btnUploadToEdit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnUploadToEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUploadToEdit.Name = "btnUploadToEdit";
            this.btnUploadToEdit.Size = new System.Drawing.Size(74, 55);
            this.btnUploadToEdit.Text = "上传到草稿箱";
            this.btnUploadToEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnUploadToEdit.Visible = false;
            this.btnUploadToEdit.Click += new System.EventHandler(this.uploadItemClick);
            // 
            // btnUploadToMoreShop
            // 
            this.btnUploadToMoreShop.AutoSize = false;
            this.btnUploadToMoreShop.AutoToolTip = false;
            this.btnUploadToMoreShop.Image = global::garnoro.Properties.Resources.上传到多店;
            this.btnUploadToMoreShop.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnUploadToMoreShop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUploadToMoreShop.Name = "btnUploadToMoreShop";
            this.btnUploadToMoreShop.Size = new System.Drawing.Size(74, 55);
            this.btnUploadToMoreShop.Text = "上传到多店铺";
            this.btnUploadToMoreShop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnUploadToMoreShop.Click += new System.EventHandler(this.uploadItemToMoreShopClick);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.AutoSize = false;
            this.toolStripButton3.AutoToolTip = false;
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(74, 55);
            this.toolStripButton3.Text = "上传到下架";
            this.toolStripButton3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton3.Click += new System.EventHandler(this.UploadNotToMore_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.AutoSize = false;
            this.toolStripButton1.AutoToolTip = false;
            this.toolStripButton1.Image = global::garnoro.Properties.Resources.上传到上架;
            this.toolStripButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(74, 55);
            this.toolStripButton1.Text = "上传到上架";
            this.toolStripButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton1.Click += new System.EventHandler(this.UploadToOnsale_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 63F));
            this.tableLayoutPanel1.Controls.Add(this.btnSearch, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.label12, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmbState, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label13, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmbFromShop, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label15, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtSearchCondition, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 48.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 51.66667F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(451, 60);
            this.tableLayoutPanel1.TabIndex = 43;
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSearch.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.Location = new System.Drawing.Point(392, 31);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(54, 26);
            this.btnSearch.TabIndex = 64;
            this.btnSearch.Tag = 0;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.searchCmd_Click);
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(7, 8);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(35, 12);
            this.label12.TabIndex = 40;
            this.label12.Text = "状态:";
            // 
            // cmbState
            // 
            this.cmbState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbState.CType = CommonControl.RedrawStyleTypeEnum.Select;
            this.cmbState.DataSourceImg = null;
            this.cmbState.DisplayMember = "Name";
            this.cmbState.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbState.FormattingEnabled = true;
            this.cmbState.itemListHeight = 0;
            this.cmbState.itemListWidth = 0;
            this.cmbState.Location = new System.Drawing.Point(48, 3);
            this.cmbState.Name = "cmbState";
            this.cmbState.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbState.Size = new System.Drawing.Size(143, 22);
            this.cmbState.TabIndex = 40;
            this.cmbState.ValueMember = "Value";
            this.cmbState.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBoxDrawItem8);
            this.cmbState.SelectedIndexChanged += new System.EventHandler(this.searchCmd_Click);
            // 
            // label13
            // 
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(201, 8);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(35, 12);
            this.label13.TabIndex = 41;
            this.label13.Text = "店铺:";
            // 
            // cmbFromShop
            // 
            this.cmbFromShop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbFromShop.CType = CommonControl.RedrawStyleTypeEnum.Select;
            this.cmbFromShop.DataSourceImg = null;
            this.cmbFromShop.DisplayMember = "Name";
            this.cmbFromShop.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbFromShop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFromShop.FormattingEnabled = true;
            this.cmbFromShop.itemListHeight = 0;
            this.cmbFromShop.itemListWidth = 0;
            this.cmbFromShop.Location = new System.Drawing.Point(242, 3);
            this.cmbFromShop.Name = "cmbFromShop";
            this.cmbFromShop.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbFromShop.Size = new System.Drawing.Size(143, 22);
            this.cmbFromShop.TabIndex = 42;
            this.cmbFromShop.ValueMember = "Value";
            this.cmbFromShop.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBoxDrawItem9);
            this.cmbFromShop.SelectedIndexChanged += new System.EventHandler(this.searchCmd_Click);
            // 
            // label15
            // 
            this.label15.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(7, 38);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(35, 12);
            this.label15.TabIndex = 45;
            this.label15.Text = "名称:";
            // 
            // txtSearchCondition
            // 
            this.txtSearchCondition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.txtSearchCondition, 3);
            this.txtSearchCondition.Location = new System.Drawing.Point(48, 33);
            this.txtSearchCondition.Name = "txtSearchCondition";
            this.txtSearchCondition.Size = new System.Drawing.Size(337, 21);
            this.txtSearchCondition.TabIndex = 40;
            this.txtSearchCondition.Text = "请输入商品标题";
            this.txtSearchCondition.MouseEnter += new System.EventHandler(this.txtSearchCondition_MouseEnter);
            // 
            // dgvItem
            // 
            this.dgvItem.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvItem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.dgvItem.DataName = null;
            this.dgvItem.InfoVisible = true;
            this.dgvItem.Location = new System.Drawing.Point(0, 0);
            this.dgvItem.Margin = new System.Windows.Forms.Padding(1);
            this.dgvItem.Name = "dgvItem";
            this.dgvItem.PageCount = 0;
            this.dgvItem.PageNum = 0;
            this.dgvItem.PageSize = 0;
            this.dgvItem.Size = new System.Drawing.Size(1262, 326);
            this.dgvItem.TabIndex = 0;
            this.dgvItem.TotalCount = 0;
            // 
            // dgvContextMenuStrip
            // 
            this.dgvContextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.dgvContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsCopyCatchUrl,
            this.tsAddGoodGoods,
            this.tsExportGood,
            this.tsExportGoodPic,
            this.批量删除商品ToolStripMenuItem,
            this.设置每页显示数量ToolStripMenuItem,
            this.复制到新店铺ToolStripMenuItem});
            this.dgvContextMenuStrip.Name = "dgvContextMenuStrip";
            this.dgvContextMenuStrip.Size = new System.Drawing.Size(185, 158);
            // 
            // tsCopyCatchUrl
            // 
            this.tsCopyCatchUrl.Name = "tsCopyCatchUrl";
            this.tsCopyCatchUrl.Size = new System.Drawing.Size(184, 22);
            this.tsCopyCatchUrl.Text = "复制商品源链接";
            this.tsCopyCatchUrl.Click += new System.EventHandler(this.copyAllItemUrlClick);
            // 
            // tsAddGoodGoods
            // 
            this.tsAddGoodGoods.Name = "tsAddGoodGoods";
            this.tsAddGoodGoods.Size = new System.Drawing.Size(184, 22);
            this.tsAddGoodGoods.Text = "上传到精选商品";
            this.tsAddGoodGoods.Visible = false;
            this.tsAddGoodGoods.Click += new System.EventHandler(this.tsAddGoodGoods_Click);
            // 
            // tsExportGood
            // 
            this.tsExportGood.Name = "tsExportGood";
            this.tsExportGood.Size = new System.Drawing.Size(184, 22);
            this.tsExportGood.Text = "导出商品源链接";
            this.tsExportGood.Click += new System.EventHandler(this.exportItemUrlClick);
            // 
            // tsExportGoodPic
            // 
            this.tsExportGoodPic.Name = "tsExportGoodPic";
            this.tsExportGoodPic.Size = new System.Drawing.Size(184, 22);
            this.tsExportGoodPic.Text = "导出商品图片";
            this.tsExportGoodPic.Click += new System.EventHandler(this.exportItemPicClick);
            // 
            // 批量删除商品ToolStripMenuItem
            // 
            this.批量删除商品ToolStripMenuItem.Name = "批量删除商品ToolStripMenuItem";
            this.批量删除商品ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.批量删除商品ToolStripMenuItem.Text = "批量删除商品";
            this.批量删除商品ToolStripMenuItem.Click += new System.EventHandler(this.deteleItemClick);
            // 
            // 设置每页显示数量ToolStripMenuItem
            // 
            this.设置每页显示数量ToolStripMenuItem.Name = "设置每页显示数量ToolStripMenuItem";
            this.设置每页显示数量ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.设置每页显示数量ToolStripMenuItem.Text = "设置每页显示数量";
            this.设置每页显示数量ToolStripMenuItem.Click += new System.EventHandler(this.setPageSizeClick);
            // 
            // 复制到新店铺ToolStripMenuItem
            // 
            this.复制到新店铺ToolStripMenuItem.Name = "复制到新店铺ToolStripMenuItem";
            this.复制到新店铺ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.复制到新店铺ToolStripMenuItem.Text = "复制商品到其他店铺";
            this.复制到新店铺ToolStripMenuItem.Click += new System.EventHandler(this.updateItemToOtherShopClick);
            // 
            // ItemListMainControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainContainer);
            this.Name = "ItemListMainControl";
            this.Size = new System.Drawing.Size(1262, 702);
            this.Load += new System.EventHandler(this.ItemListMainControl_Load);
            this.mainContainer.Panel1.ResumeLayout(false);
            this.mainContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainContainer)).EndInit();
            this.mainContainer.ResumeLayout(false);
            this.CatchInfoSplitContainer.Panel1.ResumeLayout(false);
            this.CatchInfoSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CatchInfoSplitContainer)).EndInit();
            this.CatchInfoSplitContainer.ResumeLayout(false);
            this.TxbTableLayoutPanel.ResumeLayout(false);
            this.TxbTableLayoutPanel.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanelCatchSet.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.splitContainerItemView.Panel1.ResumeLayout(false);
            this.splitContainerItemView.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerItemView)).EndInit();
            this.splitContainerItemView.ResumeLayout(false);
            this.SearchAndUploadContainer.Panel1.ResumeLayout(false);
            this.SearchAndUploadContainer.Panel1.PerformLayout();
            this.SearchAndUploadContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SearchAndUploadContainer)).EndInit();
            this.SearchAndUploadContainer.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.dgvContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer mainContainer;
        private System.Windows.Forms.SplitContainer SearchAndUploadContainer;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private CommonControl.EldaniaCombox cmbState;
        private CommonControl.EldaniaCombox cmbFromShop;
        private System.Windows.Forms.TextBox txtSearchCondition;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label15;
        private CommonControl.DataGridViewAndPage dgvItem;
        private System.Windows.Forms.TableLayoutPanel TxbTableLayoutPanel;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txbUrl;
        private System.Windows.Forms.SplitContainer CatchInfoSplitContainer;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelCatchSet;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DateTimePicker dtpresaleTime;
        private System.Windows.Forms.RadioButton rdbIsPreSale;
        private System.Windows.Forms.RadioButton rdbNoPre;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox chkAutoCategory;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox ckbAutoSetProperty;
        private CommonControl.EldaniaCombox cmbTemplate;
        private System.Windows.Forms.Label label14;
        private CommonControl.EldaniaCombox cmbCat4;
        private System.Windows.Forms.TextBox txbAddTo;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txbMultipliedBy;
        private System.Windows.Forms.Label label9;
        private CommonControl.EldaniaCombox cmbCat3;
        private CommonControl.EldaniaCombox cmbCat2;
        private CommonControl.EldaniaCombox cmbCat1;
        private System.Windows.Forms.Label label3;
        private CommonControl.EldaniaCombox cmbShop;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ContextMenuStrip dgvContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem tsCopyCatchUrl;
        private System.Windows.Forms.ToolStripMenuItem tsAddGoodGoods;
        private System.Windows.Forms.ToolStripMenuItem tsExportGood;
        private System.Windows.Forms.ToolStripMenuItem tsExportGoodPic;
        private System.Windows.Forms.SplitContainer splitContainerItemView;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnDeleteGood;
        private System.Windows.Forms.ToolStripButton btnUpdateProperty;
        private System.Windows.Forms.ToolStripButton btnYjbqProperty;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton btnUploadToEdit;
        private System.Windows.Forms.ToolStripButton btnUploadToMoreShop;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem 批量删除商品ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 设置每页显示数量ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 复制到新店铺ToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.LinkLabel linkShowPicHelp;
        private System.Windows.Forms.CheckBox ckbImportant;
        private System.Windows.Forms.LinkLabel linkImport;
        private System.Windows.Forms.LinkLabel linkShowVideoHelp;
        private System.Windows.Forms.Button btnGoodGoods;
        private System.Windows.Forms.ToolStripButton btnQuickRead;
        private System.Windows.Forms.ToolStripMenuItem 天无理由ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 全国联保ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 是ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 否ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 是ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 否ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 是ToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem 否ToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem 发货时间ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 小时ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 小时ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 坏果包赔ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 是ToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem 否ToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem 保密发货toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 是toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem 否toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem 是否二手ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 是ToolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem 否ToolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem 商品类型ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 预售信息ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 店铺运费模板ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 商品描述ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 商品规格ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 添加轮播图ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 至末张ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 添加详情图ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsAddFirstLunbo;
        private System.Windows.Forms.ToolStripMenuItem 至首张ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 至末张ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 假一赔十ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 满两件打折信息ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 批量修改价格ToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton btnVideoLog;
        private System.Windows.Forms.ToolStripMenuItem 导入修改sku编码ToolStripMenuItem;
        private CommonControl.EldaniaCombox cmbSendDay;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton rdbIsGroupPreSale;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button btnCatchSet;
        private System.Windows.Forms.Button btnRlushTemplate;
        private System.Windows.Forms.Button btnAddshop;
        private System.Windows.Forms.Button btnRlushShop;
        private ItemControl.SxkButton btnSearch;
        private ItemControl.SxkButton btnCatchAll;
        private ItemControl.SxkButton btnGetUrlBySearch;
        private ItemControl.SxkButton btnStartCatch;
        private ItemControl.SxkButton sxkButton1;
        private ItemControl.SxkButton btnGetUrlByBroswer;
        private System.Windows.Forms.Label lblUrlCount;
        private ItemControl.SxkButton btnSearchByImg;
        private ItemControl.SxkButton btnDYShopCopy;
        private ItemControl.SxkButton btnSearch1688Url;
        private ItemControl.SxkButton btnPDDShopCopy;
        private ItemControl.SxkButton btnKSShopCopy;
    }
}
