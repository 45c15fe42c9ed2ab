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
    /// 复制商品到其他店铺：勾选店铺并选择各店铺的运费模板，DicShopIdAndTemplateId 为店铺Id到模板Id
    /// </summary>
    public class CopyToMoreShopView : CCWin.Skin_Mac
    {
        private readonly ItemListMainService itemListMainService = new ItemListMainService();
        private DataGridView dgvShop;
        private SxkButton btnOk;
        private SxkButton btnCancel;

        public Dictionary<int, string> DicShopIdAndTemplateId { get; private set; } = new Dictionary<int, string>();

        public CopyToMoreShopView()
        {
            InitializeComponent();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
        }

        public void Initshop(IList<Shop> shops)
        {
            dgvShop.Rows.Clear();
            foreach (Shop shop in shops)
            {
                int index = dgvShop.Rows.Add(false, shop.ShopName);
                DataGridViewRow row = dgvShop.Rows[index];
                row.Tag = shop;
                DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)row.Cells["colTemplate"];
                cell.DisplayMember = "Name";
                cell.ValueMember = "Value";
                IList<Bean> templates = itemListMainService.GetLogisticsTemplate(shop.Id);
                cell.DataSource = templates;
                cell.Value = templates.Count > 1 ? templates[1].Value : templates[0].Value;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            dgvShop.EndEdit();
            Dictionary<int, string> result = new Dictionary<int, string>();
            foreach (DataGridViewRow row in dgvShop.Rows)
            {
                Shop shop = row.Tag as Shop;
                if (shop == null || !DataConvert.ToBoolean(row.Cells["colCheck"].Value))
                {
                    continue;
                }
                string templateId = DataConvert.ToString(row.Cells["colTemplate"].Value);
                if (string.IsNullOrEmpty(templateId) || templateId == "-1")
                {
                    MessageBox.Show("请选择店铺" + shop.ShopName + "的运费模板");
                    return;
                }
                result[shop.Id] = templateId;
            }
            if (result.Count == 0)
            {
                MessageBox.Show("请勾选需要复制到的店铺");
                return;
            }
            DicShopIdAndTemplateId = result;
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.dgvShop = new DataGridView();
            this.btnOk = new SxkButton();
            this.btnCancel = new SxkButton();
            this.SuspendLayout();
            this.dgvShop.Location = new Point(12, 12);
            this.dgvShop.Size = new Size(520, 260);
            this.dgvShop.AllowUserToAddRows = false;
            this.dgvShop.RowHeadersVisible = false;
            this.dgvShop.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvShop.Columns.Add(new DataGridViewCheckBoxColumn { Name = "colCheck", HeaderText = "选择", FillWeight = 20 });
            this.dgvShop.Columns.Add(new DataGridViewTextBoxColumn { Name = "colShopName", HeaderText = "店铺", ReadOnly = true });
            this.dgvShop.Columns.Add(new DataGridViewComboBoxColumn { Name = "colTemplate", HeaderText = "运费模板" });
            this.btnOk.Location = new Point(352, 284);
            this.btnOk.Size = new Size(80, 28);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Location = new Point(452, 284);
            this.btnCancel.Size = new Size(80, 28);
            this.btnCancel.Text = "取消";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.ClientSize = new Size(544, 324);
            this.Controls.AddRange(new Control[] { dgvShop, btnOk, btnCancel });
            this.CancelButton = this.btnCancel;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "CopyToMoreShopView";
            this.Text = "复制商品到其他店铺";
            this.ResumeLayout(false);
        }
    }
}
