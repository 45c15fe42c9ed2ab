/*
 * Links a shop to this program by authorization. The order and authorize buttons open a page in
 * the default browser, and the two link labels copy the same addresses to the clipboard instead.
 * The user then pastes Base64-encoded text holding the returned code into txbCode. Saving decodes
 * that text, pulls out the code and exchanges it for access and refresh tokens. It then looks up
 * the seller's name and id and stores the result as a Shop through a lazily created ShopService.
 */
using CCWin;
using KSSDK.Request;
using garnoro.common;
using garnoro.entity;
using garnoro.service;
using garnoro.session;
using garnoro.view.ItemControl;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace garnoro.view
{
    public class SetKSTokenView : Skin_Mac
    {
        /// <summary>
        /// Backing field for _shopservice; it stays null until a save first reads the property.
        /// </summary>
        private ShopService shopService;
        private IContainer components = null;
        private Label label1;
        private SxkButton btnOK;
        private SxkButton btnClose;
        private SxkButton btnAuth;
        private SxkButton btnOrder;
        private LinkLabel linkLabel2;
        private LinkLabel linkLabel1;
        private Label lblTip;
        private TextBox txbCode;
        private Label label4;
        private Label label3;
        private Label label5;
        private Label label6;

        public SetKSTokenView()
        {
            InitializeComponent();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
        }
        /// <summary>
        /// Creates a ShopService on the first get, so a form that is opened and closed without
        /// saving never builds one; the setter lets a caller supply its own instance.
        /// </summary>
        ShopService _shopservice
        {
            get
            {
                if (shopService == null)
                {
                    shopService = new ShopService();
                }
                return shopService;
            }
            set
            {
                shopService = value;
            }
        }

        public void InitView(PDDSDK.Response.PDDProperty property)
        {

        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The box holds Base64 text, so the search for the code runs on the decoded string,
            // not on what the user typed.
            string code = CommonUtil.Base64.FromBase64(txbCode.Text);


            //解析授权码
            int index = code.IndexOf("code=", StringComparison.OrdinalIgnoreCase);
            // Example: decoded "x?CODE=abc&state=pddpc" matches "code=" ignoring case, leaving
            // "abc&state=pddpc", which is then cut at "&" to "abc"; with no "&" after it, the
            // whole remainder is kept.
            if (index >= 0)
            {
                code = code.Substring(index + "code=".Length);
                int index2 = code.IndexOf("&");
                if (index2 > 0)
                {
                    code = code.Substring(0, index2);
                }
            }
            else
            {
                // Without "code=" the text is rejected before any API call is made.
                MessageBox.Show("授权码错误，请重新获取后填入");
                return;
            }

            Shop shop = new Shop();

            var apiResult = APIUtil.AccessTokenGet(new AccessTokenGetRequest { Code = code });
            // The Shop is filled and saved only when the exchange returns a non-empty access
            // token.
            if (apiResult != null && !string.IsNullOrEmpty(apiResult.Access_Token))
            {
                //存储授权信息
                shop.AccessToken = apiResult.Access_Token;
                shop.RefreshToken = apiResult.Refresh_Token;
                shop.ModifyTime = DateTime.Now;
                shop.SysId = 9;
                shop.SysName = "快手";
                //查询shop的名称
                var detailRes = APIUtil.OpenUserSellerGet(new OpenUserSellerGetRequest(), apiResult.Access_Token);
                if (detailRes != null && detailRes.data != null)
                {
                    shop.ShopName = detailRes.data.name;
                    shop.ShopCode = detailRes.data.sellerId;
                }
                // The Shop returned by SaveShop replaces the local one, so the Id checked below is
                // the saved record's.
                shop = _shopservice.SaveShop(shop);
            }
            if (shop.Id >= 0)
            {
                MessageBox.Show("配置店铺成功");
                this.Close();
            }
        }

        private void LinkConfigCommand(object sender, EventArgs e)
        {
            //打开
            CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser("https://fuwu.kwaixiaodian.com/detail?id=22871358041670");
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Same order page address that LinkConfigCommand opens for btnOrder.
            Clipboard.SetText("https://fuwu.kwaixiaodian.com/detail?id=22871358041670");
            MessageBox.Show("订购链接已复制成功，直接在浏览器中粘贴访问即可");
        }

        private void btnAuth_Click(object sender, EventArgs e)
        {
            string redUri = "https://auth.toolbox.example/auth/ksshangpin";
            // The redirect, scopes, state and response_type=code here must match the copy built in
            // linkLabel2_LinkClicked.
            CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser("https://open.kwaixiaodian.com/oauth/authorize?app_id=" + Prompt.KSAppkey + "&redirect_uri="
                        + redUri + "&scope=merchant_user,merchant_item,merchant_logistics,merchant_servicemarket&response_type=code&state=pddpc");
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string redUri = "https://auth.toolbox.example/auth/ksshangpin";

            Clipboard.SetText("https://open.kwaixiaodian.com/oauth/authorize?app_id=" + Prompt.KSAppkey + "&redirect_uri="
                        + redUri + "&scope=merchant_user,merchant_item,merchant_logistics,merchant_servicemarket&response_type=code&state=pddpc");
            MessageBox.Show("授权链接已复制成功，直接在浏览器中粘贴访问即可");
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls and wires the handlers; note that btnOrder is wired to
        /// LinkConfigCommand rather than a handler named after it.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SetKSTokenView));
            this.label1 = new Label();
            this.btnOK = new SxkButton();
            this.btnClose = new SxkButton();
            this.btnAuth = new SxkButton();
            this.btnOrder = new SxkButton();
            this.linkLabel2 = new LinkLabel();
            this.linkLabel1 = new LinkLabel();
            this.lblTip = new Label();
            this.txbCode = new TextBox();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(14, -93);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0, 12);
            this.label1.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.BackgroundImage = (Image)resources.GetObject("btnOK.BackgroundImage");
            this.btnOK.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnOK.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219);
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnOK.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Location = new Point(249, 268);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Tag = 0;
            this.btnOK.Text = "保存";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImage = (Image)resources.GetObject("btnClose.BackgroundImage");
            this.btnClose.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnClose.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219);
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Location = new Point(340, 268);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 28;
            this.btnClose.Tag = 0;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnAuth
            // 
            this.btnAuth.BackgroundImage = (Image)resources.GetObject("btnAuth.BackgroundImage");
            this.btnAuth.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnAuth.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219);
            this.btnAuth.FlatAppearance.BorderSize = 0;
            this.btnAuth.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnAuth.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnAuth.FlatStyle = FlatStyle.Flat;
            this.btnAuth.ForeColor = Color.White;
            this.btnAuth.Location = new Point(236, 73);
            this.btnAuth.Name = "btnAuth";
            this.btnAuth.Size = new Size(75, 23);
            this.btnAuth.TabIndex = 26;
            this.btnAuth.Tag = 0;
            this.btnAuth.Text = "授权";
            this.btnAuth.UseVisualStyleBackColor = true;
            this.btnAuth.Click += new EventHandler(this.btnAuth_Click);
            // 
            // btnOrder
            // 
            this.btnOrder.BackgroundImage = (Image)resources.GetObject("btnOrder.BackgroundImage");
            this.btnOrder.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnOrder.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219);
            this.btnOrder.FlatAppearance.BorderSize = 0;
            this.btnOrder.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnOrder.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnOrder.FlatStyle = FlatStyle.Flat;
            this.btnOrder.ForeColor = Color.White;
            this.btnOrder.Location = new Point(236, 47);
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.Size = new Size(75, 23);
            this.btnOrder.TabIndex = 25;
            this.btnOrder.Tag = 0;
            this.btnOrder.Text = "立即订购";
            this.btnOrder.UseVisualStyleBackColor = true;
            this.btnOrder.Click += new EventHandler(this.LinkConfigCommand);
            // 
            // linkLabel2
            // 
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Location = new Point(331, 78);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new Size(77, 12);
            this.linkLabel2.TabIndex = 24;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "复制授权链接";
            this.linkLabel2.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new Point(331, 53);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new Size(77, 12);
            this.linkLabel1.TabIndex = 23;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "复制订购链接";
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.ForeColor = Color.Red;
            this.lblTip.Location = new Point(108, 127);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new Size(41, 12);
            this.lblTip.TabIndex = 22;
            this.lblTip.Text = "label5";
            this.lblTip.Visible = false;
            // 
            // txbCode
            // 
            this.txbCode.Location = new Point(16, 142);
            this.txbCode.Multiline = true;
            this.txbCode.Name = "txbCode";
            this.txbCode.ScrollBars = ScrollBars.Vertical;
            this.txbCode.Size = new Size(399, 116);
            this.txbCode.TabIndex = 21;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(15, 127);
            this.label4.Name = "label4";
            this.label4.Size = new Size(77, 12);
            this.label4.TabIndex = 20;
            this.label4.Text = "授权码输入框";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(15, 103);
            this.label3.Name = "label3";
            this.label3.Size = new Size(209, 12);
            this.label3.TabIndex = 19;
            this.label3.Text = "第三步：获取授权码，复制到输入框中";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(15, 78);
            this.label5.Name = "label5";
            this.label5.Size = new Size(125, 12);
            this.label5.TabIndex = 18;
            this.label5.Text = "第二步：打开授权链接";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(15, 53);
            this.label6.Name = "label6";
            this.label6.Size = new Size(215, 12);
            this.label6.TabIndex = 17;
            this.label6.Text = "第一步：订购软件,若已经订购，请忽略";
            // 
            // SetKSTokenView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(438, 305);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnAuth);
            this.Controls.Add(this.btnOrder);
            this.Controls.Add(this.linkLabel2);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.txbCode);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetKSTokenView";
            this.Text = "设置快手授权码";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
