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
    /// 批量修改本地商品的描述
    /// </summary>
    public class BatchUpdateItemDescView : CCWin.Skin_Mac
    {
        private readonly ItemService itemService = new ItemService();
        private IList<Item> items = new List<Item>();
        private TextBox txtDesc;
        private SxkButton btnOk;
        private SxkButton btnCancel;

        public BatchUpdateItemDescView(bool isOnline)
        {
            InitializeComponent();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
        }

        public void IntitalView(IList<Item> items)
        {
            this.items = items;
            if (items.Count == 1)
            {
                txtDesc.Text = items[0].GoodsDesc;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string desc = txtDesc.Text.Trim();
            if (string.IsNullOrEmpty(desc))
            {
                MessageBox.Show("请填写商品描述");
                return;
            }
            foreach (Item item in items)
            {
                item.GoodsDesc = desc;
                itemService.SaveItem(item);
            }
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.txtDesc = new TextBox();
            this.btnOk = new SxkButton();
            this.btnCancel = new SxkButton();
            this.SuspendLayout();
            this.txtDesc.Multiline = true;
            this.txtDesc.ScrollBars = ScrollBars.Vertical;
            this.txtDesc.Location = new Point(12, 12);
            this.txtDesc.Size = new Size(420, 150);
            this.btnOk.Location = new Point(262, 172);
            this.btnOk.Size = new Size(80, 28);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Location = new Point(352, 172);
            this.btnCancel.Size = new Size(80, 28);
            this.btnCancel.Text = "取消";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.ClientSize = new Size(444, 212);
            this.Controls.AddRange(new Control[] { txtDesc, btnOk, btnCancel });
            this.CancelButton = this.btnCancel;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "BatchUpdateItemDescView";
            this.Text = "批量修改商品描述";
            this.ResumeLayout(false);
        }
    }
}
