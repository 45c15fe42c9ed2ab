using CommonUtil;
using garnoro.common;
using garnoro.entity;
using garnoro.service;
using garnoro.view.ItemControl;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// 导出商品图片：所选商品的主图和详情图下载到选定文件夹，每个商品一个文件夹
    /// </summary>
    public class ExportPIcView : CCWin.Skin_Mac
    {
        private IList<Item> items = new List<Item>();
        private CheckBox ckbCarousel;
        private CheckBox ckbDetail;
        private SxkButton btnExport;
        private SxkButton btnClose;

        public ExportPIcView()
        {
            InitializeComponent();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
        }

        public void showView(IList<Item> items)
        {
            this.items = items;
            ShowDialog();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                object count = ExcuteUseProgessBar.Excute("导出商品图片", false, new ExcuteDelegate(Export), new object[] { dialog.SelectedPath, ckbCarousel.Checked, ckbDetail.Checked });
                MessageBox.Show("导出完成，共导出" + DataConvert.ToInt(count) + "张图片");
                this.DialogResult = DialogResult.OK;
            }
        }

        private object Export(object[] args)
        {
            string folder = (string)args[0];
            int count = 0;
            foreach (Item item in items)
            {
                string name = item.Id + "_" + string.Concat((item.GoodsName ?? "").Split(Path.GetInvalidFileNameChars()));
                if ((bool)args[1])
                {
                    count += Download(JsonConvert.DeserializeObject<List<string>>(item.Carousel_gallery ?? ""), Path.Combine(folder, name, "主图"));
                }
                if ((bool)args[2])
                {
                    count += Download(JsonConvert.DeserializeObject<List<string>>(item.Detail_gallery ?? ""), Path.Combine(folder, name, "详情图"));
                }
            }
            return count;
        }

        private static int Download(IList<string> urls, string folder)
        {
            int count = 0;
            for (int i = 0; urls != null && i < urls.Count; i++)
            {
                string file = Path.Combine(folder, (i + 1) + ".jpg");
                if (File.Exists(urls[i]))
                {
                    Directory.CreateDirectory(folder);
                    File.Copy(urls[i], file, true);
                    count++;
                }
                else if (!string.IsNullOrEmpty(ImageUtil.DownLoadPicture(urls[i], file, 3000, 5000)))
                {
                    count++;
                }
            }
            return count;
        }

        private void InitializeComponent()
        {
            this.ckbCarousel = new CheckBox();
            this.ckbDetail = new CheckBox();
            this.btnExport = new SxkButton();
            this.btnClose = new SxkButton();
            this.SuspendLayout();
            this.ckbCarousel.Location = new Point(30, 24);
            this.ckbCarousel.Size = new Size(120, 22);
            this.ckbCarousel.Text = "导出主图";
            this.ckbCarousel.Checked = true;
            this.ckbDetail.Location = new Point(160, 24);
            this.ckbDetail.Size = new Size(120, 22);
            this.ckbDetail.Text = "导出详情图";
            this.ckbDetail.Checked = true;
            this.btnExport.Location = new Point(110, 64);
            this.btnExport.Size = new Size(120, 28);
            this.btnExport.Text = "选择文件夹导出";
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            this.btnClose.Location = new Point(240, 64);
            this.btnClose.Size = new Size(80, 28);
            this.btnClose.Text = "关闭";
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.ClientSize = new Size(340, 108);
            this.Controls.AddRange(new Control[] { ckbCarousel, ckbDetail, btnExport, btnClose });
            this.CancelButton = this.btnClose;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "ExportPIcView";
            this.Text = "导出商品图片";
            this.ResumeLayout(false);
        }
    }
}
