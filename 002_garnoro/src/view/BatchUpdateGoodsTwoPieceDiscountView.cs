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
    /// 批量修改本地商品的满两件折扣（0为不设置，如95表示9.5折）
    /// </summary>
    public class BatchUpdateGoodsTwoPieceDiscountView : CCWin.Skin_Mac
    {
        private readonly ItemService itemService = new ItemService();
        private IList<Item> items = new List<Item>();
        private Label lblDiscount;
        private NumericUpDown nudDiscount;
        private SxkButton btnOk;
        private SxkButton btnCancel;

        public BatchUpdateGoodsTwoPieceDiscountView()
        {
            InitializeComponent();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
        }

        public void IntitalView(IList<Item> items)
        {
            this.items = items;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            foreach (Item item in items)
            {
                item.TwoPiecesDiscount = ((int)nudDiscount.Value).ToString();
                itemService.SaveItem(item);
            }
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblDiscount = new Label();
            this.nudDiscount = new NumericUpDown();
            this.btnOk = new SxkButton();
            this.btnCancel = new SxkButton();
            this.SuspendLayout();
            this.lblDiscount.Location = new Point(20, 24);
            this.lblDiscount.Size = new Size(300, 20);
            this.lblDiscount.Text = "满两件折扣（0为不设置，如95为9.5折）：";
            this.nudDiscount.Location = new Point(20, 50);
            this.nudDiscount.Size = new Size(120, 23);
            this.nudDiscount.Maximum = 99;
            this.btnOk.Location = new Point(150, 90);
            this.btnOk.Size = new Size(80, 28);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Location = new Point(240, 90);
            this.btnCancel.Size = new Size(80, 28);
            this.btnCancel.Text = "取消";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.ClientSize = new Size(340, 132);
            this.Controls.AddRange(new Control[] { lblDiscount, nudDiscount, btnOk, btnCancel });
            this.CancelButton = this.btnCancel;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "BatchUpdateGoodsTwoPieceDiscountView";
            this.Text = "满两件打折信息";
            this.ResumeLayout(false);
        }
    }
}
