/*
 * A modal dialog that lets the user pick one video, either fetched from a 1688 product or chosen
 * as a local .mp4 file, and returns its path through VideoPath with DialogResult.OK. Callers can
 * first call Init1688Url to prefill the 1688 link and record the shop code. On OK, btnOK_Click
 * takes a numeric item code from the link, then runs Catch1688Entity under a progress bar, and
 * Catch1688Entity uses that stored shop code. Any failure shows a message and returns without
 * setting DialogResult, so the dialog stays open; Cancel leaves VideoPath untouched.
 */
using CatchUtil;
using CatchUtil.Entity;
using garnoro.common;
using garnoro.service;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CommonUtil;
using CCWin;
using garnoro.view.ItemControl;

namespace garnoro.view
{
    public class VideoSelectView : Skin_Mac
    {
        private ShopService shopService;
        private string _VideoPath;
        public string VideoPath
        {
            get
            {
                return this._VideoPath;
            }
            set
            {
                this._VideoPath = value;
            }
        }
        /// <summary>
        /// Stays 0 unless Init1688Url ran with a non-empty goods id and positive shop id, so
        /// Catch1688Entity would then pass "0".
        /// </summary>
        private long _shopCode;
        private long shopCode
        {
            get { return this._shopCode; }
            set { this._shopCode = value; }
        }
        public VideoSelectView()
        {
            InitializeComponent();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
            shopService = new ShopService();
        }

