/*
 * A WinForms dialog in which the user assembles a row of uploaded images and picks a batch mode
 * and insert or replace position for them. Images are picked with a file dialog and, when tpye is
 * 0, must be 1:1 or 3:4. Each is uploaded through ItemImgReplaceOrAddService.UpdatePic for shopId,
 * and the returned path becomes a PicControlNew tile in flPanelLunbo. The tiles can be replaced,
 * deleted or swapped left and right. Btn_Start_Click validates the position, fills ImageList, Type
 * and Num in tile order, and sets DialogResult to OK, so the caller should read those properties
 * only after an OK result.
 */
using garnoro.common;
using garnoro.service;
using garnoro.view.ItemControl;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace garnoro.view
{
    public class ItemImgReplaceOrAddView : CCWin.Skin_Mac
    {
        /// <summary>
        /// Chosen by the caller: 0 preselects batch replace in the Load handler, and any other
        /// value preselects batch add.
        /// </summary>
        private int operateType = -1;
        /// <summary>
        /// Passed to every UpdatePic call.
        /// </summary>
        private int shopId = -1;
        /// <summary>
        /// When 0, picked images must be square or 3:4; when 1, the position limit in
        /// Btn_Start_Click is 50 instead of 10.
        /// </summary>
        private int tpye = 0;
        private ItemImgReplaceOrAddService itemService = null;
        private IList<string> imageList = null;

        /// <summary>
        /// Output: 0 means from the front, 1 from the end, and 2 at the position in Num. Set only
        /// by Btn_Start_Click.
        /// </summary>
        private int selectType;
        /// <summary>
        /// Output: the 1-based position typed by the user, or 0 when a front or end option is
        /// chosen.
        /// </summary>
        private int num;

        /// <summary>
        /// Designer container released in Dispose; InitializeComponent never assigns it here, so it
        /// stays null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel flPanelLunboParent;
        private System.Windows.Forms.Panel panel3;
        private SxkButton btnAddMoreImg;
        private SxkButton btnAddImg;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.FlowLayoutPanel flPanelLunbo;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioBatchAdd;
        private System.Windows.Forms.RadioButton radioBatchReplace;
        private SxkButton btnClose;
        private SxkButton btnStart;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtReplaceNum;
        private System.Windows.Forms.RadioButton radioMiddleReplace;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtAddNum;
        private System.Windows.Forms.RadioButton radioMiddleAdd;
        private System.Windows.Forms.RadioButton radioEnd;
        private System.Windows.Forms.RadioButton radioPre;

        /// <summary>
        /// Output list of image paths in on-screen tile order, filled just before DialogResult
        /// becomes OK.
        /// </summary>
        public IList<string> ImageList
        {
            get { return imageList; }
            set { imageList = value; }
        }


        public int Type
        {
            get { return selectType; }
            set { selectType = value; }
        }

        public int Num
        {
            get { return num; }
            set { num = value; }
        }

        /// <summary>
        /// type is stored in tpye, and operateType is applied only later in the Load handler.
        /// InitializeComponent must run first so the caption colours and icon set here are not
        /// overwritten.
        /// </summary>
        public ItemImgReplaceOrAddView(int type, int operateType, int shopId)
        {
            InitializeComponent();
            this.operateType = operateType;
            this.shopId = shopId;
            this.tpye = type;
            itemService = new ItemImgReplaceOrAddService();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
        }


        /// <summary>
        /// The designer leaves both batch radios unchecked, so this is where one of them gets
        /// selected.
        /// </summary>
        private void ItemImgReplaceOrAddView_Load(object sender, EventArgs e)
        {
            if (this.operateType == 0)
            {
                this.radioBatchReplace.Checked = true;
                this.radioBatchAdd.Checked = false;
            }
            else
            {
                this.radioBatchAdd.Checked = true;
                this.radioBatchReplace.Checked = false;
            }

        }

        private void btnAddMoreImg_Click(object sender, EventArgs e)
        {
            this.addImg(1);
        }

        private void btnAddImg_Click(object D, EventArgs e)
        {
            this.addImg(0);
        }
        /// <summary>
        /// type 1 allows multi-select and type 0 allows a single file. All per-file failures are
        /// gathered in str and shown in one message box at the end, so a bad file does not stop the
        /// rest of a batch.
        /// </summary>
        private void addImg(int type)
        {
            string str = "";
            System.Windows.Forms.OpenFileDialog ofdlg = new OpenFileDialog();
            //设置过滤器
            ofdlg.Filter = "所有图片类型|*.jpeg;*.jpg;*.png;" +
                           "|jpg(*.jpg)|*.jpg" +
                           "|png(*.png)|*.png" +
                           "|jpeg(*.jpeg)|*.jpeg";
            // Only the batch-add button (type 1) lets several files be chosen at once.
            ofdlg.Multiselect = type == 1;
            //显示打开文件的窗口
            if (ofdlg.ShowDialog() == System.Windows.Forms.DialogResult.OK
                && ofdlg.FileNames.Length > 0)
            {
                foreach (var fileName in ofdlg.FileNames)
                {
                    string path = "";
                    if (System.IO.File.Exists(fileName))
                    {
                        if(this.tpye==0)
                        {
                            System.Drawing.Image img = ImageUtil.GetImg(fileName);
                            if(img!=null)
                            {
                                // Accepts width equal to height, or width/height exactly 0.75. For
                                // example, 750x1000 gives 0.75 and passes, while 800x600 gives
                                // 1.333 and is rejected.
                                if(img.Width != img.Height && ((double)img.Width / img.Height) != 0.75)
                                {
                                    str += fileName + "：添加失败，轮播图宽高比例必须为1:1或3:4\r\n";
                                    // The image is disposed on both branches, so the file is not
                                    // kept open by the check.
                                    img.Dispose();
                                    img = null;
                                    continue;
                                }
                                img.Dispose();
                                img = null;
                            }
                        }

                        
                        string filename = fileName;
                        string msg = "";
                        // The returned path, not the local file name, becomes the tile's image
                        // location. A null or empty result counts as failure, and msg, when not
                        // empty, replaces the generic failure text.
                        path = this.itemService.UpdatePic(filename, this.shopId, out msg);

                        if (string.IsNullOrEmpty(path))
                        {
                            str += fileName + "：" + (string.IsNullOrEmpty(msg) ? "添加失败" : msg) + "\r\n";
                            continue;
                        }
                    }



                    // Each tile is 160x200, and its four events are routed to this form's handlers
                    // so tiles can edit the shared flPanelLunbo order.
                    PicControlNew pic = new PicControlNew();
                    pic.SetWidth(160);
                    pic.SetHeight(200);
                    pic.SetLocation(path);
                    pic.picDelClicked += pic_picDelClicked;
                    pic.picBoxClicked += pic_picBoxClicked;
                    pic.btnToLeftClicked += pic_btnToLeftClicked;
                    pic.btnToRightClicked += pic_btnToRightClicked;
                    flPanelLunbo.Controls.Add(pic);
                }
            }

            if(!string.IsNullOrEmpty(str))
            {
                System.Windows.Forms.MessageBox.Show(str);
            }
            
        }

        /// <summary>
        /// Swaps image locations with the next PicControlNew in the panel instead of moving
        /// controls, so the tile objects stay in place while their pictures trade places. If the
        /// clicked tile is last, the loop ends without a swap.
        /// </summary>
        void pic_btnToRightClicked(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            if (btn != null)
            {
                PicControlNew pic = btn.Parent as PicControlNew;
                if (pic != null)
                {
                    pic.GetImg();
                    FlowLayoutPanel parent = pic.Parent as FlowLayoutPanel;
                    if (parent != null)
                    {
                        // Becomes true once the clicked tile is passed, so the first tile after it
                        // is the swap partner.
                        bool isCurrent = false;
                        foreach (var control in parent.Controls)
                        {
                            PicControlNew current = control as PicControlNew;
                            if (current != null)
                            {
                                if (current == pic)
                                {
                                    isCurrent = true;
                                    continue;
                                }
                                else if (isCurrent)
                                {
                                    var path = current.GetImg();
                                    current.SetLocation(pic.GetImg());
                                    pic.SetLocation(path);
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors the right move: cachePic ends up holding the tile just before the clicked one,
        /// and their locations are swapped. On the first tile cachePic is still null, so nothing
        /// changes.
        /// </summary>
        void pic_btnToLeftClicked(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            if (btn != null)
            {
                PicControlNew pic = btn.Parent as PicControlNew;
                if (pic != null)
                {
                    pic.GetImg();
                    FlowLayoutPanel parent = pic.Parent as FlowLayoutPanel;
                    if (parent != null)
                    {
                        PicControlNew cachePic = null;
                        foreach (var control in parent.Controls)
                        {
                            PicControlNew current = control as PicControlNew;
                            if (current != null)
                            {
                                if (current == pic)
                                {
                                    if (cachePic != null)
                                    {
                                        var path = current.GetImg();
                                        current.SetLocation(cachePic.GetImg());
                                        cachePic.SetLocation(path);
                                    }

                                    // The loop stops at the clicked tile because later tiles are
                                    // irrelevant to a left move.
                                    break;
                                }
                                else
                                {
                                    cachePic = current;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the picture of one existing tile, using the same aspect check and upload as
        /// addImg. On any failure the old image stays and a message is shown.
        /// </summary>
        void pic_picBoxClicked(object sender, EventArgs e)
        {
            System.Windows.Forms.PictureBox pictureBox = sender as System.Windows.Forms.PictureBox;
            if (pictureBox != null)
            {
                System.Windows.Forms.OpenFileDialog ofdlg = new OpenFileDialog();
                //设置过滤器
                ofdlg.Filter = "所有图片类型|*.jpeg;*.jpg;*.png;" +
                               "|jpg(*.jpg)|*.jpg" +
                               "|png(*.png)|*.png" +
                               "|jpeg(*.jpeg)|*.jpeg";
                //显示打开文件的窗口
                if (ofdlg.ShowDialog() == System.Windows.Forms.DialogResult.OK
                    && System.IO.File.Exists(ofdlg.FileName))
                {
                    var imagePath = ofdlg.FileName;
                    if (this.tpye == 0)
                    {
                        System.Drawing.Image img = ImageUtil.GetImg(imagePath);
                        if (img != null)
                        {
                            if (img.Width != img.Height && ((double)img.Width / img.Height) != 0.75)
                            {
                                string fileName = imagePath + "：替换失败，轮播图宽高比例必须为1:1或3:4\r\n";
                                img.Dispose();
                                img = null;
                                System.Windows.Forms.MessageBox.Show(fileName);
                                return;
                            }
                            img.Dispose();
                            img = null;
                        }
                    }
                    string filename = imagePath;
                    string msg = "";
                    string path = this.itemService.UpdatePic(filename, this.shopId, out msg);

                    if (string.IsNullOrEmpty(path))
                    {
                        System.Windows.Forms.MessageBox.Show("替换失败" + (string.IsNullOrEmpty(msg) ? "" : "，" + msg));
                        return;
                    }
                    else
                    {
                        // Only the PictureBox location changes; the tile's order in flPanelLunbo
                        // is untouched.
                        pictureBox.ImageLocation = path;
                    }
                }
            }
        }

        void pic_picDelClicked(object sender, EventArgs e)
        {
            System.Windows.Forms.PictureBox pictureBox = sender as System.Windows.Forms.PictureBox;
            if (pictureBox != null)
            {
                // The sender is the PictureBox inside a PicControlNew. Its grandparent is the panel,
                // so the whole tile is removed.
                pictureBox.Parent.Parent.Controls.Remove(pictureBox.Parent);
            }
        }


        /// <summary>
        /// Collects the user's choices into the public properties and closes the dialog through
        /// DialogResult. Any validation failure returns early and leaves the dialog open.
        /// </summary>
        private void Btn_Start_Click(object sender, EventArgs e)
        {
            int number = 0;
            // The allowed position is 1 to maxCount-1. With tpye 0 that is 1 to 9, so 10 is
            // rejected; with tpye 1 it is 1 to 49.
            int maxCount = this.tpye == 1 ? 50 : 10;
            if (this.radioBatchReplace.Checked)
            {
                // The replace textbox is read only when batch replace is selected, and the add
                // textbox only when batch add is selected; otherwise number stays 0.
                if (this.radioMiddleReplace.Checked)
                {
                    number = CommonUtil.DataConvert.ToInt(this.txtReplaceNum.Text);
                    if (number <= 0 || number >= maxCount)
                    {
                        System.Windows.Forms.MessageBox.Show("图片位置不能小于等于0或者大于等于" + maxCount.ToString() + "！");
                        return;
                    }
                }
            }
            else if (this.radioBatchAdd.Checked)
            {
                if (this.radioMiddleAdd.Checked)
                {
                    number = CommonUtil.DataConvert.ToInt(this.txtAddNum.Text);
                    if (number <= 0 || number >= maxCount)
                    {
                        System.Windows.Forms.MessageBox.Show("图片位置不能小于等于0或者大于等于" + maxCount.ToString() + "！");
                        return;
                    }
                }
            }
            // The four position radios share groupBox3, so at most one is checked. If none is,
            // Type keeps its previous value.
            if (this.radioPre.Checked)
            {
                this.Type = 0;
            }
            else if (this.radioEnd.Checked)
            {
                this.Type = 1;
            }
            else if (this.radioMiddleAdd.Checked || this.radioMiddleReplace.Checked)
            {
                this.Type = 2;
            }

            this.Num = number;

            IList<string> imgList = new List<string>();
            // Reads the paths in Controls order, which is the order the left and right buttons
            // maintain.
            foreach (var control in flPanelLunbo.Controls)
            {
                PicControlNew current = control as PicControlNew;
                if (current != null)
                {
                    imgList.Add(current.GetImg());
                }
            }

            // An empty panel cancels the start, so ImageList is never handed back empty.
            if (imgList == null || imgList.Count <= 0)
            {
                System.Windows.Forms.MessageBox.Show("请先添加图片");
                return;
            }

            this.ImageList = imgList;

            // Setting DialogResult closes a form shown with ShowDialog and returns OK to the
            // caller.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;

        }

        /// <summary>
        /// Cancel tells the caller to ignore ImageList, Type and Num.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Releases the designer container when present, then the base form's resources.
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
        /// Builds two areas: the top bordered flow panel holds the add buttons and flPanelLunbo,
        /// which auto-sizes around the image tiles, and the lower group box holds the batch-mode
        /// radios, the position radios with their number textboxes, and the start and close
        /// buttons. radioPre starts checked, so the front position is the default.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemImgReplaceOrAddView));
            this.flPanelLunboParent = new System.Windows.Forms.FlowLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnAddMoreImg = new SxkButton();
            this.btnAddImg = new SxkButton();
            this.label4 = new System.Windows.Forms.Label();
            this.flPanelLunbo = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtReplaceNum = new System.Windows.Forms.TextBox();
            this.radioMiddleReplace = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtAddNum = new System.Windows.Forms.TextBox();
            this.radioMiddleAdd = new System.Windows.Forms.RadioButton();
            this.radioEnd = new System.Windows.Forms.RadioButton();
            this.radioPre = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioBatchReplace = new System.Windows.Forms.RadioButton();
            this.radioBatchAdd = new System.Windows.Forms.RadioButton();
            this.btnClose = new SxkButton();
            this.btnStart = new SxkButton();
            this.flPanelLunboParent.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // flPanelLunboParent
            // 
            this.flPanelLunboParent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flPanelLunboParent.Controls.Add(this.panel3);
            this.flPanelLunboParent.Controls.Add(this.flPanelLunbo);
            this.flPanelLunboParent.Location = new System.Drawing.Point(7, 35);
            this.flPanelLunboParent.Name = "flPanelLunboParent";
            this.flPanelLunboParent.Size = new System.Drawing.Size(922, 251);
            this.flPanelLunboParent.TabIndex = 57;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnAddMoreImg);
            this.panel3.Controls.Add(this.btnAddImg);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(911, 29);
            this.panel3.TabIndex = 1;
            // 
            // btnAddMoreImg
            // 
            this.btnAddMoreImg.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddMoreImg.BackgroundImage")));
            this.btnAddMoreImg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddMoreImg.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.btnAddMoreImg.FlatAppearance.BorderSize = 0;
            this.btnAddMoreImg.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAddMoreImg.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAddMoreImg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddMoreImg.ForeColor = System.Drawing.Color.White;
            this.btnAddMoreImg.Location = new System.Drawing.Point(712, 3);
            this.btnAddMoreImg.Name = "btnAddMoreImg";
            this.btnAddMoreImg.Size = new System.Drawing.Size(101, 23);
            this.btnAddMoreImg.TabIndex = 92;
            this.btnAddMoreImg.Tag = 0;
            this.btnAddMoreImg.Text = "批量添加图片";
            this.btnAddMoreImg.UseVisualStyleBackColor = true;
            this.btnAddMoreImg.Click += new System.EventHandler(this.btnAddMoreImg_Click);
            // 
            // btnAddImg
            // 
            this.btnAddImg.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddImg.BackgroundImage")));
            this.btnAddImg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddImg.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.btnAddImg.FlatAppearance.BorderSize = 0;
            this.btnAddImg.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAddImg.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAddImg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddImg.ForeColor = System.Drawing.Color.White;
            this.btnAddImg.Location = new System.Drawing.Point(829, 3);
            this.btnAddImg.Name = "btnAddImg";
            this.btnAddImg.Size = new System.Drawing.Size(75, 23);
            this.btnAddImg.TabIndex = 91;
            this.btnAddImg.Tag = 0;
            this.btnAddImg.Text = "添加图片";
            this.btnAddImg.UseVisualStyleBackColor = true;
            this.btnAddImg.Click += new System.EventHandler(this.btnAddImg_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(149, 12);
            this.label4.TabIndex = 65;
            this.label4.Text = "图片(点击图片可替换图片)";
            // 
            // flPanelLunbo
            // 
            this.flPanelLunbo.AutoSize = true;
            this.flPanelLunbo.Location = new System.Drawing.Point(3, 38);
            this.flPanelLunbo.Name = "flPanelLunbo";
            this.flPanelLunbo.Size = new System.Drawing.Size(0, 0);
            this.flPanelLunbo.TabIndex = 3;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.btnClose);
            this.groupBox1.Controls.Add(this.btnStart);
            this.groupBox1.Location = new System.Drawing.Point(7, 293);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(922, 216);
            this.groupBox1.TabIndex = 58;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "操作";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.txtReplaceNum);
            this.groupBox3.Controls.Add(this.radioMiddleReplace);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.txtAddNum);
            this.groupBox3.Controls.Add(this.radioMiddleAdd);
            this.groupBox3.Controls.Add(this.radioEnd);
            this.groupBox3.Controls.Add(this.radioPre);
            this.groupBox3.Location = new System.Drawing.Point(7, 71);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(908, 89);
            this.groupBox3.TabIndex = 13;
            this.groupBox3.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(151, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 17;
            this.label2.Text = "张图开始替换";
            // 
            // txtReplaceNum
            // 
            this.txtReplaceNum.Location = new System.Drawing.Point(48, 49);
            this.txtReplaceNum.Name = "txtReplaceNum";
            this.txtReplaceNum.Size = new System.Drawing.Size(100, 21);
            this.txtReplaceNum.TabIndex = 16;
            // 
            // radioMiddleReplace
            // 
            this.radioMiddleReplace.AutoSize = true;
            this.radioMiddleReplace.Location = new System.Drawing.Point(12, 53);
            this.radioMiddleReplace.Name = "radioMiddleReplace";
            this.radioMiddleReplace.Size = new System.Drawing.Size(35, 16);
            this.radioMiddleReplace.TabIndex = 15;
            this.radioMiddleReplace.Text = "从";
            this.radioMiddleReplace.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(457, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 14;
            this.label1.Text = "张图之前";
            // 
            // txtAddNum
            // 
            this.txtAddNum.Location = new System.Drawing.Point(354, 49);
            this.txtAddNum.Name = "txtAddNum";
            this.txtAddNum.Size = new System.Drawing.Size(100, 21);
            this.txtAddNum.TabIndex = 13;
            // 
            // radioMiddleAdd
            // 
            this.radioMiddleAdd.AutoSize = true;
            this.radioMiddleAdd.Location = new System.Drawing.Point(293, 53);
            this.radioMiddleAdd.Name = "radioMiddleAdd";
            this.radioMiddleAdd.Size = new System.Drawing.Size(59, 16);
            this.radioMiddleAdd.TabIndex = 12;
            this.radioMiddleAdd.Text = "添加到";
            this.radioMiddleAdd.UseVisualStyleBackColor = true;
            // 
            // radioEnd
            // 
            this.radioEnd.AutoSize = true;
            this.radioEnd.Location = new System.Drawing.Point(292, 22);
            this.radioEnd.Name = "radioEnd";
            this.radioEnd.Size = new System.Drawing.Size(221, 16);
            this.radioEnd.TabIndex = 11;
            this.radioEnd.Text = "从最后一张图往前替换/添加到最后面";
            this.radioEnd.UseVisualStyleBackColor = true;
            // 
            // radioPre
            // 
            this.radioPre.AutoSize = true;
            this.radioPre.Checked = true;
            this.radioPre.Location = new System.Drawing.Point(11, 20);
            this.radioPre.Name = "radioPre";
            this.radioPre.Size = new System.Drawing.Size(209, 16);
            this.radioPre.TabIndex = 10;
            this.radioPre.TabStop = true;
            this.radioPre.Text = "从第一张图开始替换/添加到最前面";
            this.radioPre.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioBatchReplace);
            this.groupBox2.Controls.Add(this.radioBatchAdd);
            this.groupBox2.Location = new System.Drawing.Point(6, 20);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(909, 45);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            // 
            // radioBatchReplace
            // 
            this.radioBatchReplace.AutoSize = true;
            this.radioBatchReplace.Location = new System.Drawing.Point(12, 20);
            this.radioBatchReplace.Name = "radioBatchReplace";
            this.radioBatchReplace.Size = new System.Drawing.Size(71, 16);
            this.radioBatchReplace.TabIndex = 0;
            this.radioBatchReplace.TabStop = true;
            this.radioBatchReplace.Text = "批量替换";
            this.radioBatchReplace.UseVisualStyleBackColor = true;
            // 
            // radioBatchAdd
            // 
            this.radioBatchAdd.AutoSize = true;
            this.radioBatchAdd.Location = new System.Drawing.Point(105, 20);
            this.radioBatchAdd.Name = "radioBatchAdd";
            this.radioBatchAdd.Size = new System.Drawing.Size(71, 16);
            this.radioBatchAdd.TabIndex = 1;
            this.radioBatchAdd.TabStop = true;
            this.radioBatchAdd.Text = "批量添加";
            this.radioBatchAdd.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClose.BackgroundImage")));
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(836, 177);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 11;
            this.btnClose.Tag = 0;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnStart
            // 
            this.btnStart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnStart.BackgroundImage")));
            this.btnStart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnStart.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.btnStart.FlatAppearance.BorderSize = 0;
            this.btnStart.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnStart.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStart.ForeColor = System.Drawing.Color.White;
            this.btnStart.Location = new System.Drawing.Point(747, 177);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(75, 23);
            this.btnStart.TabIndex = 10;
            this.btnStart.Tag = 0;
            this.btnStart.Text = "开始执行";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.Btn_Start_Click);
            // 
            // ItemImgReplaceOrAddView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(935, 516);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.flPanelLunboParent);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "ItemImgReplaceOrAddView";
            this.Text = "图片批量处理";
            this.Load += new System.EventHandler(this.ItemImgReplaceOrAddView_Load);
            this.flPanelLunboParent.ResumeLayout(false);
            this.flPanelLunboParent.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
