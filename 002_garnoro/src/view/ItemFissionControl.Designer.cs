namespace garnoro.view
{
    partial class ItemFissionControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemFissionControl));
            this.mainContainer = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.txbGoodName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtGoodid = new System.Windows.Forms.TextBox();
            this.btnSearch = new garnoro.view.ItemControl.SxkButton();
            this.label12 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbIsOnsale = new CommonControl.EldaniaCombox(this.components);
            this.cmbShop = new CommonControl.EldaniaCombox(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.cmbFission = new CommonControl.EldaniaCombox(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.cmbSplit = new CommonControl.EldaniaCombox(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnUpdateGood = new System.Windows.Forms.ToolStripButton();
            this.ItemFissionBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripDropDownButton();
            this.清空所有迁移记录ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.清空所有拆分记录ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.dgvItem = new CommonControl.DataGridViewAndPage();
            this.dgvContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsCopyGoodId = new System.Windows.Forms.ToolStripMenuItem();
            this.copyGoodId = new System.Windows.Forms.ToolStripMenuItem();
            this.设置每页显示数量ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deletegoodsBtn = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.mainContainer)).BeginInit();
            this.mainContainer.Panel1.SuspendLayout();
            this.mainContainer.Panel2.SuspendLayout();
            this.mainContainer.SuspendLayout();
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
            this.mainContainer.Panel1.Controls.Add(this.tableLayoutPanel1);
            this.mainContainer.Panel1.Controls.Add(this.toolStrip1);
            // 
            // mainContainer.Panel2
            // 
            this.mainContainer.Panel2.Controls.Add(this.dgvItem);
            this.mainContainer.Size = new System.Drawing.Size(1149, 658);
            this.mainContainer.SplitterDistance = 87;
            this.mainContainer.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 63F));
            this.tableLayoutPanel1.Controls.Add(this.txbGoodName, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.label15, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtGoodid, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnSearch, 6, 1);
            this.tableLayoutPanel1.Controls.Add(this.label12, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmbIsOnsale, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.cmbShop, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.cmbFission, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.label4, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.cmbSplit, 5, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(239, 6);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 48.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 51.66667F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(903, 75);
            this.tableLayoutPanel1.TabIndex = 44;
            // 
            // txbGoodName
            // 
            this.txbGoodName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txbGoodName.Location = new System.Drawing.Point(653, 7);
            this.txbGoodName.Name = "txbGoodName";
            this.txbGoodName.Size = new System.Drawing.Size(184, 21);
            this.txbGoodName.TabIndex = 71;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(588, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 70;
            this.label2.Text = "商品名称:";
            // 
            // label15
            // 
            this.label15.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(320, 12);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(47, 12);
            this.label15.TabIndex = 45;
            this.label15.Text = "商品ID:";
            // 
            // txtGoodid
            // 
            this.txtGoodid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGoodid.Location = new System.Drawing.Point(373, 7);
            this.txtGoodid.Name = "txtGoodid";
            this.txtGoodid.Size = new System.Drawing.Size(184, 21);
            this.txtGoodid.TabIndex = 40;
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
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.Location = new System.Drawing.Point(844, 44);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(54, 23);
            this.btnSearch.TabIndex = 67;
            this.btnSearch.Tag = 0;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(16, 49);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(71, 12);
            this.label12.TabIndex = 40;
            this.label12.Text = "上下架状态:";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 68;
            this.label1.Text = "店铺名称:";
            // 
            // cmbIsOnsale
            // 
            this.cmbIsOnsale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbIsOnsale.CType = CommonControl.RedrawStyleTypeEnum.Normal;
            this.cmbIsOnsale.DataSourceImg = null;
            this.cmbIsOnsale.DisplayMember = "Name";
            this.cmbIsOnsale.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbIsOnsale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIsOnsale.FormattingEnabled = true;
            this.cmbIsOnsale.itemListHeight = 0;
            this.cmbIsOnsale.itemListWidth = 0;
            this.cmbIsOnsale.Location = new System.Drawing.Point(93, 44);
            this.cmbIsOnsale.Name = "cmbIsOnsale";
            this.cmbIsOnsale.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbIsOnsale.Size = new System.Drawing.Size(184, 22);
            this.cmbIsOnsale.TabIndex = 40;
            this.cmbIsOnsale.ValueMember = "Value";
            this.cmbIsOnsale.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbIsOnsale_DrawItem);
            this.cmbIsOnsale.SelectedIndexChanged += new System.EventHandler(this.cmbIsOnsale_SelectedIndexChanged);
            // 
            // cmbShop
            // 
            this.cmbShop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbShop.CType = CommonControl.RedrawStyleTypeEnum.Normal;
            this.cmbShop.DataSourceImg = null;
            this.cmbShop.DisplayMember = "Name";
            this.cmbShop.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbShop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShop.FormattingEnabled = true;
            this.cmbShop.itemListHeight = 0;
            this.cmbShop.itemListWidth = 0;
            this.cmbShop.Location = new System.Drawing.Point(93, 7);
            this.cmbShop.Name = "cmbShop";
            this.cmbShop.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbShop.Size = new System.Drawing.Size(184, 22);
            this.cmbShop.TabIndex = 69;
            this.cmbShop.ValueMember = "Value";
            this.cmbShop.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbShop_DrawItem);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(308, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 72;
            this.label3.Text = "是否裂变:";
            // 
            // cmbFission
            // 
            this.cmbFission.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbFission.CType = CommonControl.RedrawStyleTypeEnum.Normal;
            this.cmbFission.DataSourceImg = null;
            this.cmbFission.DisplayMember = "Name";
            this.cmbFission.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbFission.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFission.FormattingEnabled = true;
            this.cmbFission.itemListHeight = 0;
            this.cmbFission.itemListWidth = 0;
            this.cmbFission.Location = new System.Drawing.Point(373, 44);
            this.cmbFission.Name = "cmbFission";
            this.cmbFission.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbFission.Size = new System.Drawing.Size(184, 22);
            this.cmbFission.TabIndex = 73;
            this.cmbFission.ValueMember = "Value";
            this.cmbFission.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbFission_DrawItem);
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(588, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 74;
            this.label4.Text = "是否拆分:";
            // 
            // cmbSplit
            // 
            this.cmbSplit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSplit.CType = CommonControl.RedrawStyleTypeEnum.Normal;
            this.cmbSplit.DataSourceImg = null;
            this.cmbSplit.DisplayMember = "Name";
            this.cmbSplit.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbSplit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSplit.FormattingEnabled = true;
            this.cmbSplit.itemListHeight = 0;
            this.cmbSplit.itemListWidth = 0;
            this.cmbSplit.Location = new System.Drawing.Point(653, 44);
            this.cmbSplit.Name = "cmbSplit";
            this.cmbSplit.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbSplit.Size = new System.Drawing.Size(184, 22);
            this.cmbSplit.TabIndex = 75;
            this.cmbSplit.ValueMember = "Value";
            this.cmbSplit.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbSplit_DrawItem);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnUpdateGood,
            this.ItemFissionBtn,
            this.toolStripButton5,
            this.toolStripSeparator1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1149, 87);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnUpdateGood
            // 
            this.btnUpdateGood.AutoSize = false;
            this.btnUpdateGood.AutoToolTip = false;
            this.btnUpdateGood.Image = global::garnoro.Properties.Resources.同步商品;
            this.btnUpdateGood.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnUpdateGood.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUpdateGood.Name = "btnUpdateGood";
            this.btnUpdateGood.Size = new System.Drawing.Size(78, 55);
            this.btnUpdateGood.Text = "同步商品";
            this.btnUpdateGood.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnUpdateGood.Click += new System.EventHandler(this.下载商品toolStripButton_Click);
            // 
            // ItemFissionBtn
            // 
            this.ItemFissionBtn.AutoSize = false;
            this.ItemFissionBtn.AutoToolTip = false;
            this.ItemFissionBtn.Image = ((System.Drawing.Image)(resources.GetObject("ItemFissionBtn.Image")));
            this.ItemFissionBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ItemFissionBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ItemFissionBtn.Name = "ItemFissionBtn";
            this.ItemFissionBtn.Size = new System.Drawing.Size(78, 55);
            this.ItemFissionBtn.Text = "批量裂变";
            this.ItemFissionBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ItemFissionBtn.Click += new System.EventHandler(this.ItemFissionBtn_Click);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.AutoSize = false;
            this.toolStripButton5.AutoToolTip = false;
            this.toolStripButton5.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.清空所有迁移记录ToolStripMenuItem,
            this.清空所有拆分记录ToolStripMenuItem,
            this.deletegoodsBtn});
            this.toolStripButton5.Image = global::garnoro.Properties.Resources.删除记录;
            this.toolStripButton5.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(78, 55);
            this.toolStripButton5.Text = "删除记录";
            this.toolStripButton5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // 清空所有迁移记录ToolStripMenuItem
            // 
            this.清空所有迁移记录ToolStripMenuItem.Name = "清空所有迁移记录ToolStripMenuItem";
            this.清空所有迁移记录ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.清空所有迁移记录ToolStripMenuItem.Text = "清空所有裂变记录";
            this.清空所有迁移记录ToolStripMenuItem.Click += new System.EventHandler(this.清空所有裂变记录ToolStripMenuItem_Click);
            // 
            // 清空所有拆分记录ToolStripMenuItem
            // 
            this.清空所有拆分记录ToolStripMenuItem.Name = "清空所有拆分记录ToolStripMenuItem";
            this.清空所有拆分记录ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.清空所有拆分记录ToolStripMenuItem.Text = "清空所有拆分记录";
            this.清空所有拆分记录ToolStripMenuItem.Click += new System.EventHandler(this.清空所有拆分记录ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 87);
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
            this.dgvItem.Size = new System.Drawing.Size(1149, 567);
            this.dgvItem.TabIndex = 1;
            this.dgvItem.TotalCount = 0;
            // 
            // dgvContextMenuStrip
            // 
            this.dgvContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsCopyGoodId,
            this.copyGoodId,
            this.设置每页显示数量ToolStripMenuItem});
            this.dgvContextMenuStrip.Name = "dgvContextMenuStrip";
            this.dgvContextMenuStrip.Size = new System.Drawing.Size(173, 70);
            // 
            // tsCopyGoodId
            // 
            this.tsCopyGoodId.Name = "tsCopyGoodId";
            this.tsCopyGoodId.Size = new System.Drawing.Size(172, 22);
            this.tsCopyGoodId.Visible = false;
            // 
            // copyGoodId
            // 
            this.copyGoodId.Name = "copyGoodId";
            this.copyGoodId.Size = new System.Drawing.Size(172, 22);
            this.copyGoodId.Text = "复制商品Id";
            this.copyGoodId.Click += new System.EventHandler(this.copyGoodId_Click);
            // 
            // 设置每页显示数量ToolStripMenuItem
            // 
            this.设置每页显示数量ToolStripMenuItem.Name = "设置每页显示数量ToolStripMenuItem";
            this.设置每页显示数量ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.设置每页显示数量ToolStripMenuItem.Text = "设置每页显示数量";
            this.设置每页显示数量ToolStripMenuItem.Click += new System.EventHandler(this.设置每页显示数量ToolStripMenuItem_Click);
            // 
            // deletegoodsBtn
            // 
            this.deletegoodsBtn.Name = "deletegoodsBtn";
            this.deletegoodsBtn.Size = new System.Drawing.Size(180, 22);
            this.deletegoodsBtn.Text = "删除本地商品";
            this.deletegoodsBtn.Click += new System.EventHandler(this.deletegoodsBtn_Click);
            // 
            // ItemFissionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.mainContainer);
            this.Name = "ItemFissionControl";
            this.Size = new System.Drawing.Size(1149, 658);
            this.mainContainer.Panel1.ResumeLayout(false);
            this.mainContainer.Panel1.PerformLayout();
            this.mainContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainContainer)).EndInit();
            this.mainContainer.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.dgvContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer mainContainer;
        private CommonControl.DataGridViewAndPage dgvItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label12;
        private CommonControl.EldaniaCombox cmbIsOnsale;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtGoodid;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton ItemFissionBtn;
        private System.Windows.Forms.ToolStripDropDownButton toolStripButton5;
        private System.Windows.Forms.ToolStripMenuItem 清空所有迁移记录ToolStripMenuItem;
        private garnoro.view.ItemControl.SxkButton btnSearch;
        private CommonControl.EldaniaCombox cmbShop;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txbGoodName;
        private System.Windows.Forms.ContextMenuStrip dgvContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem tsCopyGoodId;
        private System.Windows.Forms.ToolStripMenuItem copyGoodId;
        private System.Windows.Forms.ToolStripMenuItem 清空所有拆分记录ToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton btnUpdateGood;
        private System.Windows.Forms.Label label3;
        private CommonControl.EldaniaCombox cmbFission;
        private System.Windows.Forms.Label label4;
        private CommonControl.EldaniaCombox cmbSplit;
        private System.Windows.Forms.ToolStripMenuItem 设置每页显示数量ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deletegoodsBtn;
    }
}
