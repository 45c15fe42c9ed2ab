using garnoro.common;
using garnoro.entity;
using garnoro.service;
using garnoro.view.ItemControl;
using PDDSDK.Request;
using PDDSDK.Response;
using System;
using System.Drawing;
using System.IO;
using System.Web;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// 以图搜款：选择一张图片，传到已订购店铺的图片空间后在1688以图搜索页打开，找到的商品链接粘贴到下方，
    /// 确定后由 Urls 返回
    /// </summary>
    public class UrlSearchByImgView : CCWin.Skin_Mac
    {
        private readonly Shop shop;
        private SxkButton btnSelectImg;
        private PictureBox picImg;
        private Label lblTip;
        private TextBox txtUrls;
        private SxkButton btnOk;
        private SxkButton btnCancel;

        public string Urls { get; private set; }

        public UrlSearchByImgView(Shop shop)
        {
            this.shop = shop;
            InitializeComponent();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
        }

        private void btnSelectImg_Click(object sender, EventArgs e)
        {
            if (shop == null)
            {
                MessageBox.Show("没有已订购且在有效期内的店铺，无法使用以图搜款");
                return;
            }
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "图片|*.jpg;*.jpeg;*.png;*.bmp;*.gif" })
            {
                if (dialog.ShowDialog() != DialogResult.OK || !File.Exists(dialog.FileName))
                {
                    return;
                }
                picImg.Image = ImageUtil.GetImg(dialog.FileName);
                pddGoodsPictureUploadResponse response = APIUtil.pddGoodsPictureUpload(new pddGoodsPictureUploadRequest
                {
                    image = "data:image/jpeg;base64," + ImageUtil.ImgToBase64String(dialog.FileName)
                }, shop.Id);
                if (response == null || response.UploadResult == null || string.IsNullOrEmpty(response.UploadResult.url))
                {
                    MessageBox.Show("上传图片失败" + (response != null && response.errorResponse != null ? "，" + response.errorResponse.error_msg : ""));
                    return;
                }
                CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser("https://s.1688.com/youyuan/index.htm?tab=imageSearch&imageAddress=" + HttpUtility.UrlEncode(response.UploadResult.url));
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Urls = txtUrls.Text.Trim();
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.btnSelectImg = new SxkButton();
            this.picImg = new PictureBox();
            this.lblTip = new Label();
            this.txtUrls = new TextBox();
            this.btnOk = new SxkButton();
            this.btnCancel = new SxkButton();
            this.SuspendLayout();
            this.btnSelectImg.Location = new Point(12, 12);
            this.btnSelectImg.Size = new Size(120, 28);
            this.btnSelectImg.Text = "选择图片搜索";
            this.btnSelectImg.Click += new EventHandler(this.btnSelectImg_Click);
            this.picImg.Location = new Point(12, 48);
            this.picImg.Size = new Size(160, 160);
            this.picImg.SizeMode = PictureBoxSizeMode.Zoom;
            this.picImg.BorderStyle = BorderStyle.FixedSingle;
            this.lblTip.Location = new Point(184, 16);
            this.lblTip.Size = new Size(340, 20);
            this.lblTip.Text = "在打开的搜索结果中复制商品链接，粘贴到下面（每行一个）：";
            this.txtUrls.Multiline = true;
            this.txtUrls.ScrollBars = ScrollBars.Vertical;
            this.txtUrls.Location = new Point(184, 48);
            this.txtUrls.Size = new Size(340, 160);
            this.btnOk.Location = new Point(354, 220);
            this.btnOk.Size = new Size(80, 28);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Location = new Point(444, 220);
            this.btnCancel.Size = new Size(80, 28);
            this.btnCancel.Text = "取消";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.ClientSize = new Size(536, 260);
            this.Controls.AddRange(new Control[] { btnSelectImg, picImg, lblTip, txtUrls, btnOk, btnCancel });
            this.CancelButton = this.btnCancel;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "UrlSearchByImgView";
            this.Text = "以图搜款";
            this.ResumeLayout(false);
        }
    }
}
