namespace garnoro.view.ItemControl
{
    partial class SpecSplitControl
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
            this.flpSpec = new System.Windows.Forms.FlowLayoutPanel();
            this.specPanel = new System.Windows.Forms.Panel();
            this.lblSpecName = new System.Windows.Forms.Label();
            this.labelSpecName = new System.Windows.Forms.Label();
            this.flpSpecDetail = new System.Windows.Forms.FlowLayoutPanel();
            this.flpDetailSpec = new System.Windows.Forms.FlowLayoutPanel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.flpSpec.SuspendLayout();
            this.specPanel.SuspendLayout();
            this.flpDetailSpec.SuspendLayout();
            this.SuspendLayout();
            // 
            // flpSpec
            // 
            this.flpSpec.AutoScroll = true;
            this.flpSpec.AutoSize = true;
            this.flpSpec.Controls.Add(this.specPanel);
            this.flpSpec.Controls.Add(this.flpSpecDetail);
            this.flpSpec.Controls.Add(this.flpDetailSpec);
            this.flpSpec.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpSpec.Location = new System.Drawing.Point(0, 0);
            this.flpSpec.Name = "flpSpec";
            this.flpSpec.Size = new System.Drawing.Size(900, 150);
            this.flpSpec.TabIndex = 2;
            // 
            // specPanel
            // 
            this.specPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.specPanel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.specPanel.Controls.Add(this.lblSpecName);
            this.specPanel.Controls.Add(this.labelSpecName);
            this.specPanel.Location = new System.Drawing.Point(3, 3);
            this.specPanel.Name = "specPanel";
            this.specPanel.Size = new System.Drawing.Size(868, 34);
            this.specPanel.TabIndex = 0;
            // 
            // lblSpecName
            // 
            this.lblSpecName.AutoSize = true;
            this.lblSpecName.Location = new System.Drawing.Point(81, 8);
            this.lblSpecName.Name = "lblSpecName";
            this.lblSpecName.Size = new System.Drawing.Size(29, 12);
            this.lblSpecName.TabIndex = 1;
            this.lblSpecName.Text = "颜色";
            // 
            // labelSpecName
            // 
            this.labelSpecName.AutoSize = true;
            this.labelSpecName.Location = new System.Drawing.Point(10, 8);
            this.labelSpecName.Name = "labelSpecName";
            this.labelSpecName.Size = new System.Drawing.Size(65, 12);
            this.labelSpecName.TabIndex = 0;
            this.labelSpecName.Text = "规格名称：";
            // 
            // flpSpecDetail
            // 
            this.flpSpecDetail.AutoSize = true;
            this.flpSpecDetail.Location = new System.Drawing.Point(877, 3);
            this.flpSpecDetail.Name = "flpSpecDetail";
            this.flpSpecDetail.Size = new System.Drawing.Size(0, 0);
            this.flpSpecDetail.TabIndex = 2;
            // 
            // flpDetailSpec
            // 
            this.flpDetailSpec.AutoSize = true;
            this.flpDetailSpec.Controls.Add(this.checkBox1);
            this.flpDetailSpec.Location = new System.Drawing.Point(3, 43);
            this.flpDetailSpec.Name = "flpDetailSpec";
            this.flpDetailSpec.Size = new System.Drawing.Size(84, 22);
            this.flpDetailSpec.TabIndex = 3;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(3, 3);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(78, 16);
            this.checkBox1.TabIndex = 4;
            this.checkBox1.Text = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // SpecSplitControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flpSpec);
            this.Name = "SpecSplitControl";
            this.Size = new System.Drawing.Size(900, 150);
            this.flpSpec.ResumeLayout(false);
            this.flpSpec.PerformLayout();
            this.specPanel.ResumeLayout(false);
            this.specPanel.PerformLayout();
            this.flpDetailSpec.ResumeLayout(false);
            this.flpDetailSpec.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FlowLayoutPanel flpSpec;
        private System.Windows.Forms.Panel specPanel;
        private System.Windows.Forms.Label lblSpecName;
        private System.Windows.Forms.Label labelSpecName;
        private System.Windows.Forms.FlowLayoutPanel flpSpecDetail;
        private System.Windows.Forms.FlowLayoutPanel flpDetailSpec;
        private System.Windows.Forms.CheckBox checkBox1;
    }
}
