using garnoro.common;
using garnoro.view.ItemControl;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// 编辑一组文字，每行一条：isGoodsId 为 true 时是自设置的商品Id，否则是自定义标题
    /// </summary>
    public class TitleListView : CCWin.Skin_Mac
    {
        private TextBox txtList;
        private Label label1;
        private SxkButton btnOK;
        private SxkButton btnCancel;

        public List<string> TitleList { get; set; }

        public TitleListView(bool isGoodsId)
        {
            InitializeComponent();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
            this.Text = isGoodsId ? "设置商品Id" : "设置自定义标题";
            this.label1.Text = isGoodsId ? "请输入商品Id，每行一个：" : "请输入标题，每行一个：";
        }

        /// <summary>
        /// 把 TitleList 显示到编辑框
        /// </summary>
        public void InitTitleList()
        {
            txtList.Text = TitleList == null ? "" : string.Join(Environment.NewLine, TitleList);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            TitleList = txtList.Lines.Select(p => p.Trim()).Where(p => p.Length > 0).ToList();
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtList = new TextBox();
            this.btnOK = new SxkButton();
            this.btnCancel = new SxkButton();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 12);
            this.txtList.Location = new Point(12, 32);
            this.txtList.Size = new Size(460, 300);
            this.txtList.Multiline = true;
            this.txtList.ScrollBars = ScrollBars.Vertical;
            this.txtList.MaxLength = 0;
            this.btnOK.Location = new Point(300, 345);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new Point(395, 345);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.BackColor = Color.White;
            this.ClientSize = new Size(484, 380);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtList);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "TitleListView";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