        /// <summary>
        /// Does nothing for an empty goods id or a shop id of 0 or less. The id is sent wrapped in
        /// brackets, e.g. "123" becomes "[123]", and only the first returned relation is examined.
        /// </summary>
        public void Init1688Url(string goodsid, int shopid)
        {
            if (!string.IsNullOrEmpty(goodsid) && shopid > 0)
            {
                var goodRelationResponse = APIUtil.GoodsGetRelation(new PDDSDK.Request.Goods.GoodsGetRelationRequest
                {
                    pdd_goods_id = "[" + goodsid + "]",
                }, shopid);
                if (goodRelationResponse != null && goodRelationResponse.QueryGoodsRelationResponseList != null && goodRelationResponse.QueryGoodsRelationResponseList.Count > 0)
                {
                    if (goodRelationResponse.QueryGoodsRelationResponseList[0].OutGoodsPlatForm == 2)
                    {
                        this.txb1688Url.Text = "https://detail.1688.com/offer/" + goodRelationResponse.QueryGoodsRelationResponseList[0].OutGoodsId + ".html";
                    }
                }
                // Runs whether or not a relation was found, so the shop code is set even when the
                // link box stays empty.
                this.shopCode = CommonUtil.DataConvert.ToLong(this.shopService.GetShopById(shopid).ShopCode);
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.rdbGet1688Video.Checked)
            {
                string url = this.txb1688Url.Text;
                string itemcode = "";
                // Share and QR links are downloaded and the page is searched for a URL-encoded id,
                // e.g. "offer%2F123456.html" yields "123456"; only the first match is used.
                if (url.IndexOf("1688.com/share") > -1 || url.IndexOf("qr.1688.com") > -1)
                {
                    string source = CatchUtil.WebUtil.GetHttpResponse(url);
                    Regex rsx = new Regex("offer%2F(?<itemCode>\\d+).html|businessId%3D(?<itemCode>\\d+)%26");

                    var matches = rsx.Matches(source);
                    if (matches != null && matches.Count > 0 && matches[0].Groups["itemCode"].Success)
                    {
                        itemcode = matches[0].Groups["itemCode"].Value.Trim();
                    }
                }
                if (string.IsNullOrEmpty(itemcode) && url.Contains("1688.com"))
                {
                    Regex re = new Regex("http[s]{0,1}://detail\\.china\\.alibaba\\.com/buyer/offerdetail/(?<itemCode>\\d+)|" +
                                               "http[s]{0,1}://wholesale\\.china\\.alibaba\\.com/.*?offerId=(?<itemCode>\\d+)|" +
                                               "http[s]{0,1}://detail\\.china\\.alibaba\\.com/page/offerdetail_(?<itemCode>\\d+).htm|" +
                                               "http[s]{0,1}://detail\\.china\\.alibaba\\.com/offer/(?<itemCode>\\d+)\\.htm|" +
                                               "http[s]{0,1}://[\\S]*((\\.com)|(\\.cn))/offer/(?<itemCode>\\d+)" +
                                               "|http[s]{0,1}://detail\\.1688\\.com/buyer/offerdetail/(?<itemCode>\\d+)|" +
                                               "http[s]{0,1}://wholesale\\.1688\\.com/.*?offerId=(?<itemCode>\\d+)|" +
                                               "http[s]{0,1}://detail\\.1688\\.com/page/offerdetail_(?<itemCode>\\d+)\\.htm|" +
                                               "http[s]{0,1}://detail\\.1688\\.com/offer/(?<itemCode>\\d+)\\.htm|" +
                                               "http[s]{0,1}://(\\w*\\.)?(\\w*\\.)\\.1688\\.com/.*?offerId=(?<itemCode>\\d+)|http[s]{0,1}://([^\\.]*\\.)1688\\.com/detail/(?<itemCode>\\d+)\\.html|http[s]{0,1}://detail\\.m\\.1688\\.com/page/.*?offerId=(?<itemCode>\\d+)",

                                               RegexOptions.IgnoreCase);

                    var matches = re.Match(url);
                    if (matches != null && matches.Groups["itemCode"].Success)
                    {
                        itemcode = matches.Groups["itemCode"].Value.Trim();
                    }
                }
                // Reached with no item code for links lacking "1688.com" or matching no pattern.
                if (string.IsNullOrEmpty(itemcode))
                {
                    MessageBox.Show("请填入正确的1688商品链接");
                    return;
                }
                // The item code is passed as objects[0] to Catch1688Entity. The result is cast
                // with "as", so a null or non-CatchEntity result falls into the no-video message.
                // Only the first listed video is kept.
                CatchEntity entity = CommonUtil.ExcuteUseProgessBar.Excute("正在获取视频", false, new ExcuteDelegate(Catch1688Entity), itemcode) as CatchEntity;
                if (entity != null && entity.videosList != null && entity.videosList.Count > 0)
                {
                    this.VideoPath = entity.videosList[0];
                }
                else
                {
                    MessageBox.Show("当前商品链接未获取到视频");
                    return;
                }

            }
            else
            {
                // The local branch requires a non-empty path that exists when OK is pressed, not
                // just when it was picked.
                if (!string.IsNullOrEmpty(this.txbFilepath.Text) && File.Exists(this.txbFilepath.Text))
                {
                    this.VideoPath = this.txbFilepath.Text;
                }
                else
                {
                    MessageBox.Show("当前视频链接有误，请选择正确的视频");
                    return;
                }
            }
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Runs inside the progress-bar call from btnOK_Click. The first lookup also receives 4 and
        /// the stored shop code. A null result or an empty goodsName triggers the second lookup,
        /// whose result is returned as is and may still be null.
        /// </summary>
        private object Catch1688Entity(params object[] objects)
        {
            string itemcode = DataConvert.ToString(objects[0]);
            CatchEntity entity = CatchUtil.Catch1688.Catch1688EntityByAPISXK(itemcode, 4, CommonUtil.DataConvert.ToString(this.shopCode));
            if (entity == null || string.IsNullOrEmpty(entity.goodsName))
            {
                entity = CatchUtil.Catch1688.Get1688EntityV2(itemcode, true);
            }
            return entity;
        }

        /// <summary>
        /// Only fills the path text box; VideoPath is set later by btnOK_Click after rechecking the
        /// file exists.
        /// </summary>
        private void btnSelectVideo_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "所有文件|*.mp4";
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                if (File.Exists(fileDialog.FileName))
                {
                    this.txbFilepath.Text = fileDialog.FileName;
                }
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases designer components only when called from Dispose rather than from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// rdbGet1688Video starts checked, so OK takes the 1688 branch unless the user switches.
        /// Both radio buttons sit directly on the form, which makes them mutually exclusive.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoSelectView));
            this.btnCancel = new garnoro.view.ItemControl.SxkButton();
            this.btnOK = new garnoro.view.ItemControl.SxkButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txbFilepath = new System.Windows.Forms.TextBox();
            this.rdbGet1688Video = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.txb1688Url = new System.Windows.Forms.TextBox();
            this.rdbCustom = new System.Windows.Forms.RadioButton();
            this.btnSelectVideo = new garnoro.view.ItemControl.SxkButton();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(605, 206);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Tag = 0;
            this.btnCancel.Text = "关闭";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(509, 206);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 13;
            this.btnOK.Tag = 0;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(77, 143);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 14;
            this.label1.Text = "视频：";
            // 
            // txbFilepath
            // 
            this.txbFilepath.Location = new System.Drawing.Point(124, 140);
            this.txbFilepath.Name = "txbFilepath";
            this.txbFilepath.Size = new System.Drawing.Size(460, 21);
            this.txbFilepath.TabIndex = 15;
            // 
            // rdbGet1688Video
            // 
            this.rdbGet1688Video.AutoSize = true;
            this.rdbGet1688Video.Checked = true;
            this.rdbGet1688Video.Location = new System.Drawing.Point(31, 56);
            this.rdbGet1688Video.Name = "rdbGet1688Video";
            this.rdbGet1688Video.Size = new System.Drawing.Size(143, 16);
            this.rdbGet1688Video.TabIndex = 16;
            this.rdbGet1688Video.TabStop = true;
            this.rdbGet1688Video.Text = "根据1688链接获取视频";
            this.rdbGet1688Video.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(53, 84);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 17;
            this.label2.Text = "1688链接：";
            // 
            // txb1688Url
            // 
            this.txb1688Url.Location = new System.Drawing.Point(124, 78);
            this.txb1688Url.Name = "txb1688Url";
            this.txb1688Url.Size = new System.Drawing.Size(460, 21);
            this.txb1688Url.TabIndex = 18;
            // 
            // rdbCustom
            // 
            this.rdbCustom.AutoSize = true;
            this.rdbCustom.Location = new System.Drawing.Point(31, 117);
            this.rdbCustom.Name = "rdbCustom";
            this.rdbCustom.Size = new System.Drawing.Size(119, 16);
            this.rdbCustom.TabIndex = 19;
            this.rdbCustom.TabStop = true;
            this.rdbCustom.Text = "选择本地视频上传";
            this.rdbCustom.UseVisualStyleBackColor = true;
            // 
            // btnSelectVideo
            // 
            this.btnSelectVideo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSelectVideo.BackgroundImage")));
            this.btnSelectVideo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSelectVideo.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.btnSelectVideo.FlatAppearance.BorderSize = 0;
            this.btnSelectVideo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSelectVideo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSelectVideo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectVideo.ForeColor = System.Drawing.Color.White;
            this.btnSelectVideo.Location = new System.Drawing.Point(605, 138);
            this.btnSelectVideo.Name = "btnSelectVideo";
            this.btnSelectVideo.Size = new System.Drawing.Size(75, 23);
            this.btnSelectVideo.TabIndex = 20;
            this.btnSelectVideo.Tag = 0;
            this.btnSelectVideo.Text = "选择视频";
            this.btnSelectVideo.UseVisualStyleBackColor = true;
            this.btnSelectVideo.Click += new System.EventHandler(this.btnSelectVideo_Click);
            // 
            // VideoSelectView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(708, 255);
            this.Controls.Add(this.btnSelectVideo);
            this.Controls.Add(this.rdbCustom);
            this.Controls.Add(this.txb1688Url);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.rdbGet1688Video);
            this.Controls.Add(this.txbFilepath);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VideoSelectView";
            this.Text = "选择视频";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private SxkButton btnCancel;
        private SxkButton btnOK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txbFilepath;
        private System.Windows.Forms.RadioButton rdbGet1688Video;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txb1688Url;
        private System.Windows.Forms.RadioButton rdbCustom;
        private SxkButton btnSelectVideo;
    }
}
