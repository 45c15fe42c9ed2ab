using garnoro.common;
using garnoro.view.ItemControl;

namespace garnoro.view
{
    partial class UrlSearchView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UrlSearchView));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1688 = new System.Windows.Forms.Panel();
            this.label26 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ckb48hShip = new System.Windows.Forms.CheckBox();
            this.ckb7Day = new System.Windows.Forms.CheckBox();
            this.ckbYjdf = new System.Windows.Forms.CheckBox();
            this.ckbFreePostage = new System.Windows.Forms.CheckBox();
            this.label25 = new System.Windows.Forms.Label();
            this.cmb24hlanshou = new CommonControl.EldaniaCombox(this.components);
            this.label24 = new System.Windows.Forms.Label();
            this.cmb48hlanshou = new CommonControl.EldaniaCombox(this.components);
            this.label23 = new System.Windows.Forms.Label();
            this.cmb1688Cate = new CommonControl.EldaniaCombox(this.components);
            this.txb1688StartPage = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.panelTT = new System.Windows.Forms.Panel();
            this.txbTTNum = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.txbMaxPrice = new System.Windows.Forms.TextBox();
            this.txbMinPrice = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.panelTBLM = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdbQwNPX = new System.Windows.Forms.RadioButton();
            this.rdbNotNPX = new System.Windows.Forms.RadioButton();
            this.rdbNotSetNPX = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.rdbFreeShip = new System.Windows.Forms.RadioButton();
            this.rdbNotSetFreeShip = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.ckbHPL = new System.Windows.Forms.CheckBox();
            this.ckbBZ = new System.Windows.Forms.CheckBox();
            this.ckbQuan = new System.Windows.Forms.CheckBox();
            this.ckbTM = new System.Windows.Forms.CheckBox();
            this.ckbSeas = new System.Windows.Forms.CheckBox();
            this.txtCount = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtSellPriceEnd = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtSellPrice = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnStart = new garnoro.view.ItemControl.SxkButton();
            this.label8 = new System.Windows.Forms.Label();
            this.panelTBTM = new System.Windows.Forms.Panel();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txbPageCount = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txbStartpage = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbSortBy = new CommonControl.EldaniaCombox(this.components);
            this.label12 = new System.Windows.Forms.Label();
            this.txbShopCanUsePageCount = new System.Windows.Forms.Label();
            this.cmbShop = new CommonControl.EldaniaCombox(this.components);
            this.label10 = new System.Windows.Forms.Label();
            this.txtContent = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbSys = new CommonControl.EldaniaCombox(this.components);
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.dgvItem = new System.Windows.Forms.DataGridView();
            this.btnCancel = new garnoro.view.ItemControl.SxkButton();
            this.btnOK = new garnoro.view.ItemControl.SxkButton();
            this.dgvContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.复制当前商品链接ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsCopyCatchUrl = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1688.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panelTT.SuspendLayout();
            this.panelTBLM.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panelTBTM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).BeginInit();
            this.dgvContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(4, 32);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel1688);
            this.splitContainer1.Panel1.Controls.Add(this.panelTT);
            this.splitContainer1.Panel1.Controls.Add(this.panelTBLM);
            this.splitContainer1.Panel1.Controls.Add(this.btnStart);
            this.splitContainer1.Panel1.Controls.Add(this.label8);
            this.splitContainer1.Panel1.Controls.Add(this.panelTBTM);
            this.splitContainer1.Panel1.Controls.Add(this.txtContent);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.cmbSys);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(904, 663);
            this.splitContainer1.SplitterDistance = 180;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            // 
            // panel1688
            // 
            this.panel1688.Controls.Add(this.label26);
            this.panel1688.Controls.Add(this.groupBox1);
            this.panel1688.Controls.Add(this.label25);
            this.panel1688.Controls.Add(this.cmb24hlanshou);
            this.panel1688.Controls.Add(this.label24);
            this.panel1688.Controls.Add(this.cmb48hlanshou);
            this.panel1688.Controls.Add(this.label23);
            this.panel1688.Controls.Add(this.cmb1688Cate);
            this.panel1688.Controls.Add(this.txb1688StartPage);
            this.panel1688.Controls.Add(this.label22);
            this.panel1688.Location = new System.Drawing.Point(18, 42);
            this.panel1688.Name = "panel1688";
            this.panel1688.Size = new System.Drawing.Size(768, 133);
            this.panel1688.TabIndex = 84;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.ForeColor = System.Drawing.Color.DarkViolet;
            this.label26.Location = new System.Drawing.Point(561, 8);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(203, 12);
            this.label26.TabIndex = 85;
            this.label26.Text = "提示：每次搜索为5页，每页20条商品";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ckb48hShip);
            this.groupBox1.Controls.Add(this.ckb7Day);
            this.groupBox1.Controls.Add(this.ckbYjdf);
            this.groupBox1.Controls.Add(this.ckbFreePostage);
            this.groupBox1.Location = new System.Drawing.Point(4, 72);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(748, 52);
            this.groupBox1.TabIndex = 84;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "限定条件";
            // 
            // ckb48hShip
            // 
            this.ckb48hShip.AutoSize = true;
            this.ckb48hShip.Checked = true;
            this.ckb48hShip.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckb48hShip.Location = new System.Drawing.Point(417, 20);
            this.ckb48hShip.Name = "ckb48hShip";
            this.ckb48hShip.Size = new System.Drawing.Size(96, 16);
            this.ckb48hShip.TabIndex = 83;
            this.ckb48hShip.Text = "48小时内发货";
            this.ckb48hShip.UseVisualStyleBackColor = true;
            // 
            // ckb7Day
            // 
            this.ckb7Day.AutoSize = true;
            this.ckb7Day.Checked = true;
            this.ckb7Day.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckb7Day.Location = new System.Drawing.Point(271, 20);
            this.ckb7Day.Name = "ckb7Day";
            this.ckb7Day.Size = new System.Drawing.Size(102, 16);
            this.ckb7Day.TabIndex = 82;
            this.ckb7Day.Text = "7天无理由包退";
            this.ckb7Day.UseVisualStyleBackColor = true;
            // 
            // ckbYjdf
            // 
            this.ckbYjdf.AutoSize = true;
            this.ckbYjdf.Checked = true;
            this.ckbYjdf.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbYjdf.Location = new System.Drawing.Point(143, 20);
            this.ckbYjdf.Name = "ckbYjdf";
            this.ckbYjdf.Size = new System.Drawing.Size(72, 16);
            this.ckbYjdf.TabIndex = 81;
            this.ckbYjdf.Text = "一件代发";
            this.ckbYjdf.UseVisualStyleBackColor = true;
            // 
            // ckbFreePostage
            // 
            this.ckbFreePostage.AutoSize = true;
            this.ckbFreePostage.Checked = true;
            this.ckbFreePostage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbFreePostage.Location = new System.Drawing.Point(14, 20);
            this.ckbFreePostage.Name = "ckbFreePostage";
            this.ckbFreePostage.Size = new System.Drawing.Size(72, 16);
            this.ckbFreePostage.TabIndex = 80;
            this.ckbFreePostage.Text = "包邮商品";
            this.ckbFreePostage.UseVisualStyleBackColor = true;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(314, 43);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(89, 12);
            this.label25.TabIndex = 83;
            this.label25.Text = "24小时内揽收率";
            // 
            // cmb24hlanshou
            // 
            this.cmb24hlanshou.CType = CommonControl.RedrawStyleTypeEnum.Text;
            this.cmb24hlanshou.DataSourceImg = null;
            this.cmb24hlanshou.DisplayMember = "Name";
            this.cmb24hlanshou.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmb24hlanshou.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb24hlanshou.FormattingEnabled = true;
            this.cmb24hlanshou.itemListHeight = 0;
            this.cmb24hlanshou.itemListWidth = 0;
            this.cmb24hlanshou.Location = new System.Drawing.Point(416, 40);
            this.cmb24hlanshou.Name = "cmb24hlanshou";
            this.cmb24hlanshou.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmb24hlanshou.Size = new System.Drawing.Size(195, 22);
            this.cmb24hlanshou.TabIndex = 82;
            this.cmb24hlanshou.ValueMember = "Value";
            this.cmb24hlanshou.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmb24hlanshou_DrawItem);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(-2, 44);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(89, 12);
            this.label24.TabIndex = 81;
            this.label24.Text = "48小时内揽收率";
            // 
            // cmb48hlanshou
            // 
            this.cmb48hlanshou.CType = CommonControl.RedrawStyleTypeEnum.Text;
            this.cmb48hlanshou.DataSourceImg = null;
            this.cmb48hlanshou.DisplayMember = "Name";
            this.cmb48hlanshou.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmb48hlanshou.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb48hlanshou.FormattingEnabled = true;
            this.cmb48hlanshou.itemListHeight = 0;
            this.cmb48hlanshou.itemListWidth = 0;
            this.cmb48hlanshou.Location = new System.Drawing.Point(93, 40);
            this.cmb48hlanshou.Name = "cmb48hlanshou";
            this.cmb48hlanshou.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmb48hlanshou.Size = new System.Drawing.Size(166, 22);
            this.cmb48hlanshou.TabIndex = 80;
            this.cmb48hlanshou.ValueMember = "Value";
            this.cmb48hlanshou.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmb48hlanshou_DrawItem);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(-2, 8);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(53, 12);
            this.label23.TabIndex = 75;
            this.label23.Text = "1688类目";
            // 
            // cmb1688Cate
            // 
            this.cmb1688Cate.CType = CommonControl.RedrawStyleTypeEnum.Text;
            this.cmb1688Cate.DataSourceImg = null;
            this.cmb1688Cate.DisplayMember = "Name";
            this.cmb1688Cate.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmb1688Cate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb1688Cate.FormattingEnabled = true;
            this.cmb1688Cate.itemListHeight = 0;
            this.cmb1688Cate.itemListWidth = 0;
            this.cmb1688Cate.Location = new System.Drawing.Point(93, 4);
            this.cmb1688Cate.Name = "cmb1688Cate";
            this.cmb1688Cate.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmb1688Cate.Size = new System.Drawing.Size(166, 22);
            this.cmb1688Cate.TabIndex = 74;
            this.cmb1688Cate.ValueMember = "Value";
            this.cmb1688Cate.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmb1688Cate_DrawItem);
            // 
            // txb1688StartPage
            // 
            this.txb1688StartPage.Location = new System.Drawing.Point(416, 5);
            this.txb1688StartPage.Name = "txb1688StartPage";
            this.txb1688StartPage.Size = new System.Drawing.Size(139, 21);
            this.txb1688StartPage.TabIndex = 73;
            this.txb1688StartPage.Text = "1";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(350, 8);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(65, 12);
            this.label22.TabIndex = 72;
            this.label22.Text = "起始页码：";
            // 
            // panelTT
            // 
            this.panelTT.Controls.Add(this.txbTTNum);
            this.panelTT.Controls.Add(this.label21);
            this.panelTT.Controls.Add(this.label20);
            this.panelTT.Controls.Add(this.txbMaxPrice);
            this.panelTT.Controls.Add(this.txbMinPrice);
            this.panelTT.Controls.Add(this.label11);
            this.panelTT.Location = new System.Drawing.Point(18, 42);
            this.panelTT.Name = "panelTT";
            this.panelTT.Size = new System.Drawing.Size(768, 133);
            this.panelTT.TabIndex = 83;
            // 
            // txbTTNum
            // 
            this.txbTTNum.Location = new System.Drawing.Point(416, 5);
            this.txbTTNum.Name = "txbTTNum";
            this.txbTTNum.Size = new System.Drawing.Size(139, 21);
            this.txbTTNum.TabIndex = 73;
            this.txbTTNum.Text = "200";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(350, 8);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(65, 12);
            this.label21.TabIndex = 72;
            this.label21.Text = "搜索数量：";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(169, 8);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(11, 12);
            this.label20.TabIndex = 28;
            this.label20.Text = "-";
            this.label20.Visible = false;
            // 
            // txbMaxPrice
            // 
            this.txbMaxPrice.Location = new System.Drawing.Point(186, 5);
            this.txbMaxPrice.Name = "txbMaxPrice";
            this.txbMaxPrice.Size = new System.Drawing.Size(100, 21);
            this.txbMaxPrice.TabIndex = 27;
            this.txbMaxPrice.Visible = false;
            // 
            // txbMinPrice
            // 
            this.txbMinPrice.Location = new System.Drawing.Point(63, 5);
            this.txbMinPrice.Name = "txbMinPrice";
            this.txbMinPrice.Size = new System.Drawing.Size(100, 21);
            this.txbMinPrice.TabIndex = 26;
            this.txbMinPrice.Visible = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(-2, 8);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 12);
            this.label11.TabIndex = 25;
            this.label11.Text = "价格区间：";
            this.label11.Visible = false;
            // 
            // panelTBLM
            // 
            this.panelTBLM.Controls.Add(this.label19);
            this.panelTBLM.Controls.Add(this.label18);
            this.panelTBLM.Controls.Add(this.label17);
            this.panelTBLM.Controls.Add(this.label4);
            this.panelTBLM.Controls.Add(this.panel1);
            this.panelTBLM.Controls.Add(this.label3);
            this.panelTBLM.Controls.Add(this.panel10);
            this.panelTBLM.Controls.Add(this.label9);
            this.panelTBLM.Controls.Add(this.ckbHPL);
            this.panelTBLM.Controls.Add(this.ckbBZ);
            this.panelTBLM.Controls.Add(this.ckbQuan);
            this.panelTBLM.Controls.Add(this.ckbTM);
            this.panelTBLM.Controls.Add(this.ckbSeas);
            this.panelTBLM.Controls.Add(this.txtCount);
            this.panelTBLM.Controls.Add(this.label7);
            this.panelTBLM.Controls.Add(this.txtSellPriceEnd);
            this.panelTBLM.Controls.Add(this.label5);
            this.panelTBLM.Controls.Add(this.txtSellPrice);
            this.panelTBLM.Controls.Add(this.label6);
            this.panelTBLM.Location = new System.Drawing.Point(18, 42);
            this.panelTBLM.Name = "panelTBLM";
            this.panelTBLM.Size = new System.Drawing.Size(768, 133);
            this.panelTBLM.TabIndex = 68;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.ForeColor = System.Drawing.Color.Red;
            this.label19.Location = new System.Drawing.Point(638, 32);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(113, 12);
            this.label19.TabIndex = 85;
            this.label19.Text = "部分关键词无法搜索";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Red;
            this.label18.Location = new System.Drawing.Point(638, 46);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(101, 12);
            this.label18.TabIndex = 84;
            this.label18.Text = "当前功能即将下线";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.Red;
            this.label17.Location = new System.Drawing.Point(638, 18);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(101, 12);
            this.label17.TabIndex = 83;
            this.label17.Text = "由于平台规则变动";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(338, 76);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(221, 12);
            this.label4.TabIndex = 81;
            this.label4.Text = "注：牛皮癣程度用于衡量图片的干净程度";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdbQwNPX);
            this.panel1.Controls.Add(this.rdbNotNPX);
            this.panel1.Controls.Add(this.rdbNotSetNPX);
            this.panel1.Location = new System.Drawing.Point(416, 48);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(183, 25);
            this.panel1.TabIndex = 80;
            // 
            // rdbQwNPX
            // 
            this.rdbQwNPX.AutoSize = true;
            this.rdbQwNPX.Location = new System.Drawing.Point(119, 5);
            this.rdbQwNPX.Name = "rdbQwNPX";
            this.rdbQwNPX.Size = new System.Drawing.Size(47, 16);
            this.rdbQwNPX.TabIndex = 16;
            this.rdbQwNPX.Text = "轻微";
            this.rdbQwNPX.UseVisualStyleBackColor = true;
            // 
            // rdbNotNPX
            // 
            this.rdbNotNPX.AutoSize = true;
            this.rdbNotNPX.Location = new System.Drawing.Point(65, 5);
            this.rdbNotNPX.Name = "rdbNotNPX";
            this.rdbNotNPX.Size = new System.Drawing.Size(35, 16);
            this.rdbNotNPX.TabIndex = 15;
            this.rdbNotNPX.Text = "无";
            this.rdbNotNPX.UseVisualStyleBackColor = true;
            // 
            // rdbNotSetNPX
            // 
            this.rdbNotSetNPX.AutoSize = true;
            this.rdbNotSetNPX.Checked = true;
            this.rdbNotSetNPX.Location = new System.Drawing.Point(3, 6);
            this.rdbNotSetNPX.Name = "rdbNotSetNPX";
            this.rdbNotSetNPX.Size = new System.Drawing.Size(47, 16);
            this.rdbNotSetNPX.TabIndex = 14;
            this.rdbNotSetNPX.TabStop = true;
            this.rdbNotSetNPX.Text = "不限";
            this.rdbNotSetNPX.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(338, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 79;
            this.label3.Text = "牛皮癣程度：";
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.rdbFreeShip);
            this.panel10.Controls.Add(this.rdbNotSetFreeShip);
            this.panel10.Location = new System.Drawing.Point(64, 48);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(147, 25);
            this.panel10.TabIndex = 78;
            // 
            // rdbFreeShip
            // 
            this.rdbFreeShip.AutoSize = true;
            this.rdbFreeShip.Location = new System.Drawing.Point(78, 5);
            this.rdbFreeShip.Name = "rdbFreeShip";
            this.rdbFreeShip.Size = new System.Drawing.Size(47, 16);
            this.rdbFreeShip.TabIndex = 15;
            this.rdbFreeShip.Text = "包邮";
            this.rdbFreeShip.UseVisualStyleBackColor = true;
            // 
            // rdbNotSetFreeShip
            // 
            this.rdbNotSetFreeShip.AutoSize = true;
            this.rdbNotSetFreeShip.Checked = true;
            this.rdbNotSetFreeShip.Location = new System.Drawing.Point(3, 6);
            this.rdbNotSetFreeShip.Name = "rdbNotSetFreeShip";
            this.rdbNotSetFreeShip.Size = new System.Drawing.Size(59, 16);
            this.rdbNotSetFreeShip.TabIndex = 14;
            this.rdbNotSetFreeShip.TabStop = true;
            this.rdbNotSetFreeShip.Text = "不处理";
            this.rdbNotSetFreeShip.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(-2, 56);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 77;
            this.label9.Text = "包邮设置：";
            // 
            // ckbHPL
            // 
            this.ckbHPL.AutoSize = true;
            this.ckbHPL.Location = new System.Drawing.Point(401, 95);
            this.ckbHPL.Name = "ckbHPL";
            this.ckbHPL.Size = new System.Drawing.Size(132, 16);
            this.ckbHPL.TabIndex = 76;
            this.ckbHPL.Text = "好评率高于行业均值";
            this.ckbHPL.UseVisualStyleBackColor = true;
            // 
            // ckbBZ
            // 
            this.ckbBZ.AutoSize = true;
            this.ckbBZ.Location = new System.Drawing.Point(289, 95);
            this.ckbBZ.Name = "ckbBZ";
            this.ckbBZ.Size = new System.Drawing.Size(84, 16);
            this.ckbBZ.TabIndex = 75;
            this.ckbBZ.Text = "消费者保障";
            this.ckbBZ.UseVisualStyleBackColor = true;
            // 
            // ckbQuan
            // 
            this.ckbQuan.AutoSize = true;
            this.ckbQuan.Location = new System.Drawing.Point(191, 95);
            this.ckbQuan.Name = "ckbQuan";
            this.ckbQuan.Size = new System.Drawing.Size(72, 16);
            this.ckbQuan.TabIndex = 74;
            this.ckbQuan.Text = "有优惠券";
            this.ckbQuan.UseVisualStyleBackColor = true;
            // 
            // ckbTM
            // 
            this.ckbTM.AutoSize = true;
            this.ckbTM.Location = new System.Drawing.Point(95, 95);
            this.ckbTM.Name = "ckbTM";
            this.ckbTM.Size = new System.Drawing.Size(72, 16);
            this.ckbTM.TabIndex = 73;
            this.ckbTM.Text = "天猫商品";
            this.ckbTM.UseVisualStyleBackColor = true;
            // 
            // ckbSeas
            // 
            this.ckbSeas.AutoSize = true;
            this.ckbSeas.Location = new System.Drawing.Point(0, 95);
            this.ckbSeas.Name = "ckbSeas";
            this.ckbSeas.Size = new System.Drawing.Size(72, 16);
            this.ckbSeas.TabIndex = 72;
            this.ckbSeas.Text = "海外商品";
            this.ckbSeas.UseVisualStyleBackColor = true;
            // 
            // txtCount
            // 
            this.txtCount.Location = new System.Drawing.Point(416, 14);
            this.txtCount.Name = "txtCount";
            this.txtCount.Size = new System.Drawing.Size(139, 21);
            this.txtCount.TabIndex = 71;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(350, 17);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 70;
            this.label7.Text = "搜索数量：";
            // 
            // txtSellPriceEnd
            // 
            this.txtSellPriceEnd.Location = new System.Drawing.Point(175, 14);
            this.txtSellPriceEnd.Name = "txtSellPriceEnd";
            this.txtSellPriceEnd.Size = new System.Drawing.Size(83, 21);
            this.txtSellPriceEnd.TabIndex = 69;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(156, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(11, 12);
            this.label5.TabIndex = 68;
            this.label5.Text = "-";
            // 
            // txtSellPrice
            // 
            this.txtSellPrice.Location = new System.Drawing.Point(64, 13);
            this.txtSellPrice.Name = "txtSellPrice";
            this.txtSellPrice.Size = new System.Drawing.Size(83, 21);
            this.txtSellPrice.TabIndex = 67;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(-2, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 66;
            this.label6.Text = "搜索价格：";
            // 
            // btnStart
            // 
            this.btnStart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnStart.BackgroundImage")));
            this.btnStart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnStart.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(150)))), ((int)(((byte)(219)))));
            this.btnStart.FlatAppearance.BorderSize = 0;
            this.btnStart.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnStart.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStart.ForeColor = System.Drawing.Color.White;
            this.btnStart.Location = new System.Drawing.Point(798, 152);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(97, 23);
            this.btnStart.TabIndex = 67;
            this.btnStart.Tag = ((object)(0));
            this.btnStart.Text = "开始搜索";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(792, 19);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(11, 12);
            this.label8.TabIndex = 66;
            this.label8.Text = "*";
            // 
            // panelTBTM
            // 
            this.panelTBTM.Controls.Add(this.label16);
            this.panelTBTM.Controls.Add(this.label15);
            this.panelTBTM.Controls.Add(this.txbPageCount);
            this.panelTBTM.Controls.Add(this.label14);
            this.panelTBTM.Controls.Add(this.txbStartpage);
            this.panelTBTM.Controls.Add(this.label13);
            this.panelTBTM.Controls.Add(this.cmbSortBy);
            this.panelTBTM.Controls.Add(this.label12);
            this.panelTBTM.Controls.Add(this.txbShopCanUsePageCount);
            this.panelTBTM.Controls.Add(this.cmbShop);
            this.panelTBTM.Controls.Add(this.label10);
            this.panelTBTM.Location = new System.Drawing.Point(18, 42);
            this.panelTBTM.Name = "panelTBTM";
            this.panelTBTM.Size = new System.Drawing.Size(768, 133);
            this.panelTBTM.TabIndex = 82;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Red;
            this.label16.Location = new System.Drawing.Point(495, 94);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(125, 12);
            this.label16.TabIndex = 44;
            this.label16.Text = "每页包含44条商品链接";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(472, 93);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(17, 12);
            this.label15.TabIndex = 43;
            this.label15.Text = "页";
            // 
            // txbPageCount
            // 
            this.txbPageCount.Location = new System.Drawing.Point(416, 90);
            this.txbPageCount.Name = "txbPageCount";
            this.txbPageCount.Size = new System.Drawing.Size(50, 21);
            this.txbPageCount.TabIndex = 42;
            this.txbPageCount.Text = "10";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(338, 93);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 12);
            this.label14.TabIndex = 41;
            this.label14.Text = "采集数量：";
            // 
            // txbStartpage
            // 
            this.txbStartpage.Location = new System.Drawing.Point(63, 90);
            this.txbStartpage.Name = "txbStartpage";
            this.txbStartpage.Size = new System.Drawing.Size(195, 21);
            this.txbStartpage.TabIndex = 40;
            this.txbStartpage.Text = "1";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(0, 94);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 12);
            this.label13.TabIndex = 39;
            this.label13.Text = "起始页码：";
            // 
            // cmbSortBy
            // 
            this.cmbSortBy.CType = CommonControl.RedrawStyleTypeEnum.Text;
            this.cmbSortBy.DataSourceImg = null;
            this.cmbSortBy.DisplayMember = "Name";
            this.cmbSortBy.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbSortBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSortBy.FormattingEnabled = true;
            this.cmbSortBy.itemListHeight = 0;
            this.cmbSortBy.itemListWidth = 0;
            this.cmbSortBy.Location = new System.Drawing.Point(63, 51);
            this.cmbSortBy.Name = "cmbSortBy";
            this.cmbSortBy.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbSortBy.Size = new System.Drawing.Size(195, 22);
            this.cmbSortBy.TabIndex = 28;
            this.cmbSortBy.ValueMember = "Value";
            this.cmbSortBy.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbSortBy_DrawItem);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(-2, 54);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 12);
            this.label12.TabIndex = 27;
            this.label12.Text = "排序方式：";
            // 
            // txbShopCanUsePageCount
            // 
            this.txbShopCanUsePageCount.AutoSize = true;
            this.txbShopCanUsePageCount.ForeColor = System.Drawing.Color.Red;
            this.txbShopCanUsePageCount.Location = new System.Drawing.Point(338, 17);
            this.txbShopCanUsePageCount.Name = "txbShopCanUsePageCount";
            this.txbShopCanUsePageCount.Size = new System.Drawing.Size(179, 12);
            this.txbShopCanUsePageCount.TabIndex = 26;
            this.txbShopCanUsePageCount.Text = "当前店铺今日剩余可获取页数：0";
            // 
            // cmbShop
            // 
            this.cmbShop.CType = CommonControl.RedrawStyleTypeEnum.Text;
            this.cmbShop.DataSourceImg = null;
            this.cmbShop.DisplayMember = "Name";
            this.cmbShop.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbShop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShop.FormattingEnabled = true;
            this.cmbShop.itemListHeight = 0;
            this.cmbShop.itemListWidth = 0;
            this.cmbShop.Location = new System.Drawing.Point(63, 13);
            this.cmbShop.Name = "cmbShop";
            this.cmbShop.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbShop.Size = new System.Drawing.Size(195, 22);
            this.cmbShop.TabIndex = 25;
            this.cmbShop.ValueMember = "Value";
            this.cmbShop.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbShop_DrawItem);
            this.cmbShop.SelectedIndexChanged += new System.EventHandler(this.cmbShop_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(-2, 16);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.TabIndex = 24;
            this.label10.Text = "使用店铺：";
            // 
            // txtContent
            // 
            this.txtContent.Location = new System.Drawing.Point(434, 14);
            this.txtContent.Name = "txtContent";
            this.txtContent.Size = new System.Drawing.Size(352, 21);
            this.txtContent.TabIndex = 38;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(356, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 24;
            this.label1.Text = "搜索关键字：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 23;
            this.label2.Text = "搜索平台：";
            // 
            // cmbSys
            // 
            this.cmbSys.CType = CommonControl.RedrawStyleTypeEnum.Text;
            this.cmbSys.DataSourceImg = null;
            this.cmbSys.DisplayMember = "Name";
            this.cmbSys.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbSys.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSys.FormattingEnabled = true;
            this.cmbSys.itemListHeight = 0;
            this.cmbSys.itemListWidth = 0;
            this.cmbSys.Location = new System.Drawing.Point(82, 14);
            this.cmbSys.Name = "cmbSys";
            this.cmbSys.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbSys.Size = new System.Drawing.Size(195, 22);
            this.cmbSys.TabIndex = 22;
            this.cmbSys.ValueMember = "Value";
            this.cmbSys.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbSys_DrawItem);
            this.cmbSys.SelectedIndexChanged += new System.EventHandler(this.cmbSys_SelectedIndexChanged);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.dgvItem);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.btnCancel);
            this.splitContainer2.Panel2.Controls.Add(this.btnOK);
            this.splitContainer2.Size = new System.Drawing.Size(904, 482);
            this.splitContainer2.SplitterDistance = 456;
            this.splitContainer2.SplitterWidth = 1;
            this.splitContainer2.TabIndex = 0;
            // 
            // dgvItem
            // 
            this.dgvItem.AllowUserToAddRows = false;
            this.dgvItem.AllowUserToDeleteRows = false;
            this.dgvItem.BackgroundColor = System.Drawing.Color.White;
            this.dgvItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvItem.Location = new System.Drawing.Point(0, 0);
            this.dgvItem.Name = "dgvItem";
            this.dgvItem.RowHeadersVisible = false;
            this.dgvItem.RowTemplate.Height = 23;
            this.dgvItem.Size = new System.Drawing.Size(904, 456);
            this.dgvItem.TabIndex = 2;
            this.dgvItem.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvItem_CellMouseClick);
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
            this.btnCancel.Location = new System.Drawing.Point(807, 1);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 23);
            this.btnCancel.TabIndex = 66;
            this.btnCancel.Tag = ((object)(0));
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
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
            this.btnOK.Location = new System.Drawing.Point(707, 1);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(88, 23);
            this.btnOK.TabIndex = 67;
            this.btnOK.Tag = ((object)(0));
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // dgvContextMenuStrip
            // 
            this.dgvContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.复制当前商品链接ToolStripMenuItem,
            this.tsCopyCatchUrl});
            this.dgvContextMenuStrip.Name = "dgvContextMenuStrip";
            this.dgvContextMenuStrip.Size = new System.Drawing.Size(173, 48);
            // 
            // 复制当前商品链接ToolStripMenuItem
            // 
            this.复制当前商品链接ToolStripMenuItem.Name = "复制当前商品链接ToolStripMenuItem";
            this.复制当前商品链接ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.复制当前商品链接ToolStripMenuItem.Text = "复制当前商品链接";
            this.复制当前商品链接ToolStripMenuItem.Click += new System.EventHandler(this.复制当前商品链接ToolStripMenuItem_Click);
            // 
            // tsCopyCatchUrl
            // 
            this.tsCopyCatchUrl.Name = "tsCopyCatchUrl";
            this.tsCopyCatchUrl.Size = new System.Drawing.Size(172, 22);
            this.tsCopyCatchUrl.Text = "复制全部商品链接";
            this.tsCopyCatchUrl.Click += new System.EventHandler(this.tsCopyCatchUrl_Click);
            // 
            // UrlSearchView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(912, 699);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UrlSearchView";
            this.Text = "搜索获取链接";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel1688.ResumeLayout(false);
            this.panel1688.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panelTT.ResumeLayout(false);
            this.panelTT.PerformLayout();
            this.panelTBLM.ResumeLayout(false);
            this.panelTBLM.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panelTBTM.ResumeLayout(false);
            this.panelTBTM.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).EndInit();
            this.dgvContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private CommonControl.EldaniaCombox cmbSys;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtContent;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.DataGridView dgvItem;
        private System.Windows.Forms.ContextMenuStrip dgvContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem tsCopyCatchUrl;
        private System.Windows.Forms.Label label8;
        private SxkButton btnStart;
        private SxkButton btnCancel;
        private SxkButton btnOK;
        private System.Windows.Forms.ToolStripMenuItem 复制当前商品链接ToolStripMenuItem;
        private System.Windows.Forms.Panel panelTBLM;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rdbQwNPX;
        private System.Windows.Forms.RadioButton rdbNotNPX;
        private System.Windows.Forms.RadioButton rdbNotSetNPX;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.RadioButton rdbFreeShip;
        private System.Windows.Forms.RadioButton rdbNotSetFreeShip;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox ckbHPL;
        private System.Windows.Forms.CheckBox ckbBZ;
        private System.Windows.Forms.CheckBox ckbQuan;
        private System.Windows.Forms.CheckBox ckbTM;
        private System.Windows.Forms.CheckBox ckbSeas;
        private System.Windows.Forms.TextBox txtCount;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtSellPriceEnd;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtSellPrice;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panelTBTM;
        private System.Windows.Forms.Label label10;
        private CommonControl.EldaniaCombox cmbShop;
        private System.Windows.Forms.Label txbShopCanUsePageCount;
        private System.Windows.Forms.Label label12;
        private CommonControl.EldaniaCombox cmbSortBy;
        private System.Windows.Forms.TextBox txbStartpage;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txbPageCount;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Panel panelTT;
        private System.Windows.Forms.TextBox txbTTNum;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txbMaxPrice;
        private System.Windows.Forms.TextBox txbMinPrice;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel panel1688;
        private System.Windows.Forms.TextBox txb1688StartPage;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label25;
        private CommonControl.EldaniaCombox cmb24hlanshou;
        private System.Windows.Forms.Label label24;
        private CommonControl.EldaniaCombox cmb48hlanshou;
        private System.Windows.Forms.Label label23;
        private CommonControl.EldaniaCombox cmb1688Cate;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox ckb48hShip;
        private System.Windows.Forms.CheckBox ckb7Day;
        private System.Windows.Forms.CheckBox ckbYjdf;
        private System.Windows.Forms.CheckBox ckbFreePostage;
        private System.Windows.Forms.Label label26;
    }
}
