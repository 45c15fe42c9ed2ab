using garnoro.common;
using garnoro.service;
using garnoro.view.ItemControl;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// 预设属性：每行一个“属性名:属性值”，保存为用分号连接的文本（isEx 为搬家用的自定义预设属性）
    /// </summary>
    public class PreSetPropertyView : CCWin.Skin_Mac
    {
        private readonly string configName;
        private Label lblTip;
        private TextBox txtProperty;
        private SxkButton btnOk;
        private SxkButton btnCancel;

        public PreSetPropertyView(bool isEx)
        {
            configName = isEx ? "ItemMovePreSetProperty" : "CatchPreSetProperty";
            InitializeComponent();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
            txtProperty.Text = (ConfigUtil.GetUserConfig("PreSet", configName) ?? "").Replace(";", Environment.NewLine);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string value = string.Join(";", txtProperty.Lines.Select(l => l.Trim()).Where(l => l.IndexOf(':') > 0 || l.IndexOf('：') > 0));
            ConfigUtil.SaveUserConfig("PreSet", configName, value);
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblTip = new Label();
            this.txtProperty = new TextBox();
            this.btnOk = new SxkButton();
            this.btnCancel = new SxkButton();
            this.SuspendLayout();
            this.lblTip.Location = new Point(12, 12);
            this.lblTip.Size = new Size(420, 20);
            this.lblTip.Text = "每行一个属性，格式：属性名:属性值，如 产地:中国大陆";
            this.txtProperty.Multiline = true;
            this.txtProperty.ScrollBars = ScrollBars.Vertical;
            this.txtProperty.Location = new Point(12, 36);
            this.txtProperty.Size = new Size(420, 200);
            this.btnOk.Location = new Point(262, 246);
            this.btnOk.Size = new Size(80, 28);
            this.btnOk.Text = "保存";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Location = new Point(352, 246);
            this.btnCancel.Size = new Size(80, 28);
            this.btnCancel.Text = "关闭";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.ClientSize = new Size(444, 286);
            this.Controls.AddRange(new Control[] { lblTip, txtProperty, btnOk, btnCancel });
            this.CancelButton = this.btnCancel;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "PreSetPropertyView";
            this.Text = "预设属性";
            this.ResumeLayout(false);
        }
    }
}
