namespace garnoro.view
{
    partial class CatchSetView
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CatchSetView));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ckbHuoHaoEmpty = new System.Windows.Forms.CheckBox();
            this.btnLoginWSY = new garnoro.view.ItemControl.SxkButton();
            this.btnLoginJD = new garnoro.view.ItemControl.SxkButton();
            this.btnClearVideo = new garnoro.view.ItemControl.SxkButton();
            this.ckbTask = new System.Windows.Forms.CheckBox();
            this.btnLogin17 = new garnoro.view.ItemControl.SxkButton();
            this.panel13 = new System.Windows.Forms.Panel();
            this.btnSetDesc = new garnoro.view.ItemControl.SxkButton();
            this.rdbDescBySet = new System.Windows.Forms.RadioButton();
            this.rdbDescByName = new System.Windows.Forms.RadioButton();
            this.rdbDescByProp = new System.Windows.Forms.RadioButton();
            this.label56 = new System.Windows.Forms.Label();
            this.btnClearImg = new garnoro.view.ItemControl.SxkButton();
            this.cmbWareHouse = new CommonControl.EldaniaCombox(this.components);
            this.label52 = new System.Windows.Forms.Label();
            this.txbTwoPiecesDiscount = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.btnChangeVideoPath = new garnoro.view.ItemControl.SxkButton();
            this.txbVideoPath = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.ckbCatchVideo = new System.Windows.Forms.CheckBox();
            this.chkCatchAlbbConsign = new System.Windows.Forms.CheckBox();
            this.btnKeyWordSet = new garnoro.view.ItemControl.SxkButton();
            this.btnPreSetProperty = new garnoro.view.ItemControl.SxkButton();
            this.btnKaquan = new garnoro.view.ItemControl.SxkButton();
            this.btnChangeImagePath = new garnoro.view.ItemControl.SxkButton();
            this.label48 = new System.Windows.Forms.Label();
            this.txbThreadCount = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.cmbCountry = new CommonControl.EldaniaCombox(this.components);
            this.cmbGoodsType = new CommonControl.EldaniaCombox(this.components);
            this.label42 = new System.Windows.Forms.Label();
            this.txtgroupNum = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.chkCheckGoodRepeat = new System.Windows.Forms.CheckBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.rdb48H = new System.Windows.Forms.RadioButton();
            this.rdb24H = new System.Windows.Forms.RadioButton();
            this.label26 = new System.Windows.Forms.Label();
            this.ckbIsBadfruit = new System.Windows.Forms.CheckBox();
            this.ckbIsQuanguolianbao = new System.Windows.Forms.CheckBox();
            this.ckbIsSecondHand = new System.Windows.Forms.CheckBox();
            this.ckbIsFolt = new System.Windows.Forms.CheckBox();
            this.ckb7Day = new System.Windows.Forms.CheckBox();
            this.txbImgPath = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdbCutImage = new System.Windows.Forms.RadioButton();
            this.rdbImage = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.ckbCatchPostfee = new System.Windows.Forms.CheckBox();
            this.txbMarketAddTo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txbMarketMultipliedBy = new System.Windows.Forms.TextBox();
            this.txbSingleAddTo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txbSingleMultipliedBy = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ckbEmptySkuOuterCode = new System.Windows.Forms.CheckBox();
            this.txbLowSkuNum = new System.Windows.Forms.TextBox();
            this.ckbUpdateLowSkuNum = new System.Windows.Forms.CheckBox();
            this.txbLowSKUAddBy = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.txbLowSKUMultipliedBy = new System.Windows.Forms.TextBox();
            this.ckbKeepLowSku = new System.Windows.Forms.CheckBox();
            this.panel14 = new System.Windows.Forms.Panel();
            this.rdbOffSaleHighSku = new System.Windows.Forms.RadioButton();
            this.rdbOffSaleLowSku = new System.Windows.Forms.RadioButton();
            this.label57 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.panel12 = new System.Windows.Forms.Panel();
            this.rdbspec18 = new System.Windows.Forms.RadioButton();
            this.rdbspec30 = new System.Windows.Forms.RadioButton();
            this.label54 = new System.Windows.Forms.Label();
            this.txbDelXQImgNumEnd = new System.Windows.Forms.TextBox();
            this.ckbIsDelEndXiangqing = new System.Windows.Forms.CheckBox();
            this.label49 = new System.Windows.Forms.Label();
            this.ckbIsDelFirstXiangqing = new System.Windows.Forms.CheckBox();
            this.label50 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.txtZhutuIndex = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.ckUpSetLunBoIndex = new System.Windows.Forms.CheckBox();
            this.label43 = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.rdbNumLimit = new System.Windows.Forms.RadioButton();
            this.rdbNumLimitNotSet = new System.Windows.Forms.RadioButton();
            this.label40 = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.rdbMultipleSet = new System.Windows.Forms.RadioButton();
            this.rdbMultipleNotSet = new System.Windows.Forms.RadioButton();
            this.label23 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.cmbXqLocation = new CommonControl.EldaniaCombox(this.components);
            this.btnXiangqingMarkImage = new garnoro.view.ItemControl.SxkButton();
            this.chkXiangqingBold = new System.Windows.Forms.CheckBox();
            this.txtXiangqingY = new System.Windows.Forms.TextBox();
            this.txtXiangqingImageMarkPath = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.txtXiangqingTextMarkValue = new System.Windows.Forms.TextBox();
            this.txtXiangqingX = new System.Windows.Forms.TextBox();
            this.rdbXiangqingImageMark = new System.Windows.Forms.RadioButton();
            this.label38 = new System.Windows.Forms.Label();
            this.rdbXiangqingMarkNoSet = new System.Windows.Forms.RadioButton();
            this.label39 = new System.Windows.Forms.Label();
            this.rdbXiangqingTextMark = new System.Windows.Forms.RadioButton();
            this.label33 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.cmbLbLocation = new CommonControl.EldaniaCombox(this.components);
            this.btnLunboMarkImage = new garnoro.view.ItemControl.SxkButton();
            this.chkLunboBold = new System.Windows.Forms.CheckBox();
            this.txtLunboY = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.txtLunboX = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.txtLunboImageMarkPath = new System.Windows.Forms.TextBox();
            this.txtLunboTextMarkValue = new System.Windows.Forms.TextBox();
            this.rdbLunboImageMark = new System.Windows.Forms.RadioButton();
            this.rdbLunboMarkNoSet = new System.Windows.Forms.RadioButton();
            this.rdbLunboTextMark = new System.Windows.Forms.RadioButton();
            this.label29 = new System.Windows.Forms.Label();
            this.txbSetXiangqingNum = new System.Windows.Forms.TextBox();
            this.ckbSetXiangqingNum = new System.Windows.Forms.CheckBox();
            this.label28 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.rdbPriceYuan = new System.Windows.Forms.RadioButton();
            this.rdbPriceJiao = new System.Windows.Forms.RadioButton();
            this.rdbPriceFen = new System.Windows.Forms.RadioButton();
            this.label25 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.rdbNameCutEnd30 = new System.Windows.Forms.RadioButton();
            this.rdbNameCutFisrt30 = new System.Windows.Forms.RadioButton();
            this.rdbNameNoSet = new System.Windows.Forms.RadioButton();
            this.label22 = new System.Windows.Forms.Label();
            this.ckbSpecSetRandom = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.rdbSpecCutEnd18 = new System.Windows.Forms.RadioButton();
            this.rdbSpecCutFisrt18 = new System.Windows.Forms.RadioButton();
            this.rdbSpecNoSet = new System.Windows.Forms.RadioButton();
            this.label21 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txbKucunLessSetNum = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txbKucunLessNum = new System.Windows.Forms.TextBox();
            this.rdbKucunLessSet = new System.Windows.Forms.RadioButton();
            this.txbKucunMoreSetNum = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txbKucunMoreNum = new System.Windows.Forms.TextBox();
            this.rdbKucunMoreSet = new System.Windows.Forms.RadioButton();
            this.txbKucunAllSetNum = new System.Windows.Forms.TextBox();
            this.rdbKucunAllSet = new System.Windows.Forms.RadioButton();
            this.rdbKucunNoSet = new System.Windows.Forms.RadioButton();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txbMaxImgHeightPx = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txbMaxImgWidthPx = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txbDelXQImgNum = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.ckbAddlunboTo10 = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.ckbIsDelEndLunbo = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.ckbIsDelFirstLunbo = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.ckbJinghanliang = new System.Windows.Forms.CheckBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.rdbUserMobilePrice = new System.Windows.Forms.RadioButton();
            this.rdbUsePcPrice = new System.Windows.Forms.RadioButton();
            this.label27 = new System.Windows.Forms.Label();
            this.btnOK = new garnoro.view.ItemControl.SxkButton();
            this.btnClose = new garnoro.view.ItemControl.SxkButton();
            this.groupBox1.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ckbHuoHaoEmpty);
            this.groupBox1.Controls.Add(this.btnLoginWSY);
            this.groupBox1.Controls.Add(this.btnLoginJD);
            this.groupBox1.Controls.Add(this.btnClearVideo);
            this.groupBox1.Controls.Add(this.ckbTask);
            this.groupBox1.Controls.Add(this.btnLogin17);
            this.groupBox1.Controls.Add(this.panel13);
            this.groupBox1.Controls.Add(this.label56);
            this.groupBox1.Controls.Add(this.btnClearImg);
            this.groupBox1.Controls.Add(this.cmbWareHouse);
            this.groupBox1.Controls.Add(this.label52);
            this.groupBox1.Controls.Add(this.txbTwoPiecesDiscount);
            this.groupBox1.Controls.Add(this.label51);
            this.groupBox1.Controls.Add(this.btnChangeVideoPath);
            this.groupBox1.Controls.Add(this.txbVideoPath);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.ckbCatchVideo);
            this.groupBox1.Controls.Add(this.chkCatchAlbbConsign);
            this.groupBox1.Controls.Add(this.btnKeyWordSet);
            this.groupBox1.Controls.Add(this.btnPreSetProperty);
            this.groupBox1.Controls.Add(this.btnKaquan);
            this.groupBox1.Controls.Add(this.btnChangeImagePath);
            this.groupBox1.Controls.Add(this.label48);
            this.groupBox1.Controls.Add(this.txbThreadCount);
            this.groupBox1.Controls.Add(this.label47);
            this.groupBox1.Controls.Add(this.label46);
            this.groupBox1.Controls.Add(this.cmbCountry);
            this.groupBox1.Controls.Add(this.cmbGoodsType);
            this.groupBox1.Controls.Add(this.label42);
            this.groupBox1.Controls.Add(this.txtgroupNum);
            this.groupBox1.Controls.Add(this.label41);
            this.groupBox1.Controls.Add(this.label31);
            this.groupBox1.Controls.Add(this.label30);
            this.groupBox1.Controls.Add(this.chkCheckGoodRepeat);
            this.groupBox1.Controls.Add(this.panel6);
            this.groupBox1.Controls.Add(this.label26);
            this.groupBox1.Controls.Add(this.ckbIsBadfruit);
            this.groupBox1.Controls.Add(this.ckbIsQuanguolianbao);
            this.groupBox1.Controls.Add(this.ckbIsSecondHand);
            this.groupBox1.Controls.Add(this.ckbIsFolt);
            this.groupBox1.Controls.Add(this.ckb7Day);
            this.groupBox1.Controls.Add(this.txbImgPath);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.ckbCatchPostfee);
            this.groupBox1.Controls.Add(this.txbMarketAddTo);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txbMarketMultipliedBy);
            this.groupBox1.Controls.Add(this.txbSingleAddTo);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txbSingleMultipliedBy);
            this.groupBox1.Location = new System.Drawing.Point(12, 35);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(909, 208);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "基础设置";
            // 
            // ckbHuoHaoEmpty
            // 
            this.ckbHuoHaoEmpty.AutoSize = true;
            this.ckbHuoHaoEmpty.Location = new System.Drawing.Point(8, 45);
            this.ckbHuoHaoEmpty.Name = "ckbHuoHaoEmpty";
            this.ckbHuoHaoEmpty.Size = new System.Drawing.Size(84, 16);
            this.ckbHuoHaoEmpty.TabIndex = 114;
            this.ckbHuoHaoEmpty.Text = "不复制货号";
            this.ckbHuoHaoEmpty.UseVisualStyleBackColor = true;
            // 
            // btnLoginWSY
            // 
            this.btnLoginWSY.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLoginWSY.BackgroundImage")));
            this.btnLoginWSY.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLoginWSY.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnLoginWSY.FlatAppearance.BorderSize = 0;
            this.btnLoginWSY.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnLoginWSY.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnLoginWSY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLoginWSY.ForeColor = System.Drawing.Color.White;
            this.btnLoginWSY.Location = new System.Drawing.Point(831, 18);
            this.btnLoginWSY.Name = "btnLoginWSY";
            this.btnLoginWSY.Size = new System.Drawing.Size(75, 23);
            this.btnLoginWSY.TabIndex = 113;
            this.btnLoginWSY.Tag = 0;
            this.btnLoginWSY.Text = "网商园登录";
            this.btnLoginWSY.UseVisualStyleBackColor = true;
            this.btnLoginWSY.Visible = false;
            this.btnLoginWSY.Click += new System.EventHandler(this.btnLoginWSY_Click);
            // 
            // btnLoginJD
            // 
            this.btnLoginJD.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLoginJD.BackgroundImage")));
            this.btnLoginJD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLoginJD.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnLoginJD.FlatAppearance.BorderSize = 0;
            this.btnLoginJD.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnLoginJD.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnLoginJD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLoginJD.ForeColor = System.Drawing.Color.White;
            this.btnLoginJD.Location = new System.Drawing.Point(831, 43);
            this.btnLoginJD.Name = "btnLoginJD";
            this.btnLoginJD.Size = new System.Drawing.Size(75, 23);
            this.btnLoginJD.TabIndex = 113;
            this.btnLoginJD.Tag = 0;
            this.btnLoginJD.Text = "京东登录";
            this.btnLoginJD.UseVisualStyleBackColor = true;
            this.btnLoginJD.Visible = false;
            this.btnLoginJD.Click += new System.EventHandler(this.btnLoginJD_Click);
            // 
            // btnClearVideo
            // 
            this.btnClearVideo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClearVideo.BackgroundImage")));
            this.btnClearVideo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClearVideo.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnClearVideo.FlatAppearance.BorderSize = 0;
            this.btnClearVideo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClearVideo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnClearVideo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearVideo.ForeColor = System.Drawing.Color.White;
            this.btnClearVideo.Location = new System.Drawing.Point(796, 98);
            this.btnClearVideo.Name = "btnClearVideo";
            this.btnClearVideo.Size = new System.Drawing.Size(109, 22);
            this.btnClearVideo.TabIndex = 112;
            this.btnClearVideo.Tag = 0;
            this.btnClearVideo.Text = "清理视频缓存";
            this.btnClearVideo.UseVisualStyleBackColor = true;
            this.btnClearVideo.Click += new System.EventHandler(this.btnClearVideo_Click);
            // 
            // ckbTask
            // 
            this.ckbTask.AutoSize = true;
            this.ckbTask.Location = new System.Drawing.Point(424, 178);
            this.ckbTask.Name = "chkTask";
            this.ckbTask.Size = new System.Drawing.Size(120, 16);
            this.ckbTask.TabIndex = 111;
            this.ckbTask.Text = "保存抓取失败任务";
            this.ckbTask.UseVisualStyleBackColor = true;
            // 
            // btnLogin17
            // 
            this.btnLogin17.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLogin17.BackgroundImage")));
            this.btnLogin17.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLogin17.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnLogin17.FlatAppearance.BorderSize = 0;
            this.btnLogin17.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnLogin17.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnLogin17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLogin17.ForeColor = System.Drawing.Color.White;
            this.btnLogin17.Location = new System.Drawing.Point(744, 18);
            this.btnLogin17.Name = "btnLogin17";
            this.btnLogin17.Size = new System.Drawing.Size(75, 23);
            this.btnLogin17.TabIndex = 110;
            this.btnLogin17.Tag = 0;
            this.btnLogin17.Text = "17网登录";
            this.btnLogin17.UseVisualStyleBackColor = true;
            this.btnLogin17.Visible = false;
            this.btnLogin17.Click += new System.EventHandler(this.btnLogin17_Click);
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.btnSetDesc);
            this.panel13.Controls.Add(this.rdbDescBySet);
            this.panel13.Controls.Add(this.rdbDescByName);
            this.panel13.Controls.Add(this.rdbDescByProp);
            this.panel13.Location = new System.Drawing.Point(341, 67);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(529, 25);
            this.panel13.TabIndex = 109;
            // 
            // btnSetDesc
            // 
            this.btnSetDesc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSetDesc.BackgroundImage")));
            this.btnSetDesc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSetDesc.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnSetDesc.FlatAppearance.BorderSize = 0;
            this.btnSetDesc.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSetDesc.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSetDesc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetDesc.ForeColor = System.Drawing.Color.White;
            this.btnSetDesc.Location = new System.Drawing.Point(403, 1);
            this.btnSetDesc.Name = "btnSetDesc";
            this.btnSetDesc.Size = new System.Drawing.Size(75, 23);
            this.btnSetDesc.TabIndex = 110;
            this.btnSetDesc.Tag = 0;
            this.btnSetDesc.Text = "设置详情";
            this.btnSetDesc.UseVisualStyleBackColor = true;
            this.btnSetDesc.Click += new System.EventHandler(this.btnSetDesc_Click);
            // 
            // rdbDescBySet
            // 
            this.rdbDescBySet.AutoSize = true;
            this.rdbDescBySet.Location = new System.Drawing.Point(229, 5);
            this.rdbDescBySet.Name = "rdbDescBySet";
            this.rdbDescBySet.Size = new System.Drawing.Size(119, 16);
            this.rdbDescBySet.TabIndex = 16;
            this.rdbDescBySet.TabStop = true;
            this.rdbDescBySet.Text = "设置固定商品详情";
            this.rdbDescBySet.UseVisualStyleBackColor = true;
            // 
            // rdbDescByName
            // 
            this.rdbDescByName.AutoSize = true;
            this.rdbDescByName.Location = new System.Drawing.Point(114, 5);
            this.rdbDescByName.Name = "rdbDescByName";
            this.rdbDescByName.Size = new System.Drawing.Size(95, 16);
            this.rdbDescByName.TabIndex = 15;
            this.rdbDescByName.TabStop = true;
            this.rdbDescByName.Text = "使用商品名称";
            this.rdbDescByName.UseVisualStyleBackColor = true;
            // 
            // rdbDescByProp
            // 
            this.rdbDescByProp.AutoSize = true;
            this.rdbDescByProp.Location = new System.Drawing.Point(3, 4);
            this.rdbDescByProp.Name = "rdbDescByProp";
            this.rdbDescByProp.Size = new System.Drawing.Size(95, 16);
            this.rdbDescByProp.TabIndex = 14;
            this.rdbDescByProp.TabStop = true;
            this.rdbDescByProp.Text = "根据属性生成";
            this.rdbDescByProp.UseVisualStyleBackColor = true;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(270, 75);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(65, 12);
            this.label56.TabIndex = 108;
            this.label56.Text = "描述生成：";
            // 
            // btnClearImg
            // 
            this.btnClearImg.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClearImg.BackgroundImage")));
            this.btnClearImg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClearImg.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnClearImg.FlatAppearance.BorderSize = 0;
            this.btnClearImg.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClearImg.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnClearImg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearImg.ForeColor = System.Drawing.Color.White;
            this.btnClearImg.Location = new System.Drawing.Point(796, 121);
            this.btnClearImg.Name = "btnClearImg";
            this.btnClearImg.Size = new System.Drawing.Size(109, 22);
            this.btnClearImg.TabIndex = 107;
            this.btnClearImg.Tag = 0;
            this.btnClearImg.Text = "清理图片缓存";
            this.btnClearImg.UseVisualStyleBackColor = true;
            this.btnClearImg.Click += new System.EventHandler(this.btnClearImg_Click);
            // 
            // cmbWareHouse
            // 
            this.cmbWareHouse.CType = CommonControl.RedrawStyleTypeEnum.RedrawSimple;
            this.cmbWareHouse.DataSourceImg = null;
            this.cmbWareHouse.DisplayMember = "Name";
            this.cmbWareHouse.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbWareHouse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWareHouse.Enabled = false;
            this.cmbWareHouse.FormattingEnabled = true;
            this.cmbWareHouse.itemListHeight = 0;
            this.cmbWareHouse.itemListWidth = 0;
            this.cmbWareHouse.Location = new System.Drawing.Point(256, 174);
            this.cmbWareHouse.Name = "cmbWareHouse";
            this.cmbWareHouse.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbWareHouse.Size = new System.Drawing.Size(88, 22);
            this.cmbWareHouse.TabIndex = 106;
            this.cmbWareHouse.ValueMember = "Value";
            this.cmbWareHouse.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbWareHouse_DrawItem);
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.ForeColor = System.Drawing.Color.Fuchsia;
            this.label52.Location = new System.Drawing.Point(289, 46);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(293, 12);
            this.label52.TabIndex = 104;
            this.label52.Text = "请填写数字，可选范围0-100, 0表示取消，95表示95折";
            // 
            // txbTwoPiecesDiscount
            // 
            this.txbTwoPiecesDiscount.Location = new System.Drawing.Point(248, 42);
            this.txbTwoPiecesDiscount.Name = "txbTwoPiecesDiscount";
            this.txbTwoPiecesDiscount.Size = new System.Drawing.Size(35, 21);
            this.txbTwoPiecesDiscount.TabIndex = 103;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(177, 45);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(71, 12);
            this.label51.TabIndex = 102;
            this.label51.Text = "满2件折扣：";
            // 
            // btnChangeVideoPath
            // 
            this.btnChangeVideoPath.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnChangeVideoPath.BackgroundImage")));
            this.btnChangeVideoPath.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChangeVideoPath.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnChangeVideoPath.FlatAppearance.BorderSize = 0;
            this.btnChangeVideoPath.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnChangeVideoPath.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnChangeVideoPath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangeVideoPath.ForeColor = System.Drawing.Color.White;
            this.btnChangeVideoPath.Location = new System.Drawing.Point(709, 98);
            this.btnChangeVideoPath.Name = "btnChangeVideoPath";
            this.btnChangeVideoPath.Size = new System.Drawing.Size(75, 22);
            this.btnChangeVideoPath.TabIndex = 101;
            this.btnChangeVideoPath.Tag = 0;
            this.btnChangeVideoPath.Text = "更改";
            this.btnChangeVideoPath.UseVisualStyleBackColor = true;
            this.btnChangeVideoPath.Click += new System.EventHandler(this.btnChangeVideoPath_Click);
            // 
            // txbVideoPath
            // 
            this.txbVideoPath.Location = new System.Drawing.Point(222, 98);
            this.txbVideoPath.Name = "txbVideoPath";
            this.txbVideoPath.Size = new System.Drawing.Size(479, 21);
            this.txbVideoPath.TabIndex = 100;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(143, 102);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 12);
            this.label5.TabIndex = 99;
            this.label5.Text = "视频保存路径";
            // 
            // ckbCatchVideo
            // 
            this.ckbCatchVideo.AutoSize = true;
            this.ckbCatchVideo.Location = new System.Drawing.Point(8, 101);
            this.ckbCatchVideo.Name = "ckbCatchVideo";
            this.ckbCatchVideo.Size = new System.Drawing.Size(132, 16);
            this.ckbCatchVideo.TabIndex = 98;
            this.ckbCatchVideo.Text = "抓取主图视频并上传";
            this.ckbCatchVideo.UseVisualStyleBackColor = true;
            // 
            // chkCatchAlbbConsign
            // 
            this.chkCatchAlbbConsign.AutoSize = true;
            this.chkCatchAlbbConsign.Enabled = false;
            this.chkCatchAlbbConsign.Location = new System.Drawing.Point(738, 16);
            this.chkCatchAlbbConsign.Name = "chkCatchAlbbConsign";
            this.chkCatchAlbbConsign.Size = new System.Drawing.Size(168, 16);
            this.chkCatchAlbbConsign.TabIndex = 97;
            this.chkCatchAlbbConsign.Text = "抓取1688时，抓取代发价格";
            this.chkCatchAlbbConsign.UseVisualStyleBackColor = true;
            this.chkCatchAlbbConsign.Visible = false;
            // 
            // btnKeyWordSet
            // 
            this.btnKeyWordSet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnKeyWordSet.BackgroundImage")));
            this.btnKeyWordSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnKeyWordSet.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnKeyWordSet.FlatAppearance.BorderSize = 0;
            this.btnKeyWordSet.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnKeyWordSet.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnKeyWordSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnKeyWordSet.ForeColor = System.Drawing.Color.White;
            this.btnKeyWordSet.Location = new System.Drawing.Point(783, 174);
            this.btnKeyWordSet.Name = "btnKeyWordSet";
            this.btnKeyWordSet.Size = new System.Drawing.Size(75, 23);
            this.btnKeyWordSet.TabIndex = 95;
            this.btnKeyWordSet.Tag = 0;
            this.btnKeyWordSet.Text = "设置关键词";
            this.btnKeyWordSet.UseVisualStyleBackColor = true;
            this.btnKeyWordSet.Click += new System.EventHandler(this.btnKeyWordSet_Click);
            // 
            // btnPreSetProperty
            // 
            this.btnPreSetProperty.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPreSetProperty.BackgroundImage")));
            this.btnPreSetProperty.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPreSetProperty.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnPreSetProperty.FlatAppearance.BorderSize = 0;
            this.btnPreSetProperty.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPreSetProperty.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPreSetProperty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreSetProperty.ForeColor = System.Drawing.Color.White;
            this.btnPreSetProperty.Location = new System.Drawing.Point(607, 174);
            this.btnPreSetProperty.Name = "btnPreSetProperty";
            this.btnPreSetProperty.Size = new System.Drawing.Size(75, 23);
            this.btnPreSetProperty.TabIndex = 94;
            this.btnPreSetProperty.Tag = 0;
            this.btnPreSetProperty.Text = "预设属性";
            this.btnPreSetProperty.UseVisualStyleBackColor = true;
            this.btnPreSetProperty.Click += new System.EventHandler(this.btnPreSetProperty_Click);
            // 
            // btnKaquan
            // 
            this.btnKaquan.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnKaquan.BackgroundImage")));
            this.btnKaquan.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnKaquan.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnKaquan.FlatAppearance.BorderSize = 0;
            this.btnKaquan.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnKaquan.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnKaquan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnKaquan.ForeColor = System.Drawing.Color.White;
            this.btnKaquan.Location = new System.Drawing.Point(607, 148);
            this.btnKaquan.Name = "btnKaquan";
            this.btnKaquan.Size = new System.Drawing.Size(75, 23);
            this.btnKaquan.TabIndex = 93;
            this.btnKaquan.Tag = 0;
            this.btnKaquan.Text = "卡券属性";
            this.btnKaquan.UseVisualStyleBackColor = true;
            this.btnKaquan.Click += new System.EventHandler(this.btnKaquan_Click);
            // 
            // btnChangeImagePath
            // 
            this.btnChangeImagePath.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnChangeImagePath.BackgroundImage")));
            this.btnChangeImagePath.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChangeImagePath.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnChangeImagePath.FlatAppearance.BorderSize = 0;
            this.btnChangeImagePath.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnChangeImagePath.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnChangeImagePath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangeImagePath.ForeColor = System.Drawing.Color.White;
            this.btnChangeImagePath.Location = new System.Drawing.Point(709, 121);
            this.btnChangeImagePath.Name = "btnChangeImagePath";
            this.btnChangeImagePath.Size = new System.Drawing.Size(75, 22);
            this.btnChangeImagePath.TabIndex = 92;
            this.btnChangeImagePath.Tag = 0;
            this.btnChangeImagePath.Text = "更改";
            this.btnChangeImagePath.UseVisualStyleBackColor = true;
            this.btnChangeImagePath.Click += new System.EventHandler(this.btnChangeImgePath_Click);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.ForeColor = System.Drawing.Color.Fuchsia;
            this.label48.Location = new System.Drawing.Point(797, 151);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(113, 12);
            this.label48.TabIndex = 91;
            this.label48.Text = "（1-5,高级版功能）";
            // 
            // txbThreadCount
            // 
            this.txbThreadCount.Location = new System.Drawing.Point(756, 147);
            this.txbThreadCount.Name = "txbThreadCount";
            this.txbThreadCount.Size = new System.Drawing.Size(35, 21);
            this.txbThreadCount.TabIndex = 90;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(685, 152);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(77, 12);
            this.label47.TabIndex = 89;
            this.label47.Text = "抓取线程数：";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(545, 153);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(65, 12);
            this.label46.TabIndex = 87;
            this.label46.Text = "卡券属性：";
            // 
            // cmbCountry
            // 
            this.cmbCountry.CType = CommonControl.RedrawStyleTypeEnum.RedrawSimple;
            this.cmbCountry.DataSourceImg = null;
            this.cmbCountry.DisplayMember = "Name";
            this.cmbCountry.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCountry.Enabled = false;
            this.cmbCountry.FormattingEnabled = true;
            this.cmbCountry.itemListHeight = 0;
            this.cmbCountry.itemListWidth = 0;
            this.cmbCountry.Location = new System.Drawing.Point(163, 174);
            this.cmbCountry.Name = "cmbCountry";
            this.cmbCountry.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbCountry.Size = new System.Drawing.Size(88, 22);
            this.cmbCountry.TabIndex = 86;
            this.cmbCountry.ValueMember = "Value";
            this.cmbCountry.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbCountry_DrawItem);
            // 
            // cmbGoodsType
            // 
            this.cmbGoodsType.CType = CommonControl.RedrawStyleTypeEnum.RedrawSimple;
            this.cmbGoodsType.DataSourceImg = null;
            this.cmbGoodsType.DisplayMember = "Name";
            this.cmbGoodsType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbGoodsType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGoodsType.FormattingEnabled = true;
            this.cmbGoodsType.itemListHeight = 0;
            this.cmbGoodsType.itemListWidth = 0;
            this.cmbGoodsType.Location = new System.Drawing.Point(70, 173);
            this.cmbGoodsType.Name = "cmbGoodsType";
            this.cmbGoodsType.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbGoodsType.Size = new System.Drawing.Size(88, 22);
            this.cmbGoodsType.TabIndex = 85;
            this.cmbGoodsType.ValueMember = "Value";
            this.cmbGoodsType.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbGoodsType_DrawItem);
            this.cmbGoodsType.SelectedIndexChanged += new System.EventHandler(this.cmbGoodsType_SelectedIndexChanged);
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(6, 176);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(65, 12);
            this.label42.TabIndex = 84;
            this.label42.Text = "商品类型：";
            // 
            // txtgroupNum
            // 
            this.txtgroupNum.Location = new System.Drawing.Point(658, 20);
            this.txtgroupNum.Name = "txtgroupNum";
            this.txtgroupNum.Size = new System.Drawing.Size(35, 21);
            this.txtgroupNum.TabIndex = 83;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(592, 23);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(65, 12);
            this.label41.TabIndex = 82;
            this.label41.Text = "团购人数：";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(684, 180);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(101, 12);
            this.label31.TabIndex = 81;
            this.label31.Text = "过滤关键词设置：";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(545, 180);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(65, 12);
            this.label30.TabIndex = 40;
            this.label30.Text = "预设处理：";
            // 
            // chkCheckGoodRepeat
            // 
            this.chkCheckGoodRepeat.AutoSize = true;
            this.chkCheckGoodRepeat.Location = new System.Drawing.Point(424, 149);
            this.chkCheckGoodRepeat.Name = "chkCheckGoodRepeat";
            this.chkCheckGoodRepeat.Size = new System.Drawing.Size(96, 16);
            this.chkCheckGoodRepeat.TabIndex = 79;
            this.chkCheckGoodRepeat.Text = "过滤重复商品";
            this.chkCheckGoodRepeat.UseVisualStyleBackColor = true;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.rdb48H);
            this.panel6.Controls.Add(this.rdb24H);
            this.panel6.Location = new System.Drawing.Point(88, 66);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(149, 29);
            this.panel6.TabIndex = 78;
            // 
            // rdb48H
            // 
            this.rdb48H.AutoSize = true;
            this.rdb48H.Location = new System.Drawing.Point(72, 6);
            this.rdb48H.Name = "rdb48H";
            this.rdb48H.Size = new System.Drawing.Size(59, 16);
            this.rdb48H.TabIndex = 1;
            this.rdb48H.TabStop = true;
            this.rdb48H.Text = "48小时";
            this.rdb48H.UseVisualStyleBackColor = true;
            // 
            // rdb24H
            // 
            this.rdb24H.AutoSize = true;
            this.rdb24H.Location = new System.Drawing.Point(7, 6);
            this.rdb24H.Name = "rdb24H";
            this.rdb24H.Size = new System.Drawing.Size(59, 16);
            this.rdb24H.TabIndex = 0;
            this.rdb24H.TabStop = true;
            this.rdb24H.Text = "24小时";
            this.rdb24H.UseVisualStyleBackColor = true;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(6, 74);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(89, 12);
            this.label26.TabIndex = 77;
            this.label26.Text = "承诺发货时间：";
            // 
            // ckbIsBadfruit
            // 
            this.ckbIsBadfruit.AutoSize = true;
            this.ckbIsBadfruit.Location = new System.Drawing.Point(350, 149);
            this.ckbIsBadfruit.Name = "ckbIsBadfruit";
            this.ckbIsBadfruit.Size = new System.Drawing.Size(72, 16);
            this.ckbIsBadfruit.TabIndex = 20;
            this.ckbIsBadfruit.Text = "坏果包赔";
            this.ckbIsBadfruit.UseVisualStyleBackColor = true;
            // 
            // ckbIsQuanguolianbao
            // 
            this.ckbIsQuanguolianbao.AutoSize = true;
            this.ckbIsQuanguolianbao.Location = new System.Drawing.Point(272, 149);
            this.ckbIsQuanguolianbao.Name = "ckbIsQuanguolianbao";
            this.ckbIsQuanguolianbao.Size = new System.Drawing.Size(72, 16);
            this.ckbIsQuanguolianbao.TabIndex = 19;
            this.ckbIsQuanguolianbao.Text = "全国联保";
            this.ckbIsQuanguolianbao.UseVisualStyleBackColor = true;
            // 
            // ckbIsSecondHand
            // 
            this.ckbIsSecondHand.AutoSize = true;
            this.ckbIsSecondHand.Location = new System.Drawing.Point(194, 149);
            this.ckbIsSecondHand.Name = "ckbIsSecondHand";
            this.ckbIsSecondHand.Size = new System.Drawing.Size(72, 16);
            this.ckbIsSecondHand.TabIndex = 18;
            this.ckbIsSecondHand.Text = "二手商品";
            this.ckbIsSecondHand.UseVisualStyleBackColor = true;
            // 
            // ckbIsFolt
            // 
            this.ckbIsFolt.AutoSize = true;
            this.ckbIsFolt.Location = new System.Drawing.Point(116, 149);
            this.ckbIsFolt.Name = "ckbIsFolt";
            this.ckbIsFolt.Size = new System.Drawing.Size(72, 16);
            this.ckbIsFolt.TabIndex = 17;
            this.ckbIsFolt.Text = "假一罚十";
            this.ckbIsFolt.UseVisualStyleBackColor = true;
            // 
            // ckb7Day
            // 
            this.ckb7Day.AutoSize = true;
            this.ckb7Day.Location = new System.Drawing.Point(8, 149);
            this.ckb7Day.Name = "ckb7Day";
            this.ckb7Day.Size = new System.Drawing.Size(102, 16);
            this.ckb7Day.TabIndex = 16;
            this.ckb7Day.Text = "7天无理由退货";
            this.ckb7Day.UseVisualStyleBackColor = true;
            // 
            // txbImgPath
            // 
            this.txbImgPath.Location = new System.Drawing.Point(222, 122);
            this.txbImgPath.Name = "txbImgPath";
            this.txbImgPath.Size = new System.Drawing.Size(479, 21);
            this.txbImgPath.TabIndex = 14;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(143, 126);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(77, 12);
            this.label24.TabIndex = 13;
            this.label24.Text = "图片缓存路径";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdbCutImage);
            this.panel1.Controls.Add(this.rdbImage);
            this.panel1.Location = new System.Drawing.Point(808, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(249, 25);
            this.panel1.TabIndex = 12;
            this.panel1.Visible = false;
            // 
            // rdbCutImage
            // 
            this.rdbCutImage.AutoSize = true;
            this.rdbCutImage.Location = new System.Drawing.Point(91, 6);
            this.rdbCutImage.Name = "rdbCutImage";
            this.rdbCutImage.Size = new System.Drawing.Size(155, 16);
            this.rdbCutImage.TabIndex = 14;
            this.rdbCutImage.TabStop = true;
            this.rdbCutImage.Text = "详情截图（可包含文字）";
            this.rdbCutImage.UseVisualStyleBackColor = true;
            // 
            // rdbImage
            // 
            this.rdbImage.AutoSize = true;
            this.rdbImage.Location = new System.Drawing.Point(4, 6);
            this.rdbImage.Name = "rdbImage";
            this.rdbImage.Size = new System.Drawing.Size(71, 16);
            this.rdbImage.TabIndex = 13;
            this.rdbImage.TabStop = true;
            this.rdbImage.Text = "商品原图";
            this.rdbImage.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(728, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 12);
            this.label6.TabIndex = 11;
            this.label6.Text = "详情图处理：";
            this.label6.Visible = false;
            // 
            // ckbCatchPostfee
            // 
            this.ckbCatchPostfee.AutoSize = true;
            this.ckbCatchPostfee.Location = new System.Drawing.Point(753, 15);
            this.ckbCatchPostfee.Name = "ckbCatchPostfee";
            this.ckbCatchPostfee.Size = new System.Drawing.Size(168, 16);
            this.ckbCatchPostfee.TabIndex = 8;
            this.ckbCatchPostfee.Text = "抓取1688商品时，抓取运费";
            this.ckbCatchPostfee.UseVisualStyleBackColor = true;
            this.ckbCatchPostfee.Visible = false;
            // 
            // txbMarketAddTo
            // 
            this.txbMarketAddTo.Location = new System.Drawing.Point(530, 20);
            this.txbMarketAddTo.Name = "txbMarketAddTo";
            this.txbMarketAddTo.Size = new System.Drawing.Size(35, 21);
            this.txbMarketAddTo.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(507, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "加";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(341, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(119, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "市场价格=团购价格乘";
            // 
            // txbMarketMultipliedBy
            // 
            this.txbMarketMultipliedBy.Location = new System.Drawing.Point(466, 20);
            this.txbMarketMultipliedBy.Name = "txbMarketMultipliedBy";
            this.txbMarketMultipliedBy.Size = new System.Drawing.Size(35, 21);
            this.txbMarketMultipliedBy.TabIndex = 4;
            // 
            // txbSingleAddTo
            // 
            this.txbSingleAddTo.Location = new System.Drawing.Point(254, 20);
            this.txbSingleAddTo.Name = "txbSingleAddTo";
            this.txbSingleAddTo.Size = new System.Drawing.Size(35, 21);
            this.txbSingleAddTo.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(231, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "加";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(179, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "价格设置：单买价格=团购价格乘";
            // 
            // txbSingleMultipliedBy
            // 
            this.txbSingleMultipliedBy.Location = new System.Drawing.Point(190, 20);
            this.txbSingleMultipliedBy.Name = "txbSingleMultipliedBy";
            this.txbSingleMultipliedBy.Size = new System.Drawing.Size(35, 21);
            this.txbSingleMultipliedBy.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ckbEmptySkuOuterCode);
            this.groupBox2.Controls.Add(this.txbLowSkuNum);
            this.groupBox2.Controls.Add(this.ckbUpdateLowSkuNum);
            this.groupBox2.Controls.Add(this.txbLowSKUAddBy);
            this.groupBox2.Controls.Add(this.label58);
            this.groupBox2.Controls.Add(this.txbLowSKUMultipliedBy);
            this.groupBox2.Controls.Add(this.ckbKeepLowSku);
            this.groupBox2.Controls.Add(this.panel14);
            this.groupBox2.Controls.Add(this.label57);
            this.groupBox2.Controls.Add(this.label55);
            this.groupBox2.Controls.Add(this.panel12);
            this.groupBox2.Controls.Add(this.label54);
            this.groupBox2.Controls.Add(this.txbDelXQImgNumEnd);
            this.groupBox2.Controls.Add(this.ckbIsDelEndXiangqing);
            this.groupBox2.Controls.Add(this.label49);
            this.groupBox2.Controls.Add(this.ckbIsDelFirstXiangqing);
            this.groupBox2.Controls.Add(this.label50);
            this.groupBox2.Controls.Add(this.label45);
            this.groupBox2.Controls.Add(this.txtZhutuIndex);
            this.groupBox2.Controls.Add(this.label44);
            this.groupBox2.Controls.Add(this.ckUpSetLunBoIndex);
            this.groupBox2.Controls.Add(this.label43);
            this.groupBox2.Controls.Add(this.panel11);
            this.groupBox2.Controls.Add(this.label40);
            this.groupBox2.Controls.Add(this.panel10);
            this.groupBox2.Controls.Add(this.label23);
            this.groupBox2.Controls.Add(this.label32);
            this.groupBox2.Controls.Add(this.panel9);
            this.groupBox2.Controls.Add(this.label33);
            this.groupBox2.Controls.Add(this.panel8);
            this.groupBox2.Controls.Add(this.label29);
            this.groupBox2.Controls.Add(this.txbSetXiangqingNum);
            this.groupBox2.Controls.Add(this.ckbSetXiangqingNum);
            this.groupBox2.Controls.Add(this.label28);
            this.groupBox2.Controls.Add(this.panel5);
            this.groupBox2.Controls.Add(this.label25);
            this.groupBox2.Controls.Add(this.panel4);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.ckbSpecSetRandom);
            this.groupBox2.Controls.Add(this.panel3);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.panel2);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.txbMaxImgHeightPx);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.txbMaxImgWidthPx);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.txbDelXQImgNum);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.ckbAddlunboTo10);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.ckbIsDelEndLunbo);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.ckbIsDelFirstLunbo);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Location = new System.Drawing.Point(12, 243);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(909, 373);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "高级设置";
            // 
            // ckbEmptySkuOuterCode
            // 
            this.ckbEmptySkuOuterCode.AutoSize = true;
            this.ckbEmptySkuOuterCode.Location = new System.Drawing.Point(48, 247);
            this.ckbEmptySkuOuterCode.Name = "ckbEmptySkuOuterCode";
            this.ckbEmptySkuOuterCode.Size = new System.Drawing.Size(114, 16);
            this.ckbEmptySkuOuterCode.TabIndex = 113;
            this.ckbEmptySkuOuterCode.Text = "SKU编码设置为空";
            this.ckbEmptySkuOuterCode.UseVisualStyleBackColor = true;
            // 
            // txbLowSkuNum
            // 
            this.txbLowSkuNum.Location = new System.Drawing.Point(833, 218);
            this.txbLowSkuNum.Name = "txbLowSkuNum";
            this.txbLowSkuNum.Size = new System.Drawing.Size(35, 21);
            this.txbLowSkuNum.TabIndex = 112;
            // 
            // ckbUpdateLowSkuNum
            // 
            this.ckbUpdateLowSkuNum.AutoSize = true;
            this.ckbUpdateLowSkuNum.Location = new System.Drawing.Point(753, 220);
            this.ckbUpdateLowSkuNum.Name = "ckbUpdateLowSkuNum";
            this.ckbUpdateLowSkuNum.Size = new System.Drawing.Size(84, 16);
            this.ckbUpdateLowSkuNum.TabIndex = 111;
            this.ckbUpdateLowSkuNum.Text = "库存修改为";
            this.ckbUpdateLowSkuNum.UseVisualStyleBackColor = true;
            // 
            // txbLowSKUAddBy
            // 
            this.txbLowSKUAddBy.Location = new System.Drawing.Point(709, 218);
            this.txbLowSKUAddBy.Name = "txbLowSKUAddBy";
            this.txbLowSKUAddBy.Size = new System.Drawing.Size(35, 21);
            this.txbLowSKUAddBy.TabIndex = 110;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(689, 221);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(17, 12);
            this.label58.TabIndex = 109;
            this.label58.Text = "加";
            // 
            // txbLowSKUMultipliedBy
            // 
            this.txbLowSKUMultipliedBy.Location = new System.Drawing.Point(648, 218);
            this.txbLowSKUMultipliedBy.Name = "txbLowSKUMultipliedBy";
            this.txbLowSKUMultipliedBy.Size = new System.Drawing.Size(35, 21);
            this.txbLowSKUMultipliedBy.TabIndex = 108;
            // 
            // ckbKeepLowSku
            // 
            this.ckbKeepLowSku.AutoSize = true;
            this.ckbKeepLowSku.Location = new System.Drawing.Point(445, 220);
            this.ckbKeepLowSku.Name = "ckbKeepLowSku";
            this.ckbKeepLowSku.Size = new System.Drawing.Size(198, 16);
            this.ckbKeepLowSku.TabIndex = 107;
            this.ckbKeepLowSku.Text = "最低价格SKU进行单独价格处理，";
            this.ckbKeepLowSku.UseVisualStyleBackColor = true;
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.rdbOffSaleHighSku);
            this.panel14.Controls.Add(this.rdbOffSaleLowSku);
            this.panel14.Location = new System.Drawing.Point(424, 310);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(506, 25);
            this.panel14.TabIndex = 101;
            // 
            // rdbOffSaleHighSku
            // 
            this.rdbOffSaleHighSku.AutoSize = true;
            this.rdbOffSaleHighSku.Location = new System.Drawing.Point(109, 6);
            this.rdbOffSaleHighSku.Name = "rdbOffSaleHighSku";
            this.rdbOffSaleHighSku.Size = new System.Drawing.Size(89, 16);
            this.rdbOffSaleHighSku.TabIndex = 16;
            this.rdbOffSaleHighSku.TabStop = true;
            this.rdbOffSaleHighSku.Text = "下架高价sku";
            this.rdbOffSaleHighSku.UseVisualStyleBackColor = true;
            // 
            // rdbOffSaleLowSku
            // 
            this.rdbOffSaleLowSku.AutoSize = true;
            this.rdbOffSaleLowSku.Location = new System.Drawing.Point(0, 6);
            this.rdbOffSaleLowSku.Name = "rdbOffSaleLowSku";
            this.rdbOffSaleLowSku.Size = new System.Drawing.Size(89, 16);
            this.rdbOffSaleLowSku.TabIndex = 15;
            this.rdbOffSaleLowSku.TabStop = true;
            this.rdbOffSaleLowSku.Text = "下架低价sku";
            this.rdbOffSaleLowSku.UseVisualStyleBackColor = true;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(353, 319);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(65, 12);
            this.label57.TabIndex = 100;
            this.label57.Text = "处理方式：";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(424, 195);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(53, 12);
            this.label55.TabIndex = 96;
            this.label55.Text = "截取长度";
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.rdbspec18);
            this.panel12.Controls.Add(this.rdbspec30);
            this.panel12.Location = new System.Drawing.Point(478, 187);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(188, 25);
            this.panel12.TabIndex = 95;
            // 
            // rdbspec18
            // 
            this.rdbspec18.AutoSize = true;
            this.rdbspec18.Location = new System.Drawing.Point(81, 6);
            this.rdbspec18.Name = "rdbspec18";
            this.rdbspec18.Size = new System.Drawing.Size(47, 16);
            this.rdbspec18.TabIndex = 16;
            this.rdbspec18.TabStop = true;
            this.rdbspec18.Text = "18字";
            this.rdbspec18.UseVisualStyleBackColor = true;
            // 
            // rdbspec30
            // 
            this.rdbspec30.AutoSize = true;
            this.rdbspec30.Location = new System.Drawing.Point(4, 6);
            this.rdbspec30.Name = "rdbspec30";
            this.rdbspec30.Size = new System.Drawing.Size(47, 16);
            this.rdbspec30.TabIndex = 15;
            this.rdbspec30.TabStop = true;
            this.rdbspec30.Text = "30字";
            this.rdbspec30.UseVisualStyleBackColor = true;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(257, 83);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(41, 12);
            this.label54.TabIndex = 94;
            this.label54.Text = "张图片";
            // 
            // txbDelXQImgNumEnd
            // 
            this.txbDelXQImgNumEnd.Location = new System.Drawing.Point(216, 80);
            this.txbDelXQImgNumEnd.Name = "txbDelXQImgNumEnd";
            this.txbDelXQImgNumEnd.Size = new System.Drawing.Size(35, 21);
            this.txbDelXQImgNumEnd.TabIndex = 93;
            // 
            // ckbIsDelEndXiangqing
            // 
            this.ckbIsDelEndXiangqing.AutoSize = true;
            this.ckbIsDelEndXiangqing.Location = new System.Drawing.Point(535, 119);
            this.ckbIsDelEndXiangqing.Name = "ckbIsDelEndXiangqing";
            this.ckbIsDelEndXiangqing.Size = new System.Drawing.Size(108, 16);
            this.ckbIsDelEndXiangqing.TabIndex = 92;
            this.ckbIsDelEndXiangqing.Text = "删除末张详情图";
            this.ckbIsDelEndXiangqing.UseVisualStyleBackColor = true;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(514, 120);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(17, 12);
            this.label49.TabIndex = 91;
            this.label49.Text = "5.";
            // 
            // ckbIsDelFirstXiangqing
            // 
            this.ckbIsDelFirstXiangqing.AutoSize = true;
            this.ckbIsDelFirstXiangqing.Location = new System.Drawing.Point(381, 119);
            this.ckbIsDelFirstXiangqing.Name = "ckbIsDelFirstXiangqing";
            this.ckbIsDelFirstXiangqing.Size = new System.Drawing.Size(108, 16);
            this.ckbIsDelFirstXiangqing.TabIndex = 90;
            this.ckbIsDelFirstXiangqing.Text = "删除首张详情图";
            this.ckbIsDelFirstXiangqing.UseVisualStyleBackColor = true;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(360, 120);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(17, 12);
            this.label50.TabIndex = 89;
            this.label50.Text = "4.";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(603, 42);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(65, 12);
            this.label45.TabIndex = 88;
            this.label45.Text = "张图为主图";
            // 
            // txtZhutuIndex
            // 
            this.txtZhutuIndex.Location = new System.Drawing.Point(570, 36);
            this.txtZhutuIndex.Name = "txtZhutuIndex";
            this.txtZhutuIndex.Size = new System.Drawing.Size(27, 21);
            this.txtZhutuIndex.TabIndex = 87;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(514, 42);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(53, 12);
            this.label44.TabIndex = 52;
            this.label44.Text = "4.设置第";
            // 
            // ckUpSetLunBoIndex
            // 
            this.ckUpSetLunBoIndex.AutoSize = true;
            this.ckUpSetLunBoIndex.Location = new System.Drawing.Point(726, 41);
            this.ckUpSetLunBoIndex.Name = "ckUpSetLunBoIndex";
            this.ckUpSetLunBoIndex.Size = new System.Drawing.Size(132, 16);
            this.ckUpSetLunBoIndex.TabIndex = 51;
            this.ckUpSetLunBoIndex.Text = "随机打乱轮播图次序";
            this.ckUpSetLunBoIndex.UseVisualStyleBackColor = true;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(705, 42);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(17, 12);
            this.label43.TabIndex = 50;
            this.label43.Text = "5.";
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.rdbNumLimit);
            this.panel11.Controls.Add(this.rdbNumLimitNotSet);
            this.panel11.Location = new System.Drawing.Point(147, 340);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(269, 25);
            this.panel11.TabIndex = 49;
            // 
            // rdbNumLimit
            // 
            this.rdbNumLimit.AutoSize = true;
            this.rdbNumLimit.Location = new System.Drawing.Point(77, 5);
            this.rdbNumLimit.Name = "rdbNumLimit";
            this.rdbNumLimit.Size = new System.Drawing.Size(71, 16);
            this.rdbNumLimit.TabIndex = 15;
            this.rdbNumLimit.TabStop = true;
            this.rdbNumLimit.Text = "自动处理";
            this.rdbNumLimit.UseVisualStyleBackColor = true;
            // 
            // rdbNumLimitNotSet
            // 
            this.rdbNumLimitNotSet.AutoSize = true;
            this.rdbNumLimitNotSet.Location = new System.Drawing.Point(3, 6);
            this.rdbNumLimitNotSet.Name = "rdbNumLimitNotSet";
            this.rdbNumLimitNotSet.Size = new System.Drawing.Size(59, 16);
            this.rdbNumLimitNotSet.TabIndex = 14;
            this.rdbNumLimitNotSet.TabStop = true;
            this.rdbNumLimitNotSet.Text = "不处理";
            this.rdbNumLimitNotSet.UseVisualStyleBackColor = true;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(5, 345);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(113, 12);
            this.label40.TabIndex = 48;
            this.label40.Text = "规格数量限制处理：";
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.rdbMultipleSet);
            this.panel10.Controls.Add(this.rdbMultipleNotSet);
            this.panel10.Location = new System.Drawing.Point(147, 310);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(157, 25);
            this.panel10.TabIndex = 47;
            // 
            // rdbMultipleSet
            // 
            this.rdbMultipleSet.AutoSize = true;
            this.rdbMultipleSet.Location = new System.Drawing.Point(77, 5);
            this.rdbMultipleSet.Name = "rdbMultipleSet";
            this.rdbMultipleSet.Size = new System.Drawing.Size(71, 16);
            this.rdbMultipleSet.TabIndex = 15;
            this.rdbMultipleSet.TabStop = true;
            this.rdbMultipleSet.Text = "自动处理";
            this.rdbMultipleSet.UseVisualStyleBackColor = true;
            // 
            // rdbMultipleNotSet
            // 
            this.rdbMultipleNotSet.AutoSize = true;
            this.rdbMultipleNotSet.Location = new System.Drawing.Point(3, 6);
            this.rdbMultipleNotSet.Name = "rdbMultipleNotSet";
            this.rdbMultipleNotSet.Size = new System.Drawing.Size(59, 16);
            this.rdbMultipleNotSet.TabIndex = 14;
            this.rdbMultipleNotSet.TabStop = true;
            this.rdbMultipleNotSet.Text = "不处理";
            this.rdbMultipleNotSet.UseVisualStyleBackColor = true;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(-2, 319);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(155, 12);
            this.label23.TabIndex = 46;
            this.label23.Text = "sku价格倍数差距过大处理：";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(46, 103);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(17, 12);
            this.label32.TabIndex = 45;
            this.label32.Text = "3.";
            this.label32.Visible = false;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.cmbXqLocation);
            this.panel9.Controls.Add(this.btnXiangqingMarkImage);
            this.panel9.Controls.Add(this.chkXiangqingBold);
            this.panel9.Controls.Add(this.txtXiangqingY);
            this.panel9.Controls.Add(this.txtXiangqingImageMarkPath);
            this.panel9.Controls.Add(this.label37);
            this.panel9.Controls.Add(this.txtXiangqingTextMarkValue);
            this.panel9.Controls.Add(this.txtXiangqingX);
            this.panel9.Controls.Add(this.rdbXiangqingImageMark);
            this.panel9.Controls.Add(this.label38);
            this.panel9.Controls.Add(this.rdbXiangqingMarkNoSet);
            this.panel9.Controls.Add(this.label39);
            this.panel9.Controls.Add(this.rdbXiangqingTextMark);
            this.panel9.Location = new System.Drawing.Point(67, 97);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(840, 25);
            this.panel9.TabIndex = 44;
            this.panel9.Visible = false;
            // 
            // cmbXqLocation
            // 
            this.cmbXqLocation.CType = CommonControl.RedrawStyleTypeEnum.RedrawSimple;
            this.cmbXqLocation.DataSourceImg = null;
            this.cmbXqLocation.DisplayMember = "Name";
            this.cmbXqLocation.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbXqLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbXqLocation.FormattingEnabled = true;
            this.cmbXqLocation.itemListHeight = 0;
            this.cmbXqLocation.itemListWidth = 0;
            this.cmbXqLocation.Location = new System.Drawing.Point(325, 2);
            this.cmbXqLocation.Name = "cmbXqLocation";
            this.cmbXqLocation.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbXqLocation.Size = new System.Drawing.Size(88, 22);
            this.cmbXqLocation.TabIndex = 109;
            this.cmbXqLocation.ValueMember = "Value";
            this.cmbXqLocation.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbXqLocation_DrawItem);
            // 
            // btnXiangqingMarkImage
            // 
            this.btnXiangqingMarkImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnXiangqingMarkImage.BackgroundImage")));
            this.btnXiangqingMarkImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnXiangqingMarkImage.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnXiangqingMarkImage.FlatAppearance.BorderSize = 0;
            this.btnXiangqingMarkImage.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnXiangqingMarkImage.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnXiangqingMarkImage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnXiangqingMarkImage.ForeColor = System.Drawing.Color.White;
            this.btnXiangqingMarkImage.Location = new System.Drawing.Point(245, 1);
            this.btnXiangqingMarkImage.Name = "btnXiangqingMarkImage";
            this.btnXiangqingMarkImage.Size = new System.Drawing.Size(75, 23);
            this.btnXiangqingMarkImage.TabIndex = 97;
            this.btnXiangqingMarkImage.Tag = 0;
            this.btnXiangqingMarkImage.Text = "选择水印图";
            this.btnXiangqingMarkImage.UseVisualStyleBackColor = true;
            this.btnXiangqingMarkImage.Click += new System.EventHandler(this.btnXiangqingMarkImage_Click);
            // 
            // chkXiangqingBold
            // 
            this.chkXiangqingBold.AutoSize = true;
            this.chkXiangqingBold.Location = new System.Drawing.Point(764, 6);
            this.chkXiangqingBold.Name = "chkXiangqingBold";
            this.chkXiangqingBold.Size = new System.Drawing.Size(72, 16);
            this.chkXiangqingBold.TabIndex = 87;
            this.chkXiangqingBold.Text = "是否粗体";
            this.chkXiangqingBold.UseVisualStyleBackColor = true;
            this.chkXiangqingBold.Visible = false;
            // 
            // txtXiangqingY
            // 
            this.txtXiangqingY.Location = new System.Drawing.Point(720, 3);
            this.txtXiangqingY.Name = "txtXiangqingY";
            this.txtXiangqingY.Size = new System.Drawing.Size(27, 21);
            this.txtXiangqingY.TabIndex = 92;
            this.txtXiangqingY.Visible = false;
            // 
            // txtXiangqingImageMarkPath
            // 
            this.txtXiangqingImageMarkPath.Location = new System.Drawing.Point(169, 3);
            this.txtXiangqingImageMarkPath.Name = "txtXiangqingImageMarkPath";
            this.txtXiangqingImageMarkPath.Size = new System.Drawing.Size(73, 21);
            this.txtXiangqingImageMarkPath.TabIndex = 82;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(707, 7);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(11, 12);
            this.label37.TabIndex = 91;
            this.label37.Text = "Y";
            this.label37.Visible = false;
            // 
            // txtXiangqingTextMarkValue
            // 
            this.txtXiangqingTextMarkValue.Location = new System.Drawing.Point(516, 3);
            this.txtXiangqingTextMarkValue.Name = "txtXiangqingTextMarkValue";
            this.txtXiangqingTextMarkValue.Size = new System.Drawing.Size(75, 21);
            this.txtXiangqingTextMarkValue.TabIndex = 41;
            // 
            // txtXiangqingX
            // 
            this.txtXiangqingX.Location = new System.Drawing.Point(674, 3);
            this.txtXiangqingX.Name = "txtXiangqingX";
            this.txtXiangqingX.Size = new System.Drawing.Size(27, 21);
            this.txtXiangqingX.TabIndex = 90;
            this.txtXiangqingX.Visible = false;
            // 
            // rdbXiangqingImageMark
            // 
            this.rdbXiangqingImageMark.AutoSize = true;
            this.rdbXiangqingImageMark.Location = new System.Drawing.Point(99, 6);
            this.rdbXiangqingImageMark.Name = "rdbXiangqingImageMark";
            this.rdbXiangqingImageMark.Size = new System.Drawing.Size(71, 16);
            this.rdbXiangqingImageMark.TabIndex = 15;
            this.rdbXiangqingImageMark.TabStop = true;
            this.rdbXiangqingImageMark.Text = "图片水印";
            this.rdbXiangqingImageMark.UseVisualStyleBackColor = true;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(661, 7);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(11, 12);
            this.label38.TabIndex = 89;
            this.label38.Text = "X";
            this.label38.Visible = false;
            // 
            // rdbXiangqingMarkNoSet
            // 
            this.rdbXiangqingMarkNoSet.AutoSize = true;
            this.rdbXiangqingMarkNoSet.Location = new System.Drawing.Point(3, 6);
            this.rdbXiangqingMarkNoSet.Name = "rdbXiangqingMarkNoSet";
            this.rdbXiangqingMarkNoSet.Size = new System.Drawing.Size(83, 16);
            this.rdbXiangqingMarkNoSet.TabIndex = 14;
            this.rdbXiangqingMarkNoSet.TabStop = true;
            this.rdbXiangqingMarkNoSet.Text = "不处理水印";
            this.rdbXiangqingMarkNoSet.UseVisualStyleBackColor = true;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(602, 7);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(59, 12);
            this.label39.TabIndex = 88;
            this.label39.Text = "水印位置:";
            this.label39.Visible = false;
            // 
            // rdbXiangqingTextMark
            // 
            this.rdbXiangqingTextMark.AutoSize = true;
            this.rdbXiangqingTextMark.Location = new System.Drawing.Point(443, 6);
            this.rdbXiangqingTextMark.Name = "rdbXiangqingTextMark";
            this.rdbXiangqingTextMark.Size = new System.Drawing.Size(71, 16);
            this.rdbXiangqingTextMark.TabIndex = 16;
            this.rdbXiangqingTextMark.TabStop = true;
            this.rdbXiangqingTextMark.Text = "文字水印";
            this.rdbXiangqingTextMark.UseVisualStyleBackColor = true;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(46, 53);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(17, 12);
            this.label33.TabIndex = 43;
            this.label33.Text = "6.";
            this.label33.Visible = false;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.cmbLbLocation);
            this.panel8.Controls.Add(this.btnLunboMarkImage);
            this.panel8.Controls.Add(this.chkLunboBold);
            this.panel8.Controls.Add(this.txtLunboY);
            this.panel8.Controls.Add(this.label36);
            this.panel8.Controls.Add(this.txtLunboX);
            this.panel8.Controls.Add(this.label35);
            this.panel8.Controls.Add(this.label34);
            this.panel8.Controls.Add(this.txtLunboImageMarkPath);
            this.panel8.Controls.Add(this.txtLunboTextMarkValue);
            this.panel8.Controls.Add(this.rdbLunboImageMark);
            this.panel8.Controls.Add(this.rdbLunboMarkNoSet);
            this.panel8.Controls.Add(this.rdbLunboTextMark);
            this.panel8.Location = new System.Drawing.Point(67, 47);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(840, 25);
            this.panel8.TabIndex = 41;
            this.panel8.Visible = false;
            // 
            // cmbLbLocation
            // 
            this.cmbLbLocation.CType = CommonControl.RedrawStyleTypeEnum.RedrawSimple;
            this.cmbLbLocation.DataSourceImg = null;
            this.cmbLbLocation.DisplayMember = "Name";
            this.cmbLbLocation.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbLbLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLbLocation.FormattingEnabled = true;
            this.cmbLbLocation.itemListHeight = 0;
            this.cmbLbLocation.itemListWidth = 0;
            this.cmbLbLocation.Location = new System.Drawing.Point(325, 2);
            this.cmbLbLocation.Name = "cmbLbLocation";
            this.cmbLbLocation.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbLbLocation.Size = new System.Drawing.Size(88, 22);
            this.cmbLbLocation.TabIndex = 108;
            this.cmbLbLocation.ValueMember = "Value";
            this.cmbLbLocation.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbLbLocation_DrawItem);
            // 
            // btnLunboMarkImage
            // 
            this.btnLunboMarkImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLunboMarkImage.BackgroundImage")));
            this.btnLunboMarkImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLunboMarkImage.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnLunboMarkImage.FlatAppearance.BorderSize = 0;
            this.btnLunboMarkImage.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnLunboMarkImage.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnLunboMarkImage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLunboMarkImage.ForeColor = System.Drawing.Color.White;
            this.btnLunboMarkImage.Location = new System.Drawing.Point(245, 1);
            this.btnLunboMarkImage.Name = "btnLunboMarkImage";
            this.btnLunboMarkImage.Size = new System.Drawing.Size(75, 23);
            this.btnLunboMarkImage.TabIndex = 96;
            this.btnLunboMarkImage.Tag = 0;
            this.btnLunboMarkImage.Text = "选择水印图";
            this.btnLunboMarkImage.UseVisualStyleBackColor = true;
            this.btnLunboMarkImage.Click += new System.EventHandler(this.btnLunboMarkImage_Click);
            // 
            // chkLunboBold
            // 
            this.chkLunboBold.AutoSize = true;
            this.chkLunboBold.Location = new System.Drawing.Point(764, 6);
            this.chkLunboBold.Name = "chkLunboBold";
            this.chkLunboBold.Size = new System.Drawing.Size(72, 16);
            this.chkLunboBold.TabIndex = 46;
            this.chkLunboBold.Text = "是否粗体";
            this.chkLunboBold.UseVisualStyleBackColor = true;
            this.chkLunboBold.Visible = false;
            // 
            // txtLunboY
            // 
            this.txtLunboY.Location = new System.Drawing.Point(720, 3);
            this.txtLunboY.Name = "txtLunboY";
            this.txtLunboY.Size = new System.Drawing.Size(27, 21);
            this.txtLunboY.TabIndex = 86;
            this.txtLunboY.Visible = false;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(707, 7);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(11, 12);
            this.label36.TabIndex = 85;
            this.label36.Text = "Y";
            this.label36.Visible = false;
            // 
            // txtLunboX
            // 
            this.txtLunboX.Location = new System.Drawing.Point(674, 3);
            this.txtLunboX.Name = "txtLunboX";
            this.txtLunboX.Size = new System.Drawing.Size(27, 21);
            this.txtLunboX.TabIndex = 84;
            this.txtLunboX.Visible = false;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(661, 7);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(11, 12);
            this.label35.TabIndex = 83;
            this.label35.Text = "X";
            this.label35.Visible = false;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(602, 7);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(59, 12);
            this.label34.TabIndex = 46;
            this.label34.Text = "水印位置:";
            this.label34.Visible = false;
            // 
            // txtLunboImageMarkPath
            // 
            this.txtLunboImageMarkPath.Location = new System.Drawing.Point(169, 3);
            this.txtLunboImageMarkPath.Name = "txtLunboImageMarkPath";
            this.txtLunboImageMarkPath.Size = new System.Drawing.Size(73, 21);
            this.txtLunboImageMarkPath.TabIndex = 82;
            // 
            // txtLunboTextMarkValue
            // 
            this.txtLunboTextMarkValue.Location = new System.Drawing.Point(516, 3);
            this.txtLunboTextMarkValue.Name = "txtLunboTextMarkValue";
            this.txtLunboTextMarkValue.Size = new System.Drawing.Size(75, 21);
            this.txtLunboTextMarkValue.TabIndex = 41;
            // 
            // rdbLunboImageMark
            // 
            this.rdbLunboImageMark.AutoSize = true;
            this.rdbLunboImageMark.Location = new System.Drawing.Point(99, 6);
            this.rdbLunboImageMark.Name = "rdbLunboImageMark";
            this.rdbLunboImageMark.Size = new System.Drawing.Size(71, 16);
            this.rdbLunboImageMark.TabIndex = 15;
            this.rdbLunboImageMark.TabStop = true;
            this.rdbLunboImageMark.Text = "图片水印";
            this.rdbLunboImageMark.UseVisualStyleBackColor = true;
            // 
            // rdbLunboMarkNoSet
            // 
            this.rdbLunboMarkNoSet.AutoSize = true;
            this.rdbLunboMarkNoSet.Location = new System.Drawing.Point(3, 6);
            this.rdbLunboMarkNoSet.Name = "rdbLunboMarkNoSet";
            this.rdbLunboMarkNoSet.Size = new System.Drawing.Size(83, 16);
            this.rdbLunboMarkNoSet.TabIndex = 14;
            this.rdbLunboMarkNoSet.TabStop = true;
            this.rdbLunboMarkNoSet.Text = "不处理水印";
            this.rdbLunboMarkNoSet.UseVisualStyleBackColor = true;
            // 
            // rdbLunboTextMark
            // 
            this.rdbLunboTextMark.AutoSize = true;
            this.rdbLunboTextMark.Location = new System.Drawing.Point(443, 6);
            this.rdbLunboTextMark.Name = "rdbLunboTextMark";
            this.rdbLunboTextMark.Size = new System.Drawing.Size(71, 16);
            this.rdbLunboTextMark.TabIndex = 16;
            this.rdbLunboTextMark.TabStop = true;
            this.rdbLunboTextMark.Text = "文字水印";
            this.rdbLunboTextMark.UseVisualStyleBackColor = true;
            this.rdbLunboTextMark.CheckedChanged += new System.EventHandler(this.rdbLunboTextMark_CheckedChanged);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(299, 120);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(17, 12);
            this.label29.TabIndex = 39;
            this.label29.Text = "张";
            // 
            // txbSetXiangqingNum
            // 
            this.txbSetXiangqingNum.Location = new System.Drawing.Point(257, 115);
            this.txbSetXiangqingNum.Name = "txbSetXiangqingNum";
            this.txbSetXiangqingNum.Size = new System.Drawing.Size(35, 21);
            this.txbSetXiangqingNum.TabIndex = 38;
            // 
            // ckbSetXiangqingNum
            // 
            this.ckbSetXiangqingNum.AutoSize = true;
            this.ckbSetXiangqingNum.Location = new System.Drawing.Point(67, 119);
            this.ckbSetXiangqingNum.Name = "ckbSetXiangqingNum";
            this.ckbSetXiangqingNum.Size = new System.Drawing.Size(192, 16);
            this.ckbSetXiangqingNum.TabIndex = 37;
            this.ckbSetXiangqingNum.Text = "启用详情图数量限制，最多保存";
            this.ckbSetXiangqingNum.UseVisualStyleBackColor = true;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(46, 120);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(17, 12);
            this.label28.TabIndex = 36;
            this.label28.Text = "3.";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.rdbPriceYuan);
            this.panel5.Controls.Add(this.rdbPriceJiao);
            this.panel5.Controls.Add(this.rdbPriceFen);
            this.panel5.Location = new System.Drawing.Point(149, 216);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(269, 25);
            this.panel5.TabIndex = 33;
            // 
            // rdbPriceYuan
            // 
            this.rdbPriceYuan.AutoSize = true;
            this.rdbPriceYuan.Location = new System.Drawing.Point(170, 6);
            this.rdbPriceYuan.Name = "rdbPriceYuan";
            this.rdbPriceYuan.Size = new System.Drawing.Size(71, 16);
            this.rdbPriceYuan.TabIndex = 16;
            this.rdbPriceYuan.TabStop = true;
            this.rdbPriceYuan.Text = "保留到元";
            this.rdbPriceYuan.UseVisualStyleBackColor = true;
            // 
            // rdbPriceJiao
            // 
            this.rdbPriceJiao.AutoSize = true;
            this.rdbPriceJiao.Location = new System.Drawing.Point(77, 6);
            this.rdbPriceJiao.Name = "rdbPriceJiao";
            this.rdbPriceJiao.Size = new System.Drawing.Size(71, 16);
            this.rdbPriceJiao.TabIndex = 15;
            this.rdbPriceJiao.TabStop = true;
            this.rdbPriceJiao.Text = "保留到角";
            this.rdbPriceJiao.UseVisualStyleBackColor = true;
            // 
            // rdbPriceFen
            // 
            this.rdbPriceFen.AutoSize = true;
            this.rdbPriceFen.Location = new System.Drawing.Point(3, 6);
            this.rdbPriceFen.Name = "rdbPriceFen";
            this.rdbPriceFen.Size = new System.Drawing.Size(71, 16);
            this.rdbPriceFen.TabIndex = 14;
            this.rdbPriceFen.TabStop = true;
            this.rdbPriceFen.Text = "保留到分";
            this.rdbPriceFen.UseVisualStyleBackColor = true;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(46, 221);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(65, 12);
            this.label25.TabIndex = 32;
            this.label25.Text = "3.价格处理";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.rdbNameCutEnd30);
            this.panel4.Controls.Add(this.rdbNameCutFisrt30);
            this.panel4.Controls.Add(this.rdbNameNoSet);
            this.panel4.Location = new System.Drawing.Point(148, 279);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(374, 25);
            this.panel4.TabIndex = 30;
            // 
            // rdbNameCutEnd30
            // 
            this.rdbNameCutEnd30.AutoSize = true;
            this.rdbNameCutEnd30.Location = new System.Drawing.Point(229, 4);
            this.rdbNameCutEnd30.Name = "rdbNameCutEnd30";
            this.rdbNameCutEnd30.Size = new System.Drawing.Size(143, 16);
            this.rdbNameCutEnd30.TabIndex = 16;
            this.rdbNameCutEnd30.TabStop = true;
            this.rdbNameCutEnd30.Text = "截取后30字（60字符）";
            this.rdbNameCutEnd30.UseVisualStyleBackColor = true;
            // 
            // rdbNameCutFisrt30
            // 
            this.rdbNameCutFisrt30.AutoSize = true;
            this.rdbNameCutFisrt30.Location = new System.Drawing.Point(77, 4);
            this.rdbNameCutFisrt30.Name = "rdbNameCutFisrt30";
            this.rdbNameCutFisrt30.Size = new System.Drawing.Size(155, 16);
            this.rdbNameCutFisrt30.TabIndex = 15;
            this.rdbNameCutFisrt30.TabStop = true;
            this.rdbNameCutFisrt30.Text = "截取前30汉字（60字符）";
            this.rdbNameCutFisrt30.UseVisualStyleBackColor = true;
            // 
            // rdbNameNoSet
            // 
            this.rdbNameNoSet.AutoSize = true;
            this.rdbNameNoSet.Location = new System.Drawing.Point(3, 4);
            this.rdbNameNoSet.Name = "rdbNameNoSet";
            this.rdbNameNoSet.Size = new System.Drawing.Size(59, 16);
            this.rdbNameNoSet.TabIndex = 14;
            this.rdbNameNoSet.TabStop = true;
            this.rdbNameNoSet.Text = "不处理";
            this.rdbNameNoSet.UseVisualStyleBackColor = true;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(6, 285);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(113, 12);
            this.label22.TabIndex = 29;
            this.label22.Text = "商品名称超长处理：";
            // 
            // ckbSpecSetRandom
            // 
            this.ckbSpecSetRandom.AutoSize = true;
            this.ckbSpecSetRandom.Location = new System.Drawing.Point(671, 191);
            this.ckbSpecSetRandom.Name = "ckbSpecSetRandom";
            this.ckbSpecSetRandom.Size = new System.Drawing.Size(228, 16);
            this.ckbSpecSetRandom.TabIndex = 28;
            this.ckbSpecSetRandom.Text = "末尾生成随机字符串（防截取后重复）";
            this.ckbSpecSetRandom.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.rdbSpecCutEnd18);
            this.panel3.Controls.Add(this.rdbSpecCutFisrt18);
            this.panel3.Controls.Add(this.rdbSpecNoSet);
            this.panel3.Location = new System.Drawing.Point(149, 187);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(269, 25);
            this.panel3.TabIndex = 27;
            // 
            // rdbSpecCutEnd18
            // 
            this.rdbSpecCutEnd18.AutoSize = true;
            this.rdbSpecCutEnd18.Location = new System.Drawing.Point(170, 6);
            this.rdbSpecCutEnd18.Name = "rdbSpecCutEnd18";
            this.rdbSpecCutEnd18.Size = new System.Drawing.Size(95, 16);
            this.rdbSpecCutEnd18.TabIndex = 16;
            this.rdbSpecCutEnd18.TabStop = true;
            this.rdbSpecCutEnd18.Text = "截取保留后段";
            this.rdbSpecCutEnd18.UseVisualStyleBackColor = true;
            // 
            // rdbSpecCutFisrt18
            // 
            this.rdbSpecCutFisrt18.AutoSize = true;
            this.rdbSpecCutFisrt18.Location = new System.Drawing.Point(77, 6);
            this.rdbSpecCutFisrt18.Name = "rdbSpecCutFisrt18";
            this.rdbSpecCutFisrt18.Size = new System.Drawing.Size(95, 16);
            this.rdbSpecCutFisrt18.TabIndex = 15;
            this.rdbSpecCutFisrt18.TabStop = true;
            this.rdbSpecCutFisrt18.Text = "截取保留前段";
            this.rdbSpecCutFisrt18.UseVisualStyleBackColor = true;
            // 
            // rdbSpecNoSet
            // 
            this.rdbSpecNoSet.AutoSize = true;
            this.rdbSpecNoSet.Location = new System.Drawing.Point(3, 6);
            this.rdbSpecNoSet.Name = "rdbSpecNoSet";
            this.rdbSpecNoSet.Size = new System.Drawing.Size(59, 16);
            this.rdbSpecNoSet.TabIndex = 14;
            this.rdbSpecNoSet.TabStop = true;
            this.rdbSpecNoSet.Text = "不处理";
            this.rdbSpecNoSet.UseVisualStyleBackColor = true;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(46, 195);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(89, 12);
            this.label21.TabIndex = 26;
            this.label21.Text = "2.规格名称超长";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txbKucunLessSetNum);
            this.panel2.Controls.Add(this.label20);
            this.panel2.Controls.Add(this.txbKucunLessNum);
            this.panel2.Controls.Add(this.rdbKucunLessSet);
            this.panel2.Controls.Add(this.txbKucunMoreSetNum);
            this.panel2.Controls.Add(this.label19);
            this.panel2.Controls.Add(this.txbKucunMoreNum);
            this.panel2.Controls.Add(this.rdbKucunMoreSet);
            this.panel2.Controls.Add(this.txbKucunAllSetNum);
            this.panel2.Controls.Add(this.rdbKucunAllSet);
            this.panel2.Controls.Add(this.rdbKucunNoSet);
            this.panel2.Location = new System.Drawing.Point(117, 157);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(676, 25);
            this.panel2.TabIndex = 25;
            // 
            // txbKucunLessSetNum
            // 
            this.txbKucunLessSetNum.Location = new System.Drawing.Point(639, 2);
            this.txbKucunLessSetNum.Name = "txbKucunLessSetNum";
            this.txbKucunLessSetNum.Size = new System.Drawing.Size(35, 21);
            this.txbKucunLessSetNum.TabIndex = 34;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(582, 7);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 12);
            this.label20.TabIndex = 33;
            this.label20.Text = "时，改为";
            // 
            // txbKucunLessNum
            // 
            this.txbKucunLessNum.Location = new System.Drawing.Point(541, 2);
            this.txbKucunLessNum.Name = "txbKucunLessNum";
            this.txbKucunLessNum.Size = new System.Drawing.Size(35, 21);
            this.txbKucunLessNum.TabIndex = 32;
            // 
            // rdbKucunLessSet
            // 
            this.rdbKucunLessSet.AutoSize = true;
            this.rdbKucunLessSet.Location = new System.Drawing.Point(469, 4);
            this.rdbKucunLessSet.Name = "rdbKucunLessSet";
            this.rdbKucunLessSet.Size = new System.Drawing.Size(71, 16);
            this.rdbKucunLessSet.TabIndex = 31;
            this.rdbKucunLessSet.TabStop = true;
            this.rdbKucunLessSet.Text = "库存低于";
            this.rdbKucunLessSet.UseVisualStyleBackColor = true;
            // 
            // txbKucunMoreSetNum
            // 
            this.txbKucunMoreSetNum.Location = new System.Drawing.Point(415, 2);
            this.txbKucunMoreSetNum.Name = "txbKucunMoreSetNum";
            this.txbKucunMoreSetNum.Size = new System.Drawing.Size(35, 21);
            this.txbKucunMoreSetNum.TabIndex = 30;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(358, 7);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(53, 12);
            this.label19.TabIndex = 29;
            this.label19.Text = "时，改为";
            // 
            // txbKucunMoreNum
            // 
            this.txbKucunMoreNum.Location = new System.Drawing.Point(317, 2);
            this.txbKucunMoreNum.Name = "txbKucunMoreNum";
            this.txbKucunMoreNum.Size = new System.Drawing.Size(35, 21);
            this.txbKucunMoreNum.TabIndex = 28;
            // 
            // rdbKucunMoreSet
            // 
            this.rdbKucunMoreSet.AutoSize = true;
            this.rdbKucunMoreSet.Location = new System.Drawing.Point(245, 4);
            this.rdbKucunMoreSet.Name = "rdbKucunMoreSet";
            this.rdbKucunMoreSet.Size = new System.Drawing.Size(71, 16);
            this.rdbKucunMoreSet.TabIndex = 27;
            this.rdbKucunMoreSet.TabStop = true;
            this.rdbKucunMoreSet.Text = "库存超过";
            this.rdbKucunMoreSet.UseVisualStyleBackColor = true;
            // 
            // txbKucunAllSetNum
            // 
            this.txbKucunAllSetNum.Location = new System.Drawing.Point(188, 3);
            this.txbKucunAllSetNum.Name = "txbKucunAllSetNum";
            this.txbKucunAllSetNum.Size = new System.Drawing.Size(35, 21);
            this.txbKucunAllSetNum.TabIndex = 26;
            // 
            // rdbKucunAllSet
            // 
            this.rdbKucunAllSet.AutoSize = true;
            this.rdbKucunAllSet.Location = new System.Drawing.Point(80, 5);
            this.rdbKucunAllSet.Name = "rdbKucunAllSet";
            this.rdbKucunAllSet.Size = new System.Drawing.Size(107, 16);
            this.rdbKucunAllSet.TabIndex = 14;
            this.rdbKucunAllSet.TabStop = true;
            this.rdbKucunAllSet.Text = "统一修改库存为";
            this.rdbKucunAllSet.UseVisualStyleBackColor = true;
            // 
            // rdbKucunNoSet
            // 
            this.rdbKucunNoSet.AutoSize = true;
            this.rdbKucunNoSet.Location = new System.Drawing.Point(3, 5);
            this.rdbKucunNoSet.Name = "rdbKucunNoSet";
            this.rdbKucunNoSet.Size = new System.Drawing.Size(59, 16);
            this.rdbKucunNoSet.TabIndex = 13;
            this.rdbKucunNoSet.TabStop = true;
            this.rdbKucunNoSet.Text = "不处理";
            this.rdbKucunNoSet.UseVisualStyleBackColor = true;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(46, 166);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(65, 12);
            this.label18.TabIndex = 24;
            this.label18.Text = "1.库存处理";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 144);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(83, 12);
            this.label17.TabIndex = 23;
            this.label17.Text = "SKU相关处理：";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(719, 83);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 22;
            this.label16.Text = "px的图片";
            // 
            // txbMaxImgHeightPx
            // 
            this.txbMaxImgHeightPx.Location = new System.Drawing.Point(678, 80);
            this.txbMaxImgHeightPx.Name = "txbMaxImgHeightPx";
            this.txbMaxImgHeightPx.Size = new System.Drawing.Size(35, 21);
            this.txbMaxImgHeightPx.TabIndex = 21;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(591, 83);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(89, 12);
            this.label14.TabIndex = 20;
            this.label14.Text = "px或者高度小于";
            // 
            // txbMaxImgWidthPx
            // 
            this.txbMaxImgWidthPx.Location = new System.Drawing.Point(550, 80);
            this.txbMaxImgWidthPx.Name = "txbMaxImgWidthPx";
            this.txbMaxImgWidthPx.Size = new System.Drawing.Size(35, 21);
            this.txbMaxImgWidthPx.TabIndex = 19;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(360, 83);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(185, 12);
            this.label15.TabIndex = 18;
            this.label15.Text = "2.商品原图抓取时，过滤宽度小于";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(146, 83);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(71, 12);
            this.label13.TabIndex = 17;
            this.label13.Text = "张图片,和后";
            // 
            // txbDelXQImgNum
            // 
            this.txbDelXQImgNum.Location = new System.Drawing.Point(105, 80);
            this.txbDelXQImgNum.Name = "txbDelXQImgNum";
            this.txbDelXQImgNum.Size = new System.Drawing.Size(35, 21);
            this.txbDelXQImgNum.TabIndex = 16;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(46, 83);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 15;
            this.label12.Text = "1.过滤前";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 63);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(77, 12);
            this.label11.TabIndex = 14;
            this.label11.Text = "详情图处理：";
            // 
            // ckbAddlunboTo10
            // 
            this.ckbAddlunboTo10.AutoSize = true;
            this.ckbAddlunboTo10.Location = new System.Drawing.Point(370, 41);
            this.ckbAddlunboTo10.Name = "ckbAddlunboTo10";
            this.ckbAddlunboTo10.Size = new System.Drawing.Size(120, 16);
            this.ckbAddlunboTo10.TabIndex = 13;
            this.ckbAddlunboTo10.Text = "轮播图补充至10张";
            this.ckbAddlunboTo10.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(349, 42);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(17, 12);
            this.label10.TabIndex = 12;
            this.label10.Text = "3.";
            // 
            // ckbIsDelEndLunbo
            // 
            this.ckbIsDelEndLunbo.AutoSize = true;
            this.ckbIsDelEndLunbo.Location = new System.Drawing.Point(221, 41);
            this.ckbIsDelEndLunbo.Name = "ckbIsDelEndLunbo";
            this.ckbIsDelEndLunbo.Size = new System.Drawing.Size(108, 16);
            this.ckbIsDelEndLunbo.TabIndex = 11;
            this.ckbIsDelEndLunbo.Text = "删除末张轮播图";
            this.ckbIsDelEndLunbo.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(200, 42);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(17, 12);
            this.label9.TabIndex = 10;
            this.label9.Text = "2.";
            // 
            // ckbIsDelFirstLunbo
            // 
            this.ckbIsDelFirstLunbo.AutoSize = true;
            this.ckbIsDelFirstLunbo.Location = new System.Drawing.Point(67, 41);
            this.ckbIsDelFirstLunbo.Name = "ckbIsDelFirstLunbo";
            this.ckbIsDelFirstLunbo.Size = new System.Drawing.Size(108, 16);
            this.ckbIsDelFirstLunbo.TabIndex = 9;
            this.ckbIsDelFirstLunbo.Text = "删除首张轮播图";
            this.ckbIsDelFirstLunbo.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(46, 42);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(17, 12);
            this.label8.TabIndex = 3;
            this.label8.Text = "1.";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 12);
            this.label7.TabIndex = 2;
            this.label7.Text = "轮播图处理：";
            // 
            // ckbJinghanliang
            // 
            this.ckbJinghanliang.AutoSize = true;
            this.ckbJinghanliang.Location = new System.Drawing.Point(374, 626);
            this.ckbJinghanliang.Name = "ckbJinghanliang";
            this.ckbJinghanliang.Size = new System.Drawing.Size(216, 16);
            this.ckbJinghanliang.TabIndex = 97;
            this.ckbJinghanliang.Text = "规格\"净含量\"时，强制使用当前规格";
            this.ckbJinghanliang.UseVisualStyleBackColor = true;
            this.ckbJinghanliang.Visible = false;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.rdbUserMobilePrice);
            this.panel7.Controls.Add(this.rdbUsePcPrice);
            this.panel7.Location = new System.Drawing.Point(478, 620);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(269, 25);
            this.panel7.TabIndex = 35;
            this.panel7.Visible = false;
            // 
            // rdbUserMobilePrice
            // 
            this.rdbUserMobilePrice.AutoSize = true;
            this.rdbUserMobilePrice.Location = new System.Drawing.Point(125, 5);
            this.rdbUserMobilePrice.Name = "rdbUserMobilePrice";
            this.rdbUserMobilePrice.Size = new System.Drawing.Size(131, 16);
            this.rdbUserMobilePrice.TabIndex = 15;
            this.rdbUserMobilePrice.TabStop = true;
            this.rdbUserMobilePrice.Text = "使用手机淘宝券后价";
            this.rdbUserMobilePrice.UseVisualStyleBackColor = true;
            // 
            // rdbUsePcPrice
            // 
            this.rdbUsePcPrice.AutoSize = true;
            this.rdbUsePcPrice.Location = new System.Drawing.Point(3, 6);
            this.rdbUsePcPrice.Name = "rdbUsePcPrice";
            this.rdbUsePcPrice.Size = new System.Drawing.Size(95, 16);
            this.rdbUsePcPrice.TabIndex = 14;
            this.rdbUsePcPrice.TabStop = true;
            this.rdbUsePcPrice.Text = "使用PC端价格";
            this.rdbUsePcPrice.UseVisualStyleBackColor = true;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(391, 627);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(89, 12);
            this.label27.TabIndex = 34;
            this.label27.Text = "淘宝价格选择：";
            this.label27.Visible = false;
            // 
            // btnOK
            // 
            this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(756, 620);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Tag = 0;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClose.BackgroundImage")));
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(844, 620);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Tag = 0;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnShopSet_Click);
            // 
            // CatchSetView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(930, 648);
            this.Controls.Add(this.ckbJinghanliang);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.label27);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CatchSetView";
            this.Text = "抓取设置";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txbMarketAddTo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txbMarketMultipliedBy;
        private System.Windows.Forms.TextBox txbSingleAddTo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txbSingleMultipliedBy;
        private CommonControl.EldaniaCombox cmbGoodsType;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rdbCutImage;
        private System.Windows.Forms.RadioButton rdbImage;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txbImgPath;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txbDelXQImgNum;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox ckbAddlunboTo10;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox ckbIsDelEndLunbo;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox ckbIsDelFirstLunbo;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txbMaxImgHeightPx;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txbMaxImgWidthPx;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txbKucunLessSetNum;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txbKucunLessNum;
        private System.Windows.Forms.RadioButton rdbKucunLessSet;
        private System.Windows.Forms.TextBox txbKucunMoreSetNum;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txbKucunMoreNum;
        private System.Windows.Forms.RadioButton rdbKucunMoreSet;
        private System.Windows.Forms.TextBox txbKucunAllSetNum;
        private System.Windows.Forms.RadioButton rdbKucunAllSet;
        private System.Windows.Forms.RadioButton rdbKucunNoSet;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton rdbSpecCutEnd18;
        private System.Windows.Forms.RadioButton rdbSpecCutFisrt18;
        private System.Windows.Forms.RadioButton rdbSpecNoSet;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.CheckBox ckbSpecSetRandom;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.RadioButton rdbNameCutEnd30;
        private System.Windows.Forms.RadioButton rdbNameCutFisrt30;
        private System.Windows.Forms.RadioButton rdbNameNoSet;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.RadioButton rdbUserMobilePrice;
        private System.Windows.Forms.RadioButton rdbUsePcPrice;
        private System.Windows.Forms.Label label27;
        private ItemControl.SxkButton btnOK;
        private ItemControl.SxkButton btnClose;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.RadioButton rdbPriceYuan;
        private System.Windows.Forms.RadioButton rdbPriceJiao;
        private System.Windows.Forms.RadioButton rdbPriceFen;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.CheckBox ckbSetXiangqingNum;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox txbSetXiangqingNum;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.TextBox txtLunboTextMarkValue;
        private System.Windows.Forms.RadioButton rdbLunboImageMark;
        private System.Windows.Forms.RadioButton rdbLunboMarkNoSet;
        private System.Windows.Forms.RadioButton rdbLunboTextMark;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.TextBox txtXiangqingImageMarkPath;
        private System.Windows.Forms.TextBox txtXiangqingTextMarkValue;
        private System.Windows.Forms.RadioButton rdbXiangqingImageMark;
        private System.Windows.Forms.RadioButton rdbXiangqingMarkNoSet;
        private System.Windows.Forms.RadioButton rdbXiangqingTextMark;
        private System.Windows.Forms.TextBox txtLunboImageMarkPath;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox txtXiangqingY;
        private System.Windows.Forms.TextBox txtLunboY;
        private System.Windows.Forms.TextBox txtXiangqingX;
        private System.Windows.Forms.TextBox txtLunboX;
        private System.Windows.Forms.CheckBox chkXiangqingBold;
        private System.Windows.Forms.CheckBox chkLunboBold;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.RadioButton rdbMultipleSet;
        private System.Windows.Forms.RadioButton rdbMultipleNotSet;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.RadioButton rdbNumLimitNotSet;
        private System.Windows.Forms.CheckBox ckbIsBadfruit;
        private System.Windows.Forms.CheckBox ckbIsQuanguolianbao;
        private System.Windows.Forms.CheckBox ckbIsSecondHand;
        private System.Windows.Forms.CheckBox ckbIsFolt;
        private System.Windows.Forms.CheckBox ckb7Day;
        private System.Windows.Forms.CheckBox ckbCatchPostfee;
        private System.Windows.Forms.TextBox txtgroupNum;
        private System.Windows.Forms.Label label41;
        private CommonControl.EldaniaCombox cmbWareHouse;
        private System.Windows.Forms.CheckBox chkCatchAlbbConsign;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.CheckBox ckUpSetLunBoIndex;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox txtZhutuIndex;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.CheckBox chkCheckGoodRepeat;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.TextBox txbThreadCount;
        private System.Windows.Forms.CheckBox ckbIsDelEndXiangqing;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.CheckBox ckbIsDelFirstXiangqing;
        private System.Windows.Forms.Label label50;
        private ItemControl.SxkButton btnChangeImagePath;
        private System.Windows.Forms.RadioButton rdbNumLimit;
        private System.Windows.Forms.TextBox txbDelXQImgNumEnd;
        private System.Windows.Forms.Label label54;
        private ItemControl.SxkButton btnKeyWordSet;
        private ItemControl.SxkButton btnPreSetProperty;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.RadioButton rdbspec18;
        private System.Windows.Forms.RadioButton rdbspec30;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.RadioButton rdbDescBySet;
        private System.Windows.Forms.RadioButton rdbDescByName;
        private System.Windows.Forms.RadioButton rdbDescByProp;
        private System.Windows.Forms.CheckBox ckbCatchVideo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txbVideoPath;
        private ItemControl.SxkButton btnChangeVideoPath;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.TextBox txbTwoPiecesDiscount;
        private System.Windows.Forms.Label label52;
        private CommonControl.EldaniaCombox cmbCountry;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.RadioButton rdb48H;
        private System.Windows.Forms.RadioButton rdb24H;
        private System.Windows.Forms.Label label26;
        private ItemControl.SxkButton btnKaquan;
        private ItemControl.SxkButton btnClearImg;
        private CommonControl.EldaniaCombox cmbXqLocation;
        private ItemControl.SxkButton btnXiangqingMarkImage;
        private CommonControl.EldaniaCombox cmbLbLocation;
        private ItemControl.SxkButton btnLunboMarkImage;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.TextBox txbLowSkuNum;
        private System.Windows.Forms.CheckBox ckbUpdateLowSkuNum;
        private System.Windows.Forms.TextBox txbLowSKUAddBy;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.TextBox txbLowSKUMultipliedBy;
        private System.Windows.Forms.CheckBox ckbKeepLowSku;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.RadioButton rdbOffSaleHighSku;
        private System.Windows.Forms.RadioButton rdbOffSaleLowSku;
        private System.Windows.Forms.Label label57;
        private ItemControl.SxkButton btnLogin17;
        private ItemControl.SxkButton btnSetDesc;
        private System.Windows.Forms.CheckBox ckbTask;
        private ItemControl.SxkButton btnClearVideo;
        private ItemControl.SxkButton btnLoginJD;
        private ItemControl.SxkButton btnLoginWSY;
        private System.Windows.Forms.CheckBox ckbHuoHaoEmpty;
        private System.Windows.Forms.CheckBox ckbEmptySkuOuterCode;
        private System.Windows.Forms.CheckBox ckbJinghanliang;
    }
}
