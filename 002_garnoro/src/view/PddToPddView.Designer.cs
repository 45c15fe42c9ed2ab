namespace garnoro.view
{
    partial class PddToPddView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PddToPddView));
            this.mainContainer = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbState = new CommonControl.EldaniaCombox(this.components);
            this.label15 = new System.Windows.Forms.Label();
            this.txtSearchCondition = new System.Windows.Forms.TextBox();
            this.btnSearch = new garnoro.view.ItemControl.SxkButton();
            this.label13 = new System.Windows.Forms.Label();
            this.lableNewShop = new System.Windows.Forms.Label();
            this.cmbOldShop = new CommonControl.EldaniaCombox(this.components);
            this.cmbNewShop = new CommonControl.EldaniaCombox(this.components);
            this.linkOnline = new System.Windows.Forms.LinkLabel();
            this.linkCopyOnline = new System.Windows.Forms.LinkLabel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnOnlineMove = new System.Windows.Forms.ToolStripButton();
            this.btnMaterialLog = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnDelSelectRecord = new System.Windows.Forms.ToolStripMenuItem();
            this.btnClearMoveRecord = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.dgvItem = new CommonControl.DataGridViewAndPage();
            this.dgvContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsCopyGoodId = new System.Windows.Forms.ToolStripMenuItem();
            this.btnPageSet = new System.Windows.Forms.ToolStripMenuItem();
            this.copyoldGoodId = new System.Windows.Forms.ToolStripMenuItem();
            this.copyNewGoodId = new System.Windows.Forms.ToolStripMenuItem();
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
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.tableLayoutPanel1.Controls.Add(this.label12, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmbState, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label15, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtSearchCondition, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnSearch, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.label13, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lableNewShop, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cmbOldShop, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.cmbNewShop, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.linkOnline, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.linkCopyOnline, 5, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(238, 17);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 48.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 51.66667F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(904, 60);
            this.tableLayoutPanel1.TabIndex = 44;
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(54, 8);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(35, 12);
            this.label12.TabIndex = 40;
            this.label12.Text = "状态:";
            // 
            // cmbState
            // 
            this.cmbState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbState.CType = CommonControl.RedrawStyleTypeEnum.Default;
            this.cmbState.DataSourceImg = null;
            this.cmbState.DisplayMember = "Name";
            this.cmbState.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbState.FormattingEnabled = true;
            this.cmbState.itemListHeight = 0;
            this.cmbState.itemListWidth = 0;
            this.cmbState.Location = new System.Drawing.Point(95, 3);
            this.cmbState.Name = "cmbState";
            this.cmbState.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbState.Size = new System.Drawing.Size(277, 22);
            this.cmbState.TabIndex = 40;
            this.cmbState.ValueMember = "Value";
            this.cmbState.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbState_DrawItem);
            this.cmbState.SelectedIndexChanged += new System.EventHandler(this.CmbStateSelectedIndexChanged);
            // 
            // label15
            // 
            this.label15.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(423, 8);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(35, 12);
            this.label15.TabIndex = 45;
            this.label15.Text = "名称:";
            // 
            // txtSearchCondition
            // 
            this.txtSearchCondition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSearchCondition.Location = new System.Drawing.Point(464, 3);
            this.txtSearchCondition.Name = "txtSearchCondition";
            this.txtSearchCondition.Size = new System.Drawing.Size(277, 21);
            this.txtSearchCondition.TabIndex = 40;
            this.txtSearchCondition.Text = "请输入商品标题";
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
            this.btnSearch.Location = new System.Drawing.Point(749, 32);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(54, 23);
            this.btnSearch.TabIndex = 64;
            this.btnSearch.Tag = 0;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // label13
            // 
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(387, 38);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(71, 12);
            this.label13.TabIndex = 41;
            this.label13.Text = "迁移前店铺:";
            // 
            // lableNewShop
            // 
            this.lableNewShop.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lableNewShop.AutoSize = true;
            this.lableNewShop.Location = new System.Drawing.Point(18, 38);
            this.lableNewShop.Name = "label1";
            this.lableNewShop.Size = new System.Drawing.Size(71, 12);
            this.lableNewShop.TabIndex = 65;
            this.lableNewShop.Text = "迁移后店铺:";
            // 
            // cmbOldShop
            // 
            this.cmbOldShop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbOldShop.CType = CommonControl.RedrawStyleTypeEnum.Default;
            this.cmbOldShop.DataSourceImg = null;
            this.cmbOldShop.DisplayMember = "Name";
            this.cmbOldShop.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbOldShop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOldShop.FormattingEnabled = true;
            this.cmbOldShop.itemListHeight = 0;
            this.cmbOldShop.itemListWidth = 0;
            this.cmbOldShop.Location = new System.Drawing.Point(464, 33);
            this.cmbOldShop.Name = "cmbOldShop";
            this.cmbOldShop.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbOldShop.Size = new System.Drawing.Size(277, 22);
            this.cmbOldShop.TabIndex = 42;
            this.cmbOldShop.ValueMember = "Value";
            this.cmbOldShop.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbOldShop_DrawItem);
            this.cmbOldShop.SelectedIndexChanged += new System.EventHandler(this.CmbOldShopSelectedIndexChanged);
            // 
            // cmbNewShop
            // 
            this.cmbNewShop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbNewShop.CType = CommonControl.RedrawStyleTypeEnum.Default;
            this.cmbNewShop.DataSourceImg = null;
            this.cmbNewShop.DisplayMember = "Name";
            this.cmbNewShop.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbNewShop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNewShop.FormattingEnabled = true;
            this.cmbNewShop.itemListHeight = 0;
            this.cmbNewShop.itemListWidth = 0;
            this.cmbNewShop.Location = new System.Drawing.Point(95, 33);
            this.cmbNewShop.Name = "cmbNewShop";
            this.cmbNewShop.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbNewShop.Size = new System.Drawing.Size(277, 22);
            this.cmbNewShop.TabIndex = 66;
            this.cmbNewShop.ValueMember = "Value";
            this.cmbNewShop.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbNewShop_DrawItem);
            this.cmbNewShop.SelectedIndexChanged += new System.EventHandler(this.CmbNewShopSelectedIndexChanged);
            // 
            // linkOnline
            // 
            this.linkOnline.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.linkOnline.AutoSize = true;
            this.linkOnline.Location = new System.Drawing.Point(811, 8);
            this.linkOnline.Name = "linkOnline";
            this.linkOnline.Size = new System.Drawing.Size(90, 12);
            this.linkOnline.TabIndex = 67;
            this.linkOnline.TabStop = true;
            this.linkOnline.Text = "使用网页版";
            this.linkOnline.Visible = false;
            this.linkOnline.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkOnline.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkOnline_LinkClicked);
            // 
            // linkCopyOnline
            // 
            this.linkCopyOnline.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.linkCopyOnline.AutoSize = true;
            this.linkCopyOnline.Location = new System.Drawing.Point(811, 38);
            this.linkCopyOnline.Name = "linkCopyOnline";
            this.linkCopyOnline.Size = new System.Drawing.Size(90, 12);
            this.linkCopyOnline.TabIndex = 68;
            this.linkCopyOnline.TabStop = true;
            this.linkCopyOnline.Text = "复制网页版链接";
            this.linkCopyOnline.Visible = false;
            this.linkCopyOnline.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkCopyOnline.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkCopyOnline_LinkClicked);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnOnlineMove,
            this.btnMaterialLog,
            this.toolStripButton5,
            this.toolStripSeparator1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1149, 87);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnOnlineMove
            // 
            this.btnOnlineMove.AutoSize = false;
            this.btnOnlineMove.AutoToolTip = false;
            this.btnOnlineMove.Image = ((System.Drawing.Image)(resources.GetObject("moveGoodBtn.Image")));
            this.btnOnlineMove.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnOnlineMove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOnlineMove.Name = "moveGoodBtn";
            this.btnOnlineMove.Size = new System.Drawing.Size(78, 55);
            this.btnOnlineMove.Text = "商品迁移";
            this.btnOnlineMove.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnOnlineMove.Click += new System.EventHandler(this.btnOnlineMove_Click);
            // 
            // btnMaterialLog
            // 
            this.btnMaterialLog.AutoSize = false;
            this.btnMaterialLog.AutoToolTip = false;
            this.btnMaterialLog.Image = ((System.Drawing.Image)(resources.GetObject("btnMaterialLog.Image")));
            this.btnMaterialLog.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnMaterialLog.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMaterialLog.Name = "btnMaterialLog";
            this.btnMaterialLog.Size = new System.Drawing.Size(78, 55);
            this.btnMaterialLog.Text = "素材记录";
            this.btnMaterialLog.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnMaterialLog.Click += new System.EventHandler(this.btnMaterialLog_Click);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.AutoSize = false;
            this.toolStripButton5.AutoToolTip = false;
            this.toolStripButton5.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnDelSelectRecord,
            this.btnClearMoveRecord});
            this.toolStripButton5.Image = global::garnoro.Properties.Resources.deleteRecord;
            this.toolStripButton5.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(78, 55);
            this.toolStripButton5.Text = "删除记录";
            this.toolStripButton5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // btnDelSelectRecord
            // 
            this.btnDelSelectRecord.Name = "删除已选择迁移记录ToolStripMenuItem";
            this.btnDelSelectRecord.Size = new System.Drawing.Size(184, 22);
            this.btnDelSelectRecord.Text = "删除已选择迁移记录";
            this.btnDelSelectRecord.Click += new System.EventHandler(this.btnDelSelectRecord_Click);
            // 
            // btnClearMoveRecord
            // 
            this.btnClearMoveRecord.Name = "清空所有迁移记录ToolStripMenuItem";
            this.btnClearMoveRecord.Size = new System.Drawing.Size(184, 22);
            this.btnClearMoveRecord.Text = "清空所有迁移记录";
            this.btnClearMoveRecord.Click += new System.EventHandler(this.btnClearMoveRecord_Click);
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
            this.btnPageSet,
            this.copyoldGoodId,
            this.copyNewGoodId});
            this.dgvContextMenuStrip.Name = "dgvContextMenuStrip";
            this.dgvContextMenuStrip.Size = new System.Drawing.Size(173, 92);
            // 
            // tsCopyGoodId
            // 
            this.tsCopyGoodId.Name = "tsCopyGoodId";
            this.tsCopyGoodId.Size = new System.Drawing.Size(172, 22);
            this.tsCopyGoodId.Visible = false;
            // 
            // btnPageSet
            // 
            this.btnPageSet.Name = "btnPageSet";
            this.btnPageSet.Size = new System.Drawing.Size(172, 22);
            this.btnPageSet.Text = "设置每页展示数量";
            this.btnPageSet.Click += new System.EventHandler(this.tsPageSet_Click);
            // 
            // copyoldGoodId
            // 
            this.copyoldGoodId.Name = "copyoldGoodId";
            this.copyoldGoodId.Size = new System.Drawing.Size(172, 22);
            this.copyoldGoodId.Text = "复制迁移前商品Id";
            this.copyoldGoodId.Click += new System.EventHandler(this.copyoldGoodId_Click);
            // 
            // copyNewGoodId
            // 
            this.copyNewGoodId.Name = "copyNewGoodId";
            this.copyNewGoodId.Size = new System.Drawing.Size(172, 22);
            this.copyNewGoodId.Text = "复制迁移后商品Id";
            this.copyNewGoodId.Click += new System.EventHandler(this.copyNewGoodId_Click);
            // 
            // PddToPddView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.mainContainer);
            this.Name = "PddToPddView";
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
        private System.Windows.Forms.ContextMenuStrip dgvContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem tsCopyGoodId;
        private System.Windows.Forms.ToolStripMenuItem btnPageSet;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private garnoro.view.ItemControl.SxkButton btnSearch;
        private System.Windows.Forms.Label label12;
        private CommonControl.EldaniaCombox cmbState;
        private System.Windows.Forms.Label label13;
        private CommonControl.EldaniaCombox cmbOldShop;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtSearchCondition;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private CommonControl.EldaniaCombox cmbNewShop;
        private System.Windows.Forms.Label lableNewShop;
        private System.Windows.Forms.ToolStripMenuItem copyoldGoodId;
        private System.Windows.Forms.ToolStripMenuItem copyNewGoodId;
        private System.Windows.Forms.ToolStripButton btnOnlineMove;
        private System.Windows.Forms.ToolStripDropDownButton toolStripButton5;
        private System.Windows.Forms.ToolStripMenuItem btnDelSelectRecord;
        private System.Windows.Forms.ToolStripMenuItem btnClearMoveRecord;
        private System.Windows.Forms.ToolStripButton btnMaterialLog;
        private System.Windows.Forms.LinkLabel linkOnline;
        private System.Windows.Forms.LinkLabel linkCopyOnline;
    }
}
