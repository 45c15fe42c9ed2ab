namespace garnoro.view.ItemControl
{
    partial class SpecControl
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
            this.specPanel = new System.Windows.Forms.Panel();
            this.labelTip = new System.Windows.Forms.Label();
            this.btnSetPic = new System.Windows.Forms.Button();
            this.btnAddNewSpec = new System.Windows.Forms.Button();
            this.cmbSpecName = new System.Windows.Forms.ComboBox();
            this.linkDel = new System.Windows.Forms.LinkLabel();
            this.labelSpecName = new System.Windows.Forms.Label();
            this.flpSpec = new System.Windows.Forms.FlowLayoutPanel();
            this.flpSpecDetail = new System.Windows.Forms.FlowLayoutPanel();
            this.specDetailControl1 = new SpecDetailControl();
            this.specPanel.SuspendLayout();
            this.flpSpec.SuspendLayout();
            this.flpSpecDetail.SuspendLayout();
            this.SuspendLayout();
            // 
            // specPanel
            // 
            this.specPanel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.specPanel.Controls.Add(this.labelTip);
            this.specPanel.Controls.Add(this.btnSetPic);
            this.specPanel.Controls.Add(this.btnAddNewSpec);
            this.specPanel.Controls.Add(this.cmbSpecName);
            this.specPanel.Controls.Add(this.linkDel);
            this.specPanel.Controls.Add(this.labelSpecName);
            this.specPanel.Location = new System.Drawing.Point(3, 3);
            this.specPanel.Name = "specPanel";
            this.specPanel.Size = new System.Drawing.Size(878, 34);
            this.specPanel.TabIndex = 0;
            // 
            // labelTip
            // 
            this.labelTip.AutoSize = true;
            this.labelTip.ForeColor = System.Drawing.Color.Red;
            this.labelTip.Location = new System.Drawing.Point(397, 8);
            this.labelTip.Name = "labelTip";
            this.labelTip.Size = new System.Drawing.Size(89, 12);
            this.labelTip.TabIndex = 5;
            this.labelTip.Text = "已选规格数量：";
            // 
            // btnSetPic
            // 
            this.btnSetPic.Location = new System.Drawing.Point(295, 4);
            this.btnSetPic.Name = "btnSetPic";
            this.btnSetPic.Size = new System.Drawing.Size(75, 23);
            this.btnSetPic.TabIndex = 4;
            this.btnSetPic.Text = "编辑规格图";
            this.btnSetPic.UseVisualStyleBackColor = true;
            this.btnSetPic.Click += new System.EventHandler(this.btnSetPic_Click);
            // 
            // btnAddNewSpec
            // 
            this.btnAddNewSpec.Location = new System.Drawing.Point(214, 4);
            this.btnAddNewSpec.Name = "btnAddNewSpec";
            this.btnAddNewSpec.Size = new System.Drawing.Size(75, 23);
            this.btnAddNewSpec.TabIndex = 3;
            this.btnAddNewSpec.Text = "添加新规格";
            this.btnAddNewSpec.UseVisualStyleBackColor = true;
            this.btnAddNewSpec.Click += new System.EventHandler(this.btnAddNewSpec_Click);
            // 
            // cmbSpecName
            // 
            this.cmbSpecName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSpecName.FormattingEnabled = true;
            this.cmbSpecName.Location = new System.Drawing.Point(69, 5);
            this.cmbSpecName.Name = "cmbSpecName";
            this.cmbSpecName.Size = new System.Drawing.Size(130, 20);
            this.cmbSpecName.TabIndex = 2;
            // 
            // linkDel
            // 
            this.linkDel.AutoSize = true;
            this.linkDel.Location = new System.Drawing.Point(849, 8);
            this.linkDel.Name = "linkDel";
            this.linkDel.Size = new System.Drawing.Size(29, 12);
            this.linkDel.TabIndex = 1;
            this.linkDel.TabStop = true;
            this.linkDel.Text = "删除";
            this.linkDel.Visible = false;
            // 
            // labelSpecName
            // 
            this.labelSpecName.AutoSize = true;
            this.labelSpecName.Location = new System.Drawing.Point(10, 8);
            this.labelSpecName.Name = "labelSpecName";
            this.labelSpecName.Size = new System.Drawing.Size(53, 12);
            this.labelSpecName.TabIndex = 0;
            this.labelSpecName.Text = "规格名称";
            // 
            // flpSpec
            // 
            this.flpSpec.AutoSize = true;
            this.flpSpec.Controls.Add(this.specPanel);
            this.flpSpec.Controls.Add(this.flpSpecDetail);
            this.flpSpec.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpSpec.Location = new System.Drawing.Point(0, 0);
            this.flpSpec.Name = "flpSpec";
            this.flpSpec.Size = new System.Drawing.Size(900, 150);
            this.flpSpec.TabIndex = 1;
            // 
            // flpSpecDetail
            // 
            this.flpSpecDetail.AutoSize = true;
            this.flpSpecDetail.Controls.Add(this.specDetailControl1);
            this.flpSpecDetail.Location = new System.Drawing.Point(3, 43);
            this.flpSpecDetail.Name = "flpSpecDetail";
            this.flpSpecDetail.Size = new System.Drawing.Size(232, 39);
            this.flpSpecDetail.TabIndex = 2;
            // 
            // specDetailControl1
            // 
            this.specDetailControl1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.specDetailControl1.ControlId = null;
            this.specDetailControl1.ImgPath = null;
            this.specDetailControl1.IsCustom = false;
            this.specDetailControl1.Location = new System.Drawing.Point(3, 3);
            this.specDetailControl1.Name = "specDetailControl1";
            this.specDetailControl1.Size = new System.Drawing.Size(226, 33);
            this.specDetailControl1.SpecId = null;
            this.specDetailControl1.TabIndex = 1;
            this.specDetailControl1.ValueId = null;
            this.specDetailControl1.ValueName = null;
            // 
            // SpecControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flpSpec);
            this.Name = "SpecControl";
            this.Size = new System.Drawing.Size(900, 150);
            this.specPanel.ResumeLayout(false);
            this.specPanel.PerformLayout();
            this.flpSpec.ResumeLayout(false);
            this.flpSpec.PerformLayout();
            this.flpSpecDetail.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel specPanel;
        private System.Windows.Forms.Button btnAddNewSpec;
        private System.Windows.Forms.ComboBox cmbSpecName;
        private System.Windows.Forms.LinkLabel linkDel;
        private System.Windows.Forms.Label labelSpecName;
        private System.Windows.Forms.Button btnSetPic;
        private System.Windows.Forms.FlowLayoutPanel flpSpec;
        private SpecDetailControl specDetailControl1;
        private System.Windows.Forms.FlowLayoutPanel flpSpecDetail;
        private System.Windows.Forms.Label labelTip;
    }
}
