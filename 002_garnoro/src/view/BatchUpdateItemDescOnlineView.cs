using garnoro.common;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// Asks for the new description of the selected online goods.
    /// </summary>
    public class BatchUpdateItemDescOnlineView : CCWin.Skin_Mac
    {
        private TextBox txtDesc;

        public string Desc { get; set; }

        public BatchUpdateItemDescOnlineView()
        {
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
            this.Text = "批量修改商品描述";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(460, 260);
            txtDesc = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };
            Button btnOK = new Button { Text = "确定", Dock = DockStyle.Right };
            Button btnClose = new Button { Text = "取消", Dock = DockStyle.Right, DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            Panel panel = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            panel.Controls.Add(btnOK);
            panel.Controls.Add(btnClose);
            this.Controls.Add(txtDesc);
            this.Controls.Add(panel);
            this.CancelButton = btnClose;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtDesc.Text))
            {
                MessageBox.Show("请填写商品描述");
                return;
            }
            Desc = txtDesc.Text.Trim();
            this.DialogResult = DialogResult.OK;
        }
    }
}
