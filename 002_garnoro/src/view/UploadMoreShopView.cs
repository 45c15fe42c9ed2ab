/*
 * A modal dialog for picking the extra shops an item is uploaded to, each paired with a template
 * id string. The pick is made either by ticking per-shop controls in flpShop or by choosing a
 * saved shop group in cmbGroup. Initshop must run before the dialog is shown: it fills the shop
 * list and group list, and hands the last saved manual choice to each shop control. On OK the
 * choice is written to DicShopIdAndTemplateId and IsOffsale, and the form closes with
 * DialogResult.OK. On Cancel the form closes with an empty dictionary.
 */
namespace garnoro.view
{
    using CCWin;
    using common;
    using CommonUtil;
    using entity;
    using service;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using garnoro.view.ItemControl;

    public class UploadMoreShopView : Skin_Mac
    {
        /// <summary>
        /// Keyed by shop id, the value is the template id text. It stays null until OK or Cancel
        /// assigns a new dictionary.
        /// </summary>
        private Dictionary<int, string> dicShopIdAndTemplateId;
        private bool isEdit;
        private bool isOffsale;
        private IContainer components;
        private LinkLabel linkSelectNot;
        private LinkLabel linkSelectAll;
        private RadioButton rdbNoCommit;
        private RadioButton rdbCommit;
        private FlowLayoutPanel flpShop;
        private Label label1;
        private SxkButton btnOK;
        private SxkButton btnCancel;
        private Panel panel1;
        private RadioButton rdbGroup;
        private RadioButton rdbShop;
        private Label label2;
        private CommonControl.EldaniaCombox cmbGroup;
        private CheckBox ckbOffSale;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UploadMoreShopView()
        {
            // The controls must exist before the shared icon and caption colours from CommonData
            // are applied to the form.
            this.InitializeComponent();
            base.Icon = common.CommonData.Icon;
            base.CaptionBackColorBottom = common.CommonData.CaptionBackColorBottom;
            base.CaptionBackColorTop = common.CommonData.CaptionBackColorTop;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The shop and group radio buttons share panel1, so exactly one of them is checked,
            // and this branch picks the source of the shop list.
            if (this.rdbShop.Checked)
            {
                string saveValue = "";
                // A new dictionary is made on each click. If a later shop fails the template
                // check, the dialog stays open and this dictionary keeps the entries added before
                // that shop.
                this.DicShopIdAndTemplateId = new Dictionary<int, string>();
                foreach (Control control in this.flpShop.Controls)
                {
                    UploadMoreShopControl item = control as UploadMoreShopControl;
                    if ((item != null) && item.Checked)
                    {
                        // An empty template, or one that DataConvert.ToLong reads as zero or less,
                        // stops the whole confirm with a message, even if other shops are valid.
                        if (string.IsNullOrEmpty(item.templateCate) || (DataConvert.ToLong(item.templateCate) <= 0L))
                        {
                            MessageBox.Show("请选择正确的运费模板!");
                            return;
                        }
                        this.DicShopIdAndTemplateId[item.ShopId] = DataConvert.ToString(item.templateCate);
                        // For checked shops 12 with "345" and 7 with "88", this builds
                        // "12:345;7:88;", and the Trim below saves "12:345;7:88".
                        saveValue = saveValue + item.ShopId + ":" + item.templateCate + ";";
                    }
                }
                ConfigUtil.SaveUserConfig("UploadItem", "UploadMoreShopHistory", saveValue.Trim(new char[] { ';' }));
            }
            else
            {
                Bean selectGroup = this.cmbGroup.SelectedItem as Bean;
                // No group is selected when none were bound, because the combo is only filled when
                // at least one group exists.
                if (selectGroup == null)
                {
                    MessageBox.Show("请选择正确的分组");
                    return;
                }
                this.DicShopIdAndTemplateId = new Dictionary<int, string>();
                string templateIdAndShopIds = selectGroup.Value;
                if (!string.IsNullOrEmpty(templateIdAndShopIds))
                {
                    foreach (string templateIdAndShopId in templateIdAndShopIds.Split(new char[] { ';' }))
                    {
                        // Each part must have exactly one colon and a first field that converts to
                        // an int above zero. For example, "5:900" gives key 5 with value "900",
                        // while "x:900" or "5" is skipped. If a key repeats, the last value wins.
                        if ((templateIdAndShopId.Split(new char[] { ':' }).Length == 2) && (DataConvert.ToInt(templateIdAndShopId.Split(new char[] { ':' })[0]) > 0))
                        {
                            this.DicShopIdAndTemplateId[DataConvert.ToInt(templateIdAndShopId.Split(new char[] { ':' })[0])] = templateIdAndShopId.Split(new char[] { ':' })[1];
                        }
                    }
                }
            }
            this.isOffsale = this.ckbOffSale.Checked;
            // Confirming always clears IsEdit, whichever mode was used. Cancel leaves it as it
            // was.
            this.isEdit = false;
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Callers get an empty dictionary, not null, after a cancel.
            this.DicShopIdAndTemplateId = new Dictionary<int, string>();
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        public Dictionary<int, string> DicShopIdAndTemplateId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.dicShopIdAndTemplateId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.dicShopIdAndTemplateId = value;
            }
        }

