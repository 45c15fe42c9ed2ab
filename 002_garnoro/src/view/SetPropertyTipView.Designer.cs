namespace garnoro.view
{
	using global::System;
	using global::System.Collections;
	using global::System.Collections.Generic;
	using global::System.ComponentModel;
	using global::System.Data;
	using global::System.Diagnostics;
	using global::System.Drawing;
	using global::System.Runtime.CompilerServices;
	using global::System.Text;
	using global::System.Windows.Forms;
	using global::garnoro.entity;
	using global::garnoro.service;
	using global::CCWin;
	using global:: garnoro.view.ItemControl;
	using global::garnoro.common;
	using global::CommonUtil;
	using global::System.IO;
	using global::Newtonsoft.Json;
	using global::System.Threading;
	using global::System.Linq;

	public class SetPropertyTipView : Skin_Mac
	{
		private IContainer components;

		private CheckBox ckbSetPP;

		private Label label1;

		private SxkButton btnCancel;

		private SxkButton btnOk;

		public SetPropertyTipView()
		{
			InitializeComponent();
			this.Icon = CommonData.Icon;
			base.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
			base.CaptionBackColorTop = CommonData.CaptionBackColorTop;
			string configValue = ConfigUtil.GetUserConfig("item", "SetPropertyBrand");
			bool setBrand = true;
			if (string.IsNullOrEmpty(configValue))
			{
				setBrand = true;
			}
			else
			{
				setBrand = DataConvert.ToBoolean(configValue);
			}
			ckbSetPP.Checked = setBrand;
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			ConfigUtil.SaveUserConfig("item", "SetPropertyBrand", DataConvert.ToString(ckbSetPP.Checked));
			this.DialogResult = DialogResult.Yes;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.No;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(global::garnoro.view.SetPropertyTipView));
			ckbSetPP = new global::System.Windows.Forms.CheckBox();
			label1 = new global::System.Windows.Forms.Label();
			btnCancel = new global::garnoro.view.ItemControl.SxkButton();
			btnOk = new global::garnoro.view.ItemControl.SxkButton();
			this.SuspendLayout();
			ckbSetPP.AutoSize = true;
			ckbSetPP.Location = new global::System.Drawing.Point(9, 61);
			ckbSetPP.Name = "ckbSetPP";
			ckbSetPP.Size = new global::System.Drawing.Size(192, 16);
			ckbSetPP.TabIndex = 34;
			ckbSetPP.Text = "过滤补全品牌(预防品牌方投诉)";
			ckbSetPP.UseVisualStyleBackColor = true;
			label1.AutoSize = true;
			label1.Location = new global::System.Drawing.Point(7, 43);
			label1.Name = "label1";
			label1.Size = new global::System.Drawing.Size(365, 12);
			label1.TabIndex = 33;
			label1.Text = "未匹配到的商品属性会自动默认选择第一个选项值，是否继续补全？";
			btnCancel.BackgroundImage = (global::System.Drawing.Image)componentResourceManager.GetObject("btnCancel.BackgroundImage");
			btnCancel.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
			btnCancel.FlatAppearance.BorderColor = global::System.Drawing.Color.FromArgb(18, 150, 219);
			btnCancel.FlatAppearance.BorderSize = 0;
			btnCancel.FlatAppearance.MouseDownBackColor = global::System.Drawing.Color.Transparent;
			btnCancel.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.Transparent;
			btnCancel.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			btnCancel.ForeColor = global::System.Drawing.Color.White;
			btnCancel.Location = new global::System.Drawing.Point(230, 103);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new global::System.Drawing.Size(75, 23);
			btnCancel.TabIndex = 101;
			btnCancel.Tag = 0;
			btnCancel.Text = "否";
			btnCancel.UseVisualStyleBackColor = true;
			btnCancel.Click += new EventHandler(btnCancel_Click);
			btnOk.BackgroundImage = (global::System.Drawing.Image)componentResourceManager.GetObject("btnOk.BackgroundImage");
			btnOk.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
			btnOk.FlatAppearance.BorderColor = global::System.Drawing.Color.FromArgb(18, 150, 219);
			btnOk.FlatAppearance.BorderSize = 0;
			btnOk.FlatAppearance.MouseDownBackColor = global::System.Drawing.Color.Transparent;
			btnOk.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.Transparent;
			btnOk.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			btnOk.ForeColor = global::System.Drawing.Color.White;
			btnOk.Location = new global::System.Drawing.Point(123, 103);
			btnOk.Name = "btnOk";
			btnOk.Size = new global::System.Drawing.Size(75, 23);
			btnOk.TabIndex = 100;
			btnOk.Tag = 0;
			btnOk.Text = "是";
			btnOk.UseVisualStyleBackColor = true;
			btnOk.Click += new EventHandler(btnOk_Click);
			this.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 12f);
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = global::System.Drawing.Color.White;
			this.ClientSize = new global::System.Drawing.Size(506, 133);
			this.Controls.Add(btnCancel);
			this.Controls.Add(btnOk);
			this.Controls.Add(ckbSetPP);
			this.Controls.Add(label1);
			base.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SetPropertyTipView";
			this.Text = "补全属性提示";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

	}
}
