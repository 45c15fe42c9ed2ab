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
    /// Picks several PDD shops for a whole-shop job.
    /// </summary>
    public class ShopMultipleView : CCWin.Skin_Mac
    {
        private CheckedListBox clbShops;

        public IList<Shop> SelectedList { get; set; }

        public ShopMultipleView()
        {
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
            this.Text = "选择店铺";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(360, 300);
            clbShops = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, DisplayMember = "ShopName" };
            foreach (Shop shop in new ShopService().GetShopBySysid((int)SysidEnum.拼多多))
            {
                clbShops.Items.Add(shop);
            }
            Button btnOK = new Button { Text = "确定", Dock = DockStyle.Right };
            Button btnClose = new Button { Text = "取消", Dock = DockStyle.Right, DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            Panel panel = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            panel.Controls.Add(btnOK);
            panel.Controls.Add(btnClose);
            this.Controls.Add(clbShops);
            this.Controls.Add(panel);
            this.CancelButton = btnClose;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            SelectedList = new List<Shop>();
            foreach (Shop shop in clbShops.CheckedItems)
            {
                SelectedList.Add(shop);
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
