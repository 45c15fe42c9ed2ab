using System;
using System.Windows.Forms;
using CommonUtil;

namespace garnoro.view
{
    public partial class CategoriesView
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CategoriesView));
            this.cmbCat4 = new CommonControl.EldaniaCombox(this.components);
            this.cmbCat3 = new CommonControl.EldaniaCombox(this.components);
            this.cmbCat2 = new CommonControl.EldaniaCombox(this.components);
            this.cmbCat1 = new CommonControl.EldaniaCombox(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.btnOK = new ItemControl.SxkButton();
            this.btnCancel = new ItemControl.SxkButton();
            this.SuspendLayout();
            // 
            // cmbCat4
            // 
            this.cmbCat4.FormattingEnabled = true;
            this.cmbCat4.Location = new System.Drawing.Point(427, 51);
            this.cmbCat4.Name = "cmbCat4";
            this.cmbCat4.Size = new System.Drawing.Size(109, 20);
            this.cmbCat4.TabIndex = 66;
            this.cmbCat4.SelectedIndexChanged += new System.EventHandler(this.cmbCat4_SelectedIndexChanged);
            this.cmbCat4.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCat4.DisplayMember = "Name";
            this.cmbCat4.ValueMember = "Value";
            this.cmbCat4.CType = CommonControl.RedrawStyleTypeEnum.Default;
            this.cmbCat4.DrawMode = DrawMode.OwnerDrawVariable;
            this.cmbCat4.SelectBackColor = System.Drawing.Color.FromArgb(255, 153, 102);
            this.cmbCat4.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbCat_DrawItem);
            // 
            // cmbCat3
            // 
            this.cmbCat3.FormattingEnabled = true;
            this.cmbCat3.Location = new System.Drawing.Point(312, 51);
            this.cmbCat3.Name = "cmbCat3";
            this.cmbCat3.Size = new System.Drawing.Size(109, 20);
            this.cmbCat3.TabIndex = 65;
            this.cmbCat3.SelectedIndexChanged += new System.EventHandler(this.cmbCat3_SelectedIndexChanged);
            this.cmbCat3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCat3.DisplayMember = "Name";
            this.cmbCat3.ValueMember = "Value";
            this.cmbCat3.CType = CommonControl.RedrawStyleTypeEnum.Default;
            this.cmbCat3.DrawMode = DrawMode.OwnerDrawVariable;
            this.cmbCat3.SelectBackColor = System.Drawing.Color.FromArgb(255, 153, 102);
            this.cmbCat3.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbCat_DrawItem);
            // 
            // cmbCat2
            // 
            this.cmbCat2.FormattingEnabled = true;
            this.cmbCat2.Location = new System.Drawing.Point(197, 52);
            this.cmbCat2.Name = "cmbCat2";
            this.cmbCat2.Size = new System.Drawing.Size(109, 20);
            this.cmbCat2.TabIndex = 64;
            this.cmbCat2.SelectedIndexChanged += new System.EventHandler(this.cmbCat2_SelectedIndexChanged);
            this.cmbCat2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCat2.DisplayMember = "Name";
            this.cmbCat2.ValueMember = "Value";
            this.cmbCat2.CType = CommonControl.RedrawStyleTypeEnum.Default;
            this.cmbCat2.DrawMode = DrawMode.OwnerDrawVariable;
            this.cmbCat2.SelectBackColor = System.Drawing.Color.FromArgb(255, 153, 102);
            this.cmbCat2.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbCat_DrawItem);
            // 
            // cmbCat1
            // 
            this.cmbCat1.FormattingEnabled = true;
            this.cmbCat1.Location = new System.Drawing.Point(82, 52);
            this.cmbCat1.Name = "cmbCat1";
            this.cmbCat1.Size = new System.Drawing.Size(109, 20);
            this.cmbCat1.TabIndex = 63;
            this.cmbCat1.SelectedIndexChanged += new System.EventHandler(this.cmbCat1_SelectedIndexChanged);
            this.cmbCat1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCat1.DisplayMember = "Name";
            this.cmbCat1.ValueMember = "Value";
            this.cmbCat1.CType = CommonControl.RedrawStyleTypeEnum.Default;
            this.cmbCat1.DrawMode = DrawMode.OwnerDrawVariable;
            this.cmbCat1.SelectBackColor = System.Drawing.Color.FromArgb(255, 153, 102);
            this.cmbCat1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbCat_DrawItem);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 67;
            this.label1.Text = "请选择类目";
            // 
            // btnOK
            // 
            this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(380, 92);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 70;
            this.btnOK.Tag = 0;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(464, 92);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 71;
            this.btnCancel.Tag = 0;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // CategoriesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(552, 125);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbCat4);
            this.Controls.Add(this.cmbCat3);
            this.Controls.Add(this.cmbCat2);
            this.Controls.Add(this.cmbCat1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CategoriesView";
            this.Text = "选择类目";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CommonControl.EldaniaCombox cmbCat4;
        private CommonControl.EldaniaCombox cmbCat3;
        private CommonControl.EldaniaCombox cmbCat2;
        private CommonControl.EldaniaCombox cmbCat1;
        private System.Windows.Forms.Label label1;
        private garnoro.view.ItemControl.SxkButton btnOK;
        private garnoro.view.ItemControl.SxkButton btnCancel;
    }
}
