/*
 * Lays out the product editing form as a fixed-size window with a four-tab control (base info,
 * images, properties, SKU) above Cancel, OK and view-switch buttons. InitializeComponent builds
 * every control and nests them into panels, then wires their events to handlers in the rest of the
 * partial class. Layout is suspended on all containers before configuration and resumed
 * afterwards, so positions are applied in one pass. Several panels start hidden or disabled, so
 * other code must show or enable them before they take input.
 */
using garnoro.Properties;
using garnoro.view.ItemControl;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Windows.Forms;
using CommonUtil;
using System.Security.Cryptography.X509Certificates;
using System.Net.Http;

namespace garnoro.view
{
    public partial class ItemViewNew : CCWin.Skin_Mac
    {
        int imgNo = 1;
        string goodsId = "";
        bool isViewLoad = false;
        private Hashtable hashTempletBySupply = new Hashtable();
        private List<Hashtable> lstSubmitTemplate = new List<Hashtable>();

        /// <summary>
        /// Container passed to the constructor of all seven EldaniaCombox controls, so they are
        /// registered with it rather than only added to a parent's Controls.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds four pages in the order base info, images, properties, SKU; SelectedIndex starts
        /// at 0, and changing page raises tabControl1_SelectedIndexChanged.
        /// </summary>
        private System.Windows.Forms.TabControl tbProperty;
        private System.Windows.Forms.TabPage tbBaseInfo;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel ItemInfoPanel;
        private System.Windows.Forms.Panel panelPackageTitlePic;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.PictureBox picBoxPackageTitle;
        private System.Windows.Forms.Label label40;
        private garnoro.view.ItemControl.SxkButton btnSetPackageTitle;
        private System.Windows.Forms.Panel panelMedicalDevicePic;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.PictureBox medicalDevicePic;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label26;
        /// <summary>
        /// Placed at the same point (407, 110) as panelSendTime and starts hidden, so the two
        /// overlap if both are made visible.
        /// </summary>
        private System.Windows.Forms.Panel panelGroupSendTime;
        private System.Windows.Forms.Label label23;
        private CommonControl.EldaniaCombox cmbSendDay;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.RadioButton rdbIsGroupPreSale;
        private System.Windows.Forms.RadioButton rdbIsPreSale;
        private System.Windows.Forms.RadioButton rdbNoPre;
        /// <summary>
        /// Starts disabled with a yyyy-MM-dd custom format; all three pre-sale radio buttons on
        /// panel7 share OptionCheckedChanged, and rdbNoPre starts checked.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpresaleTime;
        private System.Windows.Forms.Label label21;
        private CommonControl.EldaniaCombox cmbWareHouse;
        private System.Windows.Forms.Label lblTwoPiece;
        private System.Windows.Forms.TextBox txbTwoPiecesDiscount;
        private System.Windows.Forms.Label label20;
        /// <summary>
        /// Disabled at design time, like txbCatchPrice2 on the SKU tab, so only code can fill it.
        /// </summary>
        private System.Windows.Forms.TextBox txbCatchPrice;
        private System.Windows.Forms.Label label18;
        private garnoro.view.ItemControl.SxkButton btnResetCat;
        private garnoro.view.ItemControl.SxkButton btnRlushTemplate;
        /// <summary>
        /// Its Click is wired to cmbShop_SelectionChangeCommitted, the handler named for the shop
        /// combo, not to a handler of its own.
        /// </summary>
        private garnoro.view.ItemControl.SxkButton btnRlushShop;
        private System.Windows.Forms.Label lblGoodsDescNum;
        private System.Windows.Forms.Label lblGoodsNameNum;
        private System.Windows.Forms.TextBox txbItemCode;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txbMarketPrice;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label labelCat;
        private System.Windows.Forms.FlowLayoutPanel flPanelServer;
        /// <summary>
        /// Its four delivery-time radio buttons all start disabled, so the user cannot pick one
        /// until code enables them.
        /// </summary>
        private System.Windows.Forms.Panel panelSendTime;
        private System.Windows.Forms.RadioButton rdb5Day;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.RadioButton rdb7Day;
        private System.Windows.Forms.RadioButton rdb48H;
        private System.Windows.Forms.RadioButton rdb24H;
        private CommonControl.EldaniaCombox cmbCountry;
        private CommonControl.EldaniaCombox cmbGoodsType;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txbItemName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txbItemDesc;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private CommonControl.EldaniaCombox cmbTemplate;
        private System.Windows.Forms.Label label14;
        private CommonControl.EldaniaCombox cmbShop;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabPageImage;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flPanelLunboParent;
        private System.Windows.Forms.Panel panel3;
        private garnoro.view.ItemControl.SxkButton btnAddMoreLunbo;
        private garnoro.view.ItemControl.SxkButton btnAddLunbo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.FlowLayoutPanel flPanelLunbo;
        /// <summary>
        /// The only child flPanelLunbo gets at design time; picControl3 plays the same role in
        /// flPanelXiangqing.
        /// </summary>
        private garnoro.view.ItemControl.PicControlNew picControl1;
        private System.Windows.Forms.FlowLayoutPanel flPanelXiangqingParent;
        private System.Windows.Forms.Panel panel4;
        private garnoro.view.ItemControl.SxkButton btnAddMoreXiangqing;
        private garnoro.view.ItemControl.SxkButton btnAddXiangqing;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.FlowLayoutPanel flPanelXiangqing;
        private garnoro.view.ItemControl.PicControlNew picControl3;
        private System.Windows.Forms.TabPage tabPageProperty;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.FlowLayoutPanel flpPropertyParent;
        /// <summary>
        /// Constructed with 0 and with Property and SpecList left null.
        /// </summary>
        private garnoro.view.ItemControl.SpecControl specControl1;
        private System.Windows.Forms.Panel panel2;
        private garnoro.view.ItemControl.SxkButton btnSPUCheck;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.FlowLayoutPanel flpProperty;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.TabPage tbSku;
        private System.Windows.Forms.FlowLayoutPanel flpSku;
        private System.Windows.Forms.Label labelTip;
        private System.Windows.Forms.FlowLayoutPanel flpSpec;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TextBox txbCatchPrice2;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txbSkuOuterCode;
        private System.Windows.Forms.Label label17;
        private garnoro.view.ItemControl.SxkButton btnSetMoreSpec;
        private garnoro.view.ItemControl.SxkButton btnOffSale;
        private garnoro.view.ItemControl.SxkButton btnOnSale;
        private garnoro.view.ItemControl.SxkButton btnSet;
        private CommonControl.EldaniaCombox cmbSetSku;
        private System.Windows.Forms.TextBox txbNum;
        private System.Windows.Forms.TextBox txbSinglePrice;
        private System.Windows.Forms.TextBox txbTeamPrice;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label13;
        /// <summary>
        /// Rows cannot be added by the user. CellEndEdit goes to SkuGridCellChanged, CellMouseDown
        /// to dataGridView1_CellContentClick, and DataError has its own handler. Placed at y 255
        /// with height 390, its bottom edge (645) is past flpSku's 518-pixel height, so flpSku's
        /// AutoScroll is what brings it into view.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvSku;
        private garnoro.view.ItemControl.SxkButton btnCancel;
        private garnoro.view.ItemControl.SxkButton btnOk;
        /// <summary>
        /// Its Click is wired to CancelClick, while btnCancel uses btnCancel_Click.
        /// </summary>
        private garnoro.view.ItemControl.SxkButton btnChangeView;

