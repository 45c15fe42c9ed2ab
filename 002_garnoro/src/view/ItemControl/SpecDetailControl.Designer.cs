namespace garnoro.view.ItemControl
{
    partial class SpecDetailControl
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
            this.linkEdit = new System.Windows.Forms.LinkLabel();
            this.linkOK = new System.Windows.Forms.LinkLabel();
            this.txbDetail = new System.Windows.Forms.TextBox();
            this.ckbDetail = new System.Windows.Forms.CheckBox();
            this.lblSpecNum = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // linkEdit
            // 
            this.linkEdit.AutoSize = true;
            this.linkEdit.Location = new System.Drawing.Point(194, 5);
            this.linkEdit.Name = "linkEdit";
            this.linkEdit.Size = new System.Drawing.Size(29, 12);
            this.linkEdit.TabIndex = 1;
            this.linkEdit.TabStop = true;
            this.linkEdit.Text = "编辑";
            this.linkEdit.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkEdit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkEdit_LinkClicked);
            // 
            // linkOK
            // 
            this.linkOK.AutoSize = true;
            this.linkOK.Location = new System.Drawing.Point(193, 5);
            this.linkOK.Name = "linkOK";
            this.linkOK.Size = new System.Drawing.Size(29, 12);
            this.linkOK.TabIndex = 2;
            this.linkOK.TabStop = true;
            this.linkOK.Text = "确定";
            this.linkOK.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkOK.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkOK_LinkClicked);
            // 
            // txbDetail
            // 
            this.txbDetail.Location = new System.Drawing.Point(0, 2);
            this.txbDetail.Name = "txbDetail";
            this.txbDetail.Size = new System.Drawing.Size(153, 21);
            this.txbDetail.TabIndex = 3;
            this.txbDetail.TextChanged += new System.EventHandler(this.txbDetail_TextChanged);
            // 
            // ckbDetail
            // 
            this.ckbDetail.Location = new System.Drawing.Point(0, 3);
            this.ckbDetail.Name = "ckbDetail";
            this.ckbDetail.Size = new System.Drawing.Size(171, 18);
            this.ckbDetail.TabIndex = 4;
            this.ckbDetail.Text = "checkBox1";
            this.ckbDetail.UseVisualStyleBackColor = true;
            this.ckbDetail.CheckedChanged += new System.EventHandler(this.ckbDetail_CheckedChanged);
            // 
            // lblSpecNum
            // 
            this.lblSpecNum.AutoSize = true;
            this.lblSpecNum.ForeColor = System.Drawing.Color.Blue;
            this.lblSpecNum.Location = new System.Drawing.Point(159, 5);
            this.lblSpecNum.Name = "lblSpecNum";
            this.lblSpecNum.Size = new System.Drawing.Size(29, 12);
            this.lblSpecNum.TabIndex = 87;
            this.lblSpecNum.Text = "0/30";
            // 
            // SpecDetailControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.Controls.Add(this.lblSpecNum);
            this.Controls.Add(this.ckbDetail);
            this.Controls.Add(this.txbDetail);
            this.Controls.Add(this.linkOK);
            this.Controls.Add(this.linkEdit);
            this.Name = "SpecDetailControl";
            this.Size = new System.Drawing.Size(226, 23);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.LinkLabel linkEdit;
        private System.Windows.Forms.LinkLabel linkOK;
        private System.Windows.Forms.TextBox txbDetail;
        private System.Windows.Forms.CheckBox ckbDetail;
        private System.Windows.Forms.Label lblSpecNum;
    }
}
