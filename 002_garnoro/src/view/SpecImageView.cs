/*
 * Shows one grid row per spec control id, each with a 40x40 thumbnail, and lets the user replace a
 * row's image by clicking its cell. Init fills the rows from two dictionaries. It loads each
 * thumbnail from a local file or an http URL. In each Image cell, Tag holds the full path or URL
 * and Value holds only the thumbnail. A newly picked image is checked for size and shape, then
 * uploaded through APIUtil for the shop id, and the returned URL becomes the cell's Tag.
 * btnOK_Click gathers control id and Tag pairs into controlidAndImgpathDic for the caller to read
 * once the dialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using garnoro.common;
using garnoro.service;

namespace garnoro.view
{
    public class SpecImageView : CCWin.Skin_Mac
    {
        /// <summary>
        /// Shop id passed to APIUtil.pddGoodsPictureUpload, so uploads go to this shop.
        /// </summary>
        private int shopid;
        /// <summary>
        /// Stays null until btnOK_Click runs.
        /// </summary>
        private Dictionary<string, string> _controlidAndImgpathDic;

        public SpecImageView(int shopid)
        {
            this.InitializeComponent();
            this.Icon = CommonData.Icon;
            base.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            base.CaptionBackColorTop = CommonData.CaptionBackColorTop;

            this.shopid = shopid;
        }

        /// <summary>
        /// Rows are only appended and never cleared, so calling Init twice duplicates every row. A
        /// control id found only in controlidAndImageDic gets no row.
        /// </summary>
        public void Init(Dictionary<string, string> controlidAndNameDic, Dictionary<string, string> controlidAndImageDic)
        {
            foreach (string controlId in controlidAndNameDic.Keys)
            {
                DataGridViewRow row = dgvImg.Rows[dgvImg.Rows.Add()];
                row.Height = 42;
                row.Cells["controlId"].Value = controlId;
                row.Cells["specName"].Value = controlidAndNameDic[controlId];
                if (controlidAndImageDic.ContainsKey(controlId))
                {
                    // A local file wins over the URL branch. A value that is neither an existing
                    // file nor an http string leaves the cell empty.
                    if (File.Exists(controlidAndImageDic[controlId]))
                    {
                        // The source image is copied into a new 40x40 Bitmap and then disposed, so
                        // the file is no longer held open by Image.FromFile.
                        Image img = Image.FromFile(controlidAndImageDic[controlId]);
                        row.Cells["Image"].Tag = controlidAndImageDic[controlId];
                        row.Cells["Image"].Value = new Bitmap(img, new Size(40, 40));
                        img.Dispose();
                    }
                    else if (controlidAndImageDic[controlId] != null && controlidAndImageDic[controlId].IndexOf("http") == 0)
                    {
                        try
                        {
                            // Any value starting with "http" is fetched, which also covers https.
                            // Only WebException is caught here, so other errors, such as a stream
                            // that is not an image, are not caught.
                            System.Net.WebRequest wq = System.Net.WebRequest.Create(controlidAndImageDic[controlId]);
                            using (System.Net.WebResponse wr = wq.GetResponse())
                            using (Stream oStream = wr.GetResponseStream())
                            {
                                Image img = Image.FromStream(oStream);
                                row.Cells["Image"].Tag = controlidAndImageDic[controlId];
                                row.Cells["Image"].Value = new Bitmap(img, new Size(40, 40));
                                img.Dispose();
                            }
                        }
                        catch (System.Net.WebException)
                        {
                            // The row is left without a thumbnail.
                        }
                    }
                }
            }
        }

        private void dgvImg_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header cells report index -1, so this skips header clicks and non-left buttons.
            if (e.Button != MouseButtons.Left || e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            if (dgvImg.Columns[e.ColumnIndex].Name == "Image")
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = "jpg(*.jpg)|*.jpg|gif(*.gif)|*.gif|png(*.png)|*.png";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    string imgpath = ofd.FileName;
                    Image img = Image.FromFile(imgpath);
                    FileInfo iconf = new FileInfo(imgpath);
                    if (iconf != null)
                    {
                        // The limit is 1*1024*1000 = 1,024,000 bytes. For example, a
                        // 1,100,000-byte file is rejected and reported as 1074k (integer division
                        // by 1024).
                        if (iconf.Length > 1 * 1024 * 1000)
                        {
                            MessageBox.Show("上传的图片大小为" + (iconf.Length / 1024).ToString() + "k, 要求图片大小应该为小于1M");
                            return;
                        }
                    }
                    // Each side must be at least 480 and both must be equal. For example, 600x600
                    // passes, while 800x600 passes both size checks but fails the equality check.
                    if (img.Width < 480)
                    {
                        MessageBox.Show("上传的图片宽为" + img.Width.ToString() + "px, 图片宽应该大于480px");
                        return;
                    }
                    if (img.Height < 480)
                    {
                        MessageBox.Show("上传的图片高为" + img.Height.ToString() + "px, 图片高应该大于480px");
                        return;
                    }
                    if (img.Width != img.Height)
                    {
                        MessageBox.Show("上传的图片必须等宽高，且大于480px");
                        return;
                    }

                    if (File.Exists(ofd.FileName))
                    {
                        imgpath = ofd.FileName;
                        PDDSDK.Request.pddGoodsPictureUploadRequest spimgreq = new PDDSDK.Request.pddGoodsPictureUploadRequest();
                        // The data URL always carries a jpeg prefix, whichever of the three filter
                        // types was picked.
                        spimgreq.image = "data:image/jpeg;base64," + ImageUtil.ImgToBase64String(imgpath);
                        PDDSDK.Response.pddGoodsPictureUploadResponse spimgres = APIUtil.pddGoodsPictureUpload(spimgreq, shopid);
                        if (spimgres != null && spimgres.UploadResult != null && !string.IsNullOrEmpty(spimgres.UploadResult.url))
                        {
                            // The row now refers to the uploaded URL rather than the local path.
                            // On failure the method returns before the row is touched.
                            imgpath = spimgres.UploadResult.url;
                        }
                        else
                        {
                            MessageBox.Show("替换失败");
                            return;
                        }
                    }

                    // btnOK_Click collects Tag, while Value is display only.
                    dgvImg.Rows[e.RowIndex].Cells["Image"].Tag = imgpath;
                    dgvImg.Rows[e.RowIndex].Cells["Image"].Value = new Bitmap(img, new Size(40, 40));
                    img.Dispose();
                }
            }
        }

        /// <summary>  
        /// 生成随机数  
        /// </summary>   
        private string GetRandomStr(int num)
        {
            //初始化一个空字符串  
            string str = "";
            //初始化一个随机字符串  
            int ran;
            //自定义一个字符串  
            string strVail = "abcdefghijklmnopqrstuvwxyz0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";

            Random rd = new Random();
            //循环  
            for (int i = 0; i < num; i++)
            {
                // Each of the num characters is drawn independently from the 62-character set, so
                // the result's length equals num.
                ran = rd.Next(strVail.Length);
                str = str + strVail[ran];
            }
            return str;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Read by the caller after the dialog closes with OK.
        /// </summary>
        public Dictionary<string, string> controlidAndImgpathDic
        {
            get { return _controlidAndImgpathDic; }
            set { _controlidAndImgpathDic = value; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Rebuilt on every click. Rows whose Image cell has no value are skipped, so only rows
            // with a thumbnail produce an entry keyed by control id.
            controlidAndImgpathDic = new Dictionary<string, string>();
            foreach (DataGridViewRow rowdr in dgvImg.Rows)
            {
                if (!string.IsNullOrEmpty(CommonUtil.DataConvert.ToString(rowdr.Cells["Image"].Value)))
                {
                    controlidAndImgpathDic[CommonUtil.DataConvert.ToString(rowdr.Cells["controlId"].Value)] = CommonUtil.DataConvert.ToString(rowdr.Cells["Image"].Tag);
                }
            }
            // DialogResult is set only on confirmation. Cancelling keeps the dialog open, although
            // the dictionary has already been rebuilt.
            if (MessageBox.Show("是否确定保存规格图片并运用到商品SKU中", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary> 
        /// 清理所有正在使用的资源。 
        /// </summary> 
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param> 
        protected override void Dispose(bool disposing)
        {
            // Disposes only designer components when called with disposing true, then lets the
            // base form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary> 
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpecImageView));
            dgvImg = new DataGridView();
            specName = new DataGridViewTextBoxColumn();
            controlId = new DataGridViewTextBoxColumn();
            mrImage = new DataGridViewImageColumn();
            label1 = new Label();
            btnClose = new ItemControl.SxkButton();
            btnOK = new ItemControl.SxkButton();
            ((System.ComponentModel.ISupportInitialize)(dgvImg)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvImg
            // 
            dgvImg.AllowUserToAddRows = false;
            dgvImg.BackgroundColor = SystemColors.HighlightText;
            dgvImg.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvImg.Columns.AddRange(new DataGridViewColumn[] { specName, controlId, mrImage });
            dgvImg.Location = new Point(12, 68);
            dgvImg.Name = "dgvImg";
            dgvImg.RowHeadersVisible = false;
            dgvImg.RowTemplate.Height = 23;
            dgvImg.Size = new Size(230, 301);
            dgvImg.TabIndex = 0;
            dgvImg.CellMouseDown += new DataGridViewCellMouseEventHandler(dgvImg_CellMouseDown);
            // 
            // specName
            // 
            specName.HeaderText = "属性名称";
            specName.Name = "specName";
            specName.ReadOnly = true;
            // 
            // controlId
            // 
            controlId.HeaderText = "controlId";
            controlId.Name = "controlId";
            controlId.ReadOnly = true;
            controlId.Visible = false;
            // 
            // mrImage
            // 
            mrImage.HeaderText = "图片";
            mrImage.Name = "Image";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 48);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(185, 12);
            label1.TabIndex = 1;
            label1.Text = "提示：点击图片可以选择切换图片";
            // 
            // btnClose
            // 
            btnClose.BackgroundImage = ((Image)(resources.GetObject("btnClose.BackgroundImage")));
            btnClose.BackgroundImageLayout = ImageLayout.Stretch;
            btnClose.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219);
            btnClose.FlatAppearance.BorderSize = 0;
            btnClose.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnClose.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btnClose.FlatStyle = FlatStyle.Flat;
            btnClose.ForeColor = Color.White;
            btnClose.Location = new Point(167, 384);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(75, 23);
            btnClose.TabIndex = 18;
            btnClose.Tag = 0;
            btnClose.Text = "关闭";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += new EventHandler(btnClose_Click);
            // 
            // btnOK
            // 
            btnOK.BackgroundImage = ((Image)(resources.GetObject("btnOK.BackgroundImage")));
            btnOK.BackgroundImageLayout = ImageLayout.Stretch;
            btnOK.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219);
            btnOK.FlatAppearance.BorderSize = 0;
            btnOK.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnOK.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btnOK.FlatStyle = FlatStyle.Flat;
            btnOK.ForeColor = Color.White;
            btnOK.Location = new Point(76, 384);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 17;
            btnOK.Tag = 0;
            btnOK.Text = "确定";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(btnOK_Click);
            // 
            // SpecImageView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new System.Drawing.Size(273, 419);
            this.Controls.Add(btnClose);
            this.Controls.Add(btnOK);
            this.Controls.Add(label1);
            this.Controls.Add(dgvImg);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SpecImageView";
            this.Text = "规格颜色设置";
            ((System.ComponentModel.ISupportInitialize)(dgvImg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary> 
        private System.ComponentModel.IContainer components = null;

        private DataGridView dgvImg;
        private Label label1;
        private DataGridViewTextBoxColumn specName;
        private DataGridViewTextBoxColumn controlId;
        /// <summary>
        /// Registered under the name "Image", which is the name the handlers use to find this
        /// column and its cells.
        /// </summary>
        private DataGridViewImageColumn mrImage;
        private ItemControl.SxkButton btnClose;
        private ItemControl.SxkButton btnOK;
    }
}
