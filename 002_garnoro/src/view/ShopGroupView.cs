using CommonUtil;
using garnoro.common;
using garnoro.entity;
using garnoro.service;
using garnoro.view.ItemControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// 店铺分组：维护上传到多店铺时可选的分组。每个分组保存“店铺Id:运费模板Id;…”（与UploadMoreShopView读取的格式相同）。
    /// </summary>
    public class ShopGroupView : CCWin.Skin_Mac
    {
        private ShopService _shopService;
        private ShopService ShopService
        {
            get
            {
                if (_shopService == null)
                {
                    _shopService = new ShopService();
                }
                return _shopService;
            }
        }

        /// <summary>
        /// 正在编辑的分组，新建时为null
        /// </summary>
        private ShopGroup _group;

        public ShopGroupView()
        {
            InitializeComponent();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
        }

        private void ShopGroupView_Load(object sender, EventArgs e)
        {
            BindGroups();
            ShowGroup(null);
        }

        private void BindGroups()
        {
            lstGroup.SelectedIndexChanged -= lstGroup_SelectedIndexChanged;
            lstGroup.DisplayMember = "GroupName";
            lstGroup.DataSource = null;
            IList<ShopGroup> groups = ShopService.GetShopGroupList();
            lstGroup.DataSource = groups ?? new List<ShopGroup>();
            lstGroup.ClearSelected();
            lstGroup.SelectedIndexChanged += lstGroup_SelectedIndexChanged;
        }

        /// <summary>
        /// 显示分组的店铺及运费模板；group为null时是新建
        /// </summary>
        private void ShowGroup(ShopGroup group)
        {
            _group = group;
            txbGroupName.Text = group == null ? "" : group.GroupName;
            Dictionary<string, string> shopTemplates = new Dictionary<string, string>();
            if (group != null && !string.IsNullOrEmpty(group.ShopInfo))
            {
                foreach (string s in group.ShopInfo.Split(';'))
                {
                    if (s.Split(':').Length == 2)
                    {
                        shopTemplates[s.Split(':')[0]] = s.Split(':')[1];
                    }
                }
            }
            flpShop.Controls.Clear();
            IList<Shop> shops = ShopService.GetShopBySysid((int)SysidEnum.拼多多);
            if (shops != null)
            {
                foreach (Shop shop in shops)
                {
                    UploadMoreShopControl control = new UploadMoreShopControl();
                    control.Init(shop, shopTemplates);
                    flpShop.Controls.Add(control);
                }
            }
        }

        private void lstGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShopGroup group = lstGroup.SelectedItem as ShopGroup;
            if (group != null)
            {
                ShowGroup(group);
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            lstGroup.ClearSelected();
            ShowGroup(null);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string name = txbGroupName.Text.Trim();
            if (string.IsNullOrEmpty(name))
            {
                MessageBox.Show("请输入分组名称");
                return;
            }
            if ((_group == null || _group.GroupName != name) && ShopService.CheckShopGroupIsExist(name))
            {
                MessageBox.Show("分组名称已存在");
                return;
            }
            string shopInfo = "";
            foreach (Control control in flpShop.Controls)
            {
                UploadMoreShopControl item = control as UploadMoreShopControl;
                if (item != null && item.Checked)
                {
                    if (string.IsNullOrEmpty(item.templateCate) || DataConvert.ToLong(item.templateCate) <= 0L)
                    {
                        MessageBox.Show("请选择正确的运费模板!");
                        return;
                    }
                    shopInfo = shopInfo + item.ShopId + ":" + item.templateCate + ";";
                }
            }
            if (string.IsNullOrEmpty(shopInfo))
            {
                MessageBox.Show("请选择分组的店铺");
                return;
            }
            ShopGroup group = _group ?? new ShopGroup { Createtime = DateTime.Now };
            group.GroupName = name;
            group.ShopInfo = shopInfo.Trim(';');
            group.Modifytime = DateTime.Now;
            ShopService.SaveShopGroup(group);
            MessageBox.Show("保存成功");
            BindGroups();
            ShowGroup(null);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            ShopGroup group = lstGroup.SelectedItem as ShopGroup;
            if (group == null)
            {
                MessageBox.Show("请选择要删除的分组");
                return;
            }
            if (MessageBox.Show("确定要删除分组“" + group.GroupName + "”么？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                ShopService.DelShopGroupById(group.Id);
                BindGroups();
                ShowGroup(null);
            }
        }

        #region 窗体设计
        private IContainer components = null;
        private ListBox lstGroup;
        private Label lblGroupName;
        private TextBox txbGroupName;
        private FlowLayoutPanel flpShop;
        private SxkButton btnNew;
        private SxkButton btnSave;
        private SxkButton btnDelete;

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
            this.lstGroup = new ListBox();
            this.lblGroupName = new Label();
            this.txbGroupName = new TextBox();
            this.flpShop = new FlowLayoutPanel();
            this.btnNew = new SxkButton();
            this.btnSave = new SxkButton();
            this.btnDelete = new SxkButton();
            this.SuspendLayout();
            // 
            // lstGroup
            // 
            this.lstGroup.Location = new Point(12, 40);
            this.lstGroup.Name = "lstGroup";
            this.lstGroup.Size = new Size(180, 364);
            this.lstGroup.TabIndex = 0;
            // 
            // lblGroupName
            // 
            this.lblGroupName.AutoSize = true;
            this.lblGroupName.Location = new Point(206, 44);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Text = "分组名称：";
            // 
            // txbGroupName
            // 
            this.txbGroupName.Location = new Point(272, 40);
            this.txbGroupName.MaxLength = 100;
            this.txbGroupName.Name = "txbGroupName";
            this.txbGroupName.Size = new Size(240, 21);
            this.txbGroupName.TabIndex = 1;
            // 
            // flpShop
            // 
            this.flpShop.AutoScroll = true;
            this.flpShop.BorderStyle = BorderStyle.FixedSingle;
            this.flpShop.Location = new Point(206, 70);
            this.flpShop.Name = "flpShop";
            this.flpShop.Size = new Size(520, 334);
            this.flpShop.TabIndex = 2;
            // 
            // btnNew
            // 
            this.btnNew.Location = new Point(12, 416);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new Size(85, 23);
            this.btnNew.TabIndex = 3;
            this.btnNew.Text = "新建分组";
            this.btnNew.Click += new EventHandler(this.btnNew_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new Point(107, 416);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(85, 23);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "删除分组";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(651, 416);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // ShopGroupView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(740, 452);
            this.Controls.Add(this.lstGroup);
            this.Controls.Add(this.lblGroupName);
            this.Controls.Add(this.txbGroupName);
            this.Controls.Add(this.flpShop);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnSave);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShopGroupView";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "店铺分组";
            this.Load += new EventHandler(this.ShopGroupView_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
