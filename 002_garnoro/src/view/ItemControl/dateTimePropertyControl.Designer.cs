namespace garnoro.view.ItemControl
{
    partial class dateTimePropertyControl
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
            this.dtpText = new System.Windows.Forms.DateTimePicker();
            this.lblUnit = new System.Windows.Forms.Label();
            this.lblProperty = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // dtpText
            // 
            this.dtpText.CustomFormat = "yyyy-MM-dd";
            this.dtpText.Location = new System.Drawing.Point(115, -3);
            this.dtpText.MinDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.dtpText.Name = "dtpText";
            this.dtpText.Size = new System.Drawing.Size(164, 21);
            this.dtpText.TabIndex = 98;
            this.dtpText.Value = new System.DateTime(2017, 6, 29, 0, 0, 0, 0);
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(286, 0);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(41, 12);
            this.lblUnit.TabIndex = 97;
            this.lblUnit.Text = "label1";
            // 
            // lblProperty
            // 
            this.lblProperty.Location = new System.Drawing.Point(1, 0);
            this.lblProperty.Name = "lblProperty";
            this.lblProperty.Size = new System.Drawing.Size(114, 18);
            this.lblProperty.TabIndex = 96;
            this.lblProperty.Text = "label1";
            // 
            // dateTimePropertyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dtpText);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.lblProperty);
            this.Name = "dateTimePropertyControl";
            this.Size = new System.Drawing.Size(610, 21);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DateTimePicker dtpText;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Label lblProperty;
    }
}
