using CommonUtil;
using garnoro.common;
using garnoro.entity;
using garnoro.service;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// Picks one PDD shop for a whole-shop job; optionally the two-piece discount or the draft
    /// review states (check_status 0-3) to clear.
    /// </summary>
    public class SelectShopView : CCWin.Skin_Mac
    {
        private ComboBox cmbShop;
        private NumericUpDown numZhekou;
        private CheckedListBox clbDrafts;

        public string ShopName { get; set; }

        public int ShopId { get; set; }

        public int Liangjianzhekou { get; set; }

        public IList<int> DraftsStatus { get; set; }

        public SelectShopView(bool isZhekou = false, bool isDrafts = false)
        {
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
            this.Text = "选择店铺";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(360, isDrafts ? 200 : (isZhekou ? 120 : 90));
            FlowLayoutPanel panelMain = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(8) };
            panelMain.Controls.Add(new Label { Text = "店铺：", AutoSize = true });
            cmbShop = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 320, DisplayMember = "Name", ValueMember = "Value" };
            IList<Bean> shops = new List<Bean>();
            foreach (Shop shop in new ShopService().GetShopBySysid((int)SysidEnum.拼多多))
            {
                shops.Add(new Bean(shop.ShopName, shop.Id.ToString()));
            }
            cmbShop.DataSource = shops;
            panelMain.Controls.Add(cmbShop);
            if (isZhekou)
            {
                panelMain.Controls.Add(new Label { Text = "两件折扣（如95为9.5折，0为取消）：", AutoSize = true });
                numZhekou = new NumericUpDown { Minimum = 0, Maximum = 100, Value = 95 };
                panelMain.Controls.Add(numZhekou);
            }
            if (isDrafts)
            {
                panelMain.Controls.Add(new Label { Text = "草稿状态：", AutoSize = true });
                clbDrafts = new CheckedListBox { Width = 320, Height = 70, CheckOnClick = true };
                clbDrafts.Items.AddRange(new object[] { "未审核", "审核中", "审核通过", "审核驳回" });
                panelMain.Controls.Add(clbDrafts);
            }
            Button btnOK = new Button { Text = "确定", Dock = DockStyle.Right };
            Button btnClose = new Button { Text = "取消", Dock = DockStyle.Right, DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            Panel panel = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            panel.Controls.Add(btnOK);
            panel.Controls.Add(btnClose);
            this.Controls.Add(panelMain);
            this.Controls.Add(panel);
            this.CancelButton = btnClose;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Bean shop = cmbShop.SelectedItem as Bean;
            if (shop == null)
            {
                MessageBox.Show("请选择店铺");
                return;
            }
            ShopName = shop.Name;
            ShopId = DataConvert.ToInt(shop.Value);
            if (numZhekou != null)
            {
                Liangjianzhekou = (int)numZhekou.Value;
            }
            if (clbDrafts != null)
            {
                DraftsStatus = new List<int>();
                foreach (int index in clbDrafts.CheckedIndices)
                {
                    DraftsStatus.Add(index);
                }
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