        public bool IsEdit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.isEdit;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.isEdit = value;
            }
        }

        public bool IsOffsale
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.isOffsale;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.isOffsale = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Initshop(IList<Shop> shopList, IList<ShopGroup> shopGroups)
        {
            // The history string has the format saved by btnOK_Click. For example,
            // "12:345;bad;7:88" gives {"12":"345","7":"88"}: parts without exactly one colon are
            // skipped, and a later repeat of an id replaces the earlier one.
            string shopTemps = ConfigUtil.GetUserConfig("UploadItem", "UploadMoreShopHistory");
            Dictionary<string, string> dic = new Dictionary<string, string>();
            if (!string.IsNullOrEmpty(shopTemps))
            {
                foreach (string s in shopTemps.Split(new char[] { ';' }))
                {
                    if (!string.IsNullOrEmpty(s) && (s.Split(new char[] { ':' }).Length == 2))
                    {
                        dic[s.Split(new char[] { ':' })[0]] = s.Split(new char[] { ':' })[1];
                    }
                }
            }
            // One control is added per shop, in list order. Each control gets the same history
            // dictionary.
            foreach (Shop shop in shopList)
            {
                UploadMoreShopControl control = new UploadMoreShopControl();
                control.Init(shop, dic);
                this.flpShop.Controls.Add(control);
            }
            this.bindShopGroups(shopGroups);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void bindShopGroups(IList<ShopGroup> shopGroups)
        {
            // Each group's ShopInfo becomes the Bean value that btnOK_Click later splits into
            // "id:template" pairs.
            IList<Bean> beans = new List<Bean>();
            foreach (ShopGroup group in shopGroups)
            {
                Bean bean = new Bean();
                bean.Name = group.GroupName;
                bean.Value = group.ShopInfo;
                beans.Add(bean);
            }
            if ((beans != null) && (beans.Count > 0))
            {
                // With no groups, DrawPanel is never called and the combo stays empty.
                this.cmbGroup.DrawPanel(beans);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cmbGroup_DrawItem(object sender, DrawItemEventArgs e)
        {
            // cmbGroup is owner-drawn, so each item is painted by the shared helper.
            common.CommonHelper.CmbDrawItem(sender, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The components container holds the combo created with it, so disposing the container
            // releases that combo as well.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The dialog opens in manual mode: rdbShop is checked and cmbGroup is disabled. The
        /// handlers for OK, Cancel, select-all, select-none, the group radio and combo drawing are
        /// all attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UploadMoreShopView));
            this.linkSelectNot = new System.Windows.Forms.LinkLabel();
            this.linkSelectAll = new System.Windows.Forms.LinkLabel();
            this.rdbNoCommit = new System.Windows.Forms.RadioButton();
            this.rdbCommit = new System.Windows.Forms.RadioButton();
            this.flpShop = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOK = new garnoro.view.ItemControl.SxkButton();
            this.btnCancel = new garnoro.view.ItemControl.SxkButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbGroup = new CommonControl.EldaniaCombox(this.components);
            this.rdbGroup = new System.Windows.Forms.RadioButton();
            this.rdbShop = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.ckbOffSale = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // linkSelectNot
            // 
            this.linkSelectNot.AutoSize = true;
            this.linkSelectNot.Location = new System.Drawing.Point(71, 332);
            this.linkSelectNot.Name = "linkSelectNot";
            this.linkSelectNot.Size = new System.Drawing.Size(41, 12);
            this.linkSelectNot.TabIndex = 59;
            this.linkSelectNot.TabStop = true;
            this.linkSelectNot.Text = "全不选";
            this.linkSelectNot.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkSelectNot.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSelectNot_LinkClicked);
            // 
            // linkSelectAll
            // 
            this.linkSelectAll.AutoSize = true;
            this.linkSelectAll.Location = new System.Drawing.Point(12, 332);
            this.linkSelectAll.Name = "linkSelectAll";
            this.linkSelectAll.Size = new System.Drawing.Size(29, 12);
            this.linkSelectAll.TabIndex = 58;
            this.linkSelectAll.TabStop = true;
            this.linkSelectAll.Text = "全选";
            this.linkSelectAll.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSelectAll_LinkClicked);
            // 
            // rdbNoCommit
            // 
            this.rdbNoCommit.AutoSize = true;
            this.rdbNoCommit.Location = new System.Drawing.Point(266, 44);
            this.rdbNoCommit.Name = "rdbNoCommit";
            this.rdbNoCommit.Size = new System.Drawing.Size(83, 16);
            this.rdbNoCommit.TabIndex = 57;
            this.rdbNoCommit.Text = "上传到草稿";
            this.rdbNoCommit.UseVisualStyleBackColor = true;
            this.rdbNoCommit.Visible = false;
            // 
            // rdbCommit
            // 
            this.rdbCommit.AutoSize = true;
            this.rdbCommit.Checked = true;
            this.rdbCommit.Location = new System.Drawing.Point(171, 44);
            this.rdbCommit.Name = "rdbCommit";
            this.rdbCommit.Size = new System.Drawing.Size(83, 16);
            this.rdbCommit.TabIndex = 56;
            this.rdbCommit.TabStop = true;
            this.rdbCommit.Text = "上传并提交";
            this.rdbCommit.UseVisualStyleBackColor = true;
            this.rdbCommit.Visible = false;
            // 
            // flpShop
            // 
            this.flpShop.AutoScroll = true;
            this.flpShop.Location = new System.Drawing.Point(12, 104);
            this.flpShop.Name = "flpShop";
            this.flpShop.Size = new System.Drawing.Size(541, 219);
            this.flpShop.TabIndex = 55;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(137, 12);
            this.label1.TabIndex = 54;
            this.label1.Text = "请选择要额外上传的类型";
            this.label1.Visible = false;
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
            this.btnOK.Location = new System.Drawing.Point(387, 342);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 60;
            this.btnOK.Tag = 0;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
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
            this.btnCancel.Location = new System.Drawing.Point(478, 342);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Tag = 0;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbGroup);
            this.panel1.Controls.Add(this.rdbGroup);
            this.panel1.Controls.Add(this.rdbShop);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new System.Drawing.Point(5, 61);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(548, 38);
            this.panel1.TabIndex = 61;
            // 
            // cmbGroup
            // 
            this.cmbGroup.CType = CommonControl.RedrawStyleTypeEnum.IconText;
            this.cmbGroup.DataSourceImg = null;
            this.cmbGroup.DisplayMember = "Name";
            this.cmbGroup.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup.Enabled = false;
            this.cmbGroup.FormattingEnabled = true;
            this.cmbGroup.itemListHeight = 0;
            this.cmbGroup.itemListWidth = 0;
            this.cmbGroup.Location = new System.Drawing.Point(320, 9);
            this.cmbGroup.Margin = new System.Windows.Forms.Padding(2);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.SelectBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.cmbGroup.Size = new System.Drawing.Size(226, 22);
            this.cmbGroup.TabIndex = 59;
            this.cmbGroup.ValueMember = "Value";
            this.cmbGroup.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbGroup_DrawItem);
            // 
            // rdbGroup
            // 
            this.rdbGroup.AutoSize = true;
            this.rdbGroup.Location = new System.Drawing.Point(260, 10);
            this.rdbGroup.Name = "rdbGroup";
            this.rdbGroup.Size = new System.Drawing.Size(59, 16);
            this.rdbGroup.TabIndex = 58;
            this.rdbGroup.Text = "按分组";
            this.rdbGroup.UseVisualStyleBackColor = true;
            this.rdbGroup.CheckedChanged += new System.EventHandler(this.rdbGroup_CheckedChanged);
            // 
            // rdbShop
            // 
            this.rdbShop.AutoSize = true;
            this.rdbShop.Checked = true;
            this.rdbShop.Location = new System.Drawing.Point(166, 10);
            this.rdbShop.Name = "rdbShop";
            this.rdbShop.Size = new System.Drawing.Size(71, 16);
            this.rdbShop.TabIndex = 57;
            this.rdbShop.TabStop = true;
            this.rdbShop.Text = "手动选择";
            this.rdbShop.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(137, 12);
            this.label2.TabIndex = 55;
            this.label2.Text = "请选择要额外上传的店铺";
            // 
            // ckbOffSale
            // 
            this.ckbOffSale.AutoSize = true;
            this.ckbOffSale.Location = new System.Drawing.Point(355, 46);
            this.ckbOffSale.Name = "ckbOffSale";
            this.ckbOffSale.Size = new System.Drawing.Size(156, 16);
            this.ckbOffSale.TabIndex = 62;
            this.ckbOffSale.Text = "审核通过后自动下架商品";
            this.ckbOffSale.UseVisualStyleBackColor = true;
            // 
            // UploadMoreShopView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(573, 375);
            this.Controls.Add(this.ckbOffSale);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.linkSelectNot);
            this.Controls.Add(this.linkSelectAll);
            this.Controls.Add(this.rdbNoCommit);
            this.Controls.Add(this.rdbCommit);
            this.Controls.Add(this.flpShop);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UploadMoreShopView";
            this.Text = "上传至多店铺";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void linkSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only UploadMoreShopControl children are changed. Any other control in the panel is
            // skipped.
            foreach (Control control in this.flpShop.Controls)
            {
                UploadMoreShopControl shopControl = control as UploadMoreShopControl;
                if (shopControl != null)
                {
                    shopControl.SetSelect(true);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void linkSelectNot_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // This mirrors select-all, clearing the selection on every shop control.
            foreach (Control control in this.flpShop.Controls)
            {
                UploadMoreShopControl shopControl = control as UploadMoreShopControl;
                if (shopControl != null)
                {
                    shopControl.SetSelect(false);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void rdbGroup_CheckedChanged(object sender, EventArgs e)
        {
            // The combo is usable only in group mode. btnOK_Click reads it only when rdbShop is
            // unchecked.
            if (this.rdbGroup.Checked)
            {
                this.cmbGroup.Enabled = true;
            }
            else
            {
                this.cmbGroup.Enabled = false;
            }
        }
    }
}
