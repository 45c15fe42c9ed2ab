namespace garnoro.view
{
    partial class TimerTaskSelectItemView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimerTaskSelectItemView));
            this.dgvItem = new CommonControl.DataGridViewAndPage();
            this.txbGoodsId = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbIsOnsale = new CommonControl.EldaniaCombox(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.btnFlushItem = new garnoro.view.ItemControl.SxkButton();
            this.label1 = new System.Windows.Forms.Label();
            this.dgvSelectedItem = new CommonControl.DataGridViewAndPage();
            this.btnAdd = new garnoro.view.ItemControl.SxkButton();
            this.btnOk = new garnoro.view.ItemControl.SxkButton();
            this.btnCancel = new garnoro.view.ItemControl.SxkButton();
            this.SuspendLayout();
            // 
            // dgvItem
            // 
            this.dgvItem.BackColor = System.Drawing.Color.White;
            this.dgvItem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.dgvItem.DataName = null;
            this.dgvItem.InfoVisible = true;
            this.dgvItem.Location = new System.Drawing.Point(7, 90);
            this.dgvItem.Name = "dgvItem";
            this.dgvItem.PageCount = 0;
            this.dgvItem.PageNum = 0;
            this.dgvItem.PageSize = 0;
            this.dgvItem.Size = new System.Drawing.Size(683, 565);
            this.dgvItem.TabIndex = 7;
            this.dgvItem.TotalCount = 0;
            // 
            // txbGoodsId
            // 
            this.txbGoodsId.Location = new System.Drawing.Point(66, 56);
            this.txbGoodsId.Name = "txbGoodsId";
            this.txbGoodsId.Size = new System.Drawing.Size(130, 21);
            this.txbGoodsId.TabIndex = 109;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 61);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 108;
            this.label5.Text = "商品ID：";
            // 
            // cmbIsOnsale
            // 
            this.cmbIsOnsale.CType = default(CommonControl.RedrawStyleTypeEnum);
            this.cmbIsOnsale.DataSourceImg = null;
            this.cmbIsOnsale.DisplayMember = "Name";
            this.cmbIsOnsale.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbIsOnsale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIsOnsale.FormattingEnabled = true;
            this.cmbIsOnsale.itemListHeight = 0;
            this.cmbIsOnsale.itemListWidth = 0;
            this.cmbIsOnsale.Location = new System.Drawing.Point(300, 58);
            this.cmbIsOnsale.Name = "cmbIsOnsale";
            this.cmbIsOnsale.SelectBackColor = System.Drawing.Color.FromArgb(255, 153, 102);
            this.cmbIsOnsale.Size = new System.Drawing.Size(109, 22);
            this.cmbIsOnsale.TabIndex = 107;
            this.cmbIsOnsale.ValueMember = "Value";
            this.cmbIsOnsale.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.CmbCategory_DrawItem);
            this.cmbIsOnsale.SelectedIndexChanged += new System.EventHandler(this.cmbIsOnsale_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(239, 61);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 106;
            this.label4.Text = "商品状态：";
            // 
            // btnFlushItem
            // 
            this.btnFlushItem.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFlushItem.BackgroundImage")));
            this.btnFlushItem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFlushItem.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.btnFlushItem.FlatAppearance.BorderSize = 0;
            this.btnFlushItem.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnFlushItem.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnFlushItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFlushItem.ForeColor = System.Drawing.Color.White;
            this.btnFlushItem.Location = new System.Drawing.Point(581, 54);
            this.btnFlushItem.Name = "btnFlushItem";
            this.btnFlushItem.Size = new System.Drawing.Size(109, 23);
            this.btnFlushItem.TabIndex = 110;
            this.btnFlushItem.Tag = 0;
            this.btnFlushItem.Text = "查询商品";
            this.btnFlushItem.UseVisualStyleBackColor = true;
            this.btnFlushItem.Click += new System.EventHandler(this.btnFlushItem_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(812, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 111;
            this.label1.Text = "已选择商品";
            // 
            // dgvSelectedItem
            // 
            this.dgvSelectedItem.BackColor = System.Drawing.Color.White;
            this.dgvSelectedItem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.dgvSelectedItem.DataName = null;
            this.dgvSelectedItem.InfoVisible = true;
            this.dgvSelectedItem.Location = new System.Drawing.Point(814, 61);
            this.dgvSelectedItem.Name = "dgvSelectedItem";
            this.dgvSelectedItem.PageCount = 0;
            this.dgvSelectedItem.PageNum = 0;
            this.dgvSelectedItem.PageSize = 0;
            this.dgvSelectedItem.Size = new System.Drawing.Size(479, 594);
            this.dgvSelectedItem.TabIndex = 112;
            this.dgvSelectedItem.TotalCount = 0;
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
            this.btnAdd.Location = new System.Drawing.Point(696, 331);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(112, 23);
            this.btnAdd.TabIndex = 113;
            this.btnAdd.Tag = 0;
            this.btnAdd.Text = "添加选定>>>";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOk.BackgroundImage")));
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOk.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.btnOk.FlatAppearance.BorderSize = 0;
            this.btnOk.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Location = new System.Drawing.Point(1100, 652);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(83, 23);
            this.btnOk.TabIndex = 118;
            this.btnOk.Tag = 0;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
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
            this.btnCancel.Location = new System.Drawing.Point(1219, 652);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 117;
            this.btnCancel.Tag = 0;
            this.btnCancel.Text = "关闭";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // TimerTaskSelectItemView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1320, 691);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.dgvSelectedItem);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnFlushItem);
            this.Controls.Add(this.txbGoodsId);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbIsOnsale);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dgvItem);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TimerTaskSelectItemView";
            this.Text = "选择商品";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CommonControl.DataGridViewAndPage dgvItem;
        private System.Windows.Forms.TextBox txbGoodsId;
        private System.Windows.Forms.Label label5;
        private CommonControl.EldaniaCombox cmbIsOnsale;
        private System.Windows.Forms.Label label4;
        private garnoro.view.ItemControl.SxkButton btnFlushItem;
        private System.Windows.Forms.Label label1;
        private CommonControl.DataGridViewAndPage dgvSelectedItem;
        private garnoro.view.ItemControl.SxkButton btnAdd;
        private garnoro.view.ItemControl.SxkButton btnOk;
        private garnoro.view.ItemControl.SxkButton btnCancel;
    }
}
