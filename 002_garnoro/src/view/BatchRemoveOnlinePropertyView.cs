using garnoro.common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// Asks for property names to remove from the selected online goods (comma separated); each
    /// name maps to an empty value, which the property update treats as "remove".
    /// </summary>
    public class BatchRemoveOnlinePropertyView : CCWin.Skin_Mac
    {
        private TextBox txtNames;

        public Dictionary<string, string> PropNameAndValueDic { get; set; }

        public BatchRemoveOnlinePropertyView()
        {
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
            this.Text = "批量移除商品属性（多个属性名用英文逗号,隔开）";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(460, 90);
            txtNames = new TextBox { Dock = DockStyle.Top };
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
            PropNameAndValueDic = new Dictionary<string, string>();
            foreach (string name in txtNames.Text.Split(','))
            {
                if (!string.IsNullOrWhiteSpace(name))
                {
                    PropNameAndValueDic[name.Trim()] = string.Empty;
                }
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
