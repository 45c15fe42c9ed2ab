namespace garnoro.view.ItemControl
{
    partial class ckbPropertyControl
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
            this.flpCkb = new System.Windows.Forms.FlowLayoutPanel();
            this.lblTip = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblProperty
            // 
            this.lblProperty.Location = new System.Drawing.Point(3, 0);
            this.lblProperty.Name = "lblProperty";
            this.lblProperty.Size = new System.Drawing.Size(100, 23);
            this.lblProperty.TabIndex = 0;
            this.lblProperty.Text = "label1";
            // 
            // flpCkb
            // 
            this.flpCkb.Location = new System.Drawing.Point(121, 0);
            this.flpCkb.Name = "flpCkb";
            this.flpCkb.Size = new System.Drawing.Size(726, 59);
            this.flpCkb.TabIndex = 1;
            // 
            // lblTip
            // 
            this.lblTip.Location = new System.Drawing.Point(3, 36);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(100, 23);
            this.lblTip.TabIndex = 2;
            this.lblTip.Text = "label1";
            // 
            // ckbPropertyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.flpCkb);
            this.Controls.Add(this.lblProperty);
            this.Name = "ckbPropertyControl";
            this.Size = new System.Drawing.Size(850, 62);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblProperty;
        private System.Windows.Forms.FlowLayoutPanel flpCkb;
        private System.Windows.Forms.Label lblTip;
    }
}
