/*
 * A dialog for changing goods codes in bulk: the user derives new codes by wrapping each original
 * code in a prefix and suffix, or by replacing a substring, and can then edit them by hand in the
 * grid. IntitalView adds one grid row per good and stores that good in the row's Tag. Both edit
 * buttons read the original code from the Tag, so each press starts again from the original code,
 * not from the current new-code cell. On submit, only changed codes are collected into
 * GoodsidAndNewCodeDic, keyed by goods id.
 */
using CCWin;
using garnoro.common;
using garnoro.entity;
using garnoro.view.ItemControl;
using CommonUtil;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace garnoro.view
{
	public class BatchUpdateItemCodeView : Skin_Mac
	{
		/// <summary>
		/// Set only by btnOk_Click, which replaces it on each submit; it stays null until then.
		/// </summary>
		private Dictionary<string, string> _goodsidAndNewCodeDic;
		private IList<SpyhGood> _goods;
		private IContainer components;
		private TextBox txtSuffix;
		private TextBox txtPrefix;
		private Label label3;
		private Label label2;
		private TextBox txtReplace;
		private TextBox txtFind;
		private Label label5;
		private Label label4;
		private DataGridView dgvItem;
		private DataGridViewTextBoxColumn colGoodsId;
		private DataGridViewTextBoxColumn colGoodsName;
		private DataGridViewTextBoxColumn colOldGoodsCode;
		private DataGridViewTextBoxColumn colNewGoodsCode;
		private SxkButton btnCancel;
		private SxkButton btnOk;
		private SxkButton btnAddCode;
		private SxkButton btnReplaceCode;
		public Dictionary<string, string> GoodsidAndNewCodeDic
		{
			get
			{
				return _goodsidAndNewCodeDic;
			}
			set
			{
				_goodsidAndNewCodeDic = value;
			}
		}
		public BatchUpdateItemCodeView()
		{
			InitializeComponent();
			base.Icon = CommonData.Icon;
			base.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
			base.CaptionBackColorTop = CommonData.CaptionBackColorTop;
		}
		public void IntitalView(IList<SpyhGood> goods)
		{
			this._goods = goods;
			foreach (SpyhGood item in goods)
			{
				// AllowUserToAddRows is false, so every row holds a SpyhGood in its Tag, which the
				// edit buttons need.
				int index = this.dgvItem.Rows.Add();
				DataGridViewRow dataGridViewRow = this.dgvItem.Rows[index];
				dataGridViewRow.Cells["colGoodsId"].Value 	= item.GoodsId;
				dataGridViewRow.Cells["colGoodsName"].Value 	= item.GoodsName;
				dataGridViewRow.Cells["colOldGoodsCode"].Value 	= item.GoodsCode;
				dataGridViewRow.Tag = item;
			}
		}
		private void btnCancel_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
			base.Close();
		}
		private void btnOk_Click(object sender, EventArgs e)
		{
			this.GoodsidAndNewCodeDic = new Dictionary<string, string>();
			foreach (DataGridViewRow row in this.dgvItem.Rows)
			{
				// Rows with no new code, or with a new code equal to the old one, are left out of
				// the result.
				if (row.Cells["colNewGoodsCode"].Value != null && DataConvert.ToString(row.Cells["colNewGoodsCode"].Value) != DataConvert.ToString(row.Cells["colOldGoodsCode"].Value))
				{
					this.GoodsidAndNewCodeDic[DataConvert.ToString(row.Cells["colGoodsId"].Value)] = DataConvert.ToString(row.Cells["colNewGoodsCode"].Value);
				}
			}
			base.DialogResult = DialogResult.OK;
		}
		private void btnAddCode_Click(object sender, EventArgs e)
		{
			foreach (DataGridViewRow row in this.dgvItem.Rows)
			{
				SpyhGood spyhGood = row.Tag as SpyhGood;
				// With prefix "X-", suffix "-B" and code "A01", this gives "X-A01-B".
				row.Cells["colNewGoodsCode"].Value = this.txtPrefix.Text + spyhGood.GoodsCode + this.txtSuffix.Text;
			}
		}
		private void btnReplaceCode_Click(object sender, EventArgs e)
		{
			// string.Replace throws on an empty search string, so that case is stopped here.
			if (string.IsNullOrEmpty(this.txtFind.Text))
			{
				MessageBox.Show("查找字符串为空，请核实后再操作");
				return;
			}
			foreach (DataGridViewRow row in this.dgvItem.Rows)
			{
				SpyhGood spyhGood = row.Tag as SpyhGood;
				// Every occurrence is replaced, so "A-B-1" with find "-" and replace "_" gives
				// "A_B_1".
				row.Cells["colNewGoodsCode"].Value = spyhGood.GoodsCode.Replace(this.txtFind.Text, this.txtReplace.Text);
			}
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(BatchUpdateItemCodeView));
			this.txtSuffix = new TextBox();
			this.txtPrefix = new TextBox();
			this.label3 = new Label();
			this.label2 = new Label();
			this.txtReplace = new TextBox();
			this.txtFind = new TextBox();
			this.label5 = new Label();
			this.label4 = new Label();
			this.dgvItem = new DataGridView();
			this.colGoodsId = new DataGridViewTextBoxColumn();
			this.colGoodsName = new DataGridViewTextBoxColumn();
			this.colOldGoodsCode = new DataGridViewTextBoxColumn();
			this.colNewGoodsCode = new DataGridViewTextBoxColumn();
			this.btnCancel = new SxkButton();
			this.btnOk = new SxkButton();
			this.btnAddCode = new SxkButton();
			this.btnReplaceCode = new SxkButton();
			((ISupportInitialize)this.dgvItem).BeginInit();
			this.SuspendLayout();
			this.txtSuffix.Location = new Point(342, 53);
			this.txtSuffix.Name = "txtSuffix";
			this.txtSuffix.Size = new Size(129, 21);
			this.txtSuffix.TabIndex = 69;
			this.txtPrefix.Location = new Point(122, 53);
			this.txtPrefix.Name = "txtPrefix";
			this.txtPrefix.Size = new Size(129, 21);
			this.txtPrefix.TabIndex = 68;
			this.label3.AutoSize = true;
			this.label3.Location = new Point(271, 56);
			this.label3.Name = "label3";
			this.label3.Size = new Size(65, 12);
			this.label3.TabIndex = 67;
			this.label3.Text = "增加后缀：";
			this.label2.AutoSize = true;
			this.label2.Location = new Point(51, 56);
			this.label2.Name = "label2";
			this.label2.Size = new Size(65, 12);
			this.label2.TabIndex = 66;
			this.label2.Text = "增加前缀：";
			this.txtReplace.Location = new Point(342, 90);
			this.txtReplace.Name = "txtReplace";
			this.txtReplace.Size = new Size(129, 21);
			this.txtReplace.TabIndex = 73;
			this.txtFind.Location = new Point(122, 90);
			this.txtFind.Name = "txtFind";
			this.txtFind.Size = new Size(129, 21);
			this.txtFind.TabIndex = 72;
			this.label5.AutoSize = true;
			this.label5.Location = new Point(271, 93);
			this.label5.Name = "label5";
			this.label5.Size = new Size(53, 12);
			this.label5.TabIndex = 71;
			this.label5.Text = "替换为：";
			this.label4.AutoSize = true;
			this.label4.Location = new Point(51, 93);
			this.label4.Name = "label4";
			this.label4.Size = new Size(41, 12);
			this.label4.TabIndex = 70;
			this.label4.Text = "查找：";
			this.dgvItem.AllowUserToAddRows = false;
			this.dgvItem.BackgroundColor = SystemColors.ButtonHighlight;
			this.dgvItem.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvItem.Columns.AddRange(new DataGridViewColumn[] { this.colGoodsId, this.colGoodsName, this.colOldGoodsCode, this.colNewGoodsCode });
			this.dgvItem.Location = new Point(53, 130);
			this.dgvItem.Name = "dgvItem";
			this.dgvItem.RowHeadersVisible = false;
			this.dgvItem.RowTemplate.Height = 23;
			this.dgvItem.Size = new Size(807, 431);
			this.dgvItem.TabIndex = 74;
			this.colGoodsId.Frozen = true;
			this.colGoodsId.HeaderText = "商品ID";
			this.colGoodsId.Name = "colGoodsId";
			this.colGoodsId.ReadOnly = true;
			this.colGoodsId.Width = 80;
			this.colGoodsName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.colGoodsName.HeaderText = "商品名称";
			this.colGoodsName.Name = "colGoodsName";
			this.colGoodsName.ReadOnly = true;
			this.colOldGoodsCode.HeaderText = "商品编码（原）";
			this.colOldGoodsCode.Name = "colOldGoodsCode";
			this.colOldGoodsCode.ReadOnly = true;
			this.colOldGoodsCode.Width = 150;
			this.colNewGoodsCode.HeaderText = "商品编码（可修改）";
			this.colNewGoodsCode.Name = "colNewGoodsCode";
			this.colNewGoodsCode.Width = 150;
			this.btnCancel.BackgroundImage = (Image)resources.GetObject("btnCancel.BackgroundImage");
			this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
			this.btnCancel.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219);
			this.btnCancel.FlatAppearance.BorderSize = 0;
			this.btnCancel.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.btnCancel.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.btnCancel.FlatStyle = FlatStyle.Flat;
			this.btnCancel.ForeColor = Color.White;
			this.btnCancel.Location = new Point(785, 578);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 23);
			this.btnCancel.TabIndex = 101;
			this.btnCancel.Tag = 0;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.btnOk.BackgroundImage = (Image)resources.GetObject("btnOk.BackgroundImage");
			this.btnOk.BackgroundImageLayout = ImageLayout.Stretch;
			this.btnOk.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219);
			this.btnOk.FlatAppearance.BorderSize = 0;
			this.btnOk.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.btnOk.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.btnOk.FlatStyle = FlatStyle.Flat;
			this.btnOk.ForeColor = Color.White;
			this.btnOk.Location = new Point(698, 578);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new Size(75, 23);
			this.btnOk.TabIndex = 100;
			this.btnOk.Tag = 0;
			this.btnOk.Text = "提交";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new EventHandler(this.btnOk_Click);
			this.btnAddCode.BackgroundImage = (Image)resources.GetObject("btnAddCode.BackgroundImage");
			this.btnAddCode.BackgroundImageLayout = ImageLayout.Stretch;
			this.btnAddCode.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219);
			this.btnAddCode.FlatAppearance.BorderSize = 0;
			this.btnAddCode.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.btnAddCode.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.btnAddCode.FlatStyle = FlatStyle.Flat;
			this.btnAddCode.ForeColor = Color.White;
			this.btnAddCode.Location = new Point(493, 51);
			this.btnAddCode.Name = "btnAddCode";
			this.btnAddCode.Size = new Size(75, 23);
			this.btnAddCode.TabIndex = 102;
			this.btnAddCode.Tag = 0;
			this.btnAddCode.Text = "修改";
			this.btnAddCode.UseVisualStyleBackColor = true;
			this.btnAddCode.Click += new EventHandler(this.btnAddCode_Click);
			this.btnReplaceCode.BackgroundImage = (Image)resources.GetObject("btnReplaceCode.BackgroundImage");
			this.btnReplaceCode.BackgroundImageLayout = ImageLayout.Stretch;
			this.btnReplaceCode.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219);
			this.btnReplaceCode.FlatAppearance.BorderSize = 0;
			this.btnReplaceCode.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.btnReplaceCode.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.btnReplaceCode.FlatStyle = FlatStyle.Flat;
			this.btnReplaceCode.ForeColor = Color.White;
			this.btnReplaceCode.Location = new Point(493, 88);
			this.btnReplaceCode.Name = "btnReplaceCode";
			this.btnReplaceCode.Size = new Size(75, 23);
			this.btnReplaceCode.TabIndex = 103;
			this.btnReplaceCode.Tag = 0;
			this.btnReplaceCode.Text = "修改";
			this.btnReplaceCode.UseVisualStyleBackColor = true;
			this.btnReplaceCode.Click += new EventHandler(this.btnReplaceCode_Click);
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(908, 608);
			this.Controls.Add(this.btnReplaceCode);
			this.Controls.Add(this.btnAddCode);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.dgvItem);
			this.Controls.Add(this.txtReplace);
			this.Controls.Add(this.txtFind);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.txtSuffix);
			this.Controls.Add(this.txtPrefix);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Name = "BatchUpdateItemCodeView";
			this.Text = "批量修改商品编码";
			((ISupportInitialize)this.dgvItem).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