        /// <summary>
        /// Creates every control, suspends layout on each container, sets bounds, text and event
        /// wiring, adds children to parents, then resumes layout. Panels holding AutoSize labels
        /// also call PerformLayout. The tab control spans y 35 to 585 inside a 622-pixel client
        /// area, leaving room for the bottom buttons at y 592. The BeginInit/EndInit pairs on both
        /// picture boxes and the grid bracket their setup and must stay matched.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemViewNew));
            this.tbProperty = new System.Windows.Forms.TabControl();
            this.tbBaseInfo = new System.Windows.Forms.TabPage();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.ItemInfoPanel = new System.Windows.Forms.Panel();
            this.panelPackageTitlePic = new System.Windows.Forms.Panel();
            this.label27 = new System.Windows.Forms.Label();
            this.picBoxPackageTitle = new System.Windows.Forms.PictureBox();
            this.label40 = new System.Windows.Forms.Label();
            this.btnSetPackageTitle = new garnoro.view.ItemControl.SxkButton();
            this.panelMedicalDevicePic = new System.Windows.Forms.Panel();
            this.label25 = new System.Windows.Forms.Label();
            this.medicalDevicePic = new System.Windows.Forms.PictureBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.panelGroupSendTime = new System.Windows.Forms.Panel();
            this.label23 = new System.Windows.Forms.Label();
            this.cmbSendDay = new CommonControl.EldaniaCombox(this.components);
            this.label22 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.rdbIsGroupPreSale = new System.Windows.Forms.RadioButton();
            this.rdbIsPreSale = new System.Windows.Forms.RadioButton();
            this.rdbNoPre = new System.Windows.Forms.RadioButton();
            this.dtpresaleTime = new System.Windows.Forms.DateTimePicker();
            this.label21 = new System.Windows.Forms.Label();
            this.cmbWareHouse = new CommonControl.EldaniaCombox(this.components);
            this.lblTwoPiece = new System.Windows.Forms.Label();
            this.txbTwoPiecesDiscount = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txbCatchPrice = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.btnResetCat = new garnoro.view.ItemControl.SxkButton();
            this.btnRlushTemplate = new garnoro.view.ItemControl.SxkButton();
            this.btnRlushShop = new garnoro.view.ItemControl.SxkButton();
            this.lblGoodsDescNum = new System.Windows.Forms.Label();
            this.lblGoodsNameNum = new System.Windows.Forms.Label();
            this.txbItemCode = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txbMarketPrice = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.labelCat = new System.Windows.Forms.Label();
            this.flPanelServer = new System.Windows.Forms.FlowLayoutPanel();
            this.panelSendTime = new System.Windows.Forms.Panel();
            this.rdb5Day = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.rdb7Day = new System.Windows.Forms.RadioButton();
            this.rdb48H = new System.Windows.Forms.RadioButton();
            this.rdb24H = new System.Windows.Forms.RadioButton();
            this.cmbCountry = new CommonControl.EldaniaCombox(this.components);
            this.cmbGoodsType = new CommonControl.EldaniaCombox(this.components);
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txbItemName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txbItemDesc = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbTemplate = new CommonControl.EldaniaCombox(this.components);
            this.label14 = new System.Windows.Forms.Label();
            this.cmbShop = new CommonControl.EldaniaCombox(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.tabPageImage = new System.Windows.Forms.TabPage();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.flPanelLunboParent = new System.Windows.Forms.FlowLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnAddMoreLunbo = new garnoro.view.ItemControl.SxkButton();
            this.btnAddLunbo = new garnoro.view.ItemControl.SxkButton();
            this.label4 = new System.Windows.Forms.Label();
            this.flPanelLunbo = new System.Windows.Forms.FlowLayoutPanel();
            this.picControl1 = new garnoro.view.ItemControl.PicControlNew();
            this.flPanelXiangqingParent = new System.Windows.Forms.FlowLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnAddMoreXiangqing = new garnoro.view.ItemControl.SxkButton();
            this.btnAddXiangqing = new garnoro.view.ItemControl.SxkButton();
            this.label10 = new System.Windows.Forms.Label();
            this.flPanelXiangqing = new System.Windows.Forms.FlowLayoutPanel();
            this.picControl3 = new garnoro.view.ItemControl.PicControlNew();
            this.tabPageProperty = new System.Windows.Forms.TabPage();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.flpPropertyParent = new System.Windows.Forms.FlowLayoutPanel();
            this.specControl1 = new garnoro.view.ItemControl.SpecControl(0);
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSPUCheck = new garnoro.view.ItemControl.SxkButton();
            this.label11 = new System.Windows.Forms.Label();
            this.flpProperty = new System.Windows.Forms.FlowLayoutPanel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.tbSku = new System.Windows.Forms.TabPage();
            this.flpSku = new System.Windows.Forms.FlowLayoutPanel();
            this.labelTip = new System.Windows.Forms.Label();
            this.flpSpec = new System.Windows.Forms.FlowLayoutPanel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.txbCatchPrice2 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txbSkuOuterCode = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.btnSetMoreSpec = new garnoro.view.ItemControl.SxkButton();
            this.btnOffSale = new garnoro.view.ItemControl.SxkButton();
            this.btnOnSale = new garnoro.view.ItemControl.SxkButton();
            this.btnSet = new garnoro.view.ItemControl.SxkButton();
            this.cmbSetSku = new CommonControl.EldaniaCombox(this.components);
            this.txbNum = new System.Windows.Forms.TextBox();
            this.txbSinglePrice = new System.Windows.Forms.TextBox();
            this.txbTeamPrice = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.dgvSku = new System.Windows.Forms.DataGridView();
            this.btnCancel = new garnoro.view.ItemControl.SxkButton();
            this.btnOk = new garnoro.view.ItemControl.SxkButton();
            this.btnChangeView = new garnoro.view.ItemControl.SxkButton();
            this.tbProperty.SuspendLayout();
            this.tbBaseInfo.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.ItemInfoPanel.SuspendLayout();
            this.panelPackageTitlePic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxPackageTitle)).BeginInit();
            this.panelMedicalDevicePic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.medicalDevicePic)).BeginInit();
            this.panelGroupSendTime.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panelSendTime.SuspendLayout();
            this.tabPageImage.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flPanelLunboParent.SuspendLayout();
            this.panel3.SuspendLayout();
            this.flPanelLunbo.SuspendLayout();
            this.flPanelXiangqingParent.SuspendLayout();
            this.panel4.SuspendLayout();
            this.flPanelXiangqing.SuspendLayout();
            this.tabPageProperty.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.flpPropertyParent.SuspendLayout();
            this.panel2.SuspendLayout();
            this.flpProperty.SuspendLayout();
            this.tbSku.SuspendLayout();
            this.flpSku.SuspendLayout();
            this.flpSpec.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSku)).BeginInit();
            this.SuspendLayout();
            // 
            // tbProperty
            // 
            this.tbProperty.Controls.Add(this.tbBaseInfo);
            this.tbProperty.Controls.Add(this.tabPageImage);
            this.tbProperty.Controls.Add(this.tabPageProperty);
            this.tbProperty.Controls.Add(this.tbSku);
            this.tbProperty.Location = new System.Drawing.Point(12, 35);
            this.tbProperty.Name = "tbProperty";
            this.tbProperty.SelectedIndex = 0;
            this.tbProperty.Size = new System.Drawing.Size(960, 550);
            this.tbProperty.TabIndex = 0;
            this.tbProperty.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tbBaseInfo
            // 
            this.tbBaseInfo.Controls.Add(this.flowLayoutPanel1);
            this.tbBaseInfo.Location = new System.Drawing.Point(4, 22);
            this.tbBaseInfo.Name = "tbBaseInfo";
            this.tbBaseInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tbBaseInfo.Size = new System.Drawing.Size(952, 524);
            this.tbBaseInfo.TabIndex = 0;
            this.tbBaseInfo.Text = "基本信息";
            this.tbBaseInfo.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Controls.Add(this.ItemInfoPanel);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(946, 518);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // ItemInfoPanel
            // 
            this.ItemInfoPanel.AutoScroll = true;
            this.ItemInfoPanel.Controls.Add(this.panelPackageTitlePic);
            this.ItemInfoPanel.Controls.Add(this.panelMedicalDevicePic);
            this.ItemInfoPanel.Controls.Add(this.panelGroupSendTime);
            this.ItemInfoPanel.Controls.Add(this.panel7);
            this.ItemInfoPanel.Controls.Add(this.label21);
            this.ItemInfoPanel.Controls.Add(this.cmbWareHouse);
            this.ItemInfoPanel.Controls.Add(this.lblTwoPiece);
            this.ItemInfoPanel.Controls.Add(this.txbTwoPiecesDiscount);
            this.ItemInfoPanel.Controls.Add(this.label20);
            this.ItemInfoPanel.Controls.Add(this.txbCatchPrice);
            this.ItemInfoPanel.Controls.Add(this.label18);
            this.ItemInfoPanel.Controls.Add(this.btnResetCat);
            this.ItemInfoPanel.Controls.Add(this.btnRlushTemplate);
            this.ItemInfoPanel.Controls.Add(this.btnRlushShop);
            this.ItemInfoPanel.Controls.Add(this.lblGoodsDescNum);
            this.ItemInfoPanel.Controls.Add(this.lblGoodsNameNum);
            this.ItemInfoPanel.Controls.Add(this.txbItemCode);
            this.ItemInfoPanel.Controls.Add(this.label12);
            this.ItemInfoPanel.Controls.Add(this.txbMarketPrice);
            this.ItemInfoPanel.Controls.Add(this.label5);
            this.ItemInfoPanel.Controls.Add(this.labelCat);
            this.ItemInfoPanel.Controls.Add(this.flPanelServer);
            this.ItemInfoPanel.Controls.Add(this.panelSendTime);
            this.ItemInfoPanel.Controls.Add(this.cmbCountry);
            this.ItemInfoPanel.Controls.Add(this.cmbGoodsType);
            this.ItemInfoPanel.Controls.Add(this.label8);
            this.ItemInfoPanel.Controls.Add(this.label7);
            this.ItemInfoPanel.Controls.Add(this.txbItemName);
            this.ItemInfoPanel.Controls.Add(this.label6);
            this.ItemInfoPanel.Controls.Add(this.txbItemDesc);
            this.ItemInfoPanel.Controls.Add(this.label3);
            this.ItemInfoPanel.Controls.Add(this.label2);
            this.ItemInfoPanel.Controls.Add(this.cmbTemplate);
            this.ItemInfoPanel.Controls.Add(this.label14);
            this.ItemInfoPanel.Controls.Add(this.cmbShop);
            this.ItemInfoPanel.Controls.Add(this.label1);
            this.ItemInfoPanel.Location = new System.Drawing.Point(3, 3);
            this.ItemInfoPanel.Name = "ItemInfoPanel";
            this.ItemInfoPanel.Size = new System.Drawing.Size(917, 494);
            this.ItemInfoPanel.TabIndex = 53;
            // 
            // panelPackageTitlePic
            // 
            this.panelPackageTitlePic.Controls.Add(this.label27);
            this.panelPackageTitlePic.Controls.Add(this.picBoxPackageTitle);
            this.panelPackageTitlePic.Controls.Add(this.label40);
            this.panelPackageTitlePic.Controls.Add(this.btnSetPackageTitle);
            this.panelPackageTitlePic.Location = new System.Drawing.Point(406, 379);
            this.panelPackageTitlePic.Name = "panelPackageTitlePic";
            this.panelPackageTitlePic.Size = new System.Drawing.Size(478, 115);
            this.panelPackageTitlePic.TabIndex = 115;
            this.panelPackageTitlePic.Visible = false;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(7, 33);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(161, 12);
            this.label27.TabIndex = 131;
            this.label27.Text = "可选择多张，预览仅支持首张";
            // 
            // picBoxPackageTitle
            // 
            this.picBoxPackageTitle.Location = new System.Drawing.Point(174, 3);
            this.picBoxPackageTitle.Name = "picBoxPackageTitle";
            this.picBoxPackageTitle.Size = new System.Drawing.Size(117, 109);
            this.picBoxPackageTitle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBoxPackageTitle.TabIndex = 130;
            this.picBoxPackageTitle.TabStop = false;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(7, 17);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(89, 12);
            this.label40.TabIndex = 128;
            this.label40.Text = "商品包装标签图";
            // 
            // btnSetPackageTitle
            // 
            this.btnSetPackageTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetPackageTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSetPackageTitle.BackgroundImage")));
            this.btnSetPackageTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSetPackageTitle.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.btnSetPackageTitle.FlatAppearance.BorderSize = 0;
            this.btnSetPackageTitle.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSetPackageTitle.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSetPackageTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetPackageTitle.ForeColor = System.Drawing.Color.White;
            this.btnSetPackageTitle.Location = new System.Drawing.Point(297, 89);
            this.btnSetPackageTitle.Name = "btnSetPackageTitle";
            this.btnSetPackageTitle.Size = new System.Drawing.Size(75, 23);
            this.btnSetPackageTitle.TabIndex = 129;
            this.btnSetPackageTitle.Tag = 0;
            this.btnSetPackageTitle.Text = "设置";
            this.btnSetPackageTitle.UseVisualStyleBackColor = true;
            this.btnSetPackageTitle.Click += new System.EventHandler(this.UploadPackageTitlePicturesClick);
            // 
            // panelMedicalDevicePic
            // 
            this.panelMedicalDevicePic.Controls.Add(this.label25);
            this.panelMedicalDevicePic.Controls.Add(this.medicalDevicePic);
            this.panelMedicalDevicePic.Controls.Add(this.label24);
            this.panelMedicalDevicePic.Controls.Add(this.label26);
            this.panelMedicalDevicePic.Location = new System.Drawing.Point(3, 379);
            this.panelMedicalDevicePic.Name = "panelMedicalDevicePic";
            this.panelMedicalDevicePic.Size = new System.Drawing.Size(372, 112);
            this.panelMedicalDevicePic.TabIndex = 114;
            this.panelMedicalDevicePic.Visible = false;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(12, 33);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(77, 12);
            this.label25.TabIndex = 111;
            this.label25.Text = "特殊类目必填";
            // 
            // medicalDevicePic
            // 
            this.medicalDevicePic.Image = global::garnoro.Properties.Resources.添加图片;
            this.medicalDevicePic.Location = new System.Drawing.Point(214, 1);
            this.medicalDevicePic.Name = "medicalDevicePic";
            this.medicalDevicePic.Size = new System.Drawing.Size(118, 112);
            this.medicalDevicePic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.medicalDevicePic.TabIndex = 113;
            this.medicalDevicePic.TabStop = false;
            this.medicalDevicePic.Click += new System.EventHandler(this.UploadSinglePictureClick);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(12, 17);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(161, 12);
            this.label24.TabIndex = 110;
            this.label24.Text = "注册证号/安全套械（X）字号";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(11, 47);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(197, 12);
            this.label26.TabIndex = 112;
            this.label26.Text = "上传图格式要求宽高比例为1:1或3:4";
            // 
            // panelGroupSendTime
            // 
            this.panelGroupSendTime.Controls.Add(this.label23);
            this.panelGroupSendTime.Controls.Add(this.cmbSendDay);
            this.panelGroupSendTime.Controls.Add(this.label22);
            this.panelGroupSendTime.Location = new System.Drawing.Point(407, 110);
            this.panelGroupSendTime.Name = "panelGroupSendTime";
            this.panelGroupSendTime.Size = new System.Drawing.Size(200, 26);
            this.panelGroupSendTime.TabIndex = 109;
            this.panelGroupSendTime.Visible = false;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label23.Location = new System.Drawing.Point(6, 9);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(65, 12);
            this.label23.TabIndex = 63;
            this.label23.Text = "支付成功后";
            // 
            // cmbSendDay
            // 
            this.cmbSendDay.CType = default(CommonControl.RedrawStyleTypeEnum);
            this.cmbSendDay.DataSourceImg = null;
            this.cmbSendDay.DisplayMember = "Name";
            this.cmbSendDay.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbSendDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSendDay.FormattingEnabled = true;
            this.cmbSendDay.itemListHeight = 0;
            this.cmbSendDay.itemListWidth = 0;
            this.cmbSendDay.Location = new System.Drawing.Point(72, 5);
            this.cmbSendDay.Name = "cmbSendDay";
            this.cmbSendDay.SelectBackColor = System.Drawing.Color.FromArgb(255, 153, 102);
            this.cmbSendDay.Size = new System.Drawing.Size(44, 22);
            this.cmbSendDay.TabIndex = 65;
            this.cmbSendDay.ValueMember = "Value";
            this.cmbSendDay.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboDrawItem1);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label22.Location = new System.Drawing.Point(122, 9);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(41, 12);
            this.label22.TabIndex = 64;
            this.label22.Text = "天发货";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.rdbIsGroupPreSale);
            this.panel7.Controls.Add(this.rdbIsPreSale);
            this.panel7.Controls.Add(this.rdbNoPre);
            this.panel7.Controls.Add(this.dtpresaleTime);
            this.panel7.Location = new System.Drawing.Point(84, 110);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(320, 29);
            this.panel7.TabIndex = 108;
            // 
            // rdbIsGroupPreSale
            // 
            this.rdbIsGroupPreSale.AutoSize = true;
            this.rdbIsGroupPreSale.Location = new System.Drawing.Point(246, 6);
            this.rdbIsGroupPreSale.Name = "rdbIsGroupPreSale";
            this.rdbIsGroupPreSale.Size = new System.Drawing.Size(71, 16);
            this.rdbIsGroupPreSale.TabIndex = 55;
            this.rdbIsGroupPreSale.Text = "时段预售";
            this.rdbIsGroupPreSale.UseVisualStyleBackColor = true;
            this.rdbIsGroupPreSale.CheckedChanged += new System.EventHandler(this.OptionCheckedChanged);
            // 
            // rdbIsPreSale
            // 
            this.rdbIsPreSale.AutoSize = true;
            this.rdbIsPreSale.Location = new System.Drawing.Point(80, 6);
            this.rdbIsPreSale.Name = "rdbIsPreSale";
            this.rdbIsPreSale.Size = new System.Drawing.Size(47, 16);
            this.rdbIsPreSale.TabIndex = 54;
            this.rdbIsPreSale.Text = "预售";
            this.rdbIsPreSale.UseVisualStyleBackColor = true;
            this.rdbIsPreSale.CheckedChanged += new System.EventHandler(this.OptionCheckedChanged);
            // 
            // rdbNoPre
            // 
            this.rdbNoPre.AutoSize = true;
            this.rdbNoPre.Checked = true;
            this.rdbNoPre.Location = new System.Drawing.Point(14, 6);
            this.rdbNoPre.Name = "rdbNoPre";
            this.rdbNoPre.Size = new System.Drawing.Size(59, 16);
            this.rdbNoPre.TabIndex = 53;
            this.rdbNoPre.TabStop = true;
            this.rdbNoPre.Text = "非预售";
            this.rdbNoPre.UseVisualStyleBackColor = true;
            this.rdbNoPre.CheckedChanged += new System.EventHandler(this.OptionCheckedChanged);
            // 
            // dtpresaleTime
            // 
            this.dtpresaleTime.CustomFormat = "yyyy-MM-dd";
            this.dtpresaleTime.Enabled = false;
            this.dtpresaleTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpresaleTime.Location = new System.Drawing.Point(133, 3);
            this.dtpresaleTime.Name = "dtpresaleTime";
            this.dtpresaleTime.Size = new System.Drawing.Size(102, 21);
            this.dtpresaleTime.TabIndex = 52;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(15, 118);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(53, 12);
            this.label21.TabIndex = 107;
            this.label21.Text = "商品预售";
            // 
            // cmbWareHouse
            // 
            this.cmbWareHouse.CType = default(CommonControl.RedrawStyleTypeEnum);
            this.cmbWareHouse.DataSourceImg = null;
            this.cmbWareHouse.DisplayMember = "Name";
            this.cmbWareHouse.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbWareHouse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWareHouse.FormattingEnabled = true;
            this.cmbWareHouse.itemListHeight = 0;
            this.cmbWareHouse.itemListWidth = 0;
            this.cmbWareHouse.Location = new System.Drawing.Point(293, 152);
            this.cmbWareHouse.Name = "cmbWareHouse";
            this.cmbWareHouse.SelectBackColor = System.Drawing.Color.FromArgb(255, 153, 102);
            this.cmbWareHouse.Size = new System.Drawing.Size(94, 22);
            this.cmbWareHouse.TabIndex = 106;
            this.cmbWareHouse.ValueMember = "Value";
            this.cmbWareHouse.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboDrawItem2);
            // 
            // lblTwoPiece
            // 
            this.lblTwoPiece.AutoSize = true;
            this.lblTwoPiece.ForeColor = System.Drawing.Color.Fuchsia;
            this.lblTwoPiece.Location = new System.Drawing.Point(672, 83);
            this.lblTwoPiece.Name = "lblTwoPiece";
            this.lblTwoPiece.Size = new System.Drawing.Size(203, 12);
            this.lblTwoPiece.TabIndex = 105;
            this.lblTwoPiece.Text = "请填写数字，0表示取消，95表示95折";
            // 
            // txbTwoPiecesDiscount
            // 
            this.txbTwoPiecesDiscount.Location = new System.Drawing.Point(618, 79);
            this.txbTwoPiecesDiscount.Name = "txbTwoPiecesDiscount";
            this.txbTwoPiecesDiscount.Size = new System.Drawing.Size(48, 21);
            this.txbTwoPiecesDiscount.TabIndex = 94;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(550, 83);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(65, 12);
            this.label20.TabIndex = 93;
            this.label20.Text = "满两件折扣";
            // 
            // txbCatchPrice
            // 
            this.txbCatchPrice.Enabled = false;
            this.txbCatchPrice.Location = new System.Drawing.Point(743, 113);
            this.txbCatchPrice.Name = "txbCatchPrice";
            this.txbCatchPrice.Size = new System.Drawing.Size(100, 21);
            this.txbCatchPrice.TabIndex = 92;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(684, 118);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 12);
            this.label18.TabIndex = 91;
            this.label18.Text = "商品原价";
            // 
            // btnResetCat
            // 
            this.btnResetCat.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnResetCat.BackgroundImage")));
            this.btnResetCat.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnResetCat.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.btnResetCat.FlatAppearance.BorderSize = 0;
            this.btnResetCat.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnResetCat.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnResetCat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnResetCat.ForeColor = System.Drawing.Color.White;
            this.btnResetCat.Location = new System.Drawing.Point(469, 77);
            this.btnResetCat.Name = "btnResetCat";
            this.btnResetCat.Size = new System.Drawing.Size(75, 23);
            this.btnResetCat.TabIndex = 90;
            this.btnResetCat.Tag = 0;
            this.btnResetCat.Text = "切换类目";
            this.btnResetCat.UseVisualStyleBackColor = true;
            this.btnResetCat.Click += new System.EventHandler(this.btnGoodsCat_Click);
            // 
            // btnRlushTemplate
            // 
            this.btnRlushTemplate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRlushTemplate.BackgroundImage")));
            this.btnRlushTemplate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRlushTemplate.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.btnRlushTemplate.FlatAppearance.BorderSize = 0;
            this.btnRlushTemplate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnRlushTemplate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnRlushTemplate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRlushTemplate.ForeColor = System.Drawing.Color.White;
            this.btnRlushTemplate.Location = new System.Drawing.Point(212, 44);
            this.btnRlushTemplate.Name = "btnRlushTemplate";
            this.btnRlushTemplate.Size = new System.Drawing.Size(75, 23);
            this.btnRlushTemplate.TabIndex = 89;
            this.btnRlushTemplate.Tag = 0;
            this.btnRlushTemplate.Text = "刷新模板";
            this.btnRlushTemplate.UseVisualStyleBackColor = true;
            this.btnRlushTemplate.Click += new System.EventHandler(this.ReloadClick);
            // 
            // btnRlushShop
            // 
            this.btnRlushShop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRlushShop.BackgroundImage")));
            this.btnRlushShop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRlushShop.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.btnRlushShop.FlatAppearance.BorderSize = 0;
            this.btnRlushShop.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnRlushShop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnRlushShop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRlushShop.ForeColor = System.Drawing.Color.White;
            this.btnRlushShop.Location = new System.Drawing.Point(212, 8);
            this.btnRlushShop.Name = "btnRlushShop";
            this.btnRlushShop.Size = new System.Drawing.Size(75, 23);
            this.btnRlushShop.TabIndex = 88;
            this.btnRlushShop.Tag = 0;
            this.btnRlushShop.Text = "刷新店铺";
            this.btnRlushShop.UseVisualStyleBackColor = true;
            this.btnRlushShop.Click += new System.EventHandler(this.cmbShop_SelectionChangeCommitted);
            // 
            // lblGoodsDescNum
            // 
            this.lblGoodsDescNum.AutoSize = true;
            this.lblGoodsDescNum.ForeColor = System.Drawing.Color.Blue;
            this.lblGoodsDescNum.Location = new System.Drawing.Point(849, 317);
            this.lblGoodsDescNum.Name = "lblGoodsDescNum";
            this.lblGoodsDescNum.Size = new System.Drawing.Size(35, 12);
            this.lblGoodsDescNum.TabIndex = 87;
            this.lblGoodsDescNum.Text = "0/500";
            // 
            // lblGoodsNameNum
            // 
            this.lblGoodsNameNum.AutoSize = true;
            this.lblGoodsNameNum.ForeColor = System.Drawing.Color.Blue;
            this.lblGoodsNameNum.Location = new System.Drawing.Point(849, 191);
            this.lblGoodsNameNum.Name = "lblGoodsNameNum";
            this.lblGoodsNameNum.Size = new System.Drawing.Size(29, 12);
            this.lblGoodsNameNum.TabIndex = 86;
            this.lblGoodsNameNum.Text = "0/60";
            // 
            // txbItemCode
            // 
            this.txbItemCode.Location = new System.Drawing.Point(743, 151);
            this.txbItemCode.Name = "txbItemCode";
            this.txbItemCode.Size = new System.Drawing.Size(100, 21);
            this.txbItemCode.TabIndex = 85;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(684, 156);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 84;
            this.label12.Text = "商家编码";
            // 
            // txbMarketPrice
            // 
            this.txbMarketPrice.Location = new System.Drawing.Point(457, 150);
            this.txbMarketPrice.Name = "txbMarketPrice";
            this.txbMarketPrice.Size = new System.Drawing.Size(100, 21);
            this.txbMarketPrice.TabIndex = 83;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(410, 154);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 82;
            this.label5.Text = "市场价";
            // 
            // labelCat
            // 
            this.labelCat.AutoSize = true;
            this.labelCat.Location = new System.Drawing.Point(95, 83);
            this.labelCat.Name = "labelCat";
            this.labelCat.Size = new System.Drawing.Size(29, 12);
            this.labelCat.TabIndex = 81;
            this.labelCat.Text = "类目";
            // 
            // flPanelServer
            // 
            this.flPanelServer.Location = new System.Drawing.Point(97, 342);
            this.flPanelServer.Name = "flPanelServer";
            this.flPanelServer.Size = new System.Drawing.Size(788, 31);
            this.flPanelServer.TabIndex = 77;
            // 
            // panelSendTime
            // 
            this.panelSendTime.Controls.Add(this.rdb5Day);
            this.panelSendTime.Controls.Add(this.label9);
            this.panelSendTime.Controls.Add(this.rdb7Day);
            this.panelSendTime.Controls.Add(this.rdb48H);
            this.panelSendTime.Controls.Add(this.rdb24H);
            this.panelSendTime.Location = new System.Drawing.Point(407, 110);
            this.panelSendTime.Name = "panelSendTime";
            this.panelSendTime.Size = new System.Drawing.Size(277, 29);
            this.panelSendTime.TabIndex = 76;
            // 
            // rdb5Day
            // 
            this.rdb5Day.AutoSize = true;
            this.rdb5Day.Enabled = false;
            this.rdb5Day.Location = new System.Drawing.Point(196, 6);
            this.rdb5Day.Name = "rdb5Day";
            this.rdb5Day.Size = new System.Drawing.Size(41, 16);
            this.rdb5Day.TabIndex = 77;
            this.rdb5Day.TabStop = true;
            this.rdb5Day.Text = "5天";
            this.rdb5Day.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(1, 8);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(77, 12);
            this.label9.TabIndex = 76;
            this.label9.Text = "承诺发货时间";
            // 
            // rdb7Day
            // 
            this.rdb7Day.AutoSize = true;
            this.rdb7Day.Enabled = false;
            this.rdb7Day.Location = new System.Drawing.Point(237, 6);
            this.rdb7Day.Name = "rdb7Day";
            this.rdb7Day.Size = new System.Drawing.Size(41, 16);
            this.rdb7Day.TabIndex = 2;
            this.rdb7Day.TabStop = true;
            this.rdb7Day.Text = "7天";
            this.rdb7Day.UseVisualStyleBackColor = true;
            // 
            // rdb48H
            // 
            this.rdb48H.AutoSize = true;
            this.rdb48H.Enabled = false;
            this.rdb48H.Location = new System.Drawing.Point(140, 6);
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
            this.rdb24H.Enabled = false;
            this.rdb24H.Location = new System.Drawing.Point(83, 6);
            this.rdb24H.Name = "rdb24H";
            this.rdb24H.Size = new System.Drawing.Size(59, 16);
            this.rdb24H.TabIndex = 0;
            this.rdb24H.TabStop = true;
            this.rdb24H.Text = "24小时";
            this.rdb24H.UseVisualStyleBackColor = true;
            // 
            // cmbCountry
            // 
            this.cmbCountry.CType = default(CommonControl.RedrawStyleTypeEnum);
            this.cmbCountry.DataSourceImg = null;
            this.cmbCountry.DisplayMember = "Name";
            this.cmbCountry.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCountry.FormattingEnabled = true;
            this.cmbCountry.itemListHeight = 0;
            this.cmbCountry.itemListWidth = 0;
            this.cmbCountry.Location = new System.Drawing.Point(194, 152);
            this.cmbCountry.Name = "cmbCountry";
            this.cmbCountry.SelectBackColor = System.Drawing.Color.FromArgb(255, 153, 102);
            this.cmbCountry.Size = new System.Drawing.Size(94, 22);
            this.cmbCountry.TabIndex = 74;
            this.cmbCountry.ValueMember = "Value";
            this.cmbCountry.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboDrawItem3);
            // 
            // cmbGoodsType
            // 
            this.cmbGoodsType.CType = default(CommonControl.RedrawStyleTypeEnum);
            this.cmbGoodsType.DataSourceImg = null;
            this.cmbGoodsType.DisplayMember = "Name";
            this.cmbGoodsType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbGoodsType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGoodsType.FormattingEnabled = true;
            this.cmbGoodsType.itemListHeight = 0;
            this.cmbGoodsType.itemListWidth = 0;
            this.cmbGoodsType.Location = new System.Drawing.Point(97, 152);
            this.cmbGoodsType.Name = "cmbGoodsType";
            this.cmbGoodsType.SelectBackColor = System.Drawing.Color.FromArgb(255, 153, 102);
            this.cmbGoodsType.Size = new System.Drawing.Size(94, 22);
            this.cmbGoodsType.TabIndex = 73;
            this.cmbGoodsType.ValueMember = "Value";
            this.cmbGoodsType.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboDrawItem4);
            this.cmbGoodsType.SelectedIndexChanged += new System.EventHandler(this.cmbGoodsType_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(15, 155);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 72;
            this.label8.Text = "商品类型";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 345);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 71;
            this.label7.Text = "承诺服务";
            // 
            // txbItemName
            // 
            this.txbItemName.Location = new System.Drawing.Point(97, 188);
            this.txbItemName.Name = "txbItemName";
            this.txbItemName.Size = new System.Drawing.Size(746, 21);
            this.txbItemName.TabIndex = 70;
            this.txbItemName.TextChanged += new System.EventHandler(this.TitleTextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(14, 191);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 69;
            this.label6.Text = "商品名称";
            // 
            // txbItemDesc
            // 
            this.txbItemDesc.Location = new System.Drawing.Point(97, 227);
            this.txbItemDesc.Multiline = true;
            this.txbItemDesc.Name = "txbItemDesc";
            this.txbItemDesc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txbItemDesc.Size = new System.Drawing.Size(746, 102);
            this.txbItemDesc.TabIndex = 64;
            this.txbItemDesc.TextChanged += new System.EventHandler(this.DescriptionTextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 227);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 63;
            this.label3.Text = "商品描述";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 83);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 58;
            this.label2.Text = "商品类目";
            // 
            // cmbTemplate
            // 
            this.cmbTemplate.CType = default(CommonControl.RedrawStyleTypeEnum);
            this.cmbTemplate.DataSourceImg = null;
            this.cmbTemplate.DisplayMember = "Name";
            this.cmbTemplate.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTemplate.FormattingEnabled = true;
            this.cmbTemplate.itemListHeight = 0;
            this.cmbTemplate.itemListWidth = 0;
            this.cmbTemplate.Location = new System.Drawing.Point(97, 45);
            this.cmbTemplate.Name = "cmbTemplate";
            this.cmbTemplate.SelectBackColor = System.Drawing.Color.FromArgb(255, 153, 102);
            this.cmbTemplate.Size = new System.Drawing.Size(109, 22);
            this.cmbTemplate.TabIndex = 56;
            this.cmbTemplate.ValueMember = "Value";
            this.cmbTemplate.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboDrawItem5);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(14, 48);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(77, 12);
            this.label14.TabIndex = 55;
            this.label14.Text = "商品运费模板";
            // 
            // cmbShop
            // 
            this.cmbShop.CType = default(CommonControl.RedrawStyleTypeEnum);
            this.cmbShop.DataSourceImg = null;
            this.cmbShop.DisplayMember = "Name";
            this.cmbShop.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbShop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShop.FormattingEnabled = true;
            this.cmbShop.itemListHeight = 0;
            this.cmbShop.itemListWidth = 0;
            this.cmbShop.Location = new System.Drawing.Point(97, 9);
            this.cmbShop.Name = "cmbShop";
            this.cmbShop.SelectBackColor = System.Drawing.Color.FromArgb(255, 153, 102);
            this.cmbShop.Size = new System.Drawing.Size(109, 22);
            this.cmbShop.TabIndex = 53;
            this.cmbShop.ValueMember = "Value";
            this.cmbShop.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboDrawItem6);
            this.cmbShop.SelectedIndexChanged += new System.EventHandler(this.cmbShop_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 52;
            this.label1.Text = "商品所属店铺";
            // 
            // tabPageImage
            // 
            this.tabPageImage.Controls.Add(this.flowLayoutPanel2);
            this.tabPageImage.Location = new System.Drawing.Point(4, 22);
            this.tabPageImage.Name = "tabPageImage";
            this.tabPageImage.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageImage.Size = new System.Drawing.Size(952, 524);
            this.tabPageImage.TabIndex = 2;
            this.tabPageImage.Text = "图片信息";
            this.tabPageImage.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoScroll = true;
            this.flowLayoutPanel2.Controls.Add(this.flPanelLunboParent);
            this.flowLayoutPanel2.Controls.Add(this.flPanelXiangqingParent);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(946, 518);
            this.flowLayoutPanel2.TabIndex = 0;
            // 
            // flPanelLunboParent
            // 
            this.flPanelLunboParent.AutoSize = true;
            this.flPanelLunboParent.Controls.Add(this.panel3);
            this.flPanelLunboParent.Controls.Add(this.flPanelLunbo);
            this.flPanelLunboParent.Location = new System.Drawing.Point(3, 3);
            this.flPanelLunboParent.Name = "flPanelLunboParent";
            this.flPanelLunboParent.Size = new System.Drawing.Size(917, 247);
            this.flPanelLunboParent.TabIndex = 56;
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
            this.btnAddMoreLunbo.Click += new System.EventHandler(this.UploadMainPicturesClick);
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
            this.btnAddLunbo.Click += new System.EventHandler(this.btnAddImg_Click);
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
            // picControl1
            // 
            this.picControl1.Location = new System.Drawing.Point(4, 4);
            this.picControl1.Margin = new System.Windows.Forms.Padding(4);
            this.picControl1.Name = "picControl1";
            this.picControl1.Size = new System.Drawing.Size(160, 198);
            this.picControl1.TabIndex = 2;
            // 
            // flPanelXiangqingParent
            // 
            this.flPanelXiangqingParent.AutoSize = true;
            this.flPanelXiangqingParent.Controls.Add(this.panel4);
            this.flPanelXiangqingParent.Controls.Add(this.flPanelXiangqing);
            this.flPanelXiangqingParent.Location = new System.Drawing.Point(3, 256);
            this.flPanelXiangqingParent.Name = "flPanelXiangqingParent";
            this.flPanelXiangqingParent.Size = new System.Drawing.Size(917, 247);
            this.flPanelXiangqingParent.TabIndex = 57;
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
            this.btnAddMoreXiangqing.Click += new System.EventHandler(this.UploadDetailPicturesClick);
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
            this.btnAddXiangqing.Click += new System.EventHandler(this.AddDetailPictureClick);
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
            // picControl3
            // 
            this.picControl3.Location = new System.Drawing.Point(4, 4);
            this.picControl3.Margin = new System.Windows.Forms.Padding(4);
            this.picControl3.Name = "picControl3";
            this.picControl3.Size = new System.Drawing.Size(160, 198);
            this.picControl3.TabIndex = 2;
            // 
            // tabPageProperty
            // 
            this.tabPageProperty.Controls.Add(this.flowLayoutPanel3);
            this.tabPageProperty.Location = new System.Drawing.Point(4, 22);
            this.tabPageProperty.Name = "tabPageProperty";
            this.tabPageProperty.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageProperty.Size = new System.Drawing.Size(952, 524);
            this.tabPageProperty.TabIndex = 3;
            this.tabPageProperty.Text = "商品属性";
            this.tabPageProperty.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.AutoScroll = true;
            this.flowLayoutPanel3.Controls.Add(this.flpPropertyParent);
            this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(946, 518);
            this.flowLayoutPanel3.TabIndex = 0;
            // 
            // flpPropertyParent
            // 
            this.flpPropertyParent.AutoSize = true;
            this.flpPropertyParent.Controls.Add(this.panel2);
            this.flpPropertyParent.Controls.Add(this.flpProperty);
            this.flpPropertyParent.Location = new System.Drawing.Point(3, 3);
            this.flpPropertyParent.Name = "flpPropertyParent";
            this.flpPropertyParent.Size = new System.Drawing.Size(917, 63);
            this.flpPropertyParent.TabIndex = 55;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnSPUCheck);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(911, 29);
            this.panel2.TabIndex = 0;
            // 
            // btnSPUCheck
            // 
            this.btnSPUCheck.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSPUCheck.BackgroundImage")));
            this.btnSPUCheck.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSPUCheck.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.btnSPUCheck.FlatAppearance.BorderSize = 0;
            this.btnSPUCheck.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSPUCheck.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSPUCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSPUCheck.ForeColor = System.Drawing.Color.White;
            this.btnSPUCheck.Location = new System.Drawing.Point(833, 3);
            this.btnSPUCheck.Name = "btnSPUCheck";
            this.btnSPUCheck.Size = new System.Drawing.Size(75, 23);
            this.btnSPUCheck.TabIndex = 92;
            this.btnSPUCheck.Tag = 0;
            this.btnSPUCheck.Text = "匹配标品";
            this.btnSPUCheck.UseVisualStyleBackColor = true;
            this.btnSPUCheck.Visible = false;
            this.btnSPUCheck.Click += new System.EventHandler(this.SpuCheckClick);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(11, 7);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 79;
            this.label11.Text = "商品属性";
            // 
            // flpProperty
            // 
            this.flpProperty.AutoSize = true;
            this.flpProperty.Controls.Add(this.checkBox1);
            this.flpProperty.Location = new System.Drawing.Point(3, 38);
            this.flpProperty.Name = "flpProperty";
            this.flpProperty.Size = new System.Drawing.Size(84, 22);
            this.flpProperty.TabIndex = 1;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(3, 3);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(78, 16);
            this.checkBox1.TabIndex = 2;
            this.checkBox1.Text = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.Visible = false;
            // 
            // tbSku
            // 
            this.tbSku.Controls.Add(this.flpSku);
            this.tbSku.Location = new System.Drawing.Point(4, 22);
            this.tbSku.Name = "tbSku";
            this.tbSku.Padding = new System.Windows.Forms.Padding(3);
            this.tbSku.Size = new System.Drawing.Size(952, 524);
            this.tbSku.TabIndex = 1;
            this.tbSku.Text = "规格信息";
            this.tbSku.UseVisualStyleBackColor = true;
            // 
            // flpSku
            // 
            this.flpSku.AutoScroll = true;
            this.flpSku.Controls.Add(this.labelTip);
            this.flpSku.Controls.Add(this.flpSpec);
            this.flpSku.Controls.Add(this.panel5);
            this.flpSku.Controls.Add(this.dgvSku);
            this.flpSku.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpSku.Location = new System.Drawing.Point(3, 3);
            this.flpSku.Name = "flpSku";
            this.flpSku.Size = new System.Drawing.Size(946, 518);
            this.flpSku.TabIndex = 0;
            // 
            // labelTip
            // 
            this.labelTip.AutoSize = true;
            this.labelTip.ForeColor = System.Drawing.Color.Red;
            this.labelTip.Location = new System.Drawing.Point(3, 0);
            this.labelTip.Name = "labelTip";
            this.labelTip.Size = new System.Drawing.Size(29, 12);
            this.labelTip.TabIndex = 3;
            this.labelTip.Text = "提示";
            // 
            // flpSpec
            // 
            this.flpSpec.AutoSize = true;
            this.flpSpec.Controls.Add(this.specControl1);
            this.flpSpec.Location = new System.Drawing.Point(3, 15);
            this.flpSpec.Name = "flpSpec";
            this.flpSpec.Size = new System.Drawing.Size(908, 158);
            this.flpSpec.TabIndex = 0;
            // 
            // specControl1
            // 
            this.specControl1.Location = new System.Drawing.Point(4, 4);
            this.specControl1.Margin = new System.Windows.Forms.Padding(4);
            this.specControl1.Name = "specControl1";
            this.specControl1.Property = null;
            this.specControl1.Size = new System.Drawing.Size(900, 150);
            this.specControl1.SpecList = null;
            this.specControl1.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.txbCatchPrice2);
            this.panel5.Controls.Add(this.label19);
            this.panel5.Controls.Add(this.txbSkuOuterCode);
            this.panel5.Controls.Add(this.label17);
            this.panel5.Controls.Add(this.btnSetMoreSpec);
            this.panel5.Controls.Add(this.btnOffSale);
            this.panel5.Controls.Add(this.btnOnSale);
            this.panel5.Controls.Add(this.btnSet);
            this.panel5.Controls.Add(this.cmbSetSku);
            this.panel5.Controls.Add(this.txbNum);
            this.panel5.Controls.Add(this.txbSinglePrice);
            this.panel5.Controls.Add(this.txbTeamPrice);
            this.panel5.Controls.Add(this.label16);
            this.panel5.Controls.Add(this.label15);
            this.panel5.Controls.Add(this.label13);
            this.panel5.Location = new System.Drawing.Point(3, 179);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(906, 70);
            this.panel5.TabIndex = 1;
            // 
            // txbCatchPrice2
            // 
            this.txbCatchPrice2.Enabled = false;
            this.txbCatchPrice2.Location = new System.Drawing.Point(122, 45);
            this.txbCatchPrice2.Name = "txbCatchPrice2";
            this.txbCatchPrice2.Size = new System.Drawing.Size(125, 21);
            this.txbCatchPrice2.TabIndex = 94;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(3, 49);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(113, 12);
            this.label19.TabIndex = 93;
            this.label19.Text = "商品原价(仅供参考)";
            // 
            // txbSkuOuterCode
            // 
            this.txbSkuOuterCode.Location = new System.Drawing.Point(554, 46);
            this.txbSkuOuterCode.Name = "txbSkuOuterCode";
            this.txbSkuOuterCode.Size = new System.Drawing.Size(141, 21);
            this.txbSkuOuterCode.TabIndex = 15;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(495, 49);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 12);
            this.label17.TabIndex = 14;
            this.label17.Text = "商家编码";
            // 
            // btnSetMoreSpec
            // 
            this.btnSetMoreSpec.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSetMoreSpec.BackgroundImage")));
            this.btnSetMoreSpec.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSetMoreSpec.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.btnSetMoreSpec.FlatAppearance.BorderSize = 0;
            this.btnSetMoreSpec.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSetMoreSpec.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSetMoreSpec.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetMoreSpec.ForeColor = System.Drawing.Color.White;
            this.btnSetMoreSpec.Location = new System.Drawing.Point(167, 13);
            this.btnSetMoreSpec.Name = "btnSetMoreSpec";
            this.btnSetMoreSpec.Size = new System.Drawing.Size(80, 23);
            this.btnSetMoreSpec.TabIndex = 13;
            this.btnSetMoreSpec.Tag = 0;
            this.btnSetMoreSpec.Text = "选择多规格";
            this.btnSetMoreSpec.UseVisualStyleBackColor = true;
            this.btnSetMoreSpec.Click += new System.EventHandler(this.AddSpecFilterClick);
            // 
            // btnOffSale
            // 
            this.btnOffSale.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOffSale.BackgroundImage")));
            this.btnOffSale.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOffSale.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.btnOffSale.FlatAppearance.BorderSize = 0;
            this.btnOffSale.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOffSale.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOffSale.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOffSale.ForeColor = System.Drawing.Color.White;
            this.btnOffSale.Location = new System.Drawing.Point(818, 12);
            this.btnOffSale.Name = "btnOffSale";
            this.btnOffSale.Size = new System.Drawing.Size(80, 23);
            this.btnOffSale.TabIndex = 12;
            this.btnOffSale.Tag = 0;
            this.btnOffSale.Text = "全部SKU下架";
            this.btnOffSale.UseVisualStyleBackColor = true;
            this.btnOffSale.Click += new System.EventHandler(this.DeselectAllOnShelfClick);
            // 
            // btnOnSale
            // 
            this.btnOnSale.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOnSale.BackgroundImage")));
            this.btnOnSale.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOnSale.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.btnOnSale.FlatAppearance.BorderSize = 0;
            this.btnOnSale.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOnSale.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOnSale.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOnSale.ForeColor = System.Drawing.Color.White;
            this.btnOnSale.Location = new System.Drawing.Point(732, 12);
            this.btnOnSale.Name = "btnOnSale";
            this.btnOnSale.Size = new System.Drawing.Size(80, 23);
            this.btnOnSale.TabIndex = 11;
            this.btnOnSale.Tag = 0;
            this.btnOnSale.Text = "全部SKU上架";
            this.btnOnSale.UseVisualStyleBackColor = true;
            this.btnOnSale.Click += new System.EventHandler(this.SelectAllOnShelfClick);
            // 
            // btnSet
            // 
            this.btnSet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSet.BackgroundImage")));
            this.btnSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSet.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.btnSet.FlatAppearance.BorderSize = 0;
            this.btnSet.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSet.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSet.ForeColor = System.Drawing.Color.White;
            this.btnSet.Location = new System.Drawing.Point(732, 43);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(166, 23);
            this.btnSet.TabIndex = 10;
            this.btnSet.Tag = 0;
            this.btnSet.Text = "批量填充至SKU";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // cmbSetSku
            // 
            this.cmbSetSku.CType = default(CommonControl.RedrawStyleTypeEnum);
            this.cmbSetSku.DataSourceImg = null;
            this.cmbSetSku.DisplayMember = "Name";
            this.cmbSetSku.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbSetSku.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSetSku.FormattingEnabled = true;
            this.cmbSetSku.itemListHeight = 0;
            this.cmbSetSku.itemListWidth = 0;
            this.cmbSetSku.Location = new System.Drawing.Point(3, 15);
            this.cmbSetSku.Name = "cmbSetSku";
            this.cmbSetSku.SelectBackColor = System.Drawing.Color.FromArgb(255, 153, 102);
            this.cmbSetSku.Size = new System.Drawing.Size(158, 22);
            this.cmbSetSku.TabIndex = 9;
            this.cmbSetSku.ValueMember = "Value";
            this.cmbSetSku.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboDrawItem7);
            // 
            // txbNum
            // 
            this.txbNum.Location = new System.Drawing.Point(333, 45);
            this.txbNum.Name = "txbNum";
            this.txbNum.Size = new System.Drawing.Size(141, 21);
            this.txbNum.TabIndex = 5;
            // 
            // txbSinglePrice
            // 
            this.txbSinglePrice.Location = new System.Drawing.Point(554, 15);
            this.txbSinglePrice.Name = "txbSinglePrice";
            this.txbSinglePrice.Size = new System.Drawing.Size(141, 21);
            this.txbSinglePrice.TabIndex = 4;
            // 
            // txbTeamPrice
            // 
            this.txbTeamPrice.Location = new System.Drawing.Point(333, 14);
            this.txbTeamPrice.Name = "txbTeamPrice";
            this.txbTeamPrice.Size = new System.Drawing.Size(141, 21);
            this.txbTeamPrice.TabIndex = 3;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(286, 17);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(41, 12);
            this.label16.TabIndex = 2;
            this.label16.Text = "团购价";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(495, 18);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(41, 12);
            this.label15.TabIndex = 1;
            this.label15.Text = "单买价";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(298, 48);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(29, 12);
            this.label13.TabIndex = 0;
            this.label13.Text = "库存";
            // 
            // dgvSku
            // 
            this.dgvSku.AllowUserToAddRows = false;
            this.dgvSku.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvSku.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSku.GridColor = System.Drawing.SystemColors.Control;
            this.dgvSku.Location = new System.Drawing.Point(3, 255);
            this.dgvSku.Name = "dgvSku";
            this.dgvSku.RowHeadersVisible = false;
            this.dgvSku.RowTemplate.Height = 23;
            this.dgvSku.Size = new System.Drawing.Size(906, 390);
            this.dgvSku.TabIndex = 2;
            this.dgvSku.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.SkuGridCellChanged);
            this.dgvSku.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellContentClick);
            this.dgvSku.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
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
            this.btnCancel.Location = new System.Drawing.Point(894, 592);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Tag = 0;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOk.BackgroundImage")));
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOk.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.btnOk.FlatAppearance.BorderSize = 0;
            this.btnOk.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Location = new System.Drawing.Point(804, 592);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 3;
            this.btnOk.Tag = 0;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnChangeView
            // 
            this.btnChangeView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnChangeView.BackgroundImage")));
            this.btnChangeView.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChangeView.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(18, 150, 219);
            this.btnChangeView.FlatAppearance.BorderSize = 0;
            this.btnChangeView.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnChangeView.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnChangeView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangeView.ForeColor = System.Drawing.Color.White;
            this.btnChangeView.Location = new System.Drawing.Point(20, 592);
            this.btnChangeView.Name = "btnChangeView";
            this.btnChangeView.Size = new System.Drawing.Size(119, 23);
            this.btnChangeView.TabIndex = 110;
            this.btnChangeView.Tag = 0;
            this.btnChangeView.Text = "切换至旧版页面";
            this.btnChangeView.UseVisualStyleBackColor = true;
            this.btnChangeView.Click += new System.EventHandler(this.CancelClick);
            // 
            // ItemViewNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(984, 622);
            this.Controls.Add(this.btnChangeView);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tbProperty);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ItemViewNew";
            this.Text = "商品信息";
            this.tbProperty.ResumeLayout(false);
            this.tbBaseInfo.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ItemInfoPanel.ResumeLayout(false);
            this.ItemInfoPanel.PerformLayout();
            this.panelPackageTitlePic.ResumeLayout(false);
            this.panelPackageTitlePic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxPackageTitle)).EndInit();
            this.panelMedicalDevicePic.ResumeLayout(false);
            this.panelMedicalDevicePic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.medicalDevicePic)).EndInit();
            this.panelGroupSendTime.ResumeLayout(false);
            this.panelGroupSendTime.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panelSendTime.ResumeLayout(false);
            this.panelSendTime.PerformLayout();
            this.tabPageImage.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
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
            this.tabPageProperty.ResumeLayout(false);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.flpPropertyParent.ResumeLayout(false);
            this.flpPropertyParent.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.flpProperty.ResumeLayout(false);
            this.flpProperty.PerformLayout();
            this.tbSku.ResumeLayout(false);
            this.flpSku.ResumeLayout(false);
            this.flpSku.PerformLayout();
            this.flpSpec.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSku)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
