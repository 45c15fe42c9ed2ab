using garnoro.common;
using garnoro.entity;
using garnoro.service;
using garnoro.view.ItemControl;
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// 商品复制设置：编辑迁移规则 PddToPddSetting，保存为 BigDataConfig "PddToPddSetting"，
    /// 迁移时由 GetPddToPddSettingUtil.GetPddToPddSetting 读回
    /// </summary>
    public class ItemMoveSettingView : CCWin.Skin_Mac
    {
        private PropertyGrid pgSetting;
        private SxkButton btnOK;
        private SxkButton btnCancel;
        private PddToPddSetting setting;

        public ItemMoveSettingView()
        {
            InitializeComponent();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
            setting = GetPddToPddSettingUtil.GetPddToPddSetting();
            pgSetting.SelectedObject = setting;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ConfigUtil.SaveBigDataConfig("PddToPddSetting", JsonConvert.SerializeObject(setting));
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.pgSetting = new PropertyGrid();
            this.btnOK = new SxkButton();
            this.btnCancel = new SxkButton();
            this.SuspendLayout();
            this.pgSetting.Location = new Point(12, 12);
            this.pgSetting.Size = new Size(560, 480);
            this.pgSetting.ToolbarVisible = false;
            this.pgSetting.PropertySort = PropertySort.NoSort;
            this.btnOK.Location = new Point(400, 505);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "保存";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new Point(495, 505);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.BackColor = Color.White;
            this.ClientSize = new Size(584, 540);
            this.Controls.Add(this.pgSetting);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "ItemMoveSettingView";
            this.Text = "商品复制设置";
            this.ResumeLayout(false);
        }
    }
}
