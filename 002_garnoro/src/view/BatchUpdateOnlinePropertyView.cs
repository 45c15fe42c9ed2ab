using garnoro.common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// Asks for properties to set on the selected online goods, one "name:value" per line.
    /// </summary>
    public class BatchUpdateOnlinePropertyView : CCWin.Skin_Mac
    {
        private TextBox txtProps;

        public Dictionary<string, string> PropNameAndValueDic { get; set; }

        public BatchUpdateOnlinePropertyView()
        {
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
            this.Text = "批量修改商品属性（每行一个，属性:属性值）";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(460, 260);
            txtProps = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };
            Button btnOK = new Button { Text = "确定", Dock = DockStyle.Right };
            Button btnClose = new Button { Text = "取消", Dock = DockStyle.Right, DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            Panel panel = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            panel.Controls.Add(btnOK);
            panel.Controls.Add(btnClose);
            this.Controls.Add(txtProps);
            this.Controls.Add(panel);
            this.CancelButton = btnClose;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            PropNameAndValueDic = new Dictionary<string, string>();
            foreach (string line in txtProps.Lines)
            {
                int index = line.IndexOf(':');
                if (index <= 0 || index == line.Length - 1)
                {
                    continue;
                }
                PropNameAndValueDic[line.Substring(0, index).Trim()] = line.Substring(index + 1).Trim();
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
