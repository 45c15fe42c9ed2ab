using CommonControl;
using CommonUtil;
using garnoro.common;
using garnoro.entity;
using garnoro.service;
using garnoro.view.ItemControl;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// 批量修改本地商品的店铺和运费模板
    /// </summary>
    public class BatchUpdateTemplateView : CCWin.Skin_Mac
    {
        private readonly ItemListMainService itemListMainService = new ItemListMainService();
        private readonly ItemService itemService = new ItemService();
        private IList<Item> items = new List<Item>();
        private Label lblShop;
        private EldaniaCombox cmbShop;
        private Label lblTemplate;
        private EldaniaCombox cmbTemplate;
        private SxkButton btnOk;
        private SxkButton btnCancel;

        public BatchUpdateTemplateView()
        {
            InitializeComponent();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
        }

        public void IntitalView(IList<Item> items)
        {
            this.items = items;
            IList<Bean> shops = itemListMainService.RlushShop();
            shops.Insert(0, new Bean("请选择店铺", "-1"));
            cmbShop.DrawPanel(shops);
            if (items.Count > 0)
            {
                cmbShop.SelectedValue = DataConvert.ToString(items[0].Shopid);
            }
        }

        private void cmbShop_SelectedIndexChanged(object sender, EventArgs e)
        {
            int shopId = DataConvert.ToInt(cmbShop.SelectedValue);
            cmbTemplate.DrawPanel(shopId > 0 ? itemListMainService.GetLogisticsTemplate(shopId) : new List<Bean>());
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            int shopId = DataConvert.ToInt(cmbShop.SelectedValue);
            string templateId = DataConvert.ToString(cmbTemplate.SelectedValue);
            if (shopId <= 0)
            {
                MessageBox.Show("请选择店铺");
                return;
            }
            if (string.IsNullOrEmpty(templateId) || templateId == "-1")
            {
                MessageBox.Show("请选择运费模板");
                return;
            }
            foreach (Item item in items)
            {
                item.Shopid = shopId;
                item.CostTemplateId = templateId;
                itemService.SaveItem(item);
            }
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblShop = new Label();
            this.cmbShop = new EldaniaCombox();
            this.lblTemplate = new Label();
            this.cmbTemplate = new EldaniaCombox();
            this.btnOk = new SxkButton();
            this.btnCancel = new SxkButton();
            this.SuspendLayout();
            this.lblShop.Location = new Point(20, 24);
            this.lblShop.Size = new Size(70, 20);
            this.lblShop.Text = "店铺：";
            this.cmbShop.Location = new Point(90, 20);
            this.cmbShop.Size = new Size(230, 24);
            this.cmbShop.SelectedIndexChanged += new EventHandler(this.cmbShop_SelectedIndexChanged);
            this.lblTemplate.Location = new Point(20, 60);
            this.lblTemplate.Size = new Size(70, 20);
            this.lblTemplate.Text = "运费模板：";
            this.cmbTemplate.Location = new Point(90, 56);
            this.cmbTemplate.Size = new Size(230, 24);
            this.btnOk.Location = new Point(150, 100);
            this.btnOk.Size = new Size(80, 28);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Location = new Point(240, 100);
            this.btnCancel.Size = new Size(80, 28);
            this.btnCancel.Text = "取消";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.ClientSize = new Size(340, 142);
            this.Controls.AddRange(new Control[] { lblShop, cmbShop, lblTemplate, cmbTemplate, btnOk, btnCancel });
            this.CancelButton = this.btnCancel;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "BatchUpdateTemplateView";
            this.Text = "修改店铺/运费模板";
            this.ResumeLayout(false);
        }
    }
}
