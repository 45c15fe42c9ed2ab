namespace garnoro.view
{
    partial class UploadMoreShopControl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UploadMoreShopControl));
            this.cmbTemplate = new CommonControl.EldaniaCombox(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.chkShop = new System.Windows.Forms.CheckBox();
            this.btnAddnewTemplate = new garnoro.view.ItemControl.SxkButton();
            this.btnSetStock = new garnoro.view.ItemControl.SxkButton();
            this.SuspendLayout();
            // 
            // cmbTemplate
            // 
            this.cmbTemplate.CType = default(CommonControl.RedrawStyleTypeEnum);
            this.cmbTemplate.DataSourceImg = null;
            this.cmbTemplate.DisplayMember = "Name";
            this.cmbTemplate.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTemplate.FormattingEnabled = true;
            this.cmbTemplate.itemListHeight = 0;
            this.cmbTemplate.itemListWidth = 0;
            this.cmbTemplate.Location = new System.Drawing.Point(236, 6);
            this.cmbTemplate.Name = "cmbTemplate";
            this.cmbTemplate.SelectBackColor = System.Drawing.Color.FromArgb(255, 153, 102);
            this.cmbTemplate.Size = new System.Drawing.Size(99, 22);
            this.cmbTemplate.TabIndex = 5;
            this.cmbTemplate.ValueMember = "Value";
            this.cmbTemplate.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbTemplate_DrawItem);
            this.cmbTemplate.SelectedIndexChanged += new System.EventHandler(this.cmbTemplate_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(141, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "请选择运费模板";
            // 
            // chkShop
            // 
            this.chkShop.Location = new System.Drawing.Point(9, 10);
            this.chkShop.Name = "checkBox1";
            this.chkShop.Size = new System.Drawing.Size(130, 16);
            this.chkShop.TabIndex = 3;
            this.chkShop.Text = "checkBox1";
            this.chkShop.UseVisualStyleBackColor = true;
            this.chkShop.CheckedChanged += new System.EventHandler(this.chkShop_CheckedChanged);
            // 
            // btnAddnewTemplate
            // 
            this.btnAddnewTemplate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddnewTemplate.BackgroundImage")));
            this.btnAddnewTemplate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddnewTemplate.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.btnAddnewTemplate.FlatAppearance.BorderSize = 0;
            this.btnAddnewTemplate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAddnewTemplate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAddnewTemplate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddnewTemplate.ForeColor = System.Drawing.Color.White;
            this.btnAddnewTemplate.Location = new System.Drawing.Point(341, 4);
            this.btnAddnewTemplate.Name = "btnAddnewTemplate";
            this.btnAddnewTemplate.Size = new System.Drawing.Size(54, 23);
            this.btnAddnewTemplate.TabIndex = 7;
            this.btnAddnewTemplate.Tag = 0;
            this.btnAddnewTemplate.Text = "刷新";
            this.btnAddnewTemplate.UseVisualStyleBackColor = true;
            this.btnAddnewTemplate.Click += new System.EventHandler(this.btnAddnewTemplate_Click);
            // 
            // btnSetStock
            // 
            this.btnSetStock.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSetStock.BackgroundImage")));
            this.btnSetStock.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSetStock.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.btnSetStock.FlatAppearance.BorderSize = 0;
            this.btnSetStock.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSetStock.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSetStock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetStock.ForeColor = System.Drawing.Color.White;
            this.btnSetStock.Location = new System.Drawing.Point(406, 4);
            this.btnSetStock.Name = "btnSetStock";
            this.btnSetStock.Size = new System.Drawing.Size(68, 23);
            this.btnSetStock.TabIndex = 8;
            this.btnSetStock.Tag = 0;
            this.btnSetStock.Text = "库存设置";
            this.btnSetStock.UseVisualStyleBackColor = true;
            this.btnSetStock.Visible = false;
            this.btnSetStock.Click += new System.EventHandler(this.btnSetStock_Click);
            // 
            // UploadMoreShopControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSetStock);
            this.Controls.Add(this.btnAddnewTemplate);
            this.Controls.Add(this.cmbTemplate);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chkShop);
            this.Name = "UploadMoreShopControl";
            this.Size = new System.Drawing.Size(484, 32);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CommonControl.EldaniaCombox cmbTemplate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkShop;
        private garnoro.view.ItemControl.SxkButton btnAddnewTemplate;
        private garnoro.view.ItemControl.SxkButton btnSetStock;
    }
}
