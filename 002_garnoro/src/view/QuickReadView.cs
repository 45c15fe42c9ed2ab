using garnoro.common;
using garnoro.entity;
using garnoro.service;
using garnoro.view.ItemControl;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// 快速审核：逐个查看所选商品的主图、类目和价格，可直接修改并保存标题
    /// </summary>
    public class QuickReadView : CCWin.Skin_Mac
    {
        private readonly ItemService itemService = new ItemService();
        private IList<Item> items = new List<Item>();
        private ListBox lstItems;
        private PictureBox picMain;
        private TextBox txtName;
        private Label lblInfo;
        private SxkButton btnSave;
        private SxkButton btnClose;

        public QuickReadView()
        {
            InitializeComponent();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
        }

        public void InitView(IList<Item> items)
        {
            this.items = items;
            lstItems.Items.Clear();
            foreach (Item item in items)
            {
                lstItems.Items.Add(item.GoodsName ?? "");
            }
            if (items.Count > 0)
            {
                lstItems.SelectedIndex = 0;
            }
        }

        private Item Current
        {
            get { return lstItems.SelectedIndex >= 0 && lstItems.SelectedIndex < items.Count ? items[lstItems.SelectedIndex] : null; }
        }

        private void lstItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            Item item = Current;
            if (item == null)
            {
                return;
            }
            txtName.Text = item.GoodsName;
            lblInfo.Text = "类目：" + string.Join(">>", new[] { item.FirstCname, item.SecondCname, item.ThirdCname, item.FouthCname }).Trim('>')
                + Environment.NewLine + "团购价：" + item.MinTeamPrice + "-" + item.MaxTeamPrice + "  单买价：" + item.MinSinglePrice + "-" + item.MaxSinglePrice
                + Environment.NewLine + "源链接：" + item.CatchUrl;
            picMain.Image = null;
            if (!string.IsNullOrEmpty(item.Image_url))
            {
                try
                {
                    picMain.LoadAsync(item.Image_url);
                }
                catch (Exception ex)
                {
                    CommonUtil.Log.WriteLog("加载主图失败，", ex);
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Item item = Current;
            if (item == null || string.IsNullOrEmpty(txtName.Text.Trim()))
            {
                return;
            }
            item.GoodsName = txtName.Text.Trim();
            itemService.SaveItem(item);
            lstItems.Items[lstItems.SelectedIndex] = item.GoodsName;
        }

        private void InitializeComponent()
        {
            this.lstItems = new ListBox();
            this.picMain = new PictureBox();
            this.txtName = new TextBox();
            this.lblInfo = new Label();
            this.btnSave = new SxkButton();
            this.btnClose = new SxkButton();
            this.SuspendLayout();
            this.lstItems.Location = new Point(12, 12);
            this.lstItems.Size = new Size(260, 400);
            this.lstItems.SelectedIndexChanged += new EventHandler(this.lstItems_SelectedIndexChanged);
            this.picMain.Location = new Point(284, 12);
            this.picMain.Size = new Size(300, 300);
            this.picMain.SizeMode = PictureBoxSizeMode.Zoom;
            this.picMain.BorderStyle = BorderStyle.FixedSingle;
            this.txtName.Location = new Point(284, 320);
            this.txtName.Size = new Size(300, 23);
            this.lblInfo.Location = new Point(284, 350);
            this.lblInfo.Size = new Size(300, 60);
            this.btnSave.Location = new Point(414, 420);
            this.btnSave.Size = new Size(80, 28);
            this.btnSave.Text = "保存标题";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnClose.Location = new Point(504, 420);
            this.btnClose.Size = new Size(80, 28);
            this.btnClose.Text = "关闭";
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.ClientSize = new Size(596, 460);
            this.Controls.AddRange(new Control[] { lstItems, picMain, txtName, lblInfo, btnSave, btnClose });
            this.CancelButton = this.btnClose;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "QuickReadView";
            this.Text = "快速审核";
            this.ResumeLayout(false);
        }
    }
}
