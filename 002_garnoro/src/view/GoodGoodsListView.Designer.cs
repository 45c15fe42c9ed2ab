namespace garnoro.view
{
    partial class GoodGoodsListView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GoodGoodsListView));
            this.label1 = new System.Windows.Forms.Label();
            this.txbKeyWords = new System.Windows.Forms.TextBox();
            this.dgvCatchItem = new System.Windows.Forms.DataGridView();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbShop = new CommonControl.EldaniaCombox(this.components);
            this.cmbTemplate = new CommonControl.EldaniaCombox(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.dgvItem = new CommonControl.DataGridViewAndPage();
            this.btnSearch = new garnoro.view.ItemControl.SxkButton();
            this.btnAddCatch = new garnoro.view.ItemControl.SxkButton();
            this.btnStart = new garnoro.view.ItemControl.SxkButton();
            this.btnCancel = new garnoro.view.ItemControl.SxkButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCatchItem)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "搜索关键字";
            // 
            // txbKeyWords
            // 
            this.txbKeyWords.Location = new System.Drawing.Point(83, 53);
            this.txbKeyWords.Name = "txbKeyWords";
            this.txbKeyWords.Size = new System.Drawing.Size(823, 21);
            this.txbKeyWords.TabIndex = 1;
            // 
            // dgvCatchItem
            // 
            this.dgvCatchItem.AllowUserToAddRows = false;
            this.dgvCatchItem.AllowUserToDeleteRows = false;
            this.dgvCatchItem.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dgvCatchItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCatchItem.Location = new System.Drawing.Point(8, 525);
            this.dgvCatchItem.Name = "dgvCatchItem";
            this.dgvCatchItem.RowHeadersVisible = false;
            this.dgvCatchItem.RowTemplate.Height = 23;
            this.dgvCatchItem.Size = new System.Drawing.Size(988, 153);
            this.dgvCatchItem.TabIndex = 18;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 699);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 19;
            this.label2.Text = "店铺设置";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(263, 699);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 20;
            this.label3.Text = "运费模板";
            // 
            // cmbShop
            // 
            this.cmbShop.FormattingEnabled = true;
            this.cmbShop.Location = new System.Drawing.Point(71, 695);
            this.cmbShop.Name = "cmbShop";
            this.cmbShop.Size = new System.Drawing.Size(162, 20);
            this.cmbShop.TabIndex = 22;
            this.cmbShop.SelectedIndexChanged += new System.EventHandler(this.cmbShop_SelectedIndexChanged);
            this.cmbShop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShop.DisplayMember = "Name";
            this.cmbShop.ValueMember = "Value";
            this.cmbShop.CType = default(CommonControl.RedrawStyleTypeEnum);
            this.cmbShop.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbShop.SelectBackColor = System.Drawing.Color.FromArgb(255, 153, 102);
            this.cmbShop.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbShop_DrawItem_1);
            // 
            // cmbTemplate
            // 
            this.cmbTemplate.FormattingEnabled = true;
            this.cmbTemplate.Location = new System.Drawing.Point(322, 695);
            this.cmbTemplate.Name = "cmbTemplate";
            this.cmbTemplate.Size = new System.Drawing.Size(162, 20);
            this.cmbTemplate.TabIndex = 43;
            this.cmbTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTemplate.DisplayMember = "Name";
            this.cmbTemplate.ValueMember = "Value";
            this.cmbTemplate.CType = default(CommonControl.RedrawStyleTypeEnum);
            this.cmbTemplate.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbTemplate.SelectBackColor = System.Drawing.Color.FromArgb(255, 153, 102);
            this.cmbTemplate.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbTemplate_DrawItem_1);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Fuchsia;
            this.label4.Location = new System.Drawing.Point(12, 37);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(413, 12);
            this.label4.TabIndex = 44;
            this.label4.Text = "加入精选货源，商品秒抓，获取更多分销资源。供货商请联系软件下方客服QQ\r\n";
            // 
            // dgvItem
            // 
            this.dgvItem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.dgvItem.DataName = null;
            this.dgvItem.InfoVisible = true;
            this.dgvItem.Location = new System.Drawing.Point(8, 80);
            this.dgvItem.Name = "dgvItem";
            this.dgvItem.PageCount = 0;
            this.dgvItem.PageNum = 0;
            this.dgvItem.PageSize = 0;
            this.dgvItem.Size = new System.Drawing.Size(988, 408);
            this.dgvItem.TabIndex = 3;
            this.dgvItem.TotalCount = 0;
            // 
            // btnSearch
            // 
            this.btnSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSearch.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.Location = new System.Drawing.Point(912, 51);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 45;
            this.btnSearch.Tag = 0;
            this.btnSearch.Text = "搜索";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnAddCatch
            // 
            this.btnAddCatch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddCatch.BackgroundImage")));
            this.btnAddCatch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddCatch.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.btnAddCatch.FlatAppearance.BorderSize = 0;
            this.btnAddCatch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAddCatch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAddCatch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddCatch.ForeColor = System.Drawing.Color.White;
            this.btnAddCatch.Location = new System.Drawing.Point(342, 490);
            this.btnAddCatch.Name = "btnAddCatch";
            this.btnAddCatch.Size = new System.Drawing.Size(344, 23);
            this.btnAddCatch.TabIndex = 46;
            this.btnAddCatch.Tag = 0;
            this.btnAddCatch.Text = "↓↓↓将选中的商品添加到待抓取↓↓↓";
            this.btnAddCatch.UseVisualStyleBackColor = true;
            this.btnAddCatch.Click += new System.EventHandler(this.btnAddCatch_Click);
            // 
            // btnStart
            // 
            this.btnStart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnStart.BackgroundImage")));
            this.btnStart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnStart.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.btnStart.FlatAppearance.BorderSize = 0;
            this.btnStart.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnStart.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStart.ForeColor = System.Drawing.Color.White;
            this.btnStart.Location = new System.Drawing.Point(835, 693);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(75, 23);
            this.btnStart.TabIndex = 47;
            this.btnStart.Tag = 0;
            this.btnStart.Text = "开始抓取";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(921, 693);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 48;
            this.btnCancel.Tag = 0;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // GoodGoodsListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1008, 729);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnAddCatch);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbTemplate);
            this.Controls.Add(this.cmbShop);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dgvCatchItem);
            this.Controls.Add(this.dgvItem);
            this.Controls.Add(this.txbKeyWords);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GoodGoodsListView";
            this.Text = "精选商品货源";
            ((System.ComponentModel.ISupportInitialize)(this.dgvCatchItem)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txbKeyWords;
        private CommonControl.DataGridViewAndPage dgvItem;
        private System.Windows.Forms.DataGridView dgvCatchItem;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private CommonControl.EldaniaCombox cmbShop;
        private CommonControl.EldaniaCombox cmbTemplate;
        private System.Windows.Forms.Label label4;
        private garnoro.view.ItemControl.SxkButton btnSearch;
        private garnoro.view.ItemControl.SxkButton btnAddCatch;
        private garnoro.view.ItemControl.SxkButton btnStart;
        private garnoro.view.ItemControl.SxkButton btnCancel;
    }
}
