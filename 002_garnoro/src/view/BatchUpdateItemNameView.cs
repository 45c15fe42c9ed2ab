using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonUtil;
using garnoro.common;
using garnoro.entity;
using garnoro.service;
using garnoro.view.ItemControl;

namespace garnoro.view
{
    /// <summary>
    /// 批量修改标题：增加前后缀、查找替换、超长截取。
    /// isOnline为true时只收集设置（UpdateItemNameSettingEntity），由调用方修改线上商品；
    /// 为false时确定后直接修改IntitalView传入的本地商品并保存。
    /// </summary>
    public class BatchUpdateItemNameView : CCWin.Skin_Mac
    {
        private readonly bool isOnline;
        private IList<Item> _items;
        private ItemService _itemService;

        public UpdateItemNameSettingEntity UpdateItemNameSettingEntity { get; private set; }

        /// <summary>
        /// 所改商品的店铺（取第一个商品的店铺）
        /// </summary>
        public string ShopName { get; private set; }

        public int ShopId { get; private set; }

        private RadioButton rdbADD;
        private RadioButton rdbFind;
        private TextBox txtPrefix;
        private TextBox txtSuffix;
        private TextBox txtFind;
        private TextBox txtReplace;
        private CheckBox ckbCut30;
        private RadioButton rdbFromFront;
        private RadioButton rdbFromBehind;
        private Panel panel1;
        private SxkButton btnOk;
        private SxkButton btnCancel;

        public BatchUpdateItemNameView(bool isOnline)
        {
            this.isOnline = isOnline;
            InitializeComponent();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
        }

        private ItemService ItemService
        {
            get
            {
                if (_itemService == null)
                {
                    _itemService = new ItemService();
                }
                return _itemService;
            }
        }

        public void IntitalView(IList<Item> items)
        {
            _items = items;
            if (items != null && items.Count > 0)
            {
                ShopId = items[0].Shopid;
                Shop shop = new ShopService().GetShopById(ShopId);
                ShopName = shop != null ? shop.ShopName : "";
            }
        }

        private UpdateItemNameSettingEntity GetSetting()
        {
            UpdateItemNameSettingEntity setting = new UpdateItemNameSettingEntity();
            if (rdbADD.Checked)
            {
                setting.Prefix = txtPrefix.Text;
                setting.Suffix = txtSuffix.Text;
            }
            else if (rdbFind.Checked)
            {
                setting.FindText = txtFind.Text;
                setting.ReplaceText = txtReplace.Text;
            }
            setting.ckbCut30 = ckbCut30.Checked;
            setting.CutNameFromStr = rdbFromBehind.Checked ? "Behind" : "Front";
            return setting;
        }

        /// <summary>
        /// 与线上批量改标题相同的顺序：查找替换，前后缀，截取到60个字节
        /// </summary>
        private static string NewName(string title, UpdateItemNameSettingEntity setting)
        {
            title = title ?? "";
            if (!string.IsNullOrEmpty(setting.FindText))
            {
                if (setting.FindText == "(*)" || setting.FindText == "（*）" || setting.FindText == "【*】" || setting.FindText == "[*]" || setting.FindText == "{*}")
                {
                    string startChar = setting.FindText.Substring(0, 1);
                    string endChar = setting.FindText.Substring(2, 1);
                    if (title.IndexOf(startChar) >= 0 && title.IndexOf(endChar) > title.IndexOf(startChar))
                    {
                        title = title.Replace(title.Substring(title.IndexOf(startChar), title.IndexOf(endChar) - title.IndexOf(startChar) + 1), setting.ReplaceText);
                    }
                }
                title = title.Replace(setting.FindText, setting.ReplaceText);
            }
            if (!string.IsNullOrEmpty(setting.Prefix))
            {
                title = setting.Prefix + title;
            }
            if (!string.IsNullOrEmpty(setting.Suffix))
            {
                title = title + setting.Suffix;
            }
            if (setting.ckbCut30)
            {
                title = CommUtil.GetSubString(title, 60, setting.CutNameFromStr);
            }
            return title;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            UpdateItemNameSettingEntity = GetSetting();
            if (!isOnline && _items != null)
            {
                foreach (Item item in _items)
                {
                    item.GoodsName = NewName(item.GoodsName, UpdateItemNameSettingEntity);
                    ItemService.SaveItem(item);
                }
            }
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.rdbADD = new RadioButton();
            this.rdbFind = new RadioButton();
            this.txtPrefix = new TextBox();
            this.txtSuffix = new TextBox();
            this.txtFind = new TextBox();
            this.txtReplace = new TextBox();
            this.ckbCut30 = new CheckBox();
            this.panel1 = new Panel();
            this.rdbFromFront = new RadioButton();
            this.rdbFromBehind = new RadioButton();
            this.btnOk = new SxkButton();
            this.btnCancel = new SxkButton();
            this.SuspendLayout();
            this.rdbADD.AutoSize = true;
            this.rdbADD.Checked = true;
            this.rdbADD.Location = new System.Drawing.Point(36, 50);
            this.rdbADD.Text = "增加";
            this.rdbFind.AutoSize = true;
            this.rdbFind.Location = new System.Drawing.Point(272, 50);
            this.rdbFind.Text = "查找并替换";
            AddLabel("前缀：", 59, 82);
            this.txtPrefix.Location = new System.Drawing.Point(100, 78);
            this.txtPrefix.Size = new System.Drawing.Size(129, 21);
            AddLabel("后缀：", 59, 114);
            this.txtSuffix.Location = new System.Drawing.Point(100, 110);
            this.txtSuffix.Size = new System.Drawing.Size(129, 21);
            AddLabel("查找：", 301, 82);
            this.txtFind.Location = new System.Drawing.Point(348, 78);
            this.txtFind.Size = new System.Drawing.Size(129, 21);
            AddLabel("替换为：", 289, 114);
            this.txtReplace.Location = new System.Drawing.Point(348, 110);
            this.txtReplace.Size = new System.Drawing.Size(129, 21);
            this.ckbCut30.AutoSize = true;
            this.ckbCut30.Location = new System.Drawing.Point(35, 152);
            this.ckbCut30.Text = "商品标题超过30个字时";
            this.panel1.Location = new System.Drawing.Point(200, 150);
            this.panel1.Size = new System.Drawing.Size(313, 20);
            this.rdbFromFront.AutoSize = true;
            this.rdbFromFront.Checked = true;
            this.rdbFromFront.Location = new System.Drawing.Point(10, 0);
            this.rdbFromFront.Text = "截取前30个字";
            this.rdbFromBehind.AutoSize = true;
            this.rdbFromBehind.Location = new System.Drawing.Point(152, 0);
            this.rdbFromBehind.Text = "截取后30个字";
            this.panel1.Controls.Add(this.rdbFromFront);
            this.panel1.Controls.Add(this.rdbFromBehind);
            this.btnOk.Location = new System.Drawing.Point(386, 200);
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Location = new System.Drawing.Point(472, 200);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.ClientSize = new System.Drawing.Size(571, 245);
            this.Controls.Add(this.rdbADD);
            this.Controls.Add(this.rdbFind);
            this.Controls.Add(this.txtPrefix);
            this.Controls.Add(this.txtSuffix);
            this.Controls.Add(this.txtFind);
            this.Controls.Add(this.txtReplace);
            this.Controls.Add(this.ckbCut30);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "BatchUpdateItemNameView";
            this.Text = "批量修改商品标题";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void AddLabel(string text, int x, int y)
        {
            this.Controls.Add(new Label { AutoSize = true, Location = new System.Drawing.Point(x, y), Text = text });
        }
    }
}
