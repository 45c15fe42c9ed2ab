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
	using global::CommonUtil;
	using global::garnoro.common;
	using global::System.Collections.Specialized;
	using global::System.Linq;
	using global::System.Text.RegularExpressions;
	using global::Newtonsoft.Json;
	using global::System.Threading.Tasks;

	public class BatchEditItemCodeView : Skin_Mac
	{
		private IList<Good> _goods;

		public IList<Good> _newGoods;

		public bool _isEdit;

		private IContainer components;

		private DataGridView dgvItem;

		public BatchEditItemCodeView(IList<Good> goods)
		{
			InitializeComponent();
			this.Icon = CommonData.Icon;
			base.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
			base.CaptionBackColorTop = CommonData.CaptionBackColorTop;
			_isEdit = false;
			_goods = goods;
			CreateColumn();
			BindDataGridView();
		}

		public void CreateColumn()
		{
			dgvItem.RowTemplate.Height = 28;
			DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
			cellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dgvItem.Columns.Add(new DataGridViewTextBoxColumn
			{
				Name = "colGoodName",
				HeaderText = "商品名称",
				ReadOnly = true,
				MinimumWidth = 80,
				AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
			});
			dgvItem.Columns.Add(new DataGridViewTextBoxColumn
			{
				Name = "colOldGoodId",
				HeaderText = "原商品编码",
				ReadOnly = true
			});
			dgvItem.Columns.Add(new DataGridViewTextBoxColumn
			{
				Name = "colNewGoodId",
				HeaderText = "新商品编码(双击可编辑)",
				AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
				ReadOnly = false
			});
		}

		public void BindDataGridView()
		{
			dgvItem.Rows.Clear();
			if (_goods != null)
			{
				foreach (Good good in _goods)
				{
					int index = dgvItem.Rows.Add();
					DataGridViewRow row = dgvItem.Rows[index];
					row.Tag = good;
					row.Cells["colGoodName"].Value = good.GoodsName;
					row.Cells["colOldGoodId"].Value = good.GoodsId;
					row.Cells["colNewGoodId"].Value = "";
				}
			}
		}

		private void dgvItem_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			Good good = dgvItem.Rows[e.RowIndex].Tag as Good;
			string oldGoodId = dgvItem.Rows[e.RowIndex].Cells["colOldGoodId"].Value.ToString();
			string newGoodId = dgvItem.Rows[e.RowIndex].Cells["colNewGoodId"].Value.ToString();
			if (!string.IsNullOrEmpty(newGoodId) && newGoodId != oldGoodId)
			{
				_isEdit = true;
				good.GoodsId = newGoodId;
				foreach (Good item in _goods)
				{
					if (good.Id == item.Id)
					{
						item.GoodsId = newGoodId;
						return;
					}
				}
			}
		}

		private void BatchEditItemCodeView_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.DialogResult = DialogResult.OK;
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
			dgvItem = new global::System.Windows.Forms.DataGridView();
			((global::System.ComponentModel.ISupportInitialize)dgvItem).BeginInit();
			this.SuspendLayout();
			dgvItem.AllowUserToAddRows = false;
			dgvItem.AllowUserToDeleteRows = false;
			dgvItem.BackgroundColor = global::System.Drawing.Color.White;
			dgvItem.ColumnHeadersHeightSizeMode = global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dgvItem.Dock = global::System.Windows.Forms.DockStyle.Fill;
			dgvItem.Location = new global::System.Drawing.Point(4, 32);
			dgvItem.Name = "dgvItem";
			dgvItem.RowTemplate.Height = 23;
			dgvItem.Size = new global::System.Drawing.Size(779, 523);
			dgvItem.TabIndex = 0;
			dgvItem.CellEndEdit += new DataGridViewCellEventHandler(dgvItem_CellEndEdit);
			this.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 12f);
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new global::System.Drawing.Size(787, 559);
			this.Controls.Add(dgvItem);
			base.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BatchEditItemCodeView";
			this.Text = "批量修改商品编码";
			this.FormClosed += new FormClosedEventHandler(BatchEditItemCodeView_FormClosed);
			((global::System.ComponentModel.ISupportInitialize)dgvItem).EndInit();
			this.ResumeLayout(false);
		}
	}
}
