namespace CommonControl
{
    partial class DataGridViewAndPage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnPre;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnTurn;
        private System.Windows.Forms.TextBox txtPage;
        private System.Windows.Forms.Label lblText;
        private CommonControl.DataGridViewWithCheckBox mydataGridView;
        private System.Windows.Forms.LinkLabel linkNotSelect;
        private System.Windows.Forms.LinkLabel linkSelectAll;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnPre = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnTurn = new System.Windows.Forms.Button();
            this.txtPage = new System.Windows.Forms.TextBox();
            this.lblText = new System.Windows.Forms.Label();
            this.linkNotSelect = new System.Windows.Forms.LinkLabel();
            this.linkSelectAll = new System.Windows.Forms.LinkLabel();
            this.mydataGridView = new CommonControl.DataGridViewWithCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.mydataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // btnPre
            // 
            this.btnPre.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPre.Location = new System.Drawing.Point(85, 300);
            this.btnPre.Name = "btnPre";
            this.btnPre.Size = new System.Drawing.Size(50, 23);
            this.btnPre.TabIndex = 1;
            this.btnPre.Text = "上一页";
            this.btnPre.UseVisualStyleBackColor = true;
            this.btnPre.Click += new System.EventHandler(this.btnPre_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNext.Location = new System.Drawing.Point(141, 300);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(50, 23);
            this.btnNext.TabIndex = 2;
            this.btnNext.Text = "下一页";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnTurn
            // 
            this.btnTurn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnTurn.Location = new System.Drawing.Point(197, 300);
            this.btnTurn.Name = "btnTurn";
            this.btnTurn.Size = new System.Drawing.Size(50, 23);
            this.btnTurn.TabIndex = 3;
            this.btnTurn.Text = "跳转";
            this.btnTurn.UseVisualStyleBackColor = true;
            this.btnTurn.Click += new System.EventHandler(this.btnTurn_Click);
            // 
            // txtPage
            // 
            this.txtPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtPage.Location = new System.Drawing.Point(253, 301);
            this.txtPage.Name = "txtPage";
            this.txtPage.Size = new System.Drawing.Size(38, 21);
            this.txtPage.TabIndex = 4;
            this.txtPage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPage_KeyPress);
            // 
            // lblText
            // 
            this.lblText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblText.AutoSize = true;
            this.lblText.ForeColor = System.Drawing.Color.Blue;
            this.lblText.Location = new System.Drawing.Point(298, 307);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(227, 12);
            this.lblText.TabIndex = 5;
            this.lblText.Text = "共0页0条订单，当前第1页0条，已选择0条";
            // 
            // linkNotSelect
            // 
            this.linkNotSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkNotSelect.AutoSize = true;
            this.linkNotSelect.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkNotSelect.Location = new System.Drawing.Point(38, 305);
            this.linkNotSelect.Name = "linkNotSelect";
            this.linkNotSelect.Size = new System.Drawing.Size(41, 12);
            this.linkNotSelect.TabIndex = 10;
            this.linkNotSelect.TabStop = true;
            this.linkNotSelect.Text = "全不选";
            this.linkNotSelect.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkNotSelect_LinkClicked);
            // 
            // linkSelectAll
            // 
            this.linkSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkSelectAll.AutoSize = true;
            this.linkSelectAll.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkSelectAll.Location = new System.Drawing.Point(3, 305);
            this.linkSelectAll.Name = "linkSelectAll";
            this.linkSelectAll.Size = new System.Drawing.Size(29, 12);
            this.linkSelectAll.TabIndex = 9;
            this.linkSelectAll.TabStop = true;
            this.linkSelectAll.Text = "全选";
            this.linkSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSelectAll_LinkClicked);
            // 
            // mydataGridView
            // 
            this.mydataGridView.AllowUserToAddRows = false;
            this.mydataGridView.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Menu;
            this.mydataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.mydataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mydataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.mydataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mydataGridView.CheckBoxColumnVisible = true;
            this.mydataGridView.CheckedChangedWithRowSelected = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.mydataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.mydataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.mydataGridView.DispalyTotalInfo = true;
            this.mydataGridView.Location = new System.Drawing.Point(3, 3);
            this.mydataGridView.Name = "mydataGridView";
            this.mydataGridView.ReadOnly = true;
            this.mydataGridView.RowHeadersVisible = false;
            this.mydataGridView.RowHeadersWidth = 65;
            this.mydataGridView.RowTemplate.Height = 18;
            this.mydataGridView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.mydataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.mydataGridView.Size = new System.Drawing.Size(589, 292);
            this.mydataGridView.TabIndex = 8;
            // 
            // DataGridViewAndPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.linkNotSelect);
            this.Controls.Add(this.linkSelectAll);
            this.Controls.Add(this.mydataGridView);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.txtPage);
            this.Controls.Add(this.btnTurn);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPre);
            this.Name = "DataGridViewAndPage";
            this.Size = new System.Drawing.Size(595, 331);
            ((System.ComponentModel.ISupportInitialize)(this.mydataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
