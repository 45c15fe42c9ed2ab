using garnoro.common;
using garnoro.view.ItemControl;
using System.Drawing;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// 软件使用协议：同意返回OK，不同意返回Cancel
    /// </summary>
    public class ImportantView : CCWin.Skin_Mac
    {
        private TextBox txtAgreement;
        private SxkButton btnAgree;
        private SxkButton btnRefuse;

        public ImportantView()
        {
            InitializeComponent();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
        }

        private void InitializeComponent()
        {
            this.txtAgreement = new TextBox();
            this.btnAgree = new SxkButton();
            this.btnRefuse = new SxkButton();
            this.SuspendLayout();
            this.txtAgreement.Multiline = true;
            this.txtAgreement.ReadOnly = true;
            this.txtAgreement.ScrollBars = ScrollBars.Vertical;
            this.txtAgreement.Location = new Point(12, 12);
            this.txtAgreement.Size = new Size(520, 260);
            this.txtAgreement.Text = "使用本软件复制、发布商品时，请遵守拼多多平台的商品发布规范及相关法律法规，"
                + "不得复制、发布侵犯他人商标、专利、著作权等知识产权的商品，不得发布违禁商品。"
                + "因违反上述规范产生的后果由使用者自行承担。\r\n\r\n点击“同意”表示您已阅读并同意以上内容。";
            this.btnAgree.Location = new Point(342, 284);
            this.btnAgree.Size = new Size(90, 28);
            this.btnAgree.Text = "同意";
            this.btnAgree.DialogResult = DialogResult.OK;
            this.btnRefuse.Location = new Point(442, 284);
            this.btnRefuse.Size = new Size(90, 28);
            this.btnRefuse.Text = "不同意";
            this.btnRefuse.DialogResult = DialogResult.Cancel;
            this.ClientSize = new Size(544, 324);
            this.Controls.AddRange(new Control[] { txtAgreement, btnAgree, btnRefuse });
            this.AcceptButton = this.btnAgree;
            this.CancelButton = this.btnRefuse;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "ImportantView";
            this.Text = "软件使用协议";
            this.ResumeLayout(false);
        }
    }
}
