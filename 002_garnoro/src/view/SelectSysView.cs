using garnoro.common;
using garnoro.view.ItemControl;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// 跨平台复制：选择来源平台，SysName 为 "DY"、"KS" 或 "XHS"
    /// </summary>
    public class SelectSysView : CCWin.Skin_Mac
    {
        public string SysName { get; private set; }

        private RadioButton rdbDY;
        private RadioButton rdbKS;
        private RadioButton rdbXHS;
        private SxkButton btnOk;
        private SxkButton btnCancel;

        public SelectSysView()
        {
            InitializeComponent();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            SysName = rdbKS.Checked ? "KS" : rdbXHS.Checked ? "XHS" : "DY";
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.rdbDY = new RadioButton();
            this.rdbKS = new RadioButton();
            this.rdbXHS = new RadioButton();
            this.btnOk = new SxkButton();
            this.btnCancel = new SxkButton();
            this.SuspendLayout();
            this.rdbDY.Location = new Point(30, 24);
            this.rdbDY.Size = new Size(90, 24);
            this.rdbDY.Text = "抖音";
            this.rdbDY.Checked = true;
            this.rdbKS.Location = new Point(130, 24);
            this.rdbKS.Size = new Size(90, 24);
            this.rdbKS.Text = "快手";
            this.rdbXHS.Location = new Point(230, 24);
            this.rdbXHS.Size = new Size(90, 24);
            this.rdbXHS.Text = "小红书";
            this.btnOk.Location = new Point(140, 70);
            this.btnOk.Size = new Size(80, 28);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Location = new Point(230, 70);
            this.btnCancel.Size = new Size(80, 28);
            this.btnCancel.Text = "取消";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.ClientSize = new Size(340, 112);
            this.Controls.AddRange(new Control[] { rdbDY, rdbKS, rdbXHS, btnOk, btnCancel });
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "SelectSysView";
            this.Text = "选择复制来源平台";
            this.ResumeLayout(false);
        }
    }
}
