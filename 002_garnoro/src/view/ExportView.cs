using garnoro.common;
using garnoro.entity;
using garnoro.view.ItemControl;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// 导出商品源链接：列出所选商品的源链接，可复制或存为文本文件
    /// </summary>
    public class ExportView : CCWin.Skin_Mac
    {
        private IList<Item> itemList = new List<Item>();
        private TextBox txtUrls;
        private SxkButton btnExport;
        private SxkButton btnCopy;
        private SxkButton btnClose;

        public ExportView()
        {
            InitializeComponent();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
        }

        public IList<Item> ItemList
        {
            get { return itemList; }
            set
            {
                itemList = value ?? new List<Item>();
                txtUrls.Text = string.Join(Environment.NewLine, itemList.Select(i => i.CatchUrl).Where(u => !string.IsNullOrEmpty(u)));
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "文本文件|*.txt", FileName = "商品源链接" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt" })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    File.WriteAllText(dialog.FileName, txtUrls.Text, Encoding.UTF8);
                    MessageBox.Show("导出成功");
                }
            }
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtUrls.Text))
            {
                Clipboard.SetText(txtUrls.Text);
                MessageBox.Show("已复制，直接粘贴即可");
            }
        }

        private void InitializeComponent()
        {
            this.txtUrls = new TextBox();
            this.btnExport = new SxkButton();
            this.btnCopy = new SxkButton();
            this.btnClose = new SxkButton();
            this.SuspendLayout();
            this.txtUrls.Multiline = true;
            this.txtUrls.ReadOnly = true;
            this.txtUrls.ScrollBars = ScrollBars.Both;
            this.txtUrls.WordWrap = false;
            this.txtUrls.Location = new Point(12, 12);
            this.txtUrls.Size = new Size(520, 260);
            this.btnExport.Location = new Point(252, 284);
            this.btnExport.Size = new Size(90, 28);
            this.btnExport.Text = "导出到文件";
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            this.btnCopy.Location = new Point(352, 284);
            this.btnCopy.Size = new Size(80, 28);
            this.btnCopy.Text = "复制";
            this.btnCopy.Click += new EventHandler(this.btnCopy_Click);
            this.btnClose.Location = new Point(442, 284);
            this.btnClose.Size = new Size(90, 28);
            this.btnClose.Text = "关闭";
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.ClientSize = new Size(544, 324);
            this.Controls.AddRange(new Control[] { txtUrls, btnExport, btnCopy, btnClose });
            this.CancelButton = this.btnClose;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "ExportView";
            this.Text = "导出商品源链接";
            this.ResumeLayout(false);
        }
    }
}
