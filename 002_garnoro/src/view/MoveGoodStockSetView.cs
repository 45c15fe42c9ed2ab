using garnoro.common;
using garnoro.view.ItemControl;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// 上传到其他店铺时的库存设置：统一库存为 Stock，可保留库存为0或低于该值的SKU原库存
    /// </summary>
    public class MoveGoodStockSetView : CCWin.Skin_Mac
    {
        public int Stock { get; private set; } = -1;

        public bool NotChange0Stock { get; private set; }

        public bool NotChangeLessStock { get; private set; }

        public int ShopId { get; private set; }

        private Label lblStock;
        private NumericUpDown nudStock;
        private CheckBox ckbNotChange0Stock;
        private CheckBox ckbNotChangeLessStock;
        private SxkButton btnOk;
        private SxkButton btnCancel;

        public MoveGoodStockSetView(int shopId)
        {
            ShopId = shopId;
            InitializeComponent();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Stock = (int)nudStock.Value;
            NotChange0Stock = ckbNotChange0Stock.Checked;
            NotChangeLessStock = ckbNotChangeLessStock.Checked;
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblStock = new Label();
            this.nudStock = new NumericUpDown();
            this.ckbNotChange0Stock = new CheckBox();
            this.ckbNotChangeLessStock = new CheckBox();
            this.btnOk = new SxkButton();
            this.btnCancel = new SxkButton();
            this.SuspendLayout();
            this.lblStock.Location = new Point(20, 24);
            this.lblStock.Size = new Size(120, 20);
            this.lblStock.Text = "SKU库存统一设为：";
            this.nudStock.Location = new Point(140, 22);
            this.nudStock.Size = new Size(120, 23);
            this.nudStock.Maximum = 999999;
            this.nudStock.Value = 100;
            this.ckbNotChange0Stock.Location = new Point(20, 56);
            this.ckbNotChange0Stock.Size = new Size(300, 22);
            this.ckbNotChange0Stock.Text = "库存为0的SKU不修改";
            this.ckbNotChangeLessStock.Location = new Point(20, 84);
            this.ckbNotChangeLessStock.Size = new Size(300, 22);
            this.ckbNotChangeLessStock.Text = "库存低于设置值的SKU不修改";
            this.btnOk.Location = new Point(150, 120);
            this.btnOk.Size = new Size(80, 28);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Location = new Point(240, 120);
            this.btnCancel.Size = new Size(80, 28);
            this.btnCancel.Text = "取消";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.ClientSize = new Size(340, 162);
            this.Controls.AddRange(new Control[] { lblStock, nudStock, ckbNotChange0Stock, ckbNotChangeLessStock, btnOk, btnCancel });
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "MoveGoodStockSetView";
            this.Text = "库存设置";
            this.ResumeLayout(false);
        }
    }
}
