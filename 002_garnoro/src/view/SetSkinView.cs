/*
 * Lists the files in the Skins folder under the application directory and applies a skin as soon
 * as it is selected. InitView must be called to fill the list, and it is also the only place the
 * selection handler is attached. Applying and validating the skin is left to SetSkinService, whose
 * error text is shown to the user.
 */
using CommonUtil;
using garnoro.common;
using garnoro.service;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// 设置皮肤
    /// </summary>
    public class SetSkinView : CCWin.Skin_Mac
    {
        private IContainer components;
        private ListBox listBoxSkin;

        /// <summary>
        /// Static and computed once from the application directory. Entries are plain files, not
        /// subfolders.
        /// </summary>
        private static string skinDir = AppConfig.CurrentDomainDirectory + "/Skins";
        public SetSkinView()
        {
            InitializeComponent();
            this.Icon = CommonData.Icon;
        }

        //初始化皮肤列表
        public void InitView()
        {
            try
            {
                if (Directory.Exists(skinDir))
                {
                    var dir = new DirectoryInfo(skinDir);
                    var files = dir.GetFiles();
                    if (files != null && files.Length > 0)
                    {
                        // The handler is detached while the data source is bound, so that a
                        // selection change caused by binding does not apply a skin. It is
                        // reattached afterwards.
                        listBoxSkin.SelectedIndexChanged -= ListBoxSkin_SelectedIndexChanged;
                        listBoxSkin.DataSource = files;
                        listBoxSkin.DisplayMember = "Name";
                        listBoxSkin.SelectedIndexChanged += ListBoxSkin_SelectedIndexChanged;
                    }

                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, and the list is left as it was.
                Log.WriteLog("初始化皮肤列表失败，" + ex);
            }
        }

        /// <summary>
        /// 选中皮肤修改系统主题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListBoxSkin_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxSkin.SelectedItem != null)
            {
                SetSkinService service = new SetSkinService();
                // Only the file name is passed on, not the full path.
                string skinName = (listBoxSkin.SelectedItem as FileInfo).Name;
                string error = "";
                if (!service.SetSkin(skinName, out error))
                {
                    // The service's error text is shown, and the selection stays on the rejected
                    // skin.
                    MessageBox.Show(error);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.listBoxSkin = new ListBox();
            this.SuspendLayout();
            // 
            // listBoxSkin
            // 
            this.listBoxSkin.FormattingEnabled = true;
            this.listBoxSkin.ItemHeight = 12;
            this.listBoxSkin.Location = new Point(10, 10);
            this.listBoxSkin.Name = "listBoxSkin";
            this.listBoxSkin.Size = new Size(208, 292);
            this.listBoxSkin.TabIndex = 2;
            // 
            // SetSkinView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(228, 312);
            this.Controls.Add(this.listBoxSkin);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetSkinView";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "设置软件皮肤";
            this.ResumeLayout(false);
        }
    }
}
