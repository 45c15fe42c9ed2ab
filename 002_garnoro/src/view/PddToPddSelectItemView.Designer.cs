namespace garnoro.view
{
    partial class PddToPddSelectItemView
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PddToPddSelectItemView));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dgvItem = new CommonControl.DataGridViewAndPage();
            this.flpShop = new System.Windows.Forms.FlowLayoutPanel();
            this.cmbFromShop = new CommonControl.SxkCombox(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.ckbPassSameItem = new System.Windows.Forms.CheckBox();
            this.ckbNotSaveSucLog = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbIsOnsale = new CommonControl.SxkCombox(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.txbGoodsId = new System.Windows.Forms.TextBox();
            this.ckbOutOfOrder = new System.Windows.Forms.CheckBox();
            this.ckbUploadToOffsale = new System.Windows.Forms.CheckBox();
            this.btnWaitOk = new garnoro.view.ItemControl.SxkButton();
            this.btnOK = new garnoro.view.ItemControl.SxkButton();
            this.btnSetting = new garnoro.view.ItemControl.SxkButton();
            this.btnCancel = new garnoro.view.ItemControl.SxkButton();
            this.btnPropertyPreset = new garnoro.view.ItemControl.SxkButton();
            this.btnThreadCountSet = new garnoro.view.ItemControl.SxkButtonV1();
            this.sxkButton1 = new garnoro.view.ItemControl.SxkButton();
            this.btnKaquan = new garnoro.view.ItemControl.SxkButton();
            this.btnFlushItem = new garnoro.view.ItemControl.SxkButton();
            this.linkHelp = new System.Windows.Forms.LinkLabel();
            this.ckbPassPreSaleItem = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(173, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "请选择待复制的店铺名称(老店)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(618, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(173, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "请选择要复制到的店铺（新店）";
            // 
            // dgvItem
            // 
            this.dgvItem.BackColor = System.Drawing.Color.White;
            this.dgvItem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.dgvItem.DataName = null;
            this.dgvItem.InfoVisible = true;
            this.dgvItem.Location = new System.Drawing.Point(23, 139);
            this.dgvItem.Name = "dgvItem";
            this.dgvItem.PageCount = 0;
            this.dgvItem.PageNum = 0;
            this.dgvItem.PageSize = 0;
            this.dgvItem.Size = new System.Drawing.Size(573, 569);
            this.dgvItem.TabIndex = 6;
            this.dgvItem.TotalCount = 0;
            // 
            // flpShop
            // 
            this.flpShop.AutoScroll = true;
            this.flpShop.Location = new System.Drawing.Point(620, 154);
            this.flpShop.Name = "flpShop";
            this.flpShop.Size = new System.Drawing.Size(495, 535);
            this.flpShop.TabIndex = 56;
            // 
            // cmbFromShop
            // 
            this.cmbFromShop.CType = CommonControl.RedrawStyleTypeEnum.None;
            this.cmbFromShop.DataSourceImg = null;
            this.cmbFromShop.DisplayMember = "Name";
            this.cmbFromShop.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbFromShop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFromShop.FormattingEnabled = true;
            this.cmbFromShop.itemListHeight = 0;
            this.cmbFromShop.itemListWidth = 0;
            this.cmbFromShop.Location = new System.Drawing.Point(198, 48);
            this.cmbFromShop.Name = "cmbFromShop";
            this.cmbFromShop.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbFromShop.Size = new System.Drawing.Size(147, 22);
            this.cmbFromShop.TabIndex = 63;
            this.cmbFromShop.ValueMember = "Value";
            this.cmbFromShop.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbFromShop_DrawItem);
            this.cmbFromShop.SelectedIndexChanged += new System.EventHandler(this.cmbFromShop_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label3.Location = new System.Drawing.Point(618, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(305, 12);
            this.label3.TabIndex = 96;
            this.label3.Text = "提示：如需整店复制或者大量复制，请使用星辰商品优化";
            // 
            // ckbPassSameItem
            // 
            this.ckbPassSameItem.AutoSize = true;
            this.ckbPassSameItem.Location = new System.Drawing.Point(620, 72);
            this.ckbPassSameItem.Name = "ckbPassSameItem";
            this.ckbPassSameItem.Size = new System.Drawing.Size(96, 16);
            this.ckbPassSameItem.TabIndex = 97;
            this.ckbPassSameItem.Text = "过滤重复商品";
            this.ckbPassSameItem.UseVisualStyleBackColor = true;
            // 
            // ckbNotSaveSucLog
            // 
            this.ckbNotSaveSucLog.AutoSize = true;
            this.ckbNotSaveSucLog.Location = new System.Drawing.Point(620, 91);
            this.ckbNotSaveSucLog.Name = "ckbNotSaveSucLog";
            this.ckbNotSaveSucLog.Size = new System.Drawing.Size(408, 16);
            this.ckbNotSaveSucLog.TabIndex = 98;
            this.ckbNotSaveSucLog.Text = "复制成功商品不保存复制记录（可提高复制速度，不影响过滤重复商品）";
            this.ckbNotSaveSucLog.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(291, 116);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 102;
            this.label4.Text = "商品状态：";
            // 
            // cmbIsOnsale
            // 
            this.cmbIsOnsale.CType = CommonControl.RedrawStyleTypeEnum.None;
            this.cmbIsOnsale.DataSourceImg = null;
            this.cmbIsOnsale.DisplayMember = "Name";
            this.cmbIsOnsale.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbIsOnsale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIsOnsale.FormattingEnabled = true;
            this.cmbIsOnsale.itemListHeight = 0;
            this.cmbIsOnsale.itemListWidth = 0;
            this.cmbIsOnsale.Location = new System.Drawing.Point(352, 111);
            this.cmbIsOnsale.Name = "cmbIsOnsale";
            this.cmbIsOnsale.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbIsOnsale.Size = new System.Drawing.Size(109, 22);
            this.cmbIsOnsale.TabIndex = 103;
            this.cmbIsOnsale.ValueMember = "Value";
            this.cmbIsOnsale.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbIsOnsale_DrawItem);
            this.cmbIsOnsale.SelectedIndexChanged += new System.EventHandler(this.cmbIsOnsale_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(23, 116);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 104;
            this.label5.Text = "商品ID：";
            // 
            // txbGoodsId
            // 
            this.txbGoodsId.Location = new System.Drawing.Point(82, 111);
            this.txbGoodsId.Name = "txbGoodsId";
            this.txbGoodsId.Size = new System.Drawing.Size(130, 21);
            this.txbGoodsId.TabIndex = 105;
            // 
            // ckbOutOfOrder
            // 
            this.ckbOutOfOrder.AutoSize = true;
            this.ckbOutOfOrder.Checked = true;
            this.ckbOutOfOrder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbOutOfOrder.Location = new System.Drawing.Point(620, 110);
            this.ckbOutOfOrder.Name = "ckbOutOfOrder";
            this.ckbOutOfOrder.Size = new System.Drawing.Size(144, 16);
            this.ckbOutOfOrder.TabIndex = 111;
            this.ckbOutOfOrder.Text = "复制商品时，打乱循序";
            this.ckbOutOfOrder.UseVisualStyleBackColor = true;
            // 
            // ckbUploadToOffsale
            // 
            this.ckbUploadToOffsale.AutoSize = true;
            this.ckbUploadToOffsale.Location = new System.Drawing.Point(620, 130);
            this.ckbUploadToOffsale.Name = "ckbUploadToOffsale";
            this.ckbUploadToOffsale.Size = new System.Drawing.Size(156, 16);
            this.ckbUploadToOffsale.TabIndex = 113;
            this.ckbUploadToOffsale.Text = "审核通过后自动下架商品";
            this.ckbUploadToOffsale.UseVisualStyleBackColor = true;
            // 
            // btnWaitOk
            // 
            this.btnWaitOk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnWaitOk.BackgroundImage")));
            this.btnWaitOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnWaitOk.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnWaitOk.FlatAppearance.BorderSize = 0;
            this.btnWaitOk.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnWaitOk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnWaitOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWaitOk.ForeColor = System.Drawing.Color.White;
            this.btnWaitOk.Location = new System.Drawing.Point(842, 695);
            this.btnWaitOk.Name = "btnWaitOk";
            this.btnWaitOk.Size = new System.Drawing.Size(83, 23);
            this.btnWaitOk.TabIndex = 116;
            this.btnWaitOk.Tag = 0;
            this.btnWaitOk.Text = "定时复制";
            this.btnWaitOk.UseVisualStyleBackColor = true;
            this.btnWaitOk.Click += new System.EventHandler(this.btnWaitOk_Click);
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
            this.btnOK.Location = new System.Drawing.Point(931, 695);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(103, 23);
            this.btnOK.TabIndex = 115;
            this.btnOK.Tag = 0;
            this.btnOK.Text = "立即开始复制";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnSetting
            // 
            this.btnSetting.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSetting.BackgroundImage")));
            this.btnSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSetting.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnSetting.FlatAppearance.BorderSize = 0;
            this.btnSetting.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSetting.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetting.ForeColor = System.Drawing.Color.White;
            this.btnSetting.Location = new System.Drawing.Point(487, 78);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(109, 23);
            this.btnSetting.TabIndex = 112;
            this.btnSetting.Tag = 0;
            this.btnSetting.Text = "其他复制配置";
            this.btnSetting.UseVisualStyleBackColor = true;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(1040, 695);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 114;
            this.btnCancel.Tag = 0;
            this.btnCancel.Text = "关闭";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnPropertyPreset
            // 
            this.btnPropertyPreset.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPropertyPreset.BackgroundImage")));
            this.btnPropertyPreset.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPropertyPreset.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnPropertyPreset.FlatAppearance.BorderSize = 0;
            this.btnPropertyPreset.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPropertyPreset.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPropertyPreset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPropertyPreset.ForeColor = System.Drawing.Color.White;
            this.btnPropertyPreset.Location = new System.Drawing.Point(277, 78);
            this.btnPropertyPreset.Name = "btnPropertyPreset";
            this.btnPropertyPreset.Size = new System.Drawing.Size(109, 23);
            this.btnPropertyPreset.TabIndex = 106;
            this.btnPropertyPreset.Tag = 0;
            this.btnPropertyPreset.Text = "商品属性预设";
            this.btnPropertyPreset.UseVisualStyleBackColor = true;
            this.btnPropertyPreset.Click += new System.EventHandler(this.btnPropertyPreset_Click);
            // 
            // btnThreadCountSet
            // 
            this.btnThreadCountSet.BackgroundImage = global::garnoro.Properties.Resources.btnBackground;
            this.btnThreadCountSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnThreadCountSet.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnThreadCountSet.FlatAppearance.BorderSize = 0;
            this.btnThreadCountSet.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnThreadCountSet.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnThreadCountSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnThreadCountSet.ForeColor = System.Drawing.Color.White;
            this.btnThreadCountSet.Location = new System.Drawing.Point(1003, 57);
            this.btnThreadCountSet.Name = "btnThreadCountSet";
            this.btnThreadCountSet.Size = new System.Drawing.Size(109, 23);
            this.btnThreadCountSet.TabIndex = 100;
            this.btnThreadCountSet.Tag = 0;
            this.btnThreadCountSet.Text = "复制速度设置";
            this.btnThreadCountSet.UseVisualStyleBackColor = true;
            this.btnThreadCountSet.Click += new System.EventHandler(this.btnThreadCountSet_Click);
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
            this.sxkButton1.Location = new System.Drawing.Point(23, 78);
            this.sxkButton1.Name = "sxkButton1";
            this.sxkButton1.Size = new System.Drawing.Size(109, 23);
            this.sxkButton1.TabIndex = 95;
            this.sxkButton1.Tag = 0;
            this.sxkButton1.Text = "品牌属性设置";
            this.sxkButton1.UseVisualStyleBackColor = true;
            this.sxkButton1.Click += new System.EventHandler(this.sxkButton1_Click);
            // 
            // btnKaquan
            // 
            this.btnKaquan.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnKaquan.BackgroundImage")));
            this.btnKaquan.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnKaquan.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnKaquan.FlatAppearance.BorderSize = 0;
            this.btnKaquan.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnKaquan.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnKaquan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnKaquan.ForeColor = System.Drawing.Color.White;
            this.btnKaquan.Location = new System.Drawing.Point(150, 78);
            this.btnKaquan.Name = "btnKaquan";
            this.btnKaquan.Size = new System.Drawing.Size(109, 23);
            this.btnKaquan.TabIndex = 94;
            this.btnKaquan.Tag = 0;
            this.btnKaquan.Text = "卡券属性设置";
            this.btnKaquan.UseVisualStyleBackColor = true;
            this.btnKaquan.Click += new System.EventHandler(this.btnKaquan_Click);
            // 
            // btnFlushItem
            // 
            this.btnFlushItem.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFlushItem.BackgroundImage")));
            this.btnFlushItem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFlushItem.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnFlushItem.FlatAppearance.BorderSize = 0;
            this.btnFlushItem.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnFlushItem.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnFlushItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFlushItem.ForeColor = System.Drawing.Color.White;
            this.btnFlushItem.Location = new System.Drawing.Point(487, 110);
            this.btnFlushItem.Name = "btnFlushItem";
            this.btnFlushItem.Size = new System.Drawing.Size(109, 23);
            this.btnFlushItem.TabIndex = 2;
            this.btnFlushItem.Tag = 0;
            this.btnFlushItem.Text = "查询商品";
            this.btnFlushItem.UseVisualStyleBackColor = true;
            this.btnFlushItem.Click += new System.EventHandler(this.btnFlushItem_Click);
            // 
            // linkHelp
            // 
            this.linkHelp.AutoSize = true;
            this.linkHelp.Location = new System.Drawing.Point(932, 36);
            this.linkHelp.Name = "linkHelp";
            this.linkHelp.Size = new System.Drawing.Size(77, 12);
            this.linkHelp.TabIndex = 117;
            this.linkHelp.TabStop = true;
            this.linkHelp.Text = "查看使用方法";
            this.linkHelp.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkHelp_LinkClicked);
            // 
            // ckbPassPreSaleItem
            // 
            this.ckbPassPreSaleItem.AutoSize = true;
            this.ckbPassPreSaleItem.Location = new System.Drawing.Point(748, 72);
            this.ckbPassPreSaleItem.Name = "ckbPassPreSaleItem";
            this.ckbPassPreSaleItem.Size = new System.Drawing.Size(96, 16);
            this.ckbPassPreSaleItem.TabIndex = 118;
            this.ckbPassPreSaleItem.Text = "过滤预售商品";
            this.ckbPassPreSaleItem.UseVisualStyleBackColor = true;
            // 
            // PddToPddSelectItemView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1130, 735);
            this.Controls.Add(this.ckbPassPreSaleItem);
            this.Controls.Add(this.linkHelp);
            this.Controls.Add(this.btnWaitOk);
            this.Controls.Add(this.ckbUploadToOffsale);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.ckbOutOfOrder);
            this.Controls.Add(this.btnPropertyPreset);
            this.Controls.Add(this.txbGoodsId);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbIsOnsale);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnThreadCountSet);
            this.Controls.Add(this.ckbNotSaveSucLog);
            this.Controls.Add(this.ckbPassSameItem);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.sxkButton1);
            this.Controls.Add(this.btnKaquan);
            this.Controls.Add(this.cmbFromShop);
            this.Controls.Add(this.flpShop);
            this.Controls.Add(this.dgvItem);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnFlushItem);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PddToPddSelectItemView";
            this.Text = "拼多多跨店复制";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PddToPddSelectItemView_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private garnoro.view.ItemControl.SxkButton btnFlushItem;
        private System.Windows.Forms.Label label2;
        private CommonControl.DataGridViewAndPage dgvItem;
        private System.Windows.Forms.FlowLayoutPanel flpShop;
        private CommonControl.SxkCombox cmbFromShop;
        private garnoro.view.ItemControl.SxkButton btnKaquan;
        private garnoro.view.ItemControl.SxkButton sxkButton1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox ckbPassSameItem;
        private System.Windows.Forms.CheckBox ckbNotSaveSucLog;
        private System.Windows.Forms.Label label4;
        private CommonControl.SxkCombox cmbIsOnsale;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txbGoodsId;
        private garnoro.view.ItemControl.SxkButton btnPropertyPreset;
        private garnoro.view.ItemControl.SxkButtonV1 btnThreadCountSet;
        private System.Windows.Forms.CheckBox ckbOutOfOrder;
        private garnoro.view.ItemControl.SxkButton btnSetting;
        private System.Windows.Forms.CheckBox ckbUploadToOffsale;
        private garnoro.view.ItemControl.SxkButton btnWaitOk;
        private garnoro.view.ItemControl.SxkButton btnCancel;
        private garnoro.view.ItemControl.SxkButton btnOK;
        private System.Windows.Forms.LinkLabel linkHelp;
        private System.Windows.Forms.CheckBox ckbPassPreSaleItem;
    }
}
