using garnoro.view.ItemControl;

namespace garnoro.view
{
    partial class ItemEditImgView
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemEditImgView));
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flPanelLunboParent = new System.Windows.Forms.FlowLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.labelLunBoNum = new System.Windows.Forms.Label();
            this.lable1 = new System.Windows.Forms.Label();
            this.btnAddMoreLunbo = new SxkButton();
            this.btnAddLunbo = new SxkButton();
            this.label4 = new System.Windows.Forms.Label();
            this.flPanelLunbo = new System.Windows.Forms.FlowLayoutPanel();
            this.goodLunboControl1 = new PicControlNew();
            this.flPanelXiangqingParent = new System.Windows.Forms.FlowLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.labelDescNum = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnAddMoreXiangqing = new SxkButton();
            this.btnAddXiangqing = new SxkButton();
            this.label10 = new System.Windows.Forms.Label();
            this.flPanelXiangqing = new System.Windows.Forms.FlowLayoutPanel();
            this.goodXiangqingControl3 = new PicControlNew();
            this.flPanelwhiteImgParent = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.flPWhiteImg = new System.Windows.Forms.FlowLayoutPanel();
            this.goodWhiteImgControl1 = new PicControlNew();
            this.btnCancel = new SxkButton();
            this.btnOk = new SxkButton();
            this.flowLayoutPanel1.SuspendLayout();
            this.flPanelLunboParent.SuspendLayout();
            this.panel3.SuspendLayout();
            this.flPanelLunbo.SuspendLayout();
            this.flPanelXiangqingParent.SuspendLayout();
            this.panel4.SuspendLayout();
            this.flPanelXiangqing.SuspendLayout();
            this.flPanelwhiteImgParent.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flPWhiteImg.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Controls.Add(this.flPanelLunboParent);
            this.flowLayoutPanel1.Controls.Add(this.flPanelXiangqingParent);
            this.flowLayoutPanel1.Controls.Add(this.flPanelwhiteImgParent);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(7, 35);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(954, 509);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // flPanelLunboParent
            // 
            this.flPanelLunboParent.AutoSize = true;
            this.flPanelLunboParent.Controls.Add(this.panel3);
            this.flPanelLunboParent.Controls.Add(this.flPanelLunbo);
            this.flPanelLunboParent.Location = new System.Drawing.Point(3, 3);
            this.flPanelLunboParent.Name = "flPanelLunboParent";
            this.flPanelLunboParent.Size = new System.Drawing.Size(917, 266);
            this.flPanelLunboParent.TabIndex = 58;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.labelLunBoNum);
            this.panel3.Controls.Add(this.lable1);
            this.panel3.Controls.Add(this.btnAddMoreLunbo);
            this.panel3.Controls.Add(this.btnAddLunbo);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(911, 29);
            this.panel3.TabIndex = 1;
            // 
            // labelLunBoNum
            // 
            this.labelLunBoNum.AutoSize = true;
            this.labelLunBoNum.ForeColor = System.Drawing.Color.Red;
            this.labelLunBoNum.Location = new System.Drawing.Point(305, 8);
            this.labelLunBoNum.Name = "labelLunBoNum";
            this.labelLunBoNum.Size = new System.Drawing.Size(11, 12);
            this.labelLunBoNum.TabIndex = 94;
            this.labelLunBoNum.Text = "0";
            // 
            // lable1
            // 
            this.lable1.AutoSize = true;
            this.lable1.ForeColor = System.Drawing.Color.Red;
            this.lable1.Location = new System.Drawing.Point(242, 8);
            this.lable1.Name = "lable1";
            this.lable1.Size = new System.Drawing.Size(65, 12);
            this.lable1.TabIndex = 93;
            this.lable1.Text = "图片数量：";
            // 
            // btnAddMoreLunbo
            // 
            this.btnAddMoreLunbo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddMoreLunbo.BackgroundImage")));
            this.btnAddMoreLunbo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddMoreLunbo.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnAddMoreLunbo.FlatAppearance.BorderSize = 0;
            this.btnAddMoreLunbo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAddMoreLunbo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAddMoreLunbo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddMoreLunbo.ForeColor = System.Drawing.Color.White;
            this.btnAddMoreLunbo.Location = new System.Drawing.Point(714, 3);
            this.btnAddMoreLunbo.Name = "btnAddMoreLunbo";
            this.btnAddMoreLunbo.Size = new System.Drawing.Size(101, 23);
            this.btnAddMoreLunbo.TabIndex = 92;
            this.btnAddMoreLunbo.Tag = 0;
            this.btnAddMoreLunbo.Text = "批量添加轮播图";
            this.btnAddMoreLunbo.UseVisualStyleBackColor = true;
            this.btnAddMoreLunbo.Click += new System.EventHandler(this.btnAddMoreLunbo_Click);
            // 
            // btnAddLunbo
            // 
            this.btnAddLunbo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddLunbo.BackgroundImage")));
            this.btnAddLunbo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddLunbo.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnAddLunbo.FlatAppearance.BorderSize = 0;
            this.btnAddLunbo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAddLunbo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAddLunbo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddLunbo.ForeColor = System.Drawing.Color.White;
            this.btnAddLunbo.Location = new System.Drawing.Point(833, 3);
            this.btnAddLunbo.Name = "btnAddLunbo";
            this.btnAddLunbo.Size = new System.Drawing.Size(75, 23);
            this.btnAddLunbo.TabIndex = 91;
            this.btnAddLunbo.Tag = 0;
            this.btnAddLunbo.Text = "添加轮播图";
            this.btnAddLunbo.UseVisualStyleBackColor = true;
            this.btnAddLunbo.Click += new System.EventHandler(this.btnAddLunbo_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(5, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(233, 14);
            this.label4.TabIndex = 65;
            this.label4.Text = "商品轮播图(点击图片可替换图片)";
            // 
            // flPanelLunbo
            // 
            this.flPanelLunbo.AutoSize = true;
            this.flPanelLunbo.Controls.Add(this.goodLunboControl1);
            this.flPanelLunbo.Location = new System.Drawing.Point(3, 38);
            this.flPanelLunbo.Name = "flPanelLunbo";
            this.flPanelLunbo.Size = new System.Drawing.Size(166, 225);
            this.flPanelLunbo.TabIndex = 4;
            // 
            // goodLunboControl1
            // 
            this.goodLunboControl1.Location = new System.Drawing.Point(3, 3);
            this.goodLunboControl1.Name = "picControlNew1";
            this.goodLunboControl1.Size = new System.Drawing.Size(160, 219);
            this.goodLunboControl1.TabIndex = 0;
            // 
            // flPanelXiangqingParent
            // 
            this.flPanelXiangqingParent.AutoSize = true;
            this.flPanelXiangqingParent.Controls.Add(this.panel4);
            this.flPanelXiangqingParent.Controls.Add(this.flPanelXiangqing);
            this.flPanelXiangqingParent.Location = new System.Drawing.Point(3, 275);
            this.flPanelXiangqingParent.Name = "flPanelXiangqingParent";
            this.flPanelXiangqingParent.Size = new System.Drawing.Size(917, 247);
            this.flPanelXiangqingParent.TabIndex = 59;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.labelDescNum);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.btnAddMoreXiangqing);
            this.panel4.Controls.Add(this.btnAddXiangqing);
            this.panel4.Controls.Add(this.label10);
            this.panel4.Location = new System.Drawing.Point(3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(911, 29);
            this.panel4.TabIndex = 1;
            // 
            // labelDescNum
            // 
            this.labelDescNum.AutoSize = true;
            this.labelDescNum.ForeColor = System.Drawing.Color.Red;
            this.labelDescNum.Location = new System.Drawing.Point(318, 8);
            this.labelDescNum.Name = "labelDescNum";
            this.labelDescNum.Size = new System.Drawing.Size(11, 12);
            this.labelDescNum.TabIndex = 95;
            this.labelDescNum.Text = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(251, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 94;
            this.label1.Text = "图片数量：";
            // 
            // btnAddMoreXiangqing
            // 
            this.btnAddMoreXiangqing.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddMoreXiangqing.BackgroundImage")));
            this.btnAddMoreXiangqing.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddMoreXiangqing.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnAddMoreXiangqing.FlatAppearance.BorderSize = 0;
            this.btnAddMoreXiangqing.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAddMoreXiangqing.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAddMoreXiangqing.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddMoreXiangqing.ForeColor = System.Drawing.Color.White;
            this.btnAddMoreXiangqing.Location = new System.Drawing.Point(714, 3);
            this.btnAddMoreXiangqing.Name = "btnAddMoreXiangqing";
            this.btnAddMoreXiangqing.Size = new System.Drawing.Size(101, 23);
            this.btnAddMoreXiangqing.TabIndex = 93;
            this.btnAddMoreXiangqing.Tag = 0;
            this.btnAddMoreXiangqing.Text = "批量添加详情图";
            this.btnAddMoreXiangqing.UseVisualStyleBackColor = true;
            this.btnAddMoreXiangqing.Click += new System.EventHandler(this.btnAddMoreXiangqing_Click);
            // 
            // btnAddXiangqing
            // 
            this.btnAddXiangqing.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddXiangqing.BackgroundImage")));
            this.btnAddXiangqing.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddXiangqing.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnAddXiangqing.FlatAppearance.BorderSize = 0;
            this.btnAddXiangqing.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAddXiangqing.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAddXiangqing.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddXiangqing.ForeColor = System.Drawing.Color.White;
            this.btnAddXiangqing.Location = new System.Drawing.Point(833, 3);
            this.btnAddXiangqing.Name = "btnAddXiangqing";
            this.btnAddXiangqing.Size = new System.Drawing.Size(75, 23);
            this.btnAddXiangqing.TabIndex = 92;
            this.btnAddXiangqing.Tag = 0;
            this.btnAddXiangqing.Text = "添加详情图";
            this.btnAddXiangqing.UseVisualStyleBackColor = true;
            this.btnAddXiangqing.Click += new System.EventHandler(this.btnAddXiangqing_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(12, 8);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(233, 14);
            this.label10.TabIndex = 65;
            this.label10.Text = "商品详情图(点击图片可替换图片)";
            // 
            // flPanelXiangqing
            // 
            this.flPanelXiangqing.AutoSize = true;
            this.flPanelXiangqing.Controls.Add(this.goodXiangqingControl3);
            this.flPanelXiangqing.Location = new System.Drawing.Point(3, 38);
            this.flPanelXiangqing.Name = "flPanelXiangqing";
            this.flPanelXiangqing.Size = new System.Drawing.Size(168, 206);
            this.flPanelXiangqing.TabIndex = 3;
            // 
            // goodXiangqingControl3
            // 
            this.goodXiangqingControl3.Location = new System.Drawing.Point(4, 4);
            this.goodXiangqingControl3.Margin = new System.Windows.Forms.Padding(4);
            this.goodXiangqingControl3.Name = "picControl3";
            this.goodXiangqingControl3.Size = new System.Drawing.Size(160, 198);
            this.goodXiangqingControl3.TabIndex = 2;
            // 
            // flPanelwhiteImgParent
            // 
            this.flPanelwhiteImgParent.Controls.Add(this.panel1);
            this.flPanelwhiteImgParent.Controls.Add(this.flPWhiteImg);
            this.flPanelwhiteImgParent.Location = new System.Drawing.Point(3, 528);
            this.flPanelwhiteImgParent.Name = "flPanelwhiteImgParent";
            this.flPanelwhiteImgParent.Size = new System.Drawing.Size(917, 247);
            this.flPanelwhiteImgParent.TabIndex = 60;
            this.flPanelwhiteImgParent.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(911, 29);
            this.panel1.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(7, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(203, 14);
            this.label2.TabIndex = 66;
            this.label2.Text = "白底图(点击图片可替换图片)";
            // 
            // flPWhiteImg
            // 
            this.flPWhiteImg.Controls.Add(this.goodWhiteImgControl1);
            this.flPWhiteImg.Location = new System.Drawing.Point(3, 38);
            this.flPWhiteImg.Name = "flPWhiteImg";
            this.flPWhiteImg.Size = new System.Drawing.Size(171, 209);
            this.flPWhiteImg.TabIndex = 3;
            // 
            // goodWhiteImgControl1
            // 
            this.goodWhiteImgControl1.Location = new System.Drawing.Point(3, 3);
            this.goodWhiteImgControl1.Name = "picControl1";
            this.goodWhiteImgControl1.Size = new System.Drawing.Size(160, 198);
            this.goodWhiteImgControl1.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(885, 552);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Tag = 0;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOk.BackgroundImage")));
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOk.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnOk.FlatAppearance.BorderSize = 0;
            this.btnOk.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Location = new System.Drawing.Point(795, 552);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 5;
            this.btnOk.Tag = 0;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // ItemEditImgView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(968, 583);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.flowLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "ItemEditImgView";
            this.Text = "编辑商品图片";
            this.Load += new System.EventHandler(this.ItemEditImgView_Load);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flPanelLunboParent.ResumeLayout(false);
            this.flPanelLunboParent.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.flPanelLunbo.ResumeLayout(false);
            this.flPanelXiangqingParent.ResumeLayout(false);
            this.flPanelXiangqingParent.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.flPanelXiangqing.ResumeLayout(false);
            this.flPanelwhiteImgParent.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flPWhiteImg.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flPanelLunboParent;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label labelLunBoNum;
        private System.Windows.Forms.Label lable1;
        private garnoro.view.ItemControl.SxkButton btnAddMoreLunbo;
        private garnoro.view.ItemControl.SxkButton btnAddLunbo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.FlowLayoutPanel flPanelLunbo;
        private PicControlNew goodLunboControl1;
        private System.Windows.Forms.FlowLayoutPanel flPanelXiangqingParent;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label labelDescNum;
        private System.Windows.Forms.Label label1;
        private garnoro.view.ItemControl.SxkButton btnAddMoreXiangqing;
        private garnoro.view.ItemControl.SxkButton btnAddXiangqing;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.FlowLayoutPanel flPanelXiangqing;
        private garnoro.view.ItemControl.PicControlNew goodXiangqingControl3;
        private garnoro.view.ItemControl.SxkButton btnOk;
        private garnoro.view.ItemControl.SxkButton btnCancel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.FlowLayoutPanel flPWhiteImg;
        private PicControlNew goodWhiteImgControl1;
        private System.Windows.Forms.FlowLayoutPanel flPanelwhiteImgParent;
    }
}
