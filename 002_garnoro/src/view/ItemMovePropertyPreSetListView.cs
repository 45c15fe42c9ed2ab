/*
 * Shows the stored item-move property presets in a grid and lets the user delete one, add new ones
 * through a dialog, open the custom preset dialog, and switch two options that persist in the user
 * config section "PreSet". LoadData fetches all presets from PddService and stores each preset
 * object in its row's Tag. The delete handler reads that Tag back to get the catid it passes to
 * the service. CreateColumn must run before LoadData, because LoadData fills cells by column name.
 */
using CCWin;
using CommonControl;
using CommonUtil;
using Newtonsoft.Json;
using garnoro.common;
using garnoro.entity;
using garnoro.service;
using garnoro.view.ItemControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace garnoro.view
{
	public class ItemMovePropertyPreSetListView : Skin_Mac
	{
		private ItemListMainService itemListMainService;

		private PDDToPDDServiceNew pddToPddService;

		private IContainer components;

		private DataGridViewAndPage dgvItem;

		private SxkButton btnCancel;

		private SxkButton btnADD;

		private SxkButton btnSetCostumPreProperty;

		private Label label1;

		private CheckBox ckbPassHasPro;

		private Label label2;

		private CheckBox ckbPassRequired;

		/// <summary>
		/// Creates the service on first use and keeps it for the life of the form. The setter lets
		/// another instance replace it.
		/// </summary>
		private ItemListMainService ListMainService
		{
			get
			{
				if (itemListMainService == null)
				{
					itemListMainService = new ItemListMainService();
				}
				return itemListMainService;
			}
			set
			{
				itemListMainService = value;
			}
		}

		private PDDToPDDServiceNew PddService
		{
			get
			{
				if (pddToPddService == null)
				{
					pddToPddService = new PDDToPDDServiceNew();
				}
				return pddToPddService;
			}
			set
			{
				pddToPddService = value;
			}
		}

		/// <summary>
		/// InitializeComponent creates dgvItem and the checkboxes, so it must come before
		/// CreateColumn, LoadData and the checkbox reads.
		/// </summary>
		public ItemMovePropertyPreSetListView()
		{
			InitializeComponent();
			base.Icon = CommonData.Icon;
			base.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
			base.CaptionBackColorTop = CommonData.CaptionBackColorTop;
			CreateColumn();
			LoadData();
			// Assigning Checked raises CheckedChanged whenever the value differs from the current
			// state, so the loaded value is written back to config straight away.
			ckbPassHasPro.Checked = DataConvert.ToBoolean(ConfigUtil.GetUserConfig("PreSet", "PassHasProperty"));
			ckbPassRequired.Checked = DataConvert.ToBoolean(ConfigUtil.GetUserConfig("PreSet", "PassRequired"));
		}

		public void CreateColumn()
		{
			dgvItem.MyDataGridView.RowTemplate.Height = 28;
			dgvItem.MyDataGridView.RowHeadersDefaultCellStyle = new DataGridViewCellStyle
			{
				Font = new Font("宋体", 15f)
			};
			dgvItem.MyDataGridView.EnableHeadersVisualStyles = false;
			dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn
			{
				Name = "colCategory",
				HeaderText = "商品类目",
				ReadOnly = true
			});
			dgvItem.MyDataGridView.Columns.Add(new DataGridViewTextBoxColumn
			{
				Name = "colDetail",
				HeaderText = "预设内容",
				ReadOnly = true,
				AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
				MinimumWidth = 80
			});
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dgvItem.MyDataGridView.Columns.Add(new DataGridViewLinkColumn
			{
				Name = "colDel",
				HeaderText = "删除",
				ReadOnly = true
			});
			// The grid's click handler is attached here rather than in InitializeComponent.
			dgvItem.MyDataGridView.CellMouseClick += DgvItem_CellMouseClick;
		}

		/// <summary>
		/// Header cells have index -1, so the first two checks ignore clicks on them. The row is
		/// removed from the grid even when its Tag holds no preset; only the service delete is
		/// skipped in that case.
		/// </summary>
		private void DgvItem_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && e.Button == MouseButtons.Left && dgvItem.MyDataGridView.Columns[e.ColumnIndex].Name == "colDel")
			{
				ItemMovePropertyPreset itemMovePropertyPreset = dgvItem.MyDataGridView.Rows[e.RowIndex].Tag as ItemMovePropertyPreset;
				if (itemMovePropertyPreset != null)
				{
					PddService.DelItemMovePropertyPresetByCatid(itemMovePropertyPreset.catid);
				}
				dgvItem.MyDataGridView.Rows.Remove(dgvItem.MyDataGridView.Rows[e.RowIndex]);
			}
		}

		private void LoadData()
		{
			Application.DoEvents();
			// Rows are cleared first so that calling this again after the add dialog does not
			// duplicate entries. A null result leaves the grid empty.
			dgvItem.MyDataGridView.Rows.Clear();
			IList<ItemMovePropertyPreset> allItemMovePropertyPreset = PddService.GetAllItemMovePropertyPreset();
			if (allItemMovePropertyPreset == null)
			{
				return;
			}
			dgvItem.SuspendLayout();
			foreach (ItemMovePropertyPreset item in allItemMovePropertyPreset)
			{
				int index = dgvItem.MyDataGridView.Rows.Add();
				DataGridViewRow dataGridViewRow = dgvItem.MyDataGridView.Rows[index];
				dataGridViewRow.Tag = item;
				dataGridViewRow.Cells["colCategory"].Value = item.catDetailName;
				string text = "";
				// PresetDetail is a JSON list. Entries with names a and b and values 1 and 2 build
				// "a:1|b:2|", and TrimEnd turns that into "a:1|b:2".
				List<ItemPropertyInfo> list = JsonConvert.DeserializeObject<List<ItemPropertyInfo>>(item.PresetDetail);
				if (list != null)
				{
					foreach (ItemPropertyInfo item2 in list)
					{
						text = text + item2.Property_name + ":" + item2.Property_value + "|";
					}
				}
				dataGridViewRow.Cells["colDetail"].Value = text.TrimEnd('|');
				dataGridViewRow.Cells["colDel"].Value = "删除";
			}
			dgvItem.ResumeLayout();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void btnADD_Click(object sender, EventArgs e)
		{
			// ShowDialog blocks until the add dialog closes, so the reload that follows picks up
			// whatever was saved in it.
			new ItemMovePropertyPreSetView().ShowDialog();
			LoadData();
		}

		private void btnSetCostumPreProperty_Click(object sender, EventArgs e)
		{
			// The list is not reloaded after this dialog closes.
			new PreSetPropertyView(isEx: true).ShowDialog();
		}

		private void ckbPassHasPro_CheckedChanged(object sender, EventArgs e)
		{
			// The flag is stored as text and read back through DataConvert.ToBoolean in the
			// constructor.
			ConfigUtil.SaveUserConfig("PreSet", "PassHasProperty", DataConvert.ToString(ckbPassHasPro.Checked));
		}

		private void ckbPassRequired_CheckedChanged(object sender, EventArgs e)
		{
			ConfigUtil.SaveUserConfig("PreSet", "PassRequired", DataConvert.ToString(ckbPassRequired.Checked));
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
		/// Builds the fixed layout, loads the button images from this form's resources, and
		/// connects the button and checkbox handlers.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(global::garnoro.view.ItemMovePropertyPreSetListView));
			this.dgvItem = new global::CommonControl.DataGridViewAndPage();
			this.btnCancel = new global::garnoro.view.ItemControl.SxkButton();
			this.btnADD = new global::garnoro.view.ItemControl.SxkButton();
			this.btnSetCostumPreProperty = new global::garnoro.view.ItemControl.SxkButton();
			this.label1 = new global::System.Windows.Forms.Label();
			this.ckbPassHasPro = new global::System.Windows.Forms.CheckBox();
			this.label2 = new global::System.Windows.Forms.Label();
			this.ckbPassRequired = new global::System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			this.dgvItem.BackColor = global::System.Drawing.Color.White;
			this.dgvItem.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
			this.dgvItem.DataName = null;
			this.dgvItem.InfoVisible = true;
			this.dgvItem.Location = new global::System.Drawing.Point(20, 70);
			this.dgvItem.Name = "dgvItem";
			this.dgvItem.PageCount = 0;
			this.dgvItem.PageNum = 0;
			this.dgvItem.PageSize = 0;
			this.dgvItem.Size = new global::System.Drawing.Size(763, 342);
			this.dgvItem.TabIndex = 75;
			this.dgvItem.TotalCount = 0;
			this.btnCancel.BackgroundImage = (global::System.Drawing.Image)componentResourceManager.GetObject("btnCancel.BackgroundImage");
			this.btnCancel.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
			this.btnCancel.FlatAppearance.BorderColor = global::System.Drawing.Color.FromArgb(18, 150, 219);
			this.btnCancel.FlatAppearance.BorderSize = 0;
			this.btnCancel.FlatAppearance.MouseDownBackColor = global::System.Drawing.Color.Transparent;
			this.btnCancel.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.Transparent;
			this.btnCancel.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.ForeColor = global::System.Drawing.Color.White;
			this.btnCancel.Location = new global::System.Drawing.Point(708, 407);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new global::System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 77;
			this.btnCancel.Tag = 0;
			this.btnCancel.Text = "关闭";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new global::System.EventHandler(this.btnCancel_Click);
			this.btnADD.BackgroundImage = (global::System.Drawing.Image)componentResourceManager.GetObject("btnADD.BackgroundImage");
			this.btnADD.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
			this.btnADD.FlatAppearance.BorderColor = global::System.Drawing.Color.FromArgb(18, 150, 219);
			this.btnADD.FlatAppearance.BorderSize = 0;
			this.btnADD.FlatAppearance.MouseDownBackColor = global::System.Drawing.Color.Transparent;
			this.btnADD.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.Transparent;
			this.btnADD.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this.btnADD.ForeColor = global::System.Drawing.Color.White;
			this.btnADD.Location = new global::System.Drawing.Point(637, 41);
			this.btnADD.Name = "btnADD";
			this.btnADD.Size = new global::System.Drawing.Size(146, 23);
			this.btnADD.TabIndex = 78;
			this.btnADD.Tag = 0;
			this.btnADD.Text = "新增预设属性";
			this.btnADD.UseVisualStyleBackColor = true;
			this.btnADD.Click += new global::System.EventHandler(this.btnADD_Click);
			this.btnSetCostumPreProperty.BackgroundImage = (global::System.Drawing.Image)componentResourceManager.GetObject("btnSetCostumPreProperty.BackgroundImage");
			this.btnSetCostumPreProperty.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
			this.btnSetCostumPreProperty.FlatAppearance.BorderColor = global::System.Drawing.Color.FromArgb(18, 150, 219);
			this.btnSetCostumPreProperty.FlatAppearance.BorderSize = 0;
			this.btnSetCostumPreProperty.FlatAppearance.MouseDownBackColor = global::System.Drawing.Color.Transparent;
			this.btnSetCostumPreProperty.FlatAppearance.MouseOverBackColor = global::System.Drawing.Color.Transparent;
			this.btnSetCostumPreProperty.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this.btnSetCostumPreProperty.ForeColor = global::System.Drawing.Color.White;
			this.btnSetCostumPreProperty.Location = new global::System.Drawing.Point(468, 41);
			this.btnSetCostumPreProperty.Name = "btnSetCostumPreProperty";
			this.btnSetCostumPreProperty.Size = new global::System.Drawing.Size(146, 23);
			this.btnSetCostumPreProperty.TabIndex = 79;
			this.btnSetCostumPreProperty.Tag = 0;
			this.btnSetCostumPreProperty.Text = "设置自定义预设属性";
			this.btnSetCostumPreProperty.UseVisualStyleBackColor = true;
			this.btnSetCostumPreProperty.Click += new global::System.EventHandler(this.btnSetCostumPreProperty_Click);
			this.label1.AutoSize = true;
			this.label1.ForeColor = global::System.Drawing.Color.Red;
			this.label1.Location = new global::System.Drawing.Point(31, 46);
			this.label1.Name = "label1";
			this.label1.Size = new global::System.Drawing.Size(161, 12);
			this.label1.TabIndex = 80;
			this.label1.Text = "注：仅新店预设商品属性即可";
			this.ckbPassHasPro.AutoSize = true;
			this.ckbPassHasPro.Location = new global::System.Drawing.Point(20, 411);
			this.ckbPassHasPro.Name = "ckbPassHasPro";
			this.ckbPassHasPro.Size = new global::System.Drawing.Size(252, 16);
			this.ckbPassHasPro.TabIndex = 81;
			this.ckbPassHasPro.Text = "跳过已有属性，仅预设原商品没有的属性值";
			this.ckbPassHasPro.UseVisualStyleBackColor = true;
			this.ckbPassHasPro.CheckedChanged += new global::System.EventHandler(this.ckbPassHasPro_CheckedChanged);
			this.label2.AutoSize = true;
			this.label2.ForeColor = global::System.Drawing.Color.Red;
			this.label2.Location = new global::System.Drawing.Point(278, 412);
			this.label2.Name = "label2";
			this.label2.Size = new global::System.Drawing.Size(125, 12);
			this.label2.TabIndex = 82;
			this.label2.Text = "不勾选则预设所有属性";
			this.ckbPassRequired.AutoSize = true;
			this.ckbPassRequired.Location = new global::System.Drawing.Point(409, 411);
			this.ckbPassRequired.Name = "ckbPassRequired";
			this.ckbPassRequired.Size = new global::System.Drawing.Size(108, 16);
			this.ckbPassRequired.TabIndex = 83;
			this.ckbPassRequired.Text = "跳过非必填属性";
			this.ckbPassRequired.UseVisualStyleBackColor = true;
			this.ckbPassRequired.CheckedChanged += new global::System.EventHandler(this.ckbPassRequired_CheckedChanged);
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = global::System.Drawing.Color.White;
			base.ClientSize = new global::System.Drawing.Size(800, 450);
			base.Controls.Add(this.ckbPassRequired);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.ckbPassHasPro);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.btnSetCostumPreProperty);
			base.Controls.Add(this.btnADD);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.dgvItem);
			base.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			base.Name = "ItemMovePropertyPreSetListView";
			this.Text = "预设属性列表";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
