/*
 * A picture tile control: a zoomed 160x160 picture box, a delete icon in its top-right corner, and
 * move, view and white-background buttons below it. Clicks on the picture, the delete icon and the
 * move and white-background buttons are passed straight to the matching public events, so the
 * owning form decides what they do. Only the view button acts here, opening an ImageView dialog on
 * the current path. The image path is stored in, and read back from, the picture box's
 * ImageLocation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using garnoro.Properties;

namespace garnoro.view.ItemControl
{
    public class PicControlNew : UserControl
    {
        public delegate void btnToLeftClickHandle(object sender, EventArgs e);
        public event btnToLeftClickHandle btnToLeftClicked;
        public delegate void btnToRightClickHandle(object sender, EventArgs e);
        public event btnToRightClickHandle btnToRightClicked;
        public delegate void btnCreateWhiteImgHandle(object sender, EventArgs e);
        public event btnCreateWhiteImgHandle btnCreateWhiteImgClicked;
        public delegate void picBoxClickHandle(object sender, EventArgs e);
        public event picBoxClickHandle picBoxClicked;
        public delegate void picDelClickHandle(object sender, EventArgs e);
        public event picDelClickHandle picDelClicked;

        private System.ComponentModel.IContainer components = null;
        private PictureBox picBox;
        private Button btnToLeft;
        private Button btnToRight;
        private PictureBox picDel;
        private Button btnShowImg;
        private Button btnCreateWhiteImg;

        public PicControlNew()
        {
            InitializeComponent();
        }

        public void SetWidth(int num)
        {
            Width = num;
            // Keeps the delete icon 22 pixels in from the right edge, e.g. width 160 puts it at x
            // 138.
            picDel.Location = new Point(num - 22, 0);
        }

        public void SetHeight(int num)
        {
            // Child controls keep their designer positions and are not moved to fit.
            Height = num;
        }

        /// <summary>
        /// Sets the image shown in the picturebox
        /// </summary>
        /// <param name="url">an image url</param>
        public void SetLocation(string url)
        {
            // Loading from ImageLocation replaces the placeholder image that the designer set.
            picBox.ImageLocation = url;
        }

        public string GetImg()
        {
            // Returns null until SetLocation is called, because the designer sets Image, not
            // ImageLocation.
            return picBox.ImageLocation;
        }


        private void btnToLeft_Click(object sender, EventArgs e)
        {
            // The null check stops a NullReferenceException when nothing is subscribed, and the
            // sender passed on is the button, not this control.
            if (btnToLeftClicked != null)
                btnToLeftClicked(sender, e);
        }

        private void btnToRight_Click(object sender, EventArgs e)
        {
            if (btnToRightClicked != null)
                btnToRightClicked(sender, e);
        }

        private void btnCreateWhiteImg_Click(object sender, EventArgs e)
        {
            if(btnCreateWhiteImgClicked != null)
                btnCreateWhiteImgClicked(sender, e);
        }

        private void picBox_Click(object sender, EventArgs e)
        {
            if(picBoxClicked != null)
                picBoxClicked(sender, e);
        }

        private void picDel_Click(object sender, EventArgs e)
        {
            if(picDelClicked != null)
                picDelClicked(sender, e);
        }

        private void btnShowImg_Click(object sender, EventArgs e)
        {
            // Tests ImageLocation rather than Image, so the placeholder picture counts as empty.
            if (!string.IsNullOrEmpty(picBox.ImageLocation))
            {
                ImageView openimg = new ImageView(picBox.ImageLocation);
                // Modal, so this handler blocks until the viewer is closed.
                openimg.ShowDialog();
            }
            else
            {
                MessageBox.Show("当前图片为空");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnToLeft = new Button();
            this.btnToRight = new Button();
            this.picBox = new PictureBox();
            this.picDel = new PictureBox();
            this.btnShowImg = new Button();
            this.btnCreateWhiteImg = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDel)).BeginInit();
            this.SuspendLayout();
            // 
            // btnToLeft
            // 
            this.btnToLeft.Location = new Point(0, 166);
            this.btnToLeft.Name = "btnToLeft";
            this.btnToLeft.Size = new Size(52, 23);
            this.btnToLeft.TabIndex = 1;
            this.btnToLeft.Text = "向前移";
            this.btnToLeft.UseVisualStyleBackColor = true;
            this.btnToLeft.Click += new EventHandler(this.btnToLeft_Click);
            // 
            // btnToRight
            // 
            this.btnToRight.Location = new Point(105, 166);
            this.btnToRight.Name = "btnToRight";
            this.btnToRight.Size = new Size(52, 23);
            this.btnToRight.TabIndex = 2;
            this.btnToRight.Text = "向后移";
            this.btnToRight.UseVisualStyleBackColor = true;
            this.btnToRight.Click += new EventHandler(this.btnToRight_Click);
            // 
            // picBox
            // 
            this.picBox.Image = Resources.添加图片;
            this.picBox.Location = new Point(0, 0);
            this.picBox.Name = "picBox";
            this.picBox.Size = new Size(160, 160);
            this.picBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.picBox.TabIndex = 0;
            this.picBox.TabStop = false;
            this.picBox.Click += new EventHandler(this.picBox_Click);
            // 
            // picDel
            // 
            this.picDel.Image = Resources.删除;
            this.picDel.Location = new Point(135, 1);
            this.picDel.Name = "picDel";
            this.picDel.Size = new Size(24, 24);
            this.picDel.SizeMode = PictureBoxSizeMode.Zoom;
            this.picDel.TabIndex = 3;
            this.picDel.TabStop = false;
            this.picDel.Click += new EventHandler(this.picDel_Click);
            // 
            // btnShowImg
            // 
            this.btnShowImg.Location = new Point(58, 166);
            this.btnShowImg.Name = "btnShowImg";
            this.btnShowImg.Size = new Size(41, 23);
            this.btnShowImg.TabIndex = 4;
            this.btnShowImg.Text = "查看";
            this.btnShowImg.UseVisualStyleBackColor = true;
            this.btnShowImg.Click += new EventHandler(this.btnShowImg_Click);
            // 
            // btnCreateWhiteImg
            // 
            this.btnCreateWhiteImg.Enabled = false;
            this.btnCreateWhiteImg.Location = new Point(30, 193);
            this.btnCreateWhiteImg.Name = "btnCreateWhiteImg";
            this.btnCreateWhiteImg.Size = new Size(100, 23);
            this.btnCreateWhiteImg.TabIndex = 5;
            this.btnCreateWhiteImg.Text = "生成白底图";
            this.btnCreateWhiteImg.UseVisualStyleBackColor = true;
            this.btnCreateWhiteImg.Click += new EventHandler(this.btnCreateWhiteImg_Click);
            // 
            // PicControlNew
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btnCreateWhiteImg);
            this.Controls.Add(this.btnShowImg);
            this.Controls.Add(this.picDel);
            this.Controls.Add(this.btnToRight);
            this.Controls.Add(this.btnToLeft);
            this.Controls.Add(this.picBox);
            this.Name = "PicControlNew";
            this.Size = new Size(160, 219);
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDel)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
