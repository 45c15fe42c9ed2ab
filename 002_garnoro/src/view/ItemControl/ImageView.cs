/*
 * Shows one image in a fixed-size, non-resizable window and lets the user save it to disk. The
 * constructor hands the path to the PictureBox, which loads it and zooms it to fit; when loading
 * completes, the window title is replaced by the image's pixel size. The download button saves
 * whatever Image the PictureBox holds at that moment.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CCWin;
using HtmlAgilityPack;
using CommonUtil;
namespace garnoro.view.ItemControl
{
    public partial class ImageView : Skin_Mac
    {
        public ImageView(string path)
        {
            InitializeComponent();
            this.Icon = common.CommonData.Icon;
            pictureBox.ImageLocation = path;
            pictureBox.LoadCompleted += PictureBox_LoadCompleted;
        }

        private void PictureBox_LoadCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Title reports the loaded image's pixel size; for an 800×600 picture it reads
            // "宽：800，高：600".
            this.Text = "宽："+ pictureBox.Image.Width.ToString() + "，高："+ pictureBox.Image.Height.ToString();
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.AddExtension = true;
            // Default file name is a 17-digit local timestamp running from year down to
            // milliseconds, so two saves rarely collide.
            saveFileDialog.FileName = System.DateTime.Now.ToString("yyyyMMddHHmmssfff");
            saveFileDialog.Filter = "图像文件(*.jpg)|*.png";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)//判断用户是否按下保存按钮，
            {
                string sPath = saveFileDialog.FileName;
                try
                {
                    pictureBox.Image.Save(sPath);
                    MessageBox.Show("保存成功");
                }
                catch (Exception ex)
                {
                    MessageBox.Show("保存失败：" + ex.Message);
                    // A failed save is both shown to the user and written to the log; cancelling
                    // the dialog skips saving entirely.
                    CommonUtil.Log.WriteLog(ex);
                }
            }
        }

        private void PictureBrowser_Load(object sender, EventArgs e)
        {

        }
    }
}
