using garnoro.common;
using garnoro.service;
using garnoro.view.ItemControl;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// 跨店复制选品列表的每页加载数量（调用方保存到 Setting/ItemMovePageSize，默认500）
    /// </summary>
    public class PageSizeSetItemMoveView : CCWin.Skin_Mac
    {
        private const int BasePageSize = 500;

        private NumericUpDown numPageSize;
        private Label label1;
        private SxkButton btnOK;
        private SxkButton btnCancel;

        public int PageSize { get; set; }

        public PageSizeSetItemMoveView()
        {
            InitializeComponent();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
            int size = CommonUtil.DataConvert.ToInt(ConfigUtil.GetUserConfig("Setting", "ItemMovePageSize"));
            numPageSize.Value = size < numPageSize.Minimum || size > numPageSize.Maximum ? BasePageSize : size;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            PageSize = (int)numPageSize.Value;
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.numPageSize = new NumericUpDown();
            this.btnOK = new SxkButton();
            this.btnCancel = new SxkButton();
            ((System.ComponentModel.ISupportInitialize)(this.numPageSize)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(40, 34);
            this.label1.Text = "每页加载数量：";
            this.numPageSize.Location = new Point(140, 30);
            this.numPageSize.Size = new Size(120, 21);
            this.numPageSize.Minimum = 1;
            this.numPageSize.Maximum = 2000;
            this.numPageSize.Increment = 100;
            this.btnOK.Location = new Point(90, 80);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new Point(185, 80);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.BackColor = Color.White;
            this.ClientSize = new Size(350, 125);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numPageSize);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "PageSizeSetItemMoveView";
            this.Text = "设置每页加载数量";
            ((System.ComponentModel.ISupportInitialize)(this.numPageSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
