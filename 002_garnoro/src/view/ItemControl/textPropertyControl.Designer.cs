namespace garnoro.view.ItemControl
{
    partial class textPropertyControl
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
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.txbProperty = new System.Windows.Forms.TextBox();
            this.lblProperty = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(290, 0);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(100, 20);
            this.comboBox1.TabIndex = 6;
            this.comboBox1.Visible = false;
            // 
            // txbProperty
            // 
            this.txbProperty.Location = new System.Drawing.Point(123, 0);
            this.txbProperty.Name = "txbProperty";
            this.txbProperty.Size = new System.Drawing.Size(161, 21);
            this.txbProperty.TabIndex = 5;
            // 
            // lblProperty
            // 
            this.lblProperty.Location = new System.Drawing.Point(3, 2);
            this.lblProperty.Name = "lblProperty";
            this.lblProperty.Size = new System.Drawing.Size(114, 18);
            this.lblProperty.TabIndex = 4;
            this.lblProperty.Text = "label1";
            // 
            // lblUnit
            // 
            this.lblUnit.Location = new System.Drawing.Point(286, 3);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(114, 18);
            this.lblUnit.TabIndex = 7;
            this.lblUnit.Text = "lblUnit";
            this.lblUnit.Visible = false;
            // 
            // textPropertyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.txbProperty);
            this.Controls.Add(this.lblProperty);
            this.Name = "textPropertyControl";
            this.Size = new System.Drawing.Size(400, 21);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.TextBox txbProperty;
        private System.Windows.Forms.Label lblProperty;
        private System.Windows.Forms.Label lblUnit;
    }
}
