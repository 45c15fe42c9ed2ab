namespace garnoro.view
{
    partial class ItemSplitDetailView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemSplitDetailView));
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txbGoodsname = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.flpSpec = new System.Windows.Forms.FlowLayoutPanel();
            this.flPanelLunboParent = new System.Windows.Forms.FlowLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.flPanelLunbo = new System.Windows.Forms.FlowLayoutPanel();
            this.flPanelXiangqingParent = new System.Windows.Forms.FlowLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.flPanelXiangqing = new System.Windows.Forms.FlowLayoutPanel();
            this.fileSystemWatcher1 = new System.IO.FileSystemWatcher();
            this.specSplitControl = new garnoro.view.ItemControl.SpecSplitControl();
            this.btnAddMoreLunbo = new garnoro.view.ItemControl.SxkButton();
            this.btnAddLunbo = new garnoro.view.ItemControl.SxkButton();
            this.picControl1 = new garnoro.view.ItemControl.PicControlNew();
            this.btnAddMoreXiangqing = new garnoro.view.ItemControl.SxkButton();
            this.btnAddXiangqing = new garnoro.view.ItemControl.SxkButton();
            this.picControl3 = new garnoro.view.ItemControl.PicControlNew();
            this.btnOK = new garnoro.view.ItemControl.SxkButton();
            this.btnCancel = new garnoro.view.ItemControl.SxkButton();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.flpSpec.SuspendLayout();
            this.flPanelLunboParent.SuspendLayout();
            this.panel3.SuspendLayout();
            this.flPanelLunbo.SuspendLayout();
            this.flPanelXiangqingParent.SuspendLayout();
            this.panel4.SuspendLayout();
            this.flPanelXiangqing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel2);
            this.flowLayoutPanel1.Controls.Add(this.flPanelLunboParent);
            this.flowLayoutPanel1.Controls.Add(this.flPanelXiangqingParent);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(7, 35);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(944, 589);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.txbGoodsname);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(917, 30);
            this.panel1.TabIndex = 0;
            // 
            // txbGoodsname
            // 
            this.txbGoodsname.Location = new System.Drawing.Point(74, 6);
            this.txbGoodsname.Name = "txbGoodsname";
            this.txbGoodsname.Size = new System.Drawing.Size(840, 21);
            this.txbGoodsname.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 9;
            this.label1.Text = "商品标题";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.Controls.Add(this.panel2);
            this.flowLayoutPanel2.Controls.Add(this.flpSpec);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 39);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(914, 188);
            this.flowLayoutPanel2.TabIndex = 59;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label2);
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(905, 20);
            this.panel2.TabIndex = 14;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(221, 12);
            this.label2.TabIndex = 13;
            this.label2.Text = "规格(拆分后商品会删除取消选择的规格)";
            // 
            // flpSpec
            // 
            this.flpSpec.AutoSize = true;
            this.flpSpec.Controls.Add(this.specSplitControl);
            this.flpSpec.Location = new System.Drawing.Point(3, 29);
            this.flpSpec.Name = "flpSpec";
            this.flpSpec.Size = new System.Drawing.Size(908, 156);
            this.flpSpec.TabIndex = 14;
            // 
            // flPanelLunboParent
            // 
            this.flPanelLunboParent.AutoSize = true;
            this.flPanelLunboParent.Controls.Add(this.panel3);
            this.flPanelLunboParent.Controls.Add(this.flPanelLunbo);
            this.flPanelLunboParent.Location = new System.Drawing.Point(3, 233);
            this.flPanelLunboParent.Name = "flPanelLunboParent";
            this.flPanelLunboParent.Size = new System.Drawing.Size(917, 247);
            this.flPanelLunboParent.TabIndex = 57;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnAddMoreLunbo);
            this.panel3.Controls.Add(this.btnAddLunbo);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(911, 29);
            this.panel3.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(185, 12);
            this.label4.TabIndex = 65;
            this.label4.Text = "商品轮播图(点击图片可替换图片)";
            // 
            // flPanelLunbo
            // 
            this.flPanelLunbo.AutoSize = true;
            this.flPanelLunbo.Controls.Add(this.picControl1);
            this.flPanelLunbo.Location = new System.Drawing.Point(3, 38);
            this.flPanelLunbo.Name = "flPanelLunbo";
            this.flPanelLunbo.Size = new System.Drawing.Size(168, 206);
            this.flPanelLunbo.TabIndex = 3;
            // 
            // flPanelXiangqingParent
            // 
            this.flPanelXiangqingParent.AutoSize = true;
            this.flPanelXiangqingParent.Controls.Add(this.panel4);
            this.flPanelXiangqingParent.Controls.Add(this.flPanelXiangqing);
            this.flPanelXiangqingParent.Location = new System.Drawing.Point(3, 486);
            this.flPanelXiangqingParent.Name = "flPanelXiangqingParent";
            this.flPanelXiangqingParent.Size = new System.Drawing.Size(917, 247);
            this.flPanelXiangqingParent.TabIndex = 58;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnAddMoreXiangqing);
            this.panel4.Controls.Add(this.btnAddXiangqing);
            this.panel4.Controls.Add(this.label10);
            this.panel4.Location = new System.Drawing.Point(3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(911, 29);
            this.panel4.TabIndex = 1;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 8);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(185, 12);
            this.label10.TabIndex = 65;
            this.label10.Text = "商品详情图(点击图片可替换图片)";
            // 
            // flPanelXiangqing
            // 
            this.flPanelXiangqing.AutoSize = true;
            this.flPanelXiangqing.Controls.Add(this.picControl3);
            this.flPanelXiangqing.Location = new System.Drawing.Point(3, 38);
            this.flPanelXiangqing.Name = "flPanelXiangqing";
            this.flPanelXiangqing.Size = new System.Drawing.Size(168, 206);
            this.flPanelXiangqing.TabIndex = 3;
            // 
            // fileSystemWatcher1
            // 
            this.fileSystemWatcher1.EnableRaisingEvents = true;
            this.fileSystemWatcher1.SynchronizingObject = this;
            // 
            // specSplitControl
            // 
            this.specSplitControl.Location = new System.Drawing.Point(3, 3);
            this.specSplitControl.Name = "specSplitControl";
            this.specSplitControl.Size = new System.Drawing.Size(902, 150);
            this.specSplitControl.TabIndex = 0;
            // 
            // btnAddMoreLunbo
            // 
            this.btnAddMoreLunbo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddMoreLunbo.BackgroundImage")));
            this.btnAddMoreLunbo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddMoreLunbo.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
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
            // 
            // btnAddLunbo
            // 
            this.btnAddLunbo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddLunbo.BackgroundImage")));
            this.btnAddLunbo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddLunbo.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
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
            // 
            // picControl1
            // 
            this.picControl1.Location = new System.Drawing.Point(4, 4);
            this.picControl1.Margin = new System.Windows.Forms.Padding(4);
            this.picControl1.Name = "picControl1";
            this.picControl1.Size = new System.Drawing.Size(160, 198);
            this.picControl1.TabIndex = 2;
            // 
            // btnAddMoreXiangqing
            // 
            this.btnAddMoreXiangqing.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddMoreXiangqing.BackgroundImage")));
            this.btnAddMoreXiangqing.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddMoreXiangqing.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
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
            // 
            // btnAddXiangqing
            // 
            this.btnAddXiangqing.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddXiangqing.BackgroundImage")));
            this.btnAddXiangqing.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddXiangqing.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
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
            // 
            // picControl3
            // 
            this.picControl3.Location = new System.Drawing.Point(4, 4);
            this.picControl3.Margin = new System.Windows.Forms.Padding(4);
            this.picControl3.Name = "picControl3";
            this.picControl3.Size = new System.Drawing.Size(160, 198);
            this.picControl3.TabIndex = 2;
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
            this.btnOK.Location = new System.Drawing.Point(781, 635);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(70, 23);
            this.btnOK.TabIndex = 93;
            this.btnOK.Tag = 0;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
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
            this.btnCancel.Location = new System.Drawing.Point(869, 635);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 23);
            this.btnCancel.TabIndex = 94;
            this.btnCancel.Tag = 0;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCance_Click);
            // 
            // ItemSplitDetailView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(958, 665);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.flowLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ItemSplitDetailView";
            this.Text = "添加拆分商品";
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.flpSpec.ResumeLayout(false);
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
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txbGoodsname;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.FlowLayoutPanel flPanelLunboParent;
        private System.Windows.Forms.Panel panel3;
        private garnoro.view.ItemControl.SxkButton btnAddMoreLunbo;
        private garnoro.view.ItemControl.SxkButton btnAddLunbo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.FlowLayoutPanel flPanelLunbo;
        private garnoro.view.ItemControl.PicControlNew picControl1;
        private System.Windows.Forms.FlowLayoutPanel flPanelXiangqingParent;
        private System.Windows.Forms.Panel panel4;
        private garnoro.view.ItemControl.SxkButton btnAddMoreXiangqing;
        private garnoro.view.ItemControl.SxkButton btnAddXiangqing;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.FlowLayoutPanel flPanelXiangqing;
        private garnoro.view.ItemControl.PicControlNew picControl3;
        private System.IO.FileSystemWatcher fileSystemWatcher1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.FlowLayoutPanel flpSpec;
        private garnoro.view.ItemControl.SpecSplitControl specSplitControl;
        private garnoro.view.ItemControl.SxkButton btnOK;
        private garnoro.view.ItemControl.SxkButton btnCancel;
    }
}
