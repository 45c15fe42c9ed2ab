using System;
using System.Windows.Forms;
using CommonUtil;
using garnoro.common;
using garnoro.view.ItemControl;

namespace garnoro.view
{
    /// <summary>
    /// 新增自定义规格值：ResultBean.Name为输入的名称，Value为"0"（自定义值没有平台的值id）。
    /// </summary>
    public class AddNewSpecView : CCWin.Skin_Mac
    {
        public Bean ResultBean { get; private set; }

        private Label label1;
        private TextBox txtName;
        private SxkButton btnOk;
        private SxkButton btnCancel;

        public AddNewSpecView()
        {
            InitializeComponent();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtName.Text.Trim()))
            {
                MessageBox.Show("请输入规格名称");
                return;
            }
            ResultBean = new Bean(txtName.Text.Trim(), "0");
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtName = new TextBox();
            this.btnOk = new SxkButton();
            this.btnCancel = new SxkButton();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 52);
            this.label1.Text = "规格名称";
            this.txtName.Location = new System.Drawing.Point(90, 48);
            this.txtName.Size = new System.Drawing.Size(180, 21);
            this.btnOk.Location = new System.Drawing.Point(100, 95);
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Location = new System.Drawing.Point(190, 95);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.ClientSize = new System.Drawing.Size(300, 140);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.AcceptButton = this.btnOk;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "AddNewSpecView";
            this.Text = "添加规格";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
