using garnoro.common;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// Asks how to change the stock of the selected online goods: Update_Type 1 sets the quantity,
    /// 2 adds it (pdd.goods.quantity.update); OuterId limits the change to SKUs with that code.
    /// </summary>
    public class BatchUpdateItemStockView : CCWin.Skin_Mac
    {
        private RadioButton rdbAll;
        private NumericUpDown numQuantity;
        private TextBox txtOuterId;

        public int Update_Type { get; set; }

        public int Quantity { get; set; }

        public string OuterId { get; set; }

        public BatchUpdateItemStockView()
        {
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
            this.Text = "批量修改库存";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(360, 190);
            FlowLayoutPanel panelMain = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(8) };
            rdbAll = new RadioButton { Text = "全量更新（库存设为数量）", AutoSize = true, Checked = true };
            panelMain.Controls.Add(rdbAll);
            panelMain.Controls.Add(new RadioButton { Text = "增量更新（库存加上数量，可为负）", AutoSize = true });
            panelMain.Controls.Add(new Label { Text = "数量：", AutoSize = true });
            numQuantity = new NumericUpDown { Minimum = -999999, Maximum = 999999, Width = 120 };
            panelMain.Controls.Add(numQuantity);
            panelMain.Controls.Add(new Label { Text = "规格编码（为空则修改全部规格）：", AutoSize = true });
            txtOuterId = new TextBox { Width = 320 };
            panelMain.Controls.Add(txtOuterId);
            Button btnOK = new Button { Text = "确定", Dock = DockStyle.Right };
            Button btnClose = new Button { Text = "取消", Dock = DockStyle.Right, DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            Panel panel = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            panel.Controls.Add(btnOK);
            panel.Controls.Add(btnClose);
            this.Controls.Add(panelMain);
            this.Controls.Add(panel);
            this.CancelButton = btnClose;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Update_Type = rdbAll.Checked ? 1 : 2;
            Quantity = (int)numQuantity.Value;
            OuterId = txtOuterId.Text.Trim();
            this.DialogResult = DialogResult.OK;
        }
    }
}
