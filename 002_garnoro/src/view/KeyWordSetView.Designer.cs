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
	using global::Newtonsoft.Json;
	using global::System.IO;
	using global::System.Linq;

	public class KeyWordSetView : Skin_Mac
	{
		private PddItemSettingInfoService _settingInfoService;

		private PddItemSettingInfo _settingInfo;

		private IContainer components;

		private Label label1;

		private TextBox txtinfo;

		private Label label16;

		private Label label2;

		private CheckBox chkRemoveAndCatch;

		private SxkButton btnOK;

		private SxkButton btnClose;

		private string _keyWordFilePath = AppConfig.CurrentDomainDirectory + "//keyWord.txt";

		public KeyWordSetView()
		{
			InitializeComponent();
			this.Icon = CommonData.Icon;
			base.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
			base.CaptionBackColorTop = CommonData.CaptionBackColorTop;
			_settingInfoService = new PddItemSettingInfoService();
			try
			{
				string keyWords = "";
				if (!File.Exists(_keyWordFilePath))
				{
					keyWords = ConfigUtil.GetUserConfig("KeyWordSet", "KeyWordSetValue");
				}
				else
				{
					string[] lines = File.ReadAllLines(_keyWordFilePath);
					if (lines != null && lines.Length != 0)
					{
						keyWords = string.Join("\r\n", lines.ToList());
					}
				}
				if (string.IsNullOrEmpty(keyWords))
				{
					keyWords = "天猫,京东,淘宝,聚划算,淘抢购,1688,阿里巴巴";
				}
				txtinfo.Text = keyWords;
				_settingInfo = _settingInfoService.GetSettingInfo();
				if (_settingInfo != null)
				{
					CatchSetEntity catchSet = JsonConvert.DeserializeObject<CatchSetEntity>(_settingInfo.Value);
					if (catchSet != null)
					{
						chkRemoveAndCatch.Checked = catchSet.RemoveAndCatchValue;
					}
					else
					{
						chkRemoveAndCatch.Checked = false;
					}
				}
				else
				{
					chkRemoveAndCatch.Checked = false;
				}
			}
			catch (Exception ex)
			{
				Log.WriteLog("打开关键词设置页面错误，" + ex.Message);
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			string keyWords = txtinfo.Text.Trim();
			try
			{
				File.WriteAllText(_keyWordFilePath, keyWords);
			}
			catch (Exception ex)
			{
				Log.WriteLog(ex);
				ConfigUtil.SaveUserConfig("KeyWordSet", "KeyWordSetValue", keyWords);
			}
			if (_settingInfo != null)
			{
				CatchSetEntity catchSet = JsonConvert.DeserializeObject<CatchSetEntity>(_settingInfo.Value);
				if (catchSet != null)
				{
					catchSet.RemoveAndCatchValue = chkRemoveAndCatch.Checked;
					_settingInfo.Value = JsonConvert.SerializeObject(catchSet);
					_settingInfoService.SavePddItemSettingInfo(_settingInfo);
				}
			}
			this.Close();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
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
			global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(global::garnoro.view.KeyWordSetView));
			label1 = new global::System.Windows.Forms.Label();
			txtinfo = new global::System.Windows.Forms.TextBox();
			label16 = new global::System.Windows.Forms.Label();
			label2 = new global::System.Windows.Forms.Label();
			chkRemoveAndCatch = new global::System.Windows.Forms.CheckBox();
			btnClose = new global::garnoro.view.ItemControl.SxkButton();
			btnOK = new global::garnoro.view.ItemControl.SxkButton();
			this.SuspendLayout();
			label1.AutoSize = true;
			label1.Location = new global::System.Drawing.Point(5, 81);
			label1.Name = "label1";
			label1.Size = new global::System.Drawing.Size(71, 12);
			label1.TabIndex = 0;
			label1.Text = "过滤关键词:";
			txtinfo.Location = new global::System.Drawing.Point(78, 78);
			txtinfo.MaxLength = 0;
			txtinfo.Multiline = true;
			txtinfo.Name = "txtinfo";
			txtinfo.ScrollBars = global::System.Windows.Forms.ScrollBars.Vertical;
			txtinfo.Size = new global::System.Drawing.Size(403, 170);
			txtinfo.TabIndex = 1;
			label16.AutoSize = true;
			label16.ForeColor = global::System.Drawing.SystemColors.ActiveCaption;
			label16.Location = new global::System.Drawing.Point(11, 32);
			label16.Name = "label16";
			label16.Size = new global::System.Drawing.Size(0, 12);
			label16.TabIndex = 8;
			label2.AutoSize = true;
			label2.ForeColor = global::System.Drawing.SystemColors.Highlight;
			label2.Location = new global::System.Drawing.Point(10, 49);
			label2.Name = "label2";
			label2.Size = new global::System.Drawing.Size(329, 12);
			label2.TabIndex = 11;
			label2.Text = "提示：多个关键词用（,）或换行分隔，如：品牌,专利......";
			chkRemoveAndCatch.AutoSize = true;
			chkRemoveAndCatch.Location = new global::System.Drawing.Point(154, 258);
			chkRemoveAndCatch.Name = "chkRemoveAndCatch";
			chkRemoveAndCatch.Size = new global::System.Drawing.Size(144, 16);
			chkRemoveAndCatch.TabIndex = 12;
			chkRemoveAndCatch.Text = "过滤关键词并继续抓取";
			chkRemoveAndCatch.UseVisualStyleBackColor = true;
			btnClose.BackgroundImage = (global::System.Drawing.Image)componentResourceManager.GetObject("btnClose.BackgroundImage");
			btnClose.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
			btnClose.FlatAppearance.BorderColor = global::System.Drawing.Color.FromArgb(18, 150, 219);
			btnClose.FlatAppearance.BorderSize = 0;
			btnClose.FlatAppearance.MouseDownBackColor = global::System.Drawing.Color.Transparent;
			btnClose.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.Transparent;
			btnClose.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			btnClose.ForeColor = global::System.Drawing.Color.White;
			btnClose.Location = new global::System.Drawing.Point(406, 254);
			btnClose.Name = "btnClose";
			btnClose.Size = new global::System.Drawing.Size(75, 23);
			btnClose.TabIndex = 14;
			btnClose.Tag = 0;
			btnClose.Text = "关闭";
			btnClose.UseVisualStyleBackColor = true;
			btnClose.Click += new EventHandler(btnClose_Click);
			btnOK.BackgroundImage = (global::System.Drawing.Image)componentResourceManager.GetObject("btnOK.BackgroundImage");
			btnOK.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
			btnOK.FlatAppearance.BorderColor = global::System.Drawing.Color.FromArgb(18, 150, 219);
			btnOK.FlatAppearance.BorderSize = 0;
			btnOK.FlatAppearance.MouseDownBackColor = global::System.Drawing.Color.Transparent;
			btnOK.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.Transparent;
			btnOK.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			btnOK.ForeColor = global::System.Drawing.Color.White;
			btnOK.Location = new global::System.Drawing.Point(319, 254);
			btnOK.Name = "btnOK";
			btnOK.Size = new global::System.Drawing.Size(75, 23);
			btnOK.TabIndex = 13;
			btnOK.Tag = 0;
			btnOK.Text = "保存";
			btnOK.UseVisualStyleBackColor = true;
			btnOK.Click += new EventHandler(btnOK_Click);
			this.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 12f);
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = global::System.Drawing.Color.White;
			this.ClientSize = new global::System.Drawing.Size(504, 284);
			this.Controls.Add(btnClose);
			this.Controls.Add(btnOK);
			this.Controls.Add(chkRemoveAndCatch);
			this.Controls.Add(label2);
			this.Controls.Add(label16);
			this.Controls.Add(txtinfo);
			this.Controls.Add(label1);
			base.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "KeyWordSetView";
			this.Text = "关键词设置";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
