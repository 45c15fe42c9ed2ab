/*
 * A dialog that applies one presale setting to every item in a batch. IntitalView stores the
 * items, resets the date picker to three days ahead and fills the send-day combo. On OK, the
 * checked radio button decides each item's presale fields. Each item is then saved through
 * ItemService, and the dialog closes.
 */
namespace garnoro.view
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using CCWin;
	using CommonControl;
	using CommonUtil;
	using garnoro.common;
	using garnoro.entity;
	using garnoro.service;
	using garnoro.view.ItemControl;

	public class BatchUpdatePresaleInfoView : Skin_Mac
	{
		private ItemService itemService;

		private IList<Item> items;

		private IContainer components;

		private GroupBox groupBox2;

		private SxkButton btnOk;

		private SxkButton btnCancel;

		private EldaniaCombox cmbSendDay;

		private Label label4;

		private Label label6;

		private RadioButton rdbIsGroupPreSale;

		private RadioButton rdbIsPreSale;

		private RadioButton rdbNoPre;

		private DateTimePicker dtpresaleTime;

		private Panel panelSendTime;

		private Label label1;

		private RadioButton rdb48H;

		private RadioButton rdb24H;

		public BatchUpdatePresaleInfoView()
		{
			InitializeComponent();
			base.Icon = CommonData.Icon;
			base.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
			base.CaptionBackColorTop = CommonData.CaptionBackColorTop;
			DateTimePicker obj = dtpresaleTime;
			obj.Value = DateTime.Now.Date.AddDays(3.0);
		}

		/// <summary>
		/// Created on first use unless a caller has already set one.
		/// </summary>
		private ItemService ItemService
		{
			get
			{
				if (itemService == null)
				{
					itemService = new ItemService();
				}
				return itemService;
			}
			set
			{
				itemService = value;
			}
		}

		public void IntitalView(IList<Item> items)
		{
			this.items = items;
			InitData();
		}

		private void InitData()
		{
			dtpresaleTime.Value = DateTime.Now.Date.AddDays(3.0);
			IList<Bean> list = new List<Bean>();
			// Each entry shows the day count and carries that many days in seconds as its value,
			// so i = 3 gives "3" and "259200". The range covers 3 to 15 days.
			for (int i = 3; i < 16; i++)
			{
				Bean item = new Bean(i.ToString(), DataConvert.ToString(i * 24 * 60 * 60));
				list.Add(item);
			}
			cmbSendDay.DrawPanel(list);
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			// If IntitalView was never called, OK saves nothing and the dialog stays open.
			if (items != null)
			{
				foreach (Item item in items)
				{
					if (rdbIsPreSale.Checked)
					{
						item.IsPreSale = "1";
						// Reformatting to a date string drops the time of day, and adding one day
						// minus one second gives 23:59:59 on the picked day.
						item.PreSaleTime = DataConvert.ToDateTime(dtpresaleTime.Value.ToString("yyyy-MM-dd")).AddDays(1.0).AddSeconds(-1.0).ToString();
						item.IsGroupPreSale = "false";
						// In seconds, 86400 is 24 hours and 172800 is 48 hours, matching the two
						// radio buttons in the send-time panel.
						item.ShipmentLimitSecond = (rdb24H.Checked ? "86400" : "172800");
					}
					else if (rdbNoPre.Checked)
					{
						// IsGroupPreSale is cleared as well in this branch.
						item.IsPreSale = "0";
						item.PreSaleTime = "";
						item.IsGroupPreSale = "false";
						item.ShipmentLimitSecond = (rdb24H.Checked ? "86400" : "172800");
					}
					else if (rdbIsGroupPreSale.Checked)
					{
						item.IsPreSale = "0";
						item.PreSaleTime = "";
						item.IsGroupPreSale = "true";
						// This value is the combo's stored seconds, so picking 5 days gives
						// "432000".
						item.ShipmentLimitSecond = DataConvert.ToString(cmbSendDay.SelectedValue);
					}
					ItemService.SaveItem(item);
				}
				Close();
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// All three radio buttons share this handler. The day combo and the 24/48-hour panel are
		/// never usable at the same time.
		/// </summary>
		private void rdbPreSale_CheckedChanged(object sender, EventArgs e)
		{
			dtpresaleTime.Enabled = rdbIsPreSale.Checked;
			if (rdbIsGroupPreSale.Checked)
			{
				cmbSendDay.Enabled = true;
				panelSendTime.Visible = false;
			}
			else
			{
				cmbSendDay.Enabled = false;
				panelSendTime.Visible = true;
			}
		}

		private void cmbSendDay_DrawItem(object sender, DrawItemEventArgs e)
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

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(garnoro.view.BatchUpdatePresaleInfoView));
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.panelSendTime = new System.Windows.Forms.Panel();
			this.rdb48H = new System.Windows.Forms.RadioButton();
			this.rdb24H = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.cmbSendDay = new CommonControl.EldaniaCombox(this.components);
			this.label4 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.rdbIsGroupPreSale = new System.Windows.Forms.RadioButton();
			this.rdbIsPreSale = new System.Windows.Forms.RadioButton();
			this.rdbNoPre = new System.Windows.Forms.RadioButton();
			this.dtpresaleTime = new System.Windows.Forms.DateTimePicker();
			this.btnOk = new garnoro.view.ItemControl.SxkButton();
			this.btnCancel = new garnoro.view.ItemControl.SxkButton();
			this.groupBox2.SuspendLayout();
			this.panelSendTime.SuspendLayout();
			this.SuspendLayout();
			this.groupBox2.Controls.Add(this.panelSendTime);
			this.groupBox2.Controls.Add(this.cmbSendDay);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.rdbIsGroupPreSale);
			this.groupBox2.Controls.Add(this.rdbIsPreSale);
			this.groupBox2.Controls.Add(this.rdbNoPre);
			this.groupBox2.Controls.Add(this.dtpresaleTime);
			this.groupBox2.Location = new System.Drawing.Point(15, 37);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(362, 93);
			this.groupBox2.TabIndex = 46;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "预售信息";
			this.btnOk.BackgroundImage = ((System.Drawing.Image)(componentResourceManager.GetObject("btnOk.BackgroundImage")));
			this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnOk.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
			this.btnOk.FlatAppearance.BorderSize = 0;
			this.btnOk.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnOk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOk.ForeColor = System.Drawing.Color.White;
			this.btnOk.Location = new System.Drawing.Point(217, 136);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 85;
			this.btnOk.Tag = 0;
			this.btnOk.Text = "确定";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			this.btnCancel.BackgroundImage = ((System.Drawing.Image)(componentResourceManager.GetObject("btnCancel.BackgroundImage")));
			this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
			this.btnCancel.FlatAppearance.BorderSize = 0;
			this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.ForeColor = System.Drawing.Color.White;
			this.btnCancel.Location = new System.Drawing.Point(302, 136);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 85;
			this.btnCancel.Tag = 0;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.cmbSendDay.CType = CommonControl.RedrawStyleTypeEnum.Default;
			this.cmbSendDay.DataSourceImg = null;
			this.cmbSendDay.DisplayMember = "Name";
			this.cmbSendDay.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.cmbSendDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSendDay.FormattingEnabled = true;
			this.cmbSendDay.itemListHeight = 0;
			this.cmbSendDay.itemListWidth = 0;
			this.cmbSendDay.Location = new System.Drawing.Point(150, 62);
			this.cmbSendDay.Name = "cmbSendDay";
			this.cmbSendDay.SelectBackColor = System.Drawing.Color.FromArgb(255, 153, 102);
			this.cmbSendDay.Size = new System.Drawing.Size(44, 22);
			this.cmbSendDay.TabIndex = 72;
			this.cmbSendDay.ValueMember = "Value";
			this.cmbSendDay.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbSendDay_DrawItem);
			this.label4.AutoSize = true;
			this.label4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.label4.Location = new System.Drawing.Point(200, 66);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(41, 12);
			this.label4.TabIndex = 71;
			this.label4.Text = "天发货";
			this.label6.AutoSize = true;
			this.label6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.label6.Location = new System.Drawing.Point(84, 66);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(65, 12);
			this.label6.TabIndex = 70;
			this.label6.Text = "支付成功后";
			this.rdbIsGroupPreSale.AutoSize = true;
			this.rdbIsGroupPreSale.Location = new System.Drawing.Point(6, 65);
			this.rdbIsGroupPreSale.Name = "rdbIsGroupPreSale";
			this.rdbIsGroupPreSale.Size = new System.Drawing.Size(71, 16);
			this.rdbIsGroupPreSale.TabIndex = 69;
			this.rdbIsGroupPreSale.Text = "时段预售";
			this.rdbIsGroupPreSale.UseVisualStyleBackColor = true;
			this.rdbIsGroupPreSale.CheckedChanged += new System.EventHandler(this.rdbPreSale_CheckedChanged);
			this.rdbIsPreSale.AutoSize = true;
			this.rdbIsPreSale.Location = new System.Drawing.Point(6, 42);
			this.rdbIsPreSale.Name = "rdbIsPreSale";
			this.rdbIsPreSale.Size = new System.Drawing.Size(47, 16);
			this.rdbIsPreSale.TabIndex = 68;
			this.rdbIsPreSale.Text = "预售";
			this.rdbIsPreSale.UseVisualStyleBackColor = true;
			this.rdbIsPreSale.CheckedChanged += new System.EventHandler(this.rdbPreSale_CheckedChanged);
			this.rdbNoPre.AutoSize = true;
			this.rdbNoPre.Checked = true;
			this.rdbNoPre.Location = new System.Drawing.Point(6, 20);
			this.rdbNoPre.Name = "rdbNoPre";
			this.rdbNoPre.Size = new System.Drawing.Size(59, 16);
			this.rdbNoPre.TabIndex = 67;
			this.rdbNoPre.TabStop = true;
			this.rdbNoPre.Text = "非预售";
			this.rdbNoPre.UseVisualStyleBackColor = true;
			this.rdbNoPre.CheckedChanged += new System.EventHandler(this.rdbPreSale_CheckedChanged);
			this.dtpresaleTime.CustomFormat = "yyyy-MM-dd";
			this.dtpresaleTime.Enabled = false;
			this.dtpresaleTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpresaleTime.Location = new System.Drawing.Point(53, 38);
			this.dtpresaleTime.Name = "dtpresaleTime";
			this.dtpresaleTime.Size = new System.Drawing.Size(102, 21);
			this.dtpresaleTime.TabIndex = 66;
			this.label1.AutoSize = true;
			this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.label1.Location = new System.Drawing.Point(3, 7);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(53, 12);
			this.label1.TabIndex = 73;
			this.label1.Text = "发货时间";
			this.panelSendTime.Controls.Add(this.rdb48H);
			this.panelSendTime.Controls.Add(this.rdb24H);
			this.panelSendTime.Controls.Add(this.label1);
			this.panelSendTime.Location = new System.Drawing.Point(259, 17);
			this.panelSendTime.Name = "panelSendTime";
			this.panelSendTime.Size = new System.Drawing.Size(87, 61);
			this.panelSendTime.TabIndex = 74;
			this.rdb48H.AutoSize = true;
			this.rdb48H.Checked = true;
			this.rdb48H.Location = new System.Drawing.Point(5, 42);
			this.rdb48H.Name = "rdb48H";
			this.rdb48H.Size = new System.Drawing.Size(59, 16);
			this.rdb48H.TabIndex = 75;
			this.rdb48H.TabStop = true;
			this.rdb48H.Text = "48小时";
			this.rdb48H.UseVisualStyleBackColor = true;
			this.rdb24H.AutoSize = true;
			this.rdb24H.Location = new System.Drawing.Point(5, 22);
			this.rdb24H.Name = "rdb24H";
			this.rdb24H.Size = new System.Drawing.Size(59, 16);
			this.rdb24H.TabIndex = 74;
			this.rdb24H.Text = "24小时";
			this.rdb24H.UseVisualStyleBackColor = true;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			base.ClientSize = new System.Drawing.Size(397, 170);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.btnOk);
			base.Controls.Add(this.groupBox2);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "BatchUpdatePresaleInfoView";
			this.Text = "批量修改预售信息";
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.panelSendTime.ResumeLayout(false);
			this.panelSendTime.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
