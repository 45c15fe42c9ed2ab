namespace garnoro.view
{
    partial class OnlineGoodControl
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnlineGoodControl));
            this.mainContainer = new System.Windows.Forms.SplitContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbSearchShop = new CommonControl.SxkCombox(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.cmbSaleState = new CommonControl.SxkCombox(this.components);
            this.label6 = new System.Windows.Forms.Label();
            this.txbKeyWords = new System.Windows.Forms.TextBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.dgvItem = new CommonControl.DataGridViewAndPage();
            this.dgvContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsCopyGoodId = new System.Windows.Forms.ToolStripMenuItem();
            this.设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSearch = new garnoro.view.ItemControl.SxkButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.btnDelGood = new System.Windows.Forms.ToolStripButton();
            this.btnBatchPresaleGood = new System.Windows.Forms.ToolStripButton();
            this.btnBatchExportGood = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton2 = new System.Windows.Forms.ToolStripDropDownButton();
            this.批量上架ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.批量下架ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnEditName = new System.Windows.Forms.ToolStripButton();
            this.btnUpdateTemplate = new System.Windows.Forms.ToolStripButton();
            this.btnBatchExportImage = new System.Windows.Forms.ToolStripButton();
            this.btnDeleteLocalGood = new System.Windows.Forms.ToolStripButton();
            this.btnUpdateJJVideo = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmOnSaleAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmUnderSaleAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmTwoZhekou = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmClearDrafts = new System.Windows.Forms.ToolStripMenuItem();
            this.下架无品牌商品ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnShowRepeatName = new System.Windows.Forms.ToolStripButton();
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
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.tableLayoutPanel1.Controls.Add(this.btnSearch, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmbSearchShop, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmbSaleState, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label6, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.txbKeyWords, 5, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1149, 40);
            this.tableLayoutPanel1.TabIndex = 0;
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
            this.cmbSearchShop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSearchShop.CType = default(CommonControl.RedrawStyleTypeEnum);
            this.cmbSearchShop.DataSourceImg = ((System.Collections.Generic.IList<CommonUtil.BeanWithImg>)(null));
            this.cmbSearchShop.DisplayMember = "Name";
            this.cmbSearchShop.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbSearchShop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearchShop.FormattingEnabled = true;
            this.cmbSearchShop.itemListHeight = 0;
            this.cmbSearchShop.itemListWidth = 0;
            this.cmbSearchShop.Location = new System.Drawing.Point(73, 9);
            this.cmbSearchShop.Name = "cmbSearchShop";
            this.cmbSearchShop.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbSearchShop.Size = new System.Drawing.Size(165, 22);
            this.cmbSearchShop.TabIndex = 31;
            this.cmbSearchShop.ValueMember = "Value";
            this.cmbSearchShop.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbSearchShop_DrawItem);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(247, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "上下架状态:";
            // 
            // cmbSaleState
            // 
            this.cmbSaleState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSaleState.CType = default(CommonControl.RedrawStyleTypeEnum);
            this.cmbSaleState.DataSourceImg = ((System.Collections.Generic.IList<CommonUtil.BeanWithImg>)(null));
            this.cmbSaleState.DisplayMember = "Name";
            this.cmbSaleState.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbSaleState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSaleState.FormattingEnabled = true;
            this.cmbSaleState.itemListHeight = 0;
            this.cmbSaleState.itemListWidth = 0;
            this.cmbSaleState.Location = new System.Drawing.Point(324, 9);
            this.cmbSaleState.Name = "cmbSaleState";
            this.cmbSaleState.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbSaleState.Size = new System.Drawing.Size(165, 22);
            this.cmbSaleState.TabIndex = 25;
            this.cmbSaleState.ValueMember = "Value";
            this.cmbSaleState.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbSaleState_DrawItem);
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(500, 14);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 12);
            this.label6.TabIndex = 32;
            this.label6.Text = "商品信息:";
            // 
            // txbKeyWords
            // 
            this.txbKeyWords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txbKeyWords.Location = new System.Drawing.Point(565, 9);
            this.txbKeyWords.Name = "txbKeyWords";
            this.txbKeyWords.Size = new System.Drawing.Size(507, 21);
            this.txbKeyWords.TabIndex = 33;
            this.txbKeyWords.Text = "可查询商品名称/商品编码/商品ID信息，多个编码或ID需用英文逗号 , 隔开";
            this.txbKeyWords.MouseEnter += new System.EventHandler(this.txbKeyWords_MouseEnter);
            this.txbKeyWords.MouseLeave += new System.EventHandler(this.txbKeyWords_MouseLeave);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton5,
            this.toolStripButton3,
            this.btnDelGood,
            this.btnBatchPresaleGood,
            this.btnBatchExportGood,
            this.toolStripDropDownButton2,
            this.btnEditName,
            this.btnUpdateTemplate,
            this.btnBatchExportImage,
            this.btnDeleteLocalGood,
            this.btnUpdateJJVideo,
            this.toolStripButton2,
            this.toolStripDropDownButton1,
            this.btnShowRepeatName});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1149, 66);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.AutoSize = false;
            this.toolStripButton3.AutoToolTip = false;
            this.toolStripButton3.Enabled = false;
            this.toolStripButton3.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(74, 55);
            this.toolStripButton3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.AutoSize = false;
            this.toolStripButton2.AutoToolTip = false;
            this.toolStripButton2.Enabled = false;
            this.toolStripButton2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(74, 55);
            this.toolStripButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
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
            this.设置ToolStripMenuItem});
            this.dgvContextMenuStrip.Name = "dgvContextMenuStrip";
            this.dgvContextMenuStrip.Size = new System.Drawing.Size(149, 48);
            // 
            // tsCopyGoodId
            // 
            this.tsCopyGoodId.Name = "tsCopyGoodId";
            this.tsCopyGoodId.Size = new System.Drawing.Size(148, 22);
            this.tsCopyGoodId.Text = "复制商品ID";
            this.tsCopyGoodId.Click += new System.EventHandler(this.tsCopyGoodId_Click);
            // 
            // 设置ToolStripMenuItem
            // 
            this.设置ToolStripMenuItem.Name = "设置ToolStripMenuItem";
            this.设置ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.设置ToolStripMenuItem.Text = "设置展示页码";
            this.设置ToolStripMenuItem.Click += new System.EventHandler(this.tslPageSize_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSearch.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.Location = new System.Drawing.Point(1078, 8);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(68, 23);
            this.btnSearch.TabIndex = 94;
            this.btnSearch.Tag = 0;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.AutoSize = false;
            this.toolStripButton5.AutoToolTip = false;
            this.toolStripButton5.Image = global::garnoro.Properties.Resources.同步商品;
            this.toolStripButton5.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(78, 55);
            this.toolStripButton5.Text = "同步商品";
            this.toolStripButton5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripSyncGood_Click);
            // 
            // btnDelGood
            // 
            this.btnDelGood.AutoSize = false;
            this.btnDelGood.AutoToolTip = false;
            this.btnDelGood.Image = global::garnoro.Properties.Resources.批量删除商品;
            this.btnDelGood.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDelGood.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelGood.Name = "btnDelGood";
            this.btnDelGood.Size = new System.Drawing.Size(78, 55);
            this.btnDelGood.Text = "批量删除商品";
            this.btnDelGood.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnDelGood.Click += new System.EventHandler(this.toolStripDelGood_Click);
            // 
            // btnBatchPresaleGood
            // 
            this.btnBatchPresaleGood.AutoSize = false;
            this.btnBatchPresaleGood.AutoToolTip = false;
            this.btnBatchPresaleGood.Image = global::garnoro.Properties.Resources.批量预售商品;
            this.btnBatchPresaleGood.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnBatchPresaleGood.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBatchPresaleGood.Name = "btnBatchPresaleGood";
            this.btnBatchPresaleGood.Size = new System.Drawing.Size(78, 55);
            this.btnBatchPresaleGood.Text = "批量预售商品";
            this.btnBatchPresaleGood.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBatchPresaleGood.Click += new System.EventHandler(this.btnBatchPresaleGood_Click);
            // 
            // btnBatchExportGood
            // 
            this.btnBatchExportGood.AutoSize = false;
            this.btnBatchExportGood.AutoToolTip = false;
            this.btnBatchExportGood.Image = global::garnoro.Properties.Resources.导出商品;
            this.btnBatchExportGood.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnBatchExportGood.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBatchExportGood.Name = "btnBatchExportGood";
            this.btnBatchExportGood.Size = new System.Drawing.Size(78, 55);
            this.btnBatchExportGood.Text = "批量导出商品";
            this.btnBatchExportGood.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBatchExportGood.Click += new System.EventHandler(this.btnBatchExportGood_Click);
            // 
            // toolStripDropDownButton2
            // 
            this.toolStripDropDownButton2.AutoSize = false;
            this.toolStripDropDownButton2.AutoToolTip = false;
            this.toolStripDropDownButton2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.批量上架ToolStripMenuItem,
            this.批量下架ToolStripMenuItem});
            this.toolStripDropDownButton2.Image = global::garnoro.Properties.Resources.批量上架;
            this.toolStripDropDownButton2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripDropDownButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton2.Name = "toolStripDropDownButton2";
            this.toolStripDropDownButton2.Size = new System.Drawing.Size(78, 55);
            this.toolStripDropDownButton2.Text = "批量上下架";
            this.toolStripDropDownButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // 批量上架ToolStripMenuItem
            // 
            this.批量上架ToolStripMenuItem.Name = "批量上架ToolStripMenuItem";
            this.批量上架ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.批量上架ToolStripMenuItem.Text = "批量上架";
            this.批量上架ToolStripMenuItem.Click += new System.EventHandler(this.toolStripSaleGood_Click);
            // 
            // 批量下架ToolStripMenuItem
            // 
            this.批量下架ToolStripMenuItem.Name = "批量下架ToolStripMenuItem";
            this.批量下架ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.批量下架ToolStripMenuItem.Text = "批量下架";
            this.批量下架ToolStripMenuItem.Click += new System.EventHandler(this.BatchSaleStatusDown);
            // 
            // btnEditName
            // 
            this.btnEditName.AutoSize = false;
            this.btnEditName.AutoToolTip = false;
            this.btnEditName.Image = global::garnoro.Properties.Resources.修改名称;
            this.btnEditName.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnEditName.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEditName.Name = "btnEditName";
            this.btnEditName.Size = new System.Drawing.Size(78, 55);
            this.btnEditName.Text = "批量修改名称";
            this.btnEditName.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnEditName.Click += new System.EventHandler(this.btnEditName_Click);
            // 
            // btnUpdateTemplate
            // 
            this.btnUpdateTemplate.AutoSize = false;
            this.btnUpdateTemplate.AutoToolTip = false;
            this.btnUpdateTemplate.Image = global::garnoro.Properties.Resources.批量修改运费模板;
            this.btnUpdateTemplate.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnUpdateTemplate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUpdateTemplate.Name = "btnUpdateTemplate";
            this.btnUpdateTemplate.Size = new System.Drawing.Size(78, 55);
            this.btnUpdateTemplate.Text = "修改运费模板";
            this.btnUpdateTemplate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnUpdateTemplate.Click += new System.EventHandler(this.toolStripChangeTemplate_Click);
            // 
            // btnBatchExportImage
            // 
            this.btnBatchExportImage.AutoSize = false;
            this.btnBatchExportImage.AutoToolTip = false;
            this.btnBatchExportImage.Image = global::garnoro.Properties.Resources.导出图片;
            this.btnBatchExportImage.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnBatchExportImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBatchExportImage.Name = "btnBatchExportImage";
            this.btnBatchExportImage.Size = new System.Drawing.Size(78, 55);
            this.btnBatchExportImage.Text = "批量导出图片";
            this.btnBatchExportImage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBatchExportImage.Click += new System.EventHandler(this.toolStripImage_Click);
            // 
            // btnDeleteLocalGood
            // 
            this.btnDeleteLocalGood.AutoSize = false;
            this.btnDeleteLocalGood.AutoToolTip = false;
            this.btnDeleteLocalGood.Image = global::garnoro.Properties.Resources.删除;
            this.btnDeleteLocalGood.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDeleteLocalGood.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDeleteLocalGood.Name = "btnDeleteLocalGood";
            this.btnDeleteLocalGood.Size = new System.Drawing.Size(78, 55);
            this.btnDeleteLocalGood.Text = "删除本地商品";
            this.btnDeleteLocalGood.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnDeleteLocalGood.Click += new System.EventHandler(this.toolStripDelLocalGood_Click);
            // 
            // btnUpdateJJVideo
            // 
            this.btnUpdateJJVideo.AutoSize = false;
            this.btnUpdateJJVideo.AutoToolTip = false;
            this.btnUpdateJJVideo.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdateJJVideo.Image")));
            this.btnUpdateJJVideo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnUpdateJJVideo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUpdateJJVideo.Name = "btnUpdateJJVideo";
            this.btnUpdateJJVideo.Size = new System.Drawing.Size(78, 55);
            this.btnUpdateJJVideo.Text = "上传讲解视频";
            this.btnUpdateJJVideo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnUpdateJJVideo.Visible = false;
            this.btnUpdateJJVideo.Click += new System.EventHandler(this.btnUpdateJJVideo_Click);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.AutoSize = false;
            this.toolStripDropDownButton1.AutoToolTip = false;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmOnSaleAll,
            this.tsmUnderSaleAll,
            this.tsmTwoZhekou,
            this.tsmClearDrafts,
            this.下架无品牌商品ToolStripMenuItem});
            this.toolStripDropDownButton1.Image = global::garnoro.Properties.Resources.整店修改;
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
            this.tsmOnSaleAll.Click += new System.EventHandler(this.allBatchChangeStatus_Click);
            // 
            // tsmUnderSaleAll
            // 
            this.tsmUnderSaleAll.Name = "tsmUnderSaleAll";
            this.tsmUnderSaleAll.Size = new System.Drawing.Size(172, 22);
            this.tsmUnderSaleAll.Text = "全店下架";
            this.tsmUnderSaleAll.Click += new System.EventHandler(this.allBatchUncarriage_Click);
            // 
            // tsmTwoZhekou
            // 
            this.tsmTwoZhekou.Name = "tsmTwoZhekou";
            this.tsmTwoZhekou.Size = new System.Drawing.Size(172, 22);
            this.tsmTwoZhekou.Text = "全店修改两件折扣";
            this.tsmTwoZhekou.Click += new System.EventHandler(this.allBatchLiangjianzhekou_Click);
            // 
            // tsmClearDrafts
            // 
            this.tsmClearDrafts.Name = "tsmClearDrafts";
            this.tsmClearDrafts.Size = new System.Drawing.Size(172, 22);
            this.tsmClearDrafts.Text = "清空草稿箱";
            this.tsmClearDrafts.Click += new System.EventHandler(this.allBatchClearDrafts_Click);
            // 
            // 下架无品牌商品ToolStripMenuItem
            // 
            this.下架无品牌商品ToolStripMenuItem.Name = "下架无品牌商品ToolStripMenuItem";
            this.下架无品牌商品ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.下架无品牌商品ToolStripMenuItem.Text = "下架无品牌商品";
            this.下架无品牌商品ToolStripMenuItem.Click += new System.EventHandler(this.toolStripValidItem_Click);
            // 
            // btnShowRepeatName
            // 
            this.btnShowRepeatName.AutoSize = false;
            this.btnShowRepeatName.AutoToolTip = false;
            this.btnShowRepeatName.Image = global::garnoro.Properties.Resources.过滤重名商品;
            this.btnShowRepeatName.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnShowRepeatName.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShowRepeatName.Name = "btnShowRepeatName";
            this.btnShowRepeatName.Size = new System.Drawing.Size(74, 55);
            this.btnShowRepeatName.Text = "过滤重名商品";
            this.btnShowRepeatName.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnShowRepeatName.Click += new System.EventHandler(this.btnShowRepeatName_Click);
            // 
            // OnlineGoodControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.mainContainer);
            this.Name = "OnlineGoodControl";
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
        private CommonControl.DataGridViewAndPage dgvItem;
        private System.Windows.Forms.Label label1;
        private CommonControl.SxkCombox cmbSaleState;
        private System.Windows.Forms.ContextMenuStrip dgvContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem tsCopyGoodId;
        private CommonControl.SxkCombox cmbSearchShop;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txbKeyWords;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ToolStripMenuItem 设置ToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton btnDelGood;
        private System.Windows.Forms.ToolStripButton btnBatchPresaleGood;
        private System.Windows.Forms.ToolStripButton btnBatchExportGood;
        private System.Windows.Forms.ToolStripButton btnEditName;
        private System.Windows.Forms.ToolStripButton btnBatchExportImage;
        private System.Windows.Forms.ToolStripButton btnDeleteLocalGood;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton btnShowRepeatName;
        private System.Windows.Forms.ToolStripButton btnUpdateTemplate;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem tsmOnSaleAll;
        private System.Windows.Forms.ToolStripMenuItem tsmUnderSaleAll;
        private System.Windows.Forms.ToolStripMenuItem tsmTwoZhekou;
        private System.Windows.Forms.ToolStripMenuItem tsmClearDrafts;
        private System.Windows.Forms.ToolStripMenuItem 下架无品牌商品ToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton2;
        private System.Windows.Forms.ToolStripMenuItem 批量上架ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 批量下架ToolStripMenuItem;
        private garnoro.view.ItemControl.SxkButton btnSearch;
        private System.Windows.Forms.ToolStripButton btnUpdateJJVideo;
    }
}
