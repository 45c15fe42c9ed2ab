using garnoro.common;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// Asks which carousel (type 0) or detail (type 1) image to delete from the selected goods:
    /// OperateType 0 counts Num from the first image, 1 from the last.
    /// </summary>
    public class BatchDeleteImageView : CCWin.Skin_Mac
    {
        private RadioButton rdbFirst;
        private NumericUpDown numIndex;

        public int OperateType { get; set; }

        public int Num { get; set; }

        public BatchDeleteImageView(int type)
        {
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
            this.Text = type == 0 ? "批量删除轮播图" : "批量删除详情图";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(320, 140);
            FlowLayoutPanel panelMain = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(8) };
            rdbFirst = new RadioButton { Text = "从第一张起数", AutoSize = true, Checked = true };
            panelMain.Controls.Add(rdbFirst);
            panelMain.Controls.Add(new RadioButton { Text = "从最后一张起数", AutoSize = true });
            panelMain.Controls.Add(new Label { Text = "删除第几张：", AutoSize = true });
            numIndex = new NumericUpDown { Minimum = 1, Maximum = 50, Value = 1 };
            panelMain.Controls.Add(numIndex);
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
            OperateType = rdbFirst.Checked ? 0 : 1;
            Num = (int)numIndex.Value;
            this.DialogResult = DialogResult.OK;
        }
    }
}
