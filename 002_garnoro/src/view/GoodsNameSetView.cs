using garnoro.common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// Asks for goods titles, one per line (delist by title).
    /// </summary>
    public class GoodsNameSetView : CCWin.Skin_Mac
    {
        private TextBox txtNames;

        public IList<string> GoodsNameList { get; set; }

        public GoodsNameSetView()
        {
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
            this.Text = "按标题下架商品（每行一个商品标题）";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(460, 320);
            txtNames = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };
            Button btnOK = new Button { Text = "确定", Dock = DockStyle.Right };
            Button btnClose = new Button { Text = "取消", Dock = DockStyle.Right, DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            Panel panel = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            panel.Controls.Add(btnOK);
            panel.Controls.Add(btnClose);
            this.Controls.Add(txtNames);
            this.Controls.Add(panel);
            this.CancelButton = btnClose;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            GoodsNameList = txtNames.Lines.Select(p => p.Trim()).Where(p => p.Length > 0).ToList();
            this.DialogResult = DialogResult.OK;
        }
    }
}
