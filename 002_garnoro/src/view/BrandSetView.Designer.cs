namespace garnoro.view
{
    partial class BrandSetView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrandSetView));
            this.cmbShop = new CommonControl.EldaniaCombox(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.cmbCat4 = new CommonControl.EldaniaCombox(this.components);
            this.cmbCat3 = new CommonControl.EldaniaCombox(this.components);
            this.cmbCat2 = new CommonControl.EldaniaCombox(this.components);
            this.cmbCat1 = new CommonControl.EldaniaCombox(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.cmbBrand = new CommonControl.EldaniaCombox(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.btnAdd = new garnoro.view.ItemControl.SxkButton();
            this.dgvItem = new CommonControl.DataGridViewAndPage();
            this.btnCancel = new garnoro.view.ItemControl.SxkButton();
            this.btnSearch = new garnoro.view.ItemControl.SxkButton();
            this.ckbSetBrand = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cmbShop
            // 
            this.cmbShop.CType = default(CommonControl.RedrawStyleTypeEnum);
            this.cmbShop.DataSourceImg = null;
            this.cmbShop.DisplayMember = "Name";
            this.cmbShop.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbShop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShop.FormattingEnabled = true;
            this.cmbShop.itemListHeight = 0;
            this.cmbShop.itemListWidth = 0;
            this.cmbShop.Location = new System.Drawing.Point(123, 60);
            this.cmbShop.Name = "cmbShop";
            this.cmbShop.SelectBackColor = System.Drawing.Color.FromArgb(255, 153, 102);
            this.cmbShop.Size = new System.Drawing.Size(147, 22);
            this.cmbShop.TabIndex = 65;
            this.cmbShop.ValueMember = "Value";
            this.cmbShop.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbShop_DrawItem);
            this.cmbShop.SelectedIndexChanged += new System.EventHandler(this.cmbShop_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(56, 66);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 64;
            this.label1.Text = "店铺名称：";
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
            this.cmbCat4.Location = new System.Drawing.Point(396, 98);
            this.cmbCat4.Name = "cmbCat4";
            this.cmbCat4.SelectBackColor = System.Drawing.Color.FromArgb(255, 153, 102);
            this.cmbCat4.Size = new System.Drawing.Size(84, 22);
            this.cmbCat4.TabIndex = 70;
            this.cmbCat4.ValueMember = "Value";
            this.cmbCat4.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbCat4_DrawItem);
            this.cmbCat4.SelectedIndexChanged += new System.EventHandler(this.cmbCat4_SelectedIndexChanged);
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
            this.cmbCat3.Location = new System.Drawing.Point(306, 98);
            this.cmbCat3.Name = "cmbCat3";
            this.cmbCat3.SelectBackColor = System.Drawing.Color.FromArgb(255, 153, 102);
            this.cmbCat3.Size = new System.Drawing.Size(84, 22);
            this.cmbCat3.TabIndex = 69;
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
            this.cmbCat2.Location = new System.Drawing.Point(216, 98);
            this.cmbCat2.Name = "cmbCat2";
            this.cmbCat2.SelectBackColor = System.Drawing.Color.FromArgb(255, 153, 102);
            this.cmbCat2.Size = new System.Drawing.Size(84, 22);
            this.cmbCat2.TabIndex = 68;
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
            this.cmbCat1.Location = new System.Drawing.Point(123, 98);
            this.cmbCat1.Name = "cmbCat1";
            this.cmbCat1.SelectBackColor = System.Drawing.Color.FromArgb(255, 153, 102);
            this.cmbCat1.Size = new System.Drawing.Size(84, 22);
            this.cmbCat1.TabIndex = 67;
            this.cmbCat1.ValueMember = "Value";
            this.cmbCat1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbCat1_DrawItem);
            this.cmbCat1.SelectedIndexChanged += new System.EventHandler(this.cmbCat1_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(21, 105);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 12);
            this.label3.TabIndex = 66;
            this.label3.Text = "请选择商品类目：";
            // 
            // cmbBrand
            // 
            this.cmbBrand.CType = default(CommonControl.RedrawStyleTypeEnum);
            this.cmbBrand.DataSourceImg = null;
            this.cmbBrand.DisplayMember = "Name";
            this.cmbBrand.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbBrand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBrand.FormattingEnabled = true;
            this.cmbBrand.itemListHeight = 0;
            this.cmbBrand.itemListWidth = 0;
            this.cmbBrand.Location = new System.Drawing.Point(123, 134);
            this.cmbBrand.Name = "cmbBrand";
            this.cmbBrand.SelectBackColor = System.Drawing.Color.FromArgb(255, 153, 102);
            this.cmbBrand.Size = new System.Drawing.Size(147, 22);
            this.cmbBrand.TabIndex = 72;
            this.cmbBrand.ValueMember = "Value";
            this.cmbBrand.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbBrand_DrawItem);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(76, 141);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 71;
            this.label2.Text = "品牌：";
            // 
            // btnAdd
            // 
            this.btnAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdd.BackgroundImage")));
            this.btnAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdd.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.ForeColor = System.Drawing.Color.White;
            this.btnAdd.Location = new System.Drawing.Point(454, 136);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 73;
            this.btnAdd.Tag = 0;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // dgvItem
            // 
            this.dgvItem.BackColor = System.Drawing.Color.White;
            this.dgvItem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.dgvItem.DataName = null;
            this.dgvItem.InfoVisible = true;
            this.dgvItem.Location = new System.Drawing.Point(19, 162);
            this.dgvItem.Name = "dgvItem";
            this.dgvItem.PageCount = 0;
            this.dgvItem.PageNum = 0;
            this.dgvItem.PageSize = 0;
            this.dgvItem.Size = new System.Drawing.Size(510, 265);
            this.dgvItem.TabIndex = 74;
            this.dgvItem.TotalCount = 0;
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
            this.btnCancel.Location = new System.Drawing.Point(452, 416);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 76;
            this.btnCancel.Tag = 0;
            this.btnCancel.Text = "关闭";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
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
            this.btnSearch.Location = new System.Drawing.Point(272, 134);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 77;
            this.btnSearch.Tag = 0;
            this.btnSearch.Text = "搜索";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // ckbSetBrand
            // 
            this.ckbSetBrand.AutoSize = true;
            this.ckbSetBrand.Location = new System.Drawing.Point(296, 62);
            this.ckbSetBrand.Name = "ckbSetBrand";
            this.ckbSetBrand.Size = new System.Drawing.Size(216, 16);
            this.ckbSetBrand.TabIndex = 78;
            this.ckbSetBrand.Text = "二级类目下所有子类目添加当前品牌";
            this.ckbSetBrand.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(22, 40);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(293, 12);
            this.label4.TabIndex = 81;
            this.label4.Text = "注：仅新店设置品牌即可。医药类目店铺不要设置品牌";
            // 
            // BrandSetView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(553, 450);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ckbSetBrand);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.dgvItem);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.cmbBrand);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbCat4);
            this.Controls.Add(this.cmbCat3);
            this.Controls.Add(this.cmbCat2);
            this.Controls.Add(this.cmbCat1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbShop);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BrandSetView";
            this.Text = "品牌设置";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private CommonControl.EldaniaCombox cmbShop;
        private System.Windows.Forms.Label label1;
        private CommonControl.EldaniaCombox cmbCat4;
        private CommonControl.EldaniaCombox cmbCat3;
        private CommonControl.EldaniaCombox cmbCat2;
        private CommonControl.EldaniaCombox cmbCat1;
        private System.Windows.Forms.Label label3;
        private CommonControl.EldaniaCombox cmbBrand;
        private System.Windows.Forms.Label label2;
        private garnoro.view.ItemControl.SxkButton btnAdd;
        private CommonControl.DataGridViewAndPage dgvItem;
        private garnoro.view.ItemControl.SxkButton btnCancel;
        private garnoro.view.ItemControl.SxkButton btnSearch;
        private System.Windows.Forms.CheckBox ckbSetBrand;
        private System.Windows.Forms.Label label4;
    }
}
