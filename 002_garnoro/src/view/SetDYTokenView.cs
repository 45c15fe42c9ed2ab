/*
 * A dialog that walks the user through ordering and authorizing a service, then turns a pasted
 * authorization code into saved shop tokens. The order and authorize buttons open fixed links in
 * the default browser, and the two link labels copy the same links to the clipboard instead. The
 * save handler decodes the pasted text, pulls out the code parameter, and exchanges it through
 * APIUtil.AccessTokenGet. On success it fills a new Shop and persists it through ShopService.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CCWin;
using CommonUtil;
using DYSDK.Response.Token;
using garnoro.common;
using garnoro.entity;
using garnoro.service;
namespace garnoro.view
{
	public class SetDYTokenView : Skin_Mac
	{
		private ShopService shopService;

		/// <summary>
		/// Creates the ShopService lazily on first read, so the form builds none until saving; the
		/// setter lets another instance be put in its place.
		/// </summary>
		private ShopService Service
		{
			get
			{
				if (this.shopService == null)
				{
					this.shopService = new ShopService();
				}
				return this.shopService;
			}
			set
			{
				this.shopService = value;
			}
		}

		public SetDYTokenView()
		{
			this.InitializeComponent();
			base.Icon = CommonData.Icon;
			base.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
			base.CaptionBackColorTop = CommonData.CaptionBackColorTop;
		}

		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Clipboard.SetText("https://fuwu.jinritemai.com/detail?service_id=YOUR_SERVICE_ID");
			MessageBox.Show("订购链接已复制成功，直接在浏览器中粘贴访问即可");
		}

		private void btnOrder_Click(object sender, EventArgs e)
		{
			CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser("https://fuwu.jinritemai.com/detail?service_id=YOUR_SERVICE_ID");
		}

		private void btnAuth_Click(object sender, EventArgs e)
		{
			CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser("https://fuwu.jinritemai.com/authorize?service_id=YOUR_SERVICE_ID&state=test123");
		}

		private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Clipboard.SetText("https://fuwu.jinritemai.com/authorize?service_id=YOUR_SERVICE_ID&state=test123");
			MessageBox.Show("授权链接已复制成功，直接在浏览器中粘贴访问即可");
		}

		private void brnOK_Click(object sender, EventArgs e)
		{
			// The box must hold Base64 text. Example: decoded "x?code=ab12&state=s" finds "code=",
			// Substring(num + 5) leaves "ab12&state=s", and the "&" at index 4 trims it to "ab12".
			string empty2 = CommonUtil.Base64.FromBase64(this.txbCode.Text);
			int num = empty2.IndexOf("code=", StringComparison.OrdinalIgnoreCase);
			if (num >= 0)
			{
				empty2 = empty2.Substring(num + 5);
				int num2 = empty2.IndexOf("&");
				// Only a positive index trims, so with no "&" the whole remainder is kept as the
				// code.
				if (num2 > 0)
				{
					empty2 = empty2.Substring(0, num2);
				}
			}
			else
			{
				// Without a "code=" parameter, no token request is sent.
				MessageBox.Show("授权码错误，请重新获取后填入");
				return;
			}
			Shop shop = new Shop();
			TokenCreateResponse tokenCreateResponse = APIUtil.AccessTokenGet(new DYSDK.Request.Token.TokenCreateRequest
			{
				code = empty2,
				grant_type = "authorization_code"
			});
			// Only a response with this code literal and non-null Data counts as success.
			if (tokenCreateResponse != null && tokenCreateResponse.code == "10000" && tokenCreateResponse.Data != null)
			{
				shop.AccessToken = tokenCreateResponse.Data.access_token;
				shop.RefreshToken = tokenCreateResponse.Data.refresh_token;
				shop.ModifyTime = DateTime.Now;
				shop.SysId = 10;
				shop.SysName = "抖音";
				shop.ShopName = tokenCreateResponse.Data.shop_name;
				shop.ShopCode = tokenCreateResponse.Data.shop_id;
				shop = this.Service.SaveShop(shop);
				// Only a non-negative Id from SaveShop shows the success message and closes the
				// form.
				if (shop.Id >= 0)
				{
					MessageBox.Show("配置店铺成功");
					base.Close();
					return;
				}
			}
			else
			{
				// Shows the service's msg and sub_msg joined by a comma, or a generic text when no
				// response came back.
				MessageBox.Show((tokenCreateResponse != null) ? tokenCreateResponse.msg + "," + tokenCreateResponse.sub_msg : "配置失败");
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The three action buttons and the save button load their background images from the
		/// form's resources by name.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(SetDYTokenView));
			this.btnClose = new global::garnoro.view.ItemControl.SxkButton();
			this.btnAuth = new global::garnoro.view.ItemControl.SxkButton();
			this.btnOrder = new global::garnoro.view.ItemControl.SxkButton();
			this.linkLabel2 = new LinkLabel();
			this.linkLabel1 = new LinkLabel();
			this.lblTip = new Label();
			this.txbCode = new TextBox();
			this.label4 = new Label();
			this.label3 = new Label();
			this.label5 = new Label();
			this.label6 = new Label();
			this.btnOK = new global::garnoro.view.ItemControl.SxkButton();
			this.label1 = new Label();
			base.SuspendLayout();
			this.btnClose.BackgroundImage = (Image)componentResourceManager.GetObject("btnClose.BackgroundImage");
			this.btnClose.BackgroundImageLayout = ImageLayout.Stretch;
			this.btnClose.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219);
			this.btnClose.FlatAppearance.BorderSize = 0;
			this.btnClose.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.btnClose.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.btnClose.FlatStyle = FlatStyle.Flat;
			this.btnClose.ForeColor = Color.White;
			this.btnClose.Location = new Point(340, 265);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new Size(75, 23);
			this.btnClose.TabIndex = 41;
			this.btnClose.Tag = 0;
			this.btnClose.Text = "关闭";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			this.btnAuth.BackgroundImage = (Image)componentResourceManager.GetObject("btnAuth.BackgroundImage");
			this.btnAuth.BackgroundImageLayout = ImageLayout.Stretch;
			this.btnAuth.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219);
			this.btnAuth.FlatAppearance.BorderSize = 0;
			this.btnAuth.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.btnAuth.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.btnAuth.FlatStyle = FlatStyle.Flat;
			this.btnAuth.ForeColor = Color.White;
			this.btnAuth.Location = new Point(236, 70);
			this.btnAuth.Name = "btnAuth";
			this.btnAuth.Size = new Size(75, 23);
			this.btnAuth.TabIndex = 40;
			this.btnAuth.Tag = 0;
			this.btnAuth.Text = "授权";
			this.btnAuth.UseVisualStyleBackColor = true;
			this.btnAuth.Click += new EventHandler(this.btnAuth_Click);
			this.btnOrder.BackgroundImage = (Image)componentResourceManager.GetObject("btnOrder.BackgroundImage");
			this.btnOrder.BackgroundImageLayout = ImageLayout.Stretch;
			this.btnOrder.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219);
			this.btnOrder.FlatAppearance.BorderSize = 0;
			this.btnOrder.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.btnOrder.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.btnOrder.FlatStyle = FlatStyle.Flat;
			this.btnOrder.ForeColor = Color.White;
			this.btnOrder.Location = new Point(236, 44);
			this.btnOrder.Name = "btnOrder";
			this.btnOrder.Size = new Size(75, 23);
			this.btnOrder.TabIndex = 39;
			this.btnOrder.Tag = 0;
			this.btnOrder.Text = "立即订购";
			this.btnOrder.UseVisualStyleBackColor = true;
			this.btnOrder.Click += new EventHandler(this.btnOrder_Click);
			this.linkLabel2.AutoSize = true;
			this.linkLabel2.Location = new Point(331, 75);
			this.linkLabel2.Name = "linkLabel2";
			this.linkLabel2.Size = new Size(77, 12);
			this.linkLabel2.TabIndex = 38;
			this.linkLabel2.TabStop = true;
			this.linkLabel2.Text = "复制授权链接";
			this.linkLabel2.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
			this.linkLabel1.AutoSize = true;
			this.linkLabel1.Location = new Point(331, 50);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new Size(77, 12);
			this.linkLabel1.TabIndex = 37;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "复制订购链接";
			this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			this.lblTip.AutoSize = true;
			this.lblTip.ForeColor = Color.Red;
			this.lblTip.Location = new Point(108, 124);
			this.lblTip.Name = "lblTip";
			this.lblTip.Size = new Size(41, 12);
			this.lblTip.TabIndex = 36;
			this.lblTip.Text = "label5";
			this.lblTip.Visible = false;
			this.txbCode.Location = new Point(16, 139);
			this.txbCode.Multiline = true;
			this.txbCode.Name = "txbCode";
			this.txbCode.ScrollBars = ScrollBars.Vertical;
			this.txbCode.Size = new Size(399, 116);
			this.txbCode.TabIndex = 35;
			this.label4.AutoSize = true;
			this.label4.Location = new Point(15, 124);
			this.label4.Name = "label4";
			this.label4.Size = new Size(77, 12);
			this.label4.TabIndex = 34;
			this.label4.Text = "授权码输入框";
			this.label3.AutoSize = true;
			this.label3.Location = new Point(15, 100);
			this.label3.Name = "label3";
			this.label3.Size = new Size(209, 12);
			this.label3.TabIndex = 33;
			this.label3.Text = "第三步：获取授权码，复制到输入框中";
			this.label5.AutoSize = true;
			this.label5.Location = new Point(15, 75);
			this.label5.Name = "label5";
			this.label5.Size = new Size(125, 12);
			this.label5.TabIndex = 32;
			this.label5.Text = "第二步：打开授权链接";
			this.label6.AutoSize = true;
			this.label6.Location = new Point(15, 50);
			this.label6.Name = "label6";
			this.label6.Size = new Size(215, 12);
			this.label6.TabIndex = 31;
			this.label6.Text = "第一步：订购软件,若已经订购，请忽略";
			this.btnOK.BackgroundImage = (Image)componentResourceManager.GetObject("btnOK.BackgroundImage");
			this.btnOK.BackgroundImageLayout = ImageLayout.Stretch;
			this.btnOK.FlatAppearance.BorderColor = Color.FromArgb(18, 150, 219);
			this.btnOK.FlatAppearance.BorderSize = 0;
			this.btnOK.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.btnOK.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.btnOK.FlatStyle = FlatStyle.Flat;
			this.btnOK.ForeColor = Color.White;
			this.btnOK.Location = new Point(249, 265);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(75, 23);
			this.btnOK.TabIndex = 30;
			this.btnOK.Tag = 0;
			this.btnOK.Text = "保存";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new EventHandler(this.brnOK_Click);
			this.label1.AutoSize = true;
			this.label1.Location = new Point(14, -96);
			this.label1.Name = "label1";
			this.label1.Size = new Size(0, 12);
			this.label1.TabIndex = 29;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			base.ClientSize = new Size(438, 305);
			base.Controls.Add(this.btnClose);
			base.Controls.Add(this.btnAuth);
			base.Controls.Add(this.btnOrder);
			base.Controls.Add(this.linkLabel2);
			base.Controls.Add(this.linkLabel1);
			base.Controls.Add(this.lblTip);
			base.Controls.Add(this.txbCode);
			base.Controls.Add(this.label4);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.label5);
			base.Controls.Add(this.label6);
			base.Controls.Add(this.btnOK);
			base.Controls.Add(this.label1);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "SetDYTokenView";
			this.Text = "设置抖音授权码";
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private IContainer components;

		private global::garnoro.view.ItemControl.SxkButton btnClose;

		private global::garnoro.view.ItemControl.SxkButton btnAuth;

		private global::garnoro.view.ItemControl.SxkButton btnOrder;

		private LinkLabel linkLabel2;

		private LinkLabel linkLabel1;

		private Label lblTip;

		private TextBox txbCode;

		private Label label4;

		private Label label3;

		private Label label5;

		private Label label6;

		private global::garnoro.view.ItemControl.SxkButton btnOK;

		private Label label1;
	}
}
