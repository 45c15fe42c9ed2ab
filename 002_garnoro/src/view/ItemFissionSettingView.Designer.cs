namespace garnoro.view
{
    partial class ItemFissionSettingView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemFissionSettingView));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelCustomZhutuType = new System.Windows.Forms.Panel();
            this.rdbReplaceFirstZhutu = new System.Windows.Forms.RadioButton();
            this.rdbAddFirstZhutu = new System.Windows.Forms.RadioButton();
            this.label21 = new System.Windows.Forms.Label();
            this.ckb4To1lunbo = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.linkShowZhutu = new System.Windows.Forms.LinkLabel();
            this.linkChoiceZhutu = new System.Windows.Forms.LinkLabel();
            this.rdbCustomZhutu = new System.Windows.Forms.RadioButton();
            this.rdbOldZhutu = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.ckbLunboRandom = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txbFissionNum = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnOK = new garnoro.view.ItemControl.SxkButton();
            this.btnCancel = new garnoro.view.ItemControl.SxkButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.linkShowTitle = new System.Windows.Forms.LinkLabel();
            this.txbEndTitle = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.rdbCustomTitle = new System.Windows.Forms.RadioButton();
            this.txbStartTitle = new System.Windows.Forms.TextBox();
            this.rdbOldTitle = new System.Windows.Forms.RadioButton();
            this.label11 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.ckbShuffleGoodsName = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.ckb4To1SKU = new System.Windows.Forms.CheckBox();
            this.txbEndSpec = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txbStartSpec = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.rdbChangeSpec = new System.Windows.Forms.RadioButton();
            this.rdbOldSpec = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.btnKaquan = new garnoro.view.ItemControl.SxkButton();
            this.label13 = new System.Windows.Forms.Label();
            this.ckbReplaceXiangqing = new System.Windows.Forms.CheckBox();
            this.panelCustomZhutuType1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panelCustomZhutuType.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panelCustomZhutuType1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panelCustomZhutuType1);
            this.panel1.Controls.Add(this.panelCustomZhutuType);
            this.panel1.Controls.Add(this.label21);
            this.panel1.Controls.Add(this.ckb4To1lunbo);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Controls.Add(this.linkShowZhutu);
            this.panel1.Controls.Add(this.linkChoiceZhutu);
            this.panel1.Controls.Add(this.rdbCustomZhutu);
            this.panel1.Controls.Add(this.rdbOldZhutu);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.ckbLunboRandom);
            this.panel1.Location = new System.Drawing.Point(33, 94);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(568, 88);
            this.panel1.TabIndex = 122;
            // 
            // panelCustomZhutuType
            // 
            this.panelCustomZhutuType.Controls.Add(this.rdbReplaceFirstZhutu);
            this.panelCustomZhutuType.Controls.Add(this.rdbAddFirstZhutu);
            this.panelCustomZhutuType.Location = new System.Drawing.Point(297, 0);
            this.panelCustomZhutuType.Name = "panelCustomZhutuType";
            this.panelCustomZhutuType.Size = new System.Drawing.Size(127, 50);
            this.panelCustomZhutuType.TabIndex = 135;
            this.panelCustomZhutuType.Visible = false;
            // 
            // rdbReplaceFirstZhutu
            // 
            this.rdbReplaceFirstZhutu.AutoSize = true;
            this.rdbReplaceFirstZhutu.Location = new System.Drawing.Point(3, 30);
            this.rdbReplaceFirstZhutu.Name = "rdbReplaceFirstZhutu";
            this.rdbReplaceFirstZhutu.Size = new System.Drawing.Size(95, 16);
            this.rdbReplaceFirstZhutu.TabIndex = 119;
            this.rdbReplaceFirstZhutu.TabStop = true;
            this.rdbReplaceFirstZhutu.Text = "替换首张主图";
            this.rdbReplaceFirstZhutu.UseVisualStyleBackColor = true;
            // 
            // rdbAddFirstZhutu
            // 
            this.rdbAddFirstZhutu.AutoSize = true;
            this.rdbAddFirstZhutu.Checked = true;
            this.rdbAddFirstZhutu.Location = new System.Drawing.Point(3, 8);
            this.rdbAddFirstZhutu.Name = "rdbAddFirstZhutu";
            this.rdbAddFirstZhutu.Size = new System.Drawing.Size(107, 16);
            this.rdbAddFirstZhutu.TabIndex = 118;
            this.rdbAddFirstZhutu.TabStop = true;
            this.rdbAddFirstZhutu.Text = "增加至首张主图";
            this.rdbAddFirstZhutu.UseVisualStyleBackColor = true;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.Color.Red;
            this.label21.Location = new System.Drawing.Point(95, 59);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(185, 12);
            this.label21.TabIndex = 134;
            this.label21.Text = "(AI四宫格轮播图作为首张轮播图)";
            // 
            // ckb4To1lunbo
            // 
            this.ckb4To1lunbo.AutoSize = true;
            this.ckb4To1lunbo.Location = new System.Drawing.Point(17, 59);
            this.ckb4To1lunbo.Name = "ckb4To1lunbo";
            this.ckb4To1lunbo.Size = new System.Drawing.Size(72, 16);
            this.ckb4To1lunbo.TabIndex = 133;
            this.ckb4To1lunbo.Text = "AI拼首图";
            this.ckb4To1lunbo.UseVisualStyleBackColor = true;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.Fuchsia;
            this.label17.Location = new System.Drawing.Point(464, 12);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(101, 12);
            this.label17.TabIndex = 129;
            this.label17.Text = "多商品裂变不可用";
            // 
            // linkShowZhutu
            // 
            this.linkShowZhutu.AutoSize = true;
            this.linkShowZhutu.Location = new System.Drawing.Point(264, 10);
            this.linkShowZhutu.Name = "linkShowZhutu";
            this.linkShowZhutu.Size = new System.Drawing.Size(29, 12);
            this.linkShowZhutu.TabIndex = 119;
            this.linkShowZhutu.TabStop = true;
            this.linkShowZhutu.Text = "查看";
            this.linkShowZhutu.Visible = false;
            this.linkShowZhutu.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkShowZhutu_LinkClicked);
            // 
            // linkChoiceZhutu
            // 
            this.linkChoiceZhutu.AutoSize = true;
            this.linkChoiceZhutu.Location = new System.Drawing.Point(205, 10);
            this.linkChoiceZhutu.Name = "linkChoiceZhutu";
            this.linkChoiceZhutu.Size = new System.Drawing.Size(53, 12);
            this.linkChoiceZhutu.TabIndex = 118;
            this.linkChoiceZhutu.TabStop = true;
            this.linkChoiceZhutu.Text = "自选上传";
            this.linkChoiceZhutu.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkChoiceZhutu_LinkClicked);
            // 
            // rdbCustomZhutu
            // 
            this.rdbCustomZhutu.AutoSize = true;
            this.rdbCustomZhutu.Location = new System.Drawing.Point(141, 8);
            this.rdbCustomZhutu.Name = "rdbCustomZhutu";
            this.rdbCustomZhutu.Size = new System.Drawing.Size(59, 16);
            this.rdbCustomZhutu.TabIndex = 117;
            this.rdbCustomZhutu.TabStop = true;
            this.rdbCustomZhutu.Text = "自定义";
            this.rdbCustomZhutu.UseVisualStyleBackColor = true;
            this.rdbCustomZhutu.CheckedChanged += new System.EventHandler(this.rdbCustomZhutu_CheckedChanged);
            // 
            // rdbOldZhutu
            // 
            this.rdbOldZhutu.AutoSize = true;
            this.rdbOldZhutu.Location = new System.Drawing.Point(88, 8);
            this.rdbOldZhutu.Name = "rdbOldZhutu";
            this.rdbOldZhutu.Size = new System.Drawing.Size(47, 16);
            this.rdbOldZhutu.TabIndex = 116;
            this.rdbOldZhutu.TabStop = true;
            this.rdbOldZhutu.Text = "不变";
            this.rdbOldZhutu.UseVisualStyleBackColor = true;
            this.rdbOldZhutu.CheckedChanged += new System.EventHandler(this.rdbOldZhutu_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(14, 10);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 115;
            this.label6.Text = "首张主图：";
            // 
            // ckbLunboRandom
            // 
            this.ckbLunboRandom.AutoSize = true;
            this.ckbLunboRandom.Location = new System.Drawing.Point(16, 34);
            this.ckbLunboRandom.Name = "ckbLunboRandom";
            this.ckbLunboRandom.Size = new System.Drawing.Size(108, 16);
            this.ckbLunboRandom.TabIndex = 118;
            this.ckbLunboRandom.Text = "轮播图随机乱序";
            this.ckbLunboRandom.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(205, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 121;
            this.label3.Text = "（1~10）";
            // 
            // txbFissionNum
            // 
            this.txbFissionNum.Location = new System.Drawing.Point(138, 56);
            this.txbFissionNum.Name = "txbFissionNum";
            this.txbFissionNum.Size = new System.Drawing.Size(61, 21);
            this.txbFissionNum.TabIndex = 120;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(31, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 12);
            this.label2.TabIndex = 119;
            this.label2.Text = "请设置裂变数量：";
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
            this.btnOK.Location = new System.Drawing.Point(434, 384);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 124;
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
            this.btnCancel.Location = new System.Drawing.Point(526, 384);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 123;
            this.btnCancel.Tag = 0;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.linkShowTitle);
            this.panel2.Controls.Add(this.txbEndTitle);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.rdbCustomTitle);
            this.panel2.Controls.Add(this.txbStartTitle);
            this.panel2.Controls.Add(this.rdbOldTitle);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.ckbShuffleGoodsName);
            this.panel2.Location = new System.Drawing.Point(33, 193);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(568, 89);
            this.panel2.TabIndex = 125;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Fuchsia;
            this.label8.Location = new System.Drawing.Point(464, 12);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(101, 12);
            this.label8.TabIndex = 130;
            this.label8.Text = "多商品裂变不可用";
            // 
            // linkShowTitle
            // 
            this.linkShowTitle.AutoSize = true;
            this.linkShowTitle.Location = new System.Drawing.Point(205, 10);
            this.linkShowTitle.Name = "linkShowTitle";
            this.linkShowTitle.Size = new System.Drawing.Size(65, 12);
            this.linkShowTitle.TabIndex = 120;
            this.linkShowTitle.TabStop = true;
            this.linkShowTitle.Text = "编辑和查看";
            this.linkShowTitle.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkShowTitle_LinkClicked);
            // 
            // txbEndTitle
            // 
            this.txbEndTitle.Location = new System.Drawing.Point(334, 58);
            this.txbEndTitle.Name = "txbEndTitle";
            this.txbEndTitle.Size = new System.Drawing.Size(145, 21);
            this.txbEndTitle.TabIndex = 132;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(302, 62);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 12);
            this.label10.TabIndex = 131;
            this.label10.Text = "后缀：";
            // 
            // rdbCustomTitle
            // 
            this.rdbCustomTitle.AutoSize = true;
            this.rdbCustomTitle.Location = new System.Drawing.Point(141, 8);
            this.rdbCustomTitle.Name = "rdbCustomTitle";
            this.rdbCustomTitle.Size = new System.Drawing.Size(59, 16);
            this.rdbCustomTitle.TabIndex = 117;
            this.rdbCustomTitle.TabStop = true;
            this.rdbCustomTitle.Text = "自定义";
            this.rdbCustomTitle.UseVisualStyleBackColor = true;
            this.rdbCustomTitle.CheckedChanged += new System.EventHandler(this.rdbCustomTitle_CheckedChanged);
            // 
            // txbStartTitle
            // 
            this.txbStartTitle.Location = new System.Drawing.Point(150, 58);
            this.txbStartTitle.Name = "txbStartTitle";
            this.txbStartTitle.Size = new System.Drawing.Size(139, 21);
            this.txbStartTitle.TabIndex = 130;
            // 
            // rdbOldTitle
            // 
            this.rdbOldTitle.AutoSize = true;
            this.rdbOldTitle.Location = new System.Drawing.Point(88, 8);
            this.rdbOldTitle.Name = "rdbOldTitle";
            this.rdbOldTitle.Size = new System.Drawing.Size(47, 16);
            this.rdbOldTitle.TabIndex = 116;
            this.rdbOldTitle.TabStop = true;
            this.rdbOldTitle.Text = "不变";
            this.rdbOldTitle.UseVisualStyleBackColor = true;
            this.rdbOldTitle.CheckedChanged += new System.EventHandler(this.rdbOldTitle_CheckedChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(108, 62);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(41, 12);
            this.label11.TabIndex = 129;
            this.label11.Text = "前缀：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 115;
            this.label1.Text = "裂变标题：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(13, 62);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(89, 12);
            this.label9.TabIndex = 128;
            this.label9.Text = "标题加前后缀：";
            // 
            // ckbShuffleGoodsName
            // 
            this.ckbShuffleGoodsName.AutoSize = true;
            this.ckbShuffleGoodsName.Location = new System.Drawing.Point(16, 34);
            this.ckbShuffleGoodsName.Name = "ckbShuffleGoodsName";
            this.ckbShuffleGoodsName.Size = new System.Drawing.Size(84, 16);
            this.ckbShuffleGoodsName.TabIndex = 127;
            this.ckbShuffleGoodsName.Text = "AI标题乱序";
            this.ckbShuffleGoodsName.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label12);
            this.panel3.Controls.Add(this.ckb4To1SKU);
            this.panel3.Controls.Add(this.txbEndSpec);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Controls.Add(this.txbStartSpec);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.rdbChangeSpec);
            this.panel3.Controls.Add(this.rdbOldSpec);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Location = new System.Drawing.Point(33, 295);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(568, 83);
            this.panel3.TabIndex = 126;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(95, 48);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(131, 12);
            this.label12.TabIndex = 135;
            this.label12.Text = "(AI四宫格图作为SKU图)";
            // 
            // ckb4To1SKU
            // 
            this.ckb4To1SKU.AutoSize = true;
            this.ckb4To1SKU.Location = new System.Drawing.Point(17, 47);
            this.ckb4To1SKU.Name = "ckb4To1SKU";
            this.ckb4To1SKU.Size = new System.Drawing.Size(78, 16);
            this.ckb4To1SKU.TabIndex = 134;
            this.ckb4To1SKU.Text = "AI拼SKU图";
            this.ckb4To1SKU.UseVisualStyleBackColor = true;
            // 
            // txbEndSpec
            // 
            this.txbEndSpec.Location = new System.Drawing.Point(415, 12);
            this.txbEndSpec.Name = "txbEndSpec";
            this.txbEndSpec.Size = new System.Drawing.Size(118, 21);
            this.txbEndSpec.TabIndex = 123;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(383, 15);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 12);
            this.label7.TabIndex = 122;
            this.label7.Text = "后缀：";
            // 
            // txbStartSpec
            // 
            this.txbStartSpec.Location = new System.Drawing.Point(262, 11);
            this.txbStartSpec.Name = "txbStartSpec";
            this.txbStartSpec.Size = new System.Drawing.Size(115, 21);
            this.txbStartSpec.TabIndex = 121;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(230, 14);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 118;
            this.label5.Text = "前缀：";
            // 
            // rdbChangeSpec
            // 
            this.rdbChangeSpec.AutoSize = true;
            this.rdbChangeSpec.Location = new System.Drawing.Point(141, 12);
            this.rdbChangeSpec.Name = "rdbChangeSpec";
            this.rdbChangeSpec.Size = new System.Drawing.Size(83, 16);
            this.rdbChangeSpec.TabIndex = 117;
            this.rdbChangeSpec.TabStop = true;
            this.rdbChangeSpec.Text = "添加前后缀";
            this.rdbChangeSpec.UseVisualStyleBackColor = true;
            // 
            // rdbOldSpec
            // 
            this.rdbOldSpec.AutoSize = true;
            this.rdbOldSpec.Location = new System.Drawing.Point(88, 12);
            this.rdbOldSpec.Name = "rdbOldSpec";
            this.rdbOldSpec.Size = new System.Drawing.Size(47, 16);
            this.rdbOldSpec.TabIndex = 116;
            this.rdbOldSpec.TabStop = true;
            this.rdbOldSpec.Text = "不变";
            this.rdbOldSpec.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 115;
            this.label4.Text = "SKU文字：";
            // 
            // btnKaquan
            // 
            this.btnKaquan.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnKaquan.BackgroundImage")));
            this.btnKaquan.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnKaquan.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.btnKaquan.FlatAppearance.BorderSize = 0;
            this.btnKaquan.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnKaquan.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnKaquan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnKaquan.ForeColor = System.Drawing.Color.White;
            this.btnKaquan.Location = new System.Drawing.Point(526, 57);
            this.btnKaquan.Name = "btnKaquan";
            this.btnKaquan.Size = new System.Drawing.Size(75, 23);
            this.btnKaquan.TabIndex = 127;
            this.btnKaquan.Tag = 0;
            this.btnKaquan.Text = "卡券属性";
            this.btnKaquan.UseVisualStyleBackColor = true;
            this.btnKaquan.Click += new System.EventHandler(this.btnKaquan_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(395, 62);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(125, 12);
            this.label13.TabIndex = 128;
            this.label13.Text = "卡券类商品请先设置：";
            // 
            // ckbReplaceXiangqing
            // 
            this.ckbReplaceXiangqing.AutoSize = true;
            this.ckbReplaceXiangqing.Location = new System.Drawing.Point(10, 3);
            this.ckbReplaceXiangqing.Name = "ckbReplaceXiangqing";
            this.ckbReplaceXiangqing.Size = new System.Drawing.Size(108, 16);
            this.ckbReplaceXiangqing.TabIndex = 136;
            this.ckbReplaceXiangqing.Text = "同时替换详情图";
            this.ckbReplaceXiangqing.UseVisualStyleBackColor = true;
            this.ckbReplaceXiangqing.CheckedChanged += new System.EventHandler(this.ckbReplaceXiangqing_CheckedChanged);
            // 
            // panelCustomZhutuType1
            // 
            this.panelCustomZhutuType1.Controls.Add(this.ckbReplaceXiangqing);
            this.panelCustomZhutuType1.Location = new System.Drawing.Point(415, 27);
            this.panelCustomZhutuType1.Name = "panelCustomZhutuType1";
            this.panelCustomZhutuType1.Size = new System.Drawing.Size(150, 26);
            this.panelCustomZhutuType1.TabIndex = 137;
            this.panelCustomZhutuType1.Visible = false;
            // 
            // ItemFissionSettingView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(628, 425);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.btnKaquan);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txbFissionNum);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ItemFissionSettingView";
            this.Text = "裂变设置";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelCustomZhutuType.ResumeLayout(false);
            this.panelCustomZhutuType.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panelCustomZhutuType1.ResumeLayout(false);
            this.panelCustomZhutuType1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.LinkLabel linkChoiceZhutu;
        private System.Windows.Forms.RadioButton rdbCustomZhutu;
        private System.Windows.Forms.RadioButton rdbOldZhutu;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txbFissionNum;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox ckbLunboRandom;
        private garnoro.view.ItemControl.SxkButton btnOK;
        private garnoro.view.ItemControl.SxkButton btnCancel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rdbCustomTitle;
        private System.Windows.Forms.RadioButton rdbOldTitle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TextBox txbEndSpec;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txbStartSpec;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton rdbChangeSpec;
        private System.Windows.Forms.RadioButton rdbOldSpec;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.LinkLabel linkShowZhutu;
        private System.Windows.Forms.LinkLabel linkShowTitle;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox ckbShuffleGoodsName;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txbEndTitle;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txbStartTitle;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.CheckBox ckb4To1lunbo;
        private System.Windows.Forms.CheckBox ckb4To1SKU;
        private System.Windows.Forms.Label label12;
        private garnoro.view.ItemControl.SxkButton btnKaquan;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel panelCustomZhutuType;
        private System.Windows.Forms.RadioButton rdbReplaceFirstZhutu;
        private System.Windows.Forms.RadioButton rdbAddFirstZhutu;
        private System.Windows.Forms.Panel panelCustomZhutuType1;
        private System.Windows.Forms.CheckBox ckbReplaceXiangqing;
    }
}
