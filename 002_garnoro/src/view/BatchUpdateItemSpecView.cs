/*
 * Dialog that batch-edits the sale-specification values of a list of items. The caller hands over
 * the items with IntitalView; the OK button then runs UpdateItemSpecs through the progress-bar
 * helper. For each item, that method loads its property JSON, adds a prefix and suffix or does a
 * find-and-replace, optionally trims to 30 characters, and saves the JSON back. If IntitalView was
 * never called, nothing is saved, but "修改完成" is still shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;
using garnoro.common;
using garnoro.entity;
using garnoro.service;
using garnoro.view.ItemControl;

namespace garnoro.view
{
	public class BatchUpdateItemSpecView : CCWin.Skin_Mac
	{
		private ItemService _itemService;

		private IList<Item> _items;

		private System.ComponentModel.IContainer components;

		private SxkButton btnCancel;

		private SxkButton btnOk;

		private TextBox txtReplace;

		private TextBox txtFind;

		private TextBox txtSuffix;

		private TextBox txtPrefix;

		private Label label5;

		private Label label4;

		private Label label3;

		private Label label2;

		private Panel panel1;

		private RadioButton rdbFromBehind;

		private RadioButton rdbFromFront;

		private CheckBox ckbCut30;

		private RadioButton rdbFind;

		private RadioButton rdbADD;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public BatchUpdateItemSpecView()
		{
			// Icon and caption colours come from the shared CommonData before the designer layout
			// is built.
			base.Icon = CommonData.Icon;
			base.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
			base.CaptionBackColorTop = CommonData.CaptionBackColorTop;
			InitializeComponent();
		}

		/// <summary>
		/// Creates an ItemService on first use. The setter lets another instance be supplied
		/// instead.
		/// </summary>
		private ItemService ItemService
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				if (_itemService == null)
				{
					_itemService = new ItemService();
				}
				return _itemService;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				_itemService = value;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void IntitalView(IList<Item> items)
		{
			// The list is kept only until OK is pressed; UpdateItemSpecs reads it then.
			_items = items;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void button2_Click(object sender, EventArgs e)
		{
			Close();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void btnskin_OKOffset_Click(object sender, EventArgs e)
		{
			// UpdateItemSpecs is passed as the callback with a null argument; the message box and
			// Close follow once Excute returns.
			CommonUtil.ExcuteUseProgessBar.Excute("修改规格信息", showMessage: false, UpdateItemSpecs, null);
			MessageBox.Show("修改完成");
			Close();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private object UpdateItemSpecs(object sender)
		{
			if (_items != null)
			{
				foreach (Item item in _items)
				{
					ItemSkuAndProperty itemSkuAndProperty = ItemService.GetItemSkuAndProperty(item.Id);
					IList<ItemPropertyInfo> list = JsonConvert.DeserializeObject<IList<ItemPropertyInfo>>(itemSkuAndProperty.Properties);
					foreach (ItemPropertyInfo property in list)
					{
						// Only sale properties (Issellprop not zero) are edited. All others are
						// kept as they are but are still written back.
						if (property.Issellprop == 0L)
						{
							continue;
						}
						// Add mode wins over find mode. If neither mode is checked, no text
						// changes, but trimming below still applies.
						if (rdbADD.Checked)
						{
							property.Property_value = txtPrefix.Text + property.Property_value + txtSuffix.Text;
							property.Property_valueid = "0";
						}
						else if (rdbFind.Checked && !string.IsNullOrEmpty(txtFind.Text))
						{
							// An empty find text is skipped, since string.Replace rejects an empty
							// search value. An empty replace text deletes every match, e.g.
							// "Red-XL" with "-" becomes "RedXL".
							property.Property_value = property.Property_value.Replace(txtFind.Text, txtReplace.Text);
							property.Property_valueid = "0";
						}
						// Trimming measures the edited value and leaves Property_valueid
						// unchanged. For a 35-character value, "from front" keeps indexes 0–29 and
						// "from behind" keeps indexes 5–34.
						if (ckbCut30.Checked && property.Property_value.Length > 30)
						{
							if (rdbFromFront.Checked)
							{
								property.Property_value = property.Property_value.Substring(0, 30);
							}
							else if (rdbFromBehind.Checked)
							{
								property.Property_value = property.Property_value.Substring(property.Property_value.Length - 30);
							}
						}
					}
					// The whole list, edited or not, replaces the item's Properties JSON.
					itemSkuAndProperty.Properties = JsonConvert.SerializeObject(list);
					ItemService.SaveItemSkuAndProperty(itemSkuAndProperty);
				}
			}
			return new object();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchUpdateItemSpecView));
			btnCancel = new garnoro.view.ItemControl.SxkButton();
			btnOk = new garnoro.view.ItemControl.SxkButton();
			txtReplace = new System.Windows.Forms.TextBox();
			txtFind = new System.Windows.Forms.TextBox();
			txtSuffix = new System.Windows.Forms.TextBox();
			txtPrefix = new System.Windows.Forms.TextBox();
			label5 = new System.Windows.Forms.Label();
			label4 = new System.Windows.Forms.Label();
			label3 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			panel1 = new System.Windows.Forms.Panel();
			rdbFromBehind = new System.Windows.Forms.RadioButton();
			rdbFromFront = new System.Windows.Forms.RadioButton();
			ckbCut30 = new System.Windows.Forms.CheckBox();
			rdbFind = new System.Windows.Forms.RadioButton();
			rdbADD = new System.Windows.Forms.RadioButton();
			panel1.SuspendLayout();
			SuspendLayout();
			btnCancel.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnCancel.BackgroundImage");
			btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
			btnCancel.FlatAppearance.BorderSize = 0;
			btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnCancel.ForeColor = System.Drawing.Color.White;
			btnCancel.Location = new System.Drawing.Point(472, 207);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(75, 23);
			btnCancel.TabIndex = 85;
			btnCancel.Tag = 0;
			btnCancel.Text = "取消";
			btnCancel.UseVisualStyleBackColor = true;
			btnCancel.Click += new System.EventHandler(button2_Click);
			btnOk.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnOk.BackgroundImage");
			btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			btnOk.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
			btnOk.FlatAppearance.BorderSize = 0;
			btnOk.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			btnOk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnOk.ForeColor = System.Drawing.Color.White;
			btnOk.Location = new System.Drawing.Point(386, 207);
			btnOk.Name = "btnOk";
			btnOk.Size = new System.Drawing.Size(75, 23);
			btnOk.TabIndex = 84;
			btnOk.Tag = 0;
			btnOk.Text = "确定";
			btnOk.UseVisualStyleBackColor = true;
			btnOk.Click += new System.EventHandler(btnskin_OKOffset_Click);
			txtReplace.Location = new System.Drawing.Point(348, 118);
			txtReplace.Name = "txtReplace";
			txtReplace.Size = new System.Drawing.Size(129, 21);
			txtReplace.TabIndex = 83;
			txtFind.Location = new System.Drawing.Point(348, 86);
			txtFind.Name = "txtFind";
			txtFind.Size = new System.Drawing.Size(129, 21);
			txtFind.TabIndex = 82;
			txtSuffix.Location = new System.Drawing.Point(96, 118);
			txtSuffix.Name = "txtSuffix";
			txtSuffix.Size = new System.Drawing.Size(129, 21);
			txtSuffix.TabIndex = 81;
			txtPrefix.Location = new System.Drawing.Point(96, 86);
			txtPrefix.Name = "txtPrefix";
			txtPrefix.Size = new System.Drawing.Size(129, 21);
			txtPrefix.TabIndex = 80;
			label5.AutoSize = true;
			label5.Location = new System.Drawing.Point(289, 122);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(53, 12);
			label5.TabIndex = 79;
			label5.Text = "替换为：";
			label4.AutoSize = true;
			label4.Location = new System.Drawing.Point(301, 90);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(41, 12);
			label4.TabIndex = 78;
			label4.Text = "查找：";
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(59, 122);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(41, 12);
			label3.TabIndex = 77;
			label3.Text = "后缀：";
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(59, 90);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(41, 12);
			label2.TabIndex = 76;
			label2.Text = "前缀：";
			panel1.Controls.Add(rdbFromBehind);
			panel1.Controls.Add(rdbFromFront);
			panel1.Location = new System.Drawing.Point(200, 160);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(313, 16);
			panel1.TabIndex = 75;
			rdbFromBehind.AutoSize = true;
			rdbFromBehind.Location = new System.Drawing.Point(152, 0);
			rdbFromBehind.Name = "rdbFromBehind";
			rdbFromBehind.Size = new System.Drawing.Size(95, 16);
			rdbFromBehind.TabIndex = 49;
			rdbFromBehind.TabStop = true;
			rdbFromBehind.Text = "截取后30个字";
			rdbFromBehind.UseVisualStyleBackColor = true;
			rdbFromFront.AutoSize = true;
			rdbFromFront.Location = new System.Drawing.Point(10, 0);
			rdbFromFront.Name = "rdbFromFront";
			rdbFromFront.Size = new System.Drawing.Size(95, 16);
			rdbFromFront.TabIndex = 48;
			rdbFromFront.TabStop = true;
			rdbFromFront.Text = "截取前30个字";
			rdbFromFront.UseVisualStyleBackColor = true;
			ckbCut30.AutoSize = true;
			ckbCut30.Location = new System.Drawing.Point(35, 160);
			ckbCut30.Name = "ckbCut30";
			ckbCut30.Size = new System.Drawing.Size(144, 16);
			ckbCut30.TabIndex = 74;
			ckbCut30.Text = "商品规格超过30个字时";
			ckbCut30.UseVisualStyleBackColor = true;
			rdbFind.AutoSize = true;
			rdbFind.Location = new System.Drawing.Point(272, 58);
			rdbFind.Name = "rdbFind";
			rdbFind.Size = new System.Drawing.Size(83, 16);
			rdbFind.TabIndex = 73;
			rdbFind.TabStop = true;
			rdbFind.Text = "查找并替换";
			rdbFind.UseVisualStyleBackColor = true;
			rdbADD.AutoSize = true;
			rdbADD.Location = new System.Drawing.Point(36, 58);
			rdbADD.Name = "rdbADD";
			rdbADD.Size = new System.Drawing.Size(47, 16);
			rdbADD.TabIndex = 72;
			rdbADD.TabStop = true;
			rdbADD.Text = "增加";
			rdbADD.UseVisualStyleBackColor = true;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.BackColor = System.Drawing.Color.White;
			base.ClientSize = new System.Drawing.Size(571, 252);
			base.Controls.Add(btnCancel);
			base.Controls.Add(btnOk);
			base.Controls.Add(txtReplace);
			base.Controls.Add(txtFind);
			base.Controls.Add(txtSuffix);
			base.Controls.Add(txtPrefix);
			base.Controls.Add(label5);
			base.Controls.Add(label4);
			base.Controls.Add(label3);
			base.Controls.Add(label2);
			base.Controls.Add(panel1);
			base.Controls.Add(ckbCut30);
			base.Controls.Add(rdbFind);
			base.Controls.Add(rdbADD);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "BatchUpdateItemSpecView";
			Text = "批量修改商品规格";
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
