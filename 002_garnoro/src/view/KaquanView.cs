/*
 * A settings dialog for coupon-type products that reads its values from the "Kaquan" section of
 * the user configuration, shows them, and writes them back when the user confirms. The user picks
 * one of three validity types in cmbType. The choice enables the start and end pickers, only the
 * end picker, or only the day-count box. Save checks the chosen type's inputs, then stores the
 * type, both times as millisecond timestamps, and the day text.
 */
using CCWin;
using CommonControl;
using garnoro.common;
using garnoro.service;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace garnoro.view
{
	public class KaquanView : Skin_Mac
	{
		private IContainer components;

		private EldaniaCombox cmbType;

		private TextBox txtDay;

		private Label label4;

		private Label label3;

		private Label label2;

		private Label label1;

		private DateTimePicker dtEndTime;

		private DateTimePicker dtStarTime;

		private ItemControl.SxkButton btnSave;

		private ItemControl.SxkButton btnCancel;

		public KaquanView()
		{
			InitializeComponent();
			// init runs after InitializeComponent, because it assigns values to controls that
			// method creates.
			init();
			base.Icon = CommonData.Icon;
			base.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
			base.CaptionBackColorTop = CommonData.CaptionBackColorTop;
		}

		public void init()
		{
			dtStarTime.Value = LoadTime("KaquanPropBeginTime");
			dtEndTime.Value = LoadTime("KaquanPropEndTime");
			IList<CommonUtil.Bean> list = new List<CommonUtil.Bean>();
			CommonUtil.Bean bean = new CommonUtil.Bean();
			bean.Value = "1";
			bean.Name = "起始时间内有效";
			list.Add(bean);
			CommonUtil.Bean bean2 = new CommonUtil.Bean();
			bean2.Value = "2";
			bean2.Name = "发货后后至截止时间内有效";
			list.Add(bean2);
			CommonUtil.Bean bean3 = new CommonUtil.Bean();
			bean3.Value = "3";
			bean3.Name = "发货后多少天内有效";
			list.Add(bean3);
			// The item values "1", "2" and "3" are the strings saved as KaquanPropType, so the
			// saved type string selects the matching item.
			cmbType.DrawPanel(list);
			cmbType.SelectedValue = ConfigUtil.GetUserConfig("Kaquan", "KaquanPropType");
			txtDay.Text = ConfigUtil.GetUserConfig("Kaquan", "KaquanPropDayTime");
		}

		/// <summary>
		/// Reads a stored millisecond count since the Unix epoch, or returns the current time if
		/// the value is missing or not a number. Multiplying by 10000 converts milliseconds to 100
		/// ns ticks, and 621355968000000000 ticks is 1970-01-01 UTC. For example, 1000 becomes
		/// 1970-01-01 00:00:01 UTC, then local time.
		/// </summary>
		private static DateTime LoadTime(string key)
		{
			long ms;
			if (!long.TryParse(ConfigUtil.GetUserConfig("Kaquan", key), out ms))
			{
				return DateTime.Now;
			}
			return new DateTime(ms * 10000 + 621355968000000000L, DateTimeKind.Utc).ToLocalTime();
		}

		/// <summary>
		/// Enables only the inputs that matter for the chosen type. A non-Bean selection leaves the
		/// controls unchanged.
		/// </summary>
		private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
		{
			CommonUtil.Bean bean = cmbType.SelectedItem as CommonUtil.Bean;
			if (bean == null)
			{
				return;
			}
			if (bean.Value == "1")
			{
				dtStarTime.Enabled = true;
				dtEndTime.Enabled = true;
				txtDay.Enabled = false;
			}
			else if (bean.Value == "2")
			{
				dtStarTime.Enabled = false;
				dtEndTime.Enabled = true;
				txtDay.Enabled = false;
			}
			else if (bean.Value == "3")
			{
				dtStarTime.Enabled = false;
				dtEndTime.Enabled = false;
				txtDay.Enabled = true;
			}
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			CommonUtil.Bean bean = cmbType.SelectedItem as CommonUtil.Bean;
			if (bean == null)
			{
				return;
			}
			if (bean.Value == "1")
			{
				// The yyyyMMddHHmmss numbers, such as 20210112114929, compare in date order
				// because each field has a fixed width and the most significant field comes first.
				long num = CommonUtil.DataConvert.ToLong(dtStarTime.Value.ToString("yyyyMMddHHmmss"));
				long num2 = CommonUtil.DataConvert.ToLong(dtEndTime.Value.ToString("yyyyMMddHHmmss"));
				if (num > num2)
				{
					MessageBox.Show("开始日期不能小于截止日期！");
					return;
				}
				ConfigUtil.SaveUserConfig("Kaquan", "KaquanPropType", "1");
			}
			else if (bean.Value == "2")
			{
				ConfigUtil.SaveUserConfig("Kaquan", "KaquanPropType", "2");
			}
			else if (bean.Value == "3")
			{
				if (string.IsNullOrEmpty(txtDay.Text.Trim()))
				{
					MessageBox.Show("有效天数不能为空！");
					return;
				}
				ConfigUtil.SaveUserConfig("Kaquan", "KaquanPropType", "3");
			}
			// Both times and the day text are saved whatever the type. This is the inverse of
			// LoadTime, and any part below a millisecond is dropped.
			ConfigUtil.SaveUserConfig("Kaquan", "KaquanPropBeginTime", CommonUtil.DataConvert.ToString((dtStarTime.Value.ToUniversalTime().Ticks - 621355968000000000L) / 10000));
			ConfigUtil.SaveUserConfig("Kaquan", "KaquanPropEndTime", CommonUtil.DataConvert.ToString((dtEndTime.Value.ToUniversalTime().Ticks - 621355968000000000L) / 10000));
			ConfigUtil.SaveUserConfig("Kaquan", "KaquanPropDayTime", txtDay.Text);
			// Setting DialogResult closes the modal dialog with OK.
			base.DialogResult = DialogResult.OK;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void cmbType_DrawItem(object sender, DrawItemEventArgs e)
		{
			CommonHelper.CmbDrawItem(sender, e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// DisplayMember and ValueMember bind the combo box to each Bean's Name and Value.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(KaquanView));
			cmbType = new EldaniaCombox(components);
			txtDay = new TextBox();
			label4 = new Label();
			label3 = new Label();
			label2 = new Label();
			label1 = new Label();
			dtEndTime = new DateTimePicker();
			dtStarTime = new DateTimePicker();
			btnSave = new ItemControl.SxkButton();
			btnCancel = new ItemControl.SxkButton();
			SuspendLayout();
			cmbType.FormattingEnabled = true;
			cmbType.Location = new Point(137, 62);
			cmbType.Name = "cmbType";
			cmbType.Size = new Size(175, 20);
			cmbType.TabIndex = 11;
			cmbType.SelectedIndexChanged += new EventHandler(cmbType_SelectedIndexChanged);
			cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbType.DisplayMember = "Name";
			cmbType.ValueMember = "Value";
			cmbType.CType = default(RedrawStyleTypeEnum);
			cmbType.DrawMode = DrawMode.OwnerDrawVariable;
			cmbType.SelectBackColor = Color.FromArgb(255, 153, 102);
			cmbType.DrawItem += new DrawItemEventHandler(cmbType_DrawItem);
			txtDay.Location = new Point(137, 176);
			txtDay.Name = "txtDay";
			txtDay.Size = new Size(175, 21);
			txtDay.TabIndex = 10;
			label4.AutoSize = true;
			label4.Location = new Point(66, 179);
			label4.Name = "label4";
			label4.Size = new Size(65, 12);
			label4.TabIndex = 6;
			label4.Text = "有效天数：";
			label3.AutoSize = true;
			label3.Location = new Point(66, 140);
			label3.Name = "label3";
			label3.Size = new Size(65, 12);
			label3.TabIndex = 7;
			label3.Text = "截止时间：";
			label2.AutoSize = true;
			label2.Location = new Point(66, 101);
			label2.Name = "label2";
			label2.Size = new Size(65, 12);
			label2.TabIndex = 8;
			label2.Text = "开始时间：";
			label1.AutoSize = true;
			label1.Location = new Point(42, 65);
			label1.Name = "label1";
			label1.Size = new Size(89, 12);
			label1.TabIndex = 9;
			label1.Text = "卡券核销类型：";
			dtEndTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
			dtEndTime.Format = DateTimePickerFormat.Custom;
			dtEndTime.Location = new Point(137, 134);
			dtEndTime.Name = "dtEndTime";
			dtEndTime.Size = new Size(175, 21);
			dtEndTime.TabIndex = 4;
			dtEndTime.Value = new DateTime(2021, 1, 12, 11, 49, 29, 0);
			dtStarTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
			dtStarTime.Format = DateTimePickerFormat.Custom;
			dtStarTime.Location = new Point(137, 95);
			dtStarTime.Name = "dtStarTime";
			dtStarTime.Size = new Size(175, 21);
			dtStarTime.TabIndex = 5;
			dtStarTime.Value = new DateTime(2021, 1, 12, 11, 49, 29, 0);
			btnSave.BackgroundImage = (Image)resources.GetObject("btnSave.BackgroundImage");
			btnSave.BackgroundImageLayout = ImageLayout.Stretch;
			btnSave.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219);
			btnSave.FlatAppearance.BorderSize = 0;
			btnSave.FlatAppearance.MouseDownBackColor = Color.Transparent;
			btnSave.FlatAppearance.MouseOverBackColor = Color.Transparent;
			btnSave.FlatStyle = FlatStyle.Flat;
			btnSave.ForeColor = Color.White;
			btnSave.Location = new Point(119, 227);
			btnSave.Name = "btnSave";
			btnSave.Size = new Size(75, 23);
			btnSave.TabIndex = 18;
			btnSave.Tag = 0;
			btnSave.Text = "确定";
			btnSave.UseVisualStyleBackColor = true;
			btnSave.Click += new EventHandler(btnSave_Click);
			btnCancel.BackgroundImage = (Image)resources.GetObject("btnCancel.BackgroundImage");
			btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
			btnCancel.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219);
			btnCancel.FlatAppearance.BorderSize = 0;
			btnCancel.FlatAppearance.MouseDownBackColor = Color.Transparent;
			btnCancel.FlatAppearance.MouseOverBackColor = Color.Transparent;
			btnCancel.FlatStyle = FlatStyle.Flat;
			btnCancel.ForeColor = Color.White;
			btnCancel.Location = new Point(216, 227);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(75, 23);
			btnCancel.TabIndex = 19;
			btnCancel.Tag = 0;
			btnCancel.Text = "取消";
			btnCancel.UseVisualStyleBackColor = true;
			btnCancel.Click += new EventHandler(btnCancel_Click);
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.White;
			base.ClientSize = new Size(412, 261);
			base.Controls.Add(btnCancel);
			base.Controls.Add(btnSave);
			base.Controls.Add(cmbType);
			base.Controls.Add(txtDay);
			base.Controls.Add(label4);
			base.Controls.Add(label3);
			base.Controls.Add(label2);
			base.Controls.Add(label1);
			base.Controls.Add(dtEndTime);
			base.Controls.Add(dtStarTime);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "KaquanView";
			Text = "卡券类商品属性";
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
