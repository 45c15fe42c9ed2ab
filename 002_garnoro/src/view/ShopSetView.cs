using garnoro.common;
using garnoro.entity;
using garnoro.service;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// 配置店铺：填入拼多多授权码，换取令牌后保存店铺（新增或修改授权）
    /// </summary>
    public class ShopSetView : Form
    {
        readonly Action onSaved;
        readonly ShopService shopService = new ShopService();
        Shop editShop;
        readonly TextBox txbCode;

        /// <param name="onSaved">保存成功后执行，可为空</param>
        public ShopSetView(Action onSaved)
        {
            this.onSaved = onSaved;
            Text = "配置店铺";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 110);

            var label = new Label { Text = "授权码：", Location = new Point(12, 20), AutoSize = true };
            txbCode = new TextBox { Location = new Point(80, 16), Size = new Size(325, 21) };
            var btnOK = new Button { Text = "确定", Location = new Point(240, 65), Size = new Size(75, 25) };
            var btnClose = new Button { Text = "关闭", Location = new Point(330, 65), Size = new Size(75, 25), DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            Controls.Add(label);
            Controls.Add(txbCode);
            Controls.Add(btnOK);
            Controls.Add(btnClose);
            AcceptButton = btnOK;
            CancelButton = btnClose;
        }

        /// <summary>
        /// 重新授权已有店铺
        /// </summary>
        public void ShowEditView(Shop shop)
        {
            editShop = shop;
            Text = "配置店铺 - " + shop.ShopName;
            ShowDialog();
        }

        void btnOK_Click(object sender, EventArgs e)
        {
            string code = txbCode.Text.Trim();
            if (string.IsNullOrEmpty(code))
            {
                MessageBox.Show("请填入授权码");
                return;
            }
            Shop shop = editShop ?? new Shop { SysId = 4, SysName = "拼多多" };
            string err = shopService.GetToken(shop, code);
            if (!string.IsNullOrEmpty(err))
            {
                MessageBox.Show(err);
                return;
            }
            shop.ModifyTime = DateTime.Now;
            if (shopService.SaveShop(shop) == null)
            {
                MessageBox.Show("保存店铺失败");
                return;
            }
            onSaved?.Invoke();
            MessageBox.Show("配置店铺成功");
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
