using garnoro.common;
using garnoro.entity;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// Shows found goods, all ticked; OK returns the goods still ticked.
    /// </summary>
    public class SPYHItemSelectView : CCWin.Skin_Mac
    {
        private DataGridView dgvGoods;

        public IList<SpyhGood> SpyhGoods { get; set; }

        public SPYHItemSelectView()
        {
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
            this.Text = "确认商品";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(640, 400);
            dgvGoods = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            dgvGoods.Columns.Add(new DataGridViewCheckBoxColumn { Name = "colCheck", HeaderText = "", FillWeight = 10 });
            dgvGoods.Columns.Add(new DataGridViewTextBoxColumn { Name = "colGoodId", HeaderText = "商品id", ReadOnly = true, FillWeight = 30 });
            dgvGoods.Columns.Add(new DataGridViewTextBoxColumn { Name = "colGoodName", HeaderText = "商品名称", ReadOnly = true, FillWeight = 60 });
            Button btnOK = new Button { Text = "确定", Dock = DockStyle.Right };
            Button btnClose = new Button { Text = "取消", Dock = DockStyle.Right, DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            Panel panel = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            panel.Controls.Add(btnOK);
            panel.Controls.Add(btnClose);
            this.Controls.Add(dgvGoods);
            this.Controls.Add(panel);
            this.CancelButton = btnClose;
        }

        public void BindDataGridView(IList<SpyhGood> goods)
        {
            dgvGoods.Rows.Clear();
            foreach (SpyhGood good in goods)
            {
                int index = dgvGoods.Rows.Add(true, good.GoodsId, good.GoodsName);
                dgvGoods.Rows[index].Tag = good;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            dgvGoods.EndEdit();
            SpyhGoods = new List<SpyhGood>();
            foreach (DataGridViewRow row in dgvGoods.Rows)
            {
                if (true.Equals(row.Cells["colCheck"].Value))
                {
                    SpyhGoods.Add(row.Tag as SpyhGood);
                }
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
