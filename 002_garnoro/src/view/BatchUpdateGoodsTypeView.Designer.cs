using garnoro.view.ItemControl;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using garnoro.common;
using CommonUtil;
using garnoro.entity;
using PDDSDK.Response;
using garnoro.service;
using PDDSDK.Request;

namespace garnoro.view
{
    public partial class BatchUpdateGoodsTypeView
    {
        private System.ComponentModel.IContainer components = null;
        private Panel panelCountry;
        private Label label18;
        private Label label17;
        private Label label16;
        private CommonControl.EldaniaCombox cmbOriginCountryId;
        private CommonControl.EldaniaCombox cmbWareHouse;
        private CommonControl.EldaniaCombox cmbCountry;
        private Panel panel1;
        private CommonControl.EldaniaCombox cmbGoodsType;
        private Label label3;
        private SxkButton btnOk;
        private SxkButton btnCancel;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchUpdateGoodsTypeView));
            this.panelCountry = new System.Windows.Forms.Panel();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.cmbOriginCountryId = new CommonControl.EldaniaCombox(this.components);
            this.cmbWareHouse = new CommonControl.EldaniaCombox(this.components);
            this.cmbCountry = new CommonControl.EldaniaCombox(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbGoodsType = new CommonControl.EldaniaCombox(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.btnOk = new garnoro.view.ItemControl.SxkButton();
            this.btnCancel = new garnoro.view.ItemControl.SxkButton();
            this.panelCountry.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCountry
            // 
            this.panelCountry.Controls.Add(this.label18);
            this.panelCountry.Controls.Add(this.label17);
            this.panelCountry.Controls.Add(this.label16);
            this.panelCountry.Controls.Add(this.cmbOriginCountryId);
            this.panelCountry.Controls.Add(this.cmbWareHouse);
            this.panelCountry.Controls.Add(this.cmbCountry);
            this.panelCountry.Location = new System.Drawing.Point(70, 71);
            this.panelCountry.Name = "panelCountry";
            this.panelCountry.Size = new System.Drawing.Size(413, 51);
            this.panelCountry.TabIndex = 95;
            this.panelCountry.Visible = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(266, 9);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(41, 12);
            this.label18.TabIndex = 74;
            this.label18.Text = "原产地";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(136, 9);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(71, 12);
            this.label17.TabIndex = 73;
            this.label17.Text = "海关/保税仓";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(9, 9);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(29, 12);
            this.label16.TabIndex = 72;
            this.label16.Text = "国家";
            // 
            // cmbOriginCountryId
            // 
            this.cmbOriginCountryId.FormattingEnabled = true;
            this.cmbOriginCountryId.Location = new System.Drawing.Point(268, 30);
            this.cmbOriginCountryId.Name = "cmbOriginCountryId";
            this.cmbOriginCountryId.Size = new System.Drawing.Size(137, 20);
            this.cmbOriginCountryId.TabIndex = 69;
            this.cmbOriginCountryId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOriginCountryId.DisplayMember = "Name";
            this.cmbOriginCountryId.ValueMember = "Value";
            this.cmbOriginCountryId.CType = default(CommonControl.RedrawStyleTypeEnum);
            this.cmbOriginCountryId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbOriginCountryId.SelectBackColor = System.Drawing.Color.FromArgb(255, 153, 102);
            this.cmbOriginCountryId.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbOriginCountryId_DrawItem);
            // 
            // cmbWareHouse
            // 
            this.cmbWareHouse.FormattingEnabled = true;
            this.cmbWareHouse.Location = new System.Drawing.Point(138, 30);
            this.cmbWareHouse.Name = "cmbWareHouse";
            this.cmbWareHouse.Size = new System.Drawing.Size(121, 20);
            this.cmbWareHouse.TabIndex = 68;
            this.cmbWareHouse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWareHouse.DisplayMember = "Name";
            this.cmbWareHouse.ValueMember = "Value";
            this.cmbWareHouse.CType = default(CommonControl.RedrawStyleTypeEnum);
            this.cmbWareHouse.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbWareHouse.SelectBackColor = System.Drawing.Color.FromArgb(255, 153, 102);
            this.cmbWareHouse.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbWareHouse_DrawItem);
            // 
            // cmbCountry
            // 
            this.cmbCountry.FormattingEnabled = true;
            this.cmbCountry.Location = new System.Drawing.Point(6, 30);
            this.cmbCountry.Name = "cmbCountry";
            this.cmbCountry.Size = new System.Drawing.Size(121, 20);
            this.cmbCountry.TabIndex = 66;
            this.cmbCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCountry.DisplayMember = "Name";
            this.cmbCountry.ValueMember = "Value";
            this.cmbCountry.CType = default(CommonControl.RedrawStyleTypeEnum);
            this.cmbCountry.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbCountry.SelectBackColor = System.Drawing.Color.FromArgb(255, 153, 102);
            this.cmbCountry.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbCountry_DrawItem);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbGoodsType);
            this.panel1.Location = new System.Drawing.Point(69, 41);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(263, 24);
            this.panel1.TabIndex = 94;
            // 
            // cmbGoodsType
            // 
            this.cmbGoodsType.FormattingEnabled = true;
            this.cmbGoodsType.Location = new System.Drawing.Point(9, 2);
            this.cmbGoodsType.Name = "cmbGoodsType";
            this.cmbGoodsType.Size = new System.Drawing.Size(121, 20);
            this.cmbGoodsType.TabIndex = 101;
            this.cmbGoodsType.SelectedIndexChanged += new System.EventHandler(this.cmbGoodsType_SelectedIndexChanged);
            this.cmbGoodsType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGoodsType.DisplayMember = "Name";
            this.cmbGoodsType.ValueMember = "Value";
            this.cmbGoodsType.CType = default(CommonControl.RedrawStyleTypeEnum);
            this.cmbGoodsType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbGoodsType.SelectBackColor = System.Drawing.Color.FromArgb(255, 153, 102);
            this.cmbGoodsType.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbGoodsType_DrawItem);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 47);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 93;
            this.label3.Text = "商品类型";
            // 
            // btnOk
            // 
            this.btnOk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOk.BackgroundImage")));
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOk.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.btnOk.FlatAppearance.BorderSize = 0;
            this.btnOk.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Location = new System.Drawing.Point(324, 134);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 98;
            this.btnOk.Tag = 0;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(411, 134);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 99;
            this.btnCancel.Tag = 0;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // BatchUpdateGoodsTypeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(496, 164);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.panelCountry);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BatchUpdateGoodsTypeView";
            this.Text = "批量修改商品类型";
            this.panelCountry.ResumeLayout(false);
            this.panelCountry.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
