/*
 * A fixed-size dialog that shows one image. Clicking the image opens a web page in the default
 * browser, and the close button saves the do-not-show-again checkbox before closing the window.
 */
using CCWin;
using garnoro.common;
using garnoro.service;
using garnoro.view.ItemControl;
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace garnoro.view
{
	public class AdvertSPYHView : Skin_Mac
	{
		private System.ComponentModel.IContainer components = null;

		private PictureBox pictureBox1;
		private CheckBox ckbNotShow;
		private SxkButton btnCancel;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AdvertSPYHView()
		{
			InitializeComponent();
			// Icon and caption colours come from CommonData after InitializeComponent, so they
			// replace any values the designer code set.
			this.Icon = CommonData.Icon;
			this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
			this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void pictureBox1_Click(object sender, EventArgs e)
		{
			CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser("https://shop-optimizer.example/shop/auth");
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnCancel_Click(object sender, EventArgs e)
		{
            // The key is "ShowSPYHAdvert" plus 1.ToString(), i.e. "ShowSPYHAdvert1", in the Config
            // section; the value is the checkbox state converted by DataConvert.ToString.
            ConfigUtil.SaveUserConfig("Config", "ShowSPYHAdvert" + 1.ToString(), CommonUtil.DataConvert.ToString(ckbNotShow.Checked));
            this.Close();
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvertSPYHView));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.ckbNotShow = new System.Windows.Forms.CheckBox();
			this.btnCancel = new garnoro.view.ItemControl.SxkButton();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(12, 36);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(800, 600);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
			// 
			// ckbNotShow
			// 
			this.ckbNotShow.AutoSize = true;
			this.ckbNotShow.Location = new System.Drawing.Point(12, 652);
			this.ckbNotShow.Name = "ckbNotShow";
			this.ckbNotShow.Size = new System.Drawing.Size(96, 16);
			this.ckbNotShow.TabIndex = 10;
			this.ckbNotShow.Text = "下次不再显示";
			this.ckbNotShow.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
			this.btnCancel.FlatAppearance.BorderSize = 0;
			this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.ForeColor = System.Drawing.Color.White;
			this.btnCancel.Location = new System.Drawing.Point(733, 647);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 11;
			this.btnCancel.Tag = 0;
			this.btnCancel.Text = "关闭";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// AdvertSPYHView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(826, 678);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.ckbNotShow);
			this.Controls.Add(this.pictureBox1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AdvertSPYHView";
			this.Text = "大侠商品优化网页版";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
