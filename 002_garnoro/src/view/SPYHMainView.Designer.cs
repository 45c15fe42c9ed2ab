namespace garnoro.view
{
    partial class SPYHMainView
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SPYHMainView));
            this.SoftSplitContainer = new System.Windows.Forms.SplitContainer();
            this.MainSplitContainer = new System.Windows.Forms.SplitContainer();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.toolStrip8 = new System.Windows.Forms.ToolStrip();
            this.btnOnlineItem = new System.Windows.Forms.ToolStripButton();
            this.btnPDDToPDD = new System.Windows.Forms.ToolStripButton();
            this.btnOnOffSale = new System.Windows.Forms.ToolStripButton();
            this.btnTimerEdit = new System.Windows.Forms.ToolStripButton();
            this.btnUploadItem = new System.Windows.Forms.ToolStripButton();
            this.btnShopList = new System.Windows.Forms.ToolStripButton();
            this.btnSetShop = new System.Windows.Forms.ToolStripButton();
            this.toolStrip7 = new System.Windows.Forms.ToolStrip();
            this.btnContact = new System.Windows.Forms.ToolStripButton();
            this.btnLog = new System.Windows.Forms.ToolStripButton();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.linkWX = new System.Windows.Forms.LinkLabel();
            this.linkJinqun = new System.Windows.Forms.LinkLabel();
            this.labelTip = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.SoftSplitContainer)).BeginInit();
            this.SoftSplitContainer.Panel1.SuspendLayout();
            this.SoftSplitContainer.Panel2.SuspendLayout();
            this.SoftSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainSplitContainer)).BeginInit();
            this.MainSplitContainer.Panel1.SuspendLayout();
            this.MainSplitContainer.Panel2.SuspendLayout();
            this.MainSplitContainer.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.toolStrip8.SuspendLayout();
            this.toolStrip7.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // SoftSplitContainer
            // 
            this.SoftSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SoftSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.SoftSplitContainer.IsSplitterFixed = true;
            this.SoftSplitContainer.Location = new System.Drawing.Point(8, 30);
            this.SoftSplitContainer.Name = "SoftSplitContainer";
            this.SoftSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SoftSplitContainer.Panel1
            // 
            this.SoftSplitContainer.Panel1.Controls.Add(this.MainSplitContainer);
            // 
            // SoftSplitContainer.Panel2
            // 
            this.SoftSplitContainer.Panel2.Controls.Add(this.panel1);
            this.SoftSplitContainer.Size = new System.Drawing.Size(1350, 730);
            this.SoftSplitContainer.SplitterDistance = 704;
            this.SoftSplitContainer.SplitterWidth = 1;
            this.SoftSplitContainer.TabIndex = 1;
            this.SoftSplitContainer.TabStop = false;
            // 
            // MainSplitContainer
            // 
            this.MainSplitContainer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.MainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.MainSplitContainer.IsSplitterFixed = true;
            this.MainSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.MainSplitContainer.Name = "MainSplitContainer";
            // 
            // MainSplitContainer.Panel1
            // 
            this.MainSplitContainer.Panel1.Controls.Add(this.panel2);
            this.MainSplitContainer.Panel1MinSize = 92;
            // 
            // MainSplitContainer.Panel2
            // 
            this.MainSplitContainer.Panel2.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.MainSplitContainer.Panel2.Controls.Add(this.mainPanel);
            this.MainSplitContainer.Size = new System.Drawing.Size(1350, 704);
            this.MainSplitContainer.SplitterDistance = 92;
            this.MainSplitContainer.SplitterWidth = 1;
            this.MainSplitContainer.TabIndex = 0;
            this.MainSplitContainer.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panel2.Controls.Add(this.tableLayoutPanel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(92, 704);
            this.panel2.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.toolStrip8, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.toolStrip7, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(92, 704);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // toolStrip8
            // 
            this.toolStrip8.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.toolStrip8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip8.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip8.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnOnlineItem,
            this.btnPDDToPDD,
            this.btnOnOffSale,
            this.btnTimerEdit,
            this.btnUploadItem,
            this.btnShopList,
            this.btnSetShop});
            this.toolStrip8.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolStrip8.Location = new System.Drawing.Point(0, 0);
            this.toolStrip8.Name = "toolStrip8";
            this.toolStrip8.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip8.Size = new System.Drawing.Size(92, 524);
            this.toolStrip8.TabIndex = 12;
            this.toolStrip8.Text = "订单管理";
            this.toolStrip8.Paint += new System.Windows.Forms.PaintEventHandler(this.toolStrip_Paint);
            // 
            // btnOnlineItem
            // 
            this.btnOnlineItem.AutoSize = false;
            this.btnOnlineItem.AutoToolTip = false;
            this.btnOnlineItem.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnOnlineItem.Image = global::garnoro.Properties.Resources.在线商品;
            this.btnOnlineItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnOnlineItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOnlineItem.Name = "btnOnlineItem";
            this.btnOnlineItem.Size = new System.Drawing.Size(80, 80);
            this.btnOnlineItem.Text = "在线商品";
            this.btnOnlineItem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnOnlineItem.Click += new System.EventHandler(this.btnOnlineItem_Click);
            // 
            // btnPDDToPDD
            // 
            this.btnPDDToPDD.AutoSize = false;
            this.btnPDDToPDD.AutoToolTip = false;
            this.btnPDDToPDD.Image = global::garnoro.Properties.Resources.商品迁移;
            this.btnPDDToPDD.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnPDDToPDD.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPDDToPDD.Name = "btnPDDToPDD";
            this.btnPDDToPDD.Size = new System.Drawing.Size(80, 80);
            this.btnPDDToPDD.Text = "商品迁移";
            this.btnPDDToPDD.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPDDToPDD.Click += new System.EventHandler(this.btnPDDToPDD_Click);
            // 
            // btnOnOffSale
            // 
            this.btnOnOffSale.AutoSize = false;
            this.btnOnOffSale.AutoToolTip = false;
            this.btnOnOffSale.Image = ((System.Drawing.Image)(resources.GetObject("btnOnOffSale.Image")));
            this.btnOnOffSale.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnOnOffSale.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOnOffSale.Name = "btnOnOffSale";
            this.btnOnOffSale.Size = new System.Drawing.Size(80, 80);
            this.btnOnOffSale.Text = "定时上下架";
            this.btnOnOffSale.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnOnOffSale.Click += new System.EventHandler(this.btnOnOffSale_Click);
            // 
            // btnTimerEdit
            // 
            this.btnTimerEdit.AutoSize = false;
            this.btnTimerEdit.AutoToolTip = false;
            this.btnTimerEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnTimerEdit.Image")));
            this.btnTimerEdit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnTimerEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTimerEdit.Name = "btnTimerEdit";
            this.btnTimerEdit.Size = new System.Drawing.Size(80, 80);
            this.btnTimerEdit.Text = "定时修改";
            this.btnTimerEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnTimerEdit.Click += new System.EventHandler(this.btnTimerEdit_Click);
            // 
            // btnUploadItem
            // 
            this.btnUploadItem.AutoSize = false;
            this.btnUploadItem.AutoToolTip = false;
            this.btnUploadItem.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnUploadItem.Image = global::garnoro.Properties.Resources.类目迁移;
            this.btnUploadItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnUploadItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUploadItem.Name = "btnUploadItem";
            this.btnUploadItem.Size = new System.Drawing.Size(80, 80);
            this.btnUploadItem.Text = "类目迁移";
            this.btnUploadItem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnUploadItem.Visible = false;
            this.btnUploadItem.Click += new System.EventHandler(this.btnCategoryMove_Click);
            // 
            // btnShopList
            // 
            this.btnShopList.AutoSize = false;
            this.btnShopList.AutoToolTip = false;
            this.btnShopList.Image = global::garnoro.Properties.Resources.店铺列表;
            this.btnShopList.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnShopList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShopList.Name = "btnShopList";
            this.btnShopList.Size = new System.Drawing.Size(80, 80);
            this.btnShopList.Text = "店铺列表";
            this.btnShopList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnShopList.Click += new System.EventHandler(this.btnShopList_Click);
            // 
            // btnSetShop
            // 
            this.btnSetShop.AutoSize = false;
            this.btnSetShop.AutoToolTip = false;
            this.btnSetShop.Image = global::garnoro.Properties.Resources.配置店铺;
            this.btnSetShop.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSetShop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSetShop.Name = "btnSetShop";
            this.btnSetShop.Size = new System.Drawing.Size(80, 80);
            this.btnSetShop.Text = "配置店铺";
            this.btnSetShop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSetShop.Click += new System.EventHandler(this.btnShopSet_Click);
            // 
            // toolStrip7
            // 
            this.toolStrip7.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.toolStrip7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip7.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip7.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnContact,
            this.btnLog});
            this.toolStrip7.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolStrip7.Location = new System.Drawing.Point(0, 524);
            this.toolStrip7.Name = "toolStrip7";
            this.toolStrip7.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip7.Size = new System.Drawing.Size(92, 180);
            this.toolStrip7.TabIndex = 15;
            this.toolStrip7.Text = "店铺列表";
            this.toolStrip7.Paint += new System.Windows.Forms.PaintEventHandler(this.toolStrip_Paint);
            // 
            // btnContact
            // 
            this.btnContact.AutoSize = false;
            this.btnContact.AutoToolTip = false;
            this.btnContact.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnContact.ForeColor = System.Drawing.Color.Blue;
            this.btnContact.Image = global::garnoro.Properties.Resources.微信客服;
            this.btnContact.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnContact.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnContact.Name = "btnContact";
            this.btnContact.Size = new System.Drawing.Size(90, 85);
            this.btnContact.Text = "微信客服";
            this.btnContact.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnContact.MouseEnter += new System.EventHandler(this.panelWeChatKefu_MouseEnter);
            this.btnContact.MouseLeave += new System.EventHandler(this.panelWeChatKefu_MouseLeave);
            // 
            // btnLog
            // 
            this.btnLog.AutoSize = false;
            this.btnLog.AutoToolTip = false;
            this.btnLog.Image = global::garnoro.Properties.Resources.日志;
            this.btnLog.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnLog.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLog.Name = "btnLog";
            this.btnLog.Size = new System.Drawing.Size(90, 85);
            this.btnLog.Text = "日志";
            this.btnLog.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnLog.Click += new System.EventHandler(this.btnLog_Click);
            // 
            // mainPanel
            // 
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(1257, 704);
            this.mainPanel.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1350, 25);
            this.panel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Controls.Add(this.linkWX, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.linkJinqun, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelTip, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1350, 25);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // linkWX
            // 
            this.linkWX.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.linkWX.AutoSize = true;
            this.linkWX.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkWX.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkWX.Location = new System.Drawing.Point(210, 5);
            this.linkWX.Name = "linkWX";
            this.linkWX.Size = new System.Drawing.Size(67, 14);
            this.linkWX.TabIndex = 10;
            this.linkWX.TabStop = true;
            this.linkWX.Text = "微信客服";
            this.linkWX.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkWX.MouseEnter += new System.EventHandler(this.panelWeChatKefu_MouseEnter);
            this.linkWX.MouseLeave += new System.EventHandler(this.panelWeChatKefu_MouseLeave);
            // 
            // linkJinqun
            // 
            this.linkJinqun.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.linkJinqun.AutoSize = true;
            this.linkJinqun.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkJinqun.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkJinqun.Location = new System.Drawing.Point(130, 5);
            this.linkJinqun.Name = "linkJinqun";
            this.linkJinqun.Size = new System.Drawing.Size(67, 14);
            this.linkJinqun.TabIndex = 9;
            this.linkJinqun.TabStop = true;
            this.linkJinqun.Text = "扫码进群";
            this.linkJinqun.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkJinqun.MouseEnter += new System.EventHandler(this.panelJQew_MouseEnter);
            this.linkJinqun.MouseLeave += new System.EventHandler(this.panelJQew_MouseLeave);
            // 
            // labelTip
            // 
            this.labelTip.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTip.AutoSize = true;
            this.labelTip.Location = new System.Drawing.Point(3, 6);
            this.labelTip.Name = "labelTip";
            this.labelTip.Size = new System.Drawing.Size(95, 12);
            this.labelTip.TabIndex = 0;
            this.labelTip.Text = "版本号：1.00.00";
            this.labelTip.Visible = false;
            // 
            // SPYHMainView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.CaptionBackColorBottom = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(143)))), ((int)(((byte)(194)))));
            this.ClientSize = new System.Drawing.Size(1366, 768);
            this.Controls.Add(this.SoftSplitContainer);
            this.Name = "SPYHMainView";
            this.Text = "星桥商品助手";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SPYHMainView_FormClosing);
            this.SoftSplitContainer.Panel1.ResumeLayout(false);
            this.SoftSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SoftSplitContainer)).EndInit();
            this.SoftSplitContainer.ResumeLayout(false);
            this.MainSplitContainer.Panel1.ResumeLayout(false);
            this.MainSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainSplitContainer)).EndInit();
            this.MainSplitContainer.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.toolStrip8.ResumeLayout(false);
            this.toolStrip8.PerformLayout();
            this.toolStrip7.ResumeLayout(false);
            this.toolStrip7.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer SoftSplitContainer;
        private System.Windows.Forms.SplitContainer MainSplitContainer;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolStrip toolStrip8;
        private System.Windows.Forms.ToolStripButton btnUploadItem;
        private System.Windows.Forms.ToolStrip toolStrip7;
        private System.Windows.Forms.ToolStripButton btnContact;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.LinkLabel linkWX;
        private System.Windows.Forms.LinkLabel linkJinqun;
        private System.Windows.Forms.Label labelTip;
        private System.Windows.Forms.ToolStripButton btnPDDToPDD;
        private System.Windows.Forms.ToolStripButton btnShopList;
        private System.Windows.Forms.ToolStripButton btnSetShop;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ToolStripButton btnLog;
        private System.Windows.Forms.ToolStripButton btnOnlineItem;
        private System.Windows.Forms.ToolStripButton btnOnOffSale;
        private System.Windows.Forms.ToolStripButton btnTimerEdit;
    }
}
