using garnoro.common;
using garnoro.view.ItemControl;
using System.Drawing;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// 图片/视频存储盘剩余空间不足1G的提示：继续返回OK，取消返回Cancel
    /// </summary>
    public class DiskFreeLowCheckView : CCWin.Skin_Mac
    {
        private Label lblTip;
        private SxkButton btnContinue;
        private SxkButton btnCancel;

        public DiskFreeLowCheckView()
        {
            InitializeComponent();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
        }

        private void InitializeComponent()
        {
            this.lblTip = new Label();
            this.btnContinue = new SxkButton();
            this.btnCancel = new SxkButton();
            this.SuspendLayout();
            this.lblTip.Location = new Point(20, 20);
            this.lblTip.Size = new Size(380, 60);
            this.lblTip.Text = "图片或视频的存储盘剩余空间不足1G，抓取的图片和视频可能无法保存。\r\n请在“更多设置”中更换存储路径或清理缓存后再抓取。";
            this.btnContinue.Location = new Point(210, 92);
            this.btnContinue.Size = new Size(90, 28);
            this.btnContinue.Text = "继续";
            this.btnContinue.DialogResult = DialogResult.OK;
            this.btnCancel.Location = new Point(310, 92);
            this.btnCancel.Size = new Size(90, 28);
            this.btnCancel.Text = "取消";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.ClientSize = new Size(420, 134);
            this.Controls.AddRange(new Control[] { lblTip, btnContinue, btnCancel });
            this.CancelButton = this.btnCancel;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "DiskFreeLowCheckView";
            this.Text = "磁盘空间不足";
            this.ResumeLayout(false);
        }
    }
}
