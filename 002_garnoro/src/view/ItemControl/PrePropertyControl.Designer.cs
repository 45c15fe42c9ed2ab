namespace garnoro.view.ItemControl
{
    partial class PrePropertyControl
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
            this.label1 = new System.Windows.Forms.Label();
            this.txbPropertyName = new System.Windows.Forms.TextBox();
            this.txbPropertyValue = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.linkDel = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "属性名：";
            // 
            // txbPropertyName
            // 
            this.txbPropertyName.Location = new System.Drawing.Point(82, 8);
            this.txbPropertyName.Name = "txbPropertyName";
            this.txbPropertyName.Size = new System.Drawing.Size(159, 28);
            this.txbPropertyName.TabIndex = 1;
            // 
            // txbPropertyValue
            // 
            this.txbPropertyValue.Location = new System.Drawing.Point(317, 8);
            this.txbPropertyValue.Name = "txbPropertyValue";
            this.txbPropertyValue.Size = new System.Drawing.Size(159, 28);
            this.txbPropertyValue.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(247, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 18);
            this.label2.TabIndex = 2;
            this.label2.Text = "属性值：";
            // 
            // linkDel
            // 
            this.linkDel.AutoSize = true;
            this.linkDel.Location = new System.Drawing.Point(495, 15);
            this.linkDel.Name = "linkDel";
            this.linkDel.Size = new System.Drawing.Size(44, 18);
            this.linkDel.TabIndex = 4;
            this.linkDel.TabStop = true;
            this.linkDel.Text = "删除";
            this.linkDel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkDel_LinkClicked);
            // 
            // PrePropertyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.linkDel);
            this.Controls.Add(this.txbPropertyValue);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txbPropertyName);
            this.Controls.Add(this.label1);
            this.Name = "PrePropertyControl";
            this.Size = new System.Drawing.Size(555, 40);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txbPropertyName;
        private System.Windows.Forms.TextBox txbPropertyValue;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.LinkLabel linkDel;
    }
}
