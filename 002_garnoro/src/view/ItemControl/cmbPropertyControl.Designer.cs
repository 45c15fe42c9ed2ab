namespace garnoro.view.ItemControl
{
    partial class cmbPropertyControl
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
            this.lblProperty = new System.Windows.Forms.Label();
            this.cmbProperty = new System.Windows.Forms.ComboBox();
            this.panelSearchBrand = new System.Windows.Forms.Panel();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblUnit = new System.Windows.Forms.Label();
            this.panelSearchBrand.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblProperty
            // 
            this.lblProperty.Location = new System.Drawing.Point(3, 2);
            this.lblProperty.Name = "lblProperty";
            this.lblProperty.Size = new System.Drawing.Size(114, 18);
            this.lblProperty.TabIndex = 1;
            this.lblProperty.Text = "label1";
            // 
            // cmbProperty
            // 
            this.cmbProperty.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbProperty.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbProperty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProperty.FormattingEnabled = true;
            this.cmbProperty.Location = new System.Drawing.Point(123, 0);
            this.cmbProperty.Name = "cmbProperty";
            this.cmbProperty.Size = new System.Drawing.Size(138, 20);
            this.cmbProperty.TabIndex = 4;
            this.cmbProperty.SelectedIndexChanged += new System.EventHandler(this.cmbProductSaler_SelectedIndexChanged);
            // 
            // panelSearchBrand
            // 
            this.panelSearchBrand.Controls.Add(this.btnSearch);
            this.panelSearchBrand.Location = new System.Drawing.Point(314, 0);
            this.panelSearchBrand.Name = "panelSearchBrand";
            this.panelSearchBrand.Size = new System.Drawing.Size(64, 21);
            this.panelSearchBrand.TabIndex = 5;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(3, 0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(53, 21);
            this.btnSearch.TabIndex = 0;
            this.btnSearch.Text = "搜索";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(267, 6);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(41, 12);
            this.lblUnit.TabIndex = 6;
            this.lblUnit.Text = "label1";
            // 
            // cmbPropertyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.panelSearchBrand);
            this.Controls.Add(this.cmbProperty);
            this.Controls.Add(this.lblProperty);
            this.Name = "cmbPropertyControl";
            this.Size = new System.Drawing.Size(402, 23);
            this.panelSearchBrand.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblProperty;
        private System.Windows.Forms.ComboBox cmbProperty;
        private System.Windows.Forms.Panel panelSearchBrand;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label lblUnit;
    }
}
