using System;
using System.Text;
using System.Windows.Forms;
using garnoro.common;
using garnoro.view.ItemControl;

namespace garnoro.view
{
    /// <summary>
    /// 修改一个商品的标题：确定后由ItemName返回新标题。
    /// </summary>
    public class EditItemNameView : CCWin.Skin_Mac
    {
        public string ItemName { get; private set; }

        private TextBox txtName;
        private Label lblNum;
        private SxkButton btnOk;
        private SxkButton btnCancel;

        public EditItemNameView(string itemName)
        {
            InitializeComponent();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
            txtName.Text = itemName;
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            // 与商品编辑页相同，按GBK字节数计60
            lblNum.Text = Encoding.GetEncoding("GBK").GetByteCount(txtName.Text) + "/60";
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            ItemName = txtName.Text.Trim();
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.txtName = new TextBox();
            this.lblNum = new Label();
            this.btnOk = new SxkButton();
            this.btnCancel = new SxkButton();
            this.SuspendLayout();
            this.txtName.Location = new System.Drawing.Point(20, 48);
            this.txtName.Size = new System.Drawing.Size(400, 21);
            this.txtName.TextChanged += new EventHandler(this.txtName_TextChanged);
            this.lblNum.AutoSize = true;
            this.lblNum.Location = new System.Drawing.Point(428, 52);
            this.lblNum.Text = "0/60";
            this.btnOk.Location = new System.Drawing.Point(270, 90);
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Location = new System.Drawing.Point(360, 90);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.ClientSize = new System.Drawing.Size(480, 130);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblNum);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.AcceptButton = this.btnOk;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "EditItemNameView";
            this.Text = "修改商品标题";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
