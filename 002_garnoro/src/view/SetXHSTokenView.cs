using garnoro.common;
using garnoro.entity;
using garnoro.service;
using garnoro.session;
using garnoro.view.ItemControl;
using RedBookSDK.Request;
using RedBookSDK.Response;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// 配置小红书店铺：授权后把回调地址（或其中的code）填入，换取令牌并保存为店铺（系统Id 998）
    /// </summary>
    public class SetXHSTokenView : CCWin.Skin_Mac
    {
        private readonly ShopService shopService = new ShopService();
        private Label lblTip;
        private TextBox txbCode;
        private SxkButton btnAuth;
        private SxkButton btnOK;
        private SxkButton btnClose;

        public SetXHSTokenView()
        {
            InitializeComponent();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
        }

        private void btnAuth_Click(object sender, EventArgs e)
        {
            string redUri = "https://auth.toolbox.example/auth/xhsshangpin";
            CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser("https://ark.xiaohongshu.com/ark/authorization?appId=" + Prompt.RedBookAppkey + "&redirectUri=" + redUri + "&state=pddpc");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string code = txbCode.Text.Trim();
            int index = code.IndexOf("code=", StringComparison.OrdinalIgnoreCase);
            if (index >= 0)
            {
                code = code.Substring(index + "code=".Length);
                int end = code.IndexOf("&");
                if (end > 0)
                {
                    code = code.Substring(0, end);
                }
            }
            if (string.IsNullOrEmpty(code))
            {
                MessageBox.Show("授权码错误，请重新获取后填入");
                return;
            }
            GetAccessTokenResponse response = APIUtil.GetAccessToken(new GetAccessTokenRequest { Code = code });
            if (response == null || response.Data == null || string.IsNullOrEmpty(response.Data.AccessToken))
            {
                MessageBox.Show("授权失败，请重新获取授权码后填入");
                return;
            }
            Shop shop = shopService.SaveShop(new Shop
            {
                AccessToken = response.Data.AccessToken,
                RefreshToken = response.Data.RefreshToken,
                ShopName = response.Data.SellerName,
                ShopCode = response.Data.SellerId,
                SysId = 998,
                SysName = "小红书",
                ModifyTime = DateTime.Now
            });
            if (shop != null && shop.Id > 0)
            {
                MessageBox.Show("配置店铺成功");
                this.DialogResult = DialogResult.OK;
            }
        }

        private void InitializeComponent()
        {
            this.lblTip = new Label();
            this.txbCode = new TextBox();
            this.btnAuth = new SxkButton();
            this.btnOK = new SxkButton();
            this.btnClose = new SxkButton();
            this.SuspendLayout();
            this.lblTip.Location = new Point(20, 20);
            this.lblTip.Size = new Size(420, 20);
            this.lblTip.Text = "点击“去授权”，授权完成后把浏览器地址栏的地址粘贴到下面：";
            this.txbCode.Location = new Point(20, 48);
            this.txbCode.Size = new Size(420, 23);
            this.btnAuth.Location = new Point(20, 86);
            this.btnAuth.Size = new Size(90, 28);
            this.btnAuth.Text = "去授权";
            this.btnAuth.Click += new EventHandler(this.btnAuth_Click);
            this.btnOK.Location = new Point(260, 86);
            this.btnOK.Size = new Size(80, 28);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnClose.Location = new Point(360, 86);
            this.btnClose.Size = new Size(80, 28);
            this.btnClose.Text = "关闭";
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.ClientSize = new Size(460, 128);
            this.Controls.AddRange(new Control[] { lblTip, txbCode, btnAuth, btnOK, btnClose });
            this.CancelButton = this.btnClose;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "SetXHSTokenView";
            this.Text = "配置小红书店铺";
            this.ResumeLayout(false);
        }
    }
}
