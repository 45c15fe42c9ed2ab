// Stand-in for the maker's CefWebBrowser library (a CefSharp browser window that logs in to a
// site and reports the cookies it got). No registry serves it and no browser engine is here, so
// the window shows the login page's address (opened in the default browser on request) and takes
// the cookie text the user copies from that browser; OK reports it to the caller.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace CefWebBrowser
{
	public class CefWebBrowserBYCookies : Form
	{
		private Action<string> onCookie;
		private string loginUrl;
		private readonly TextBox txtUrl = new TextBox { ReadOnly = true, Location = new Point(12, 12), Size = new Size(460, 23) };
		private readonly Button btnOpen = new Button { Text = "打开登录页", Location = new Point(480, 10), Size = new Size(100, 26) };
		private readonly Label lblCookie = new Label { Text = "登录后复制Cookie粘贴到下面：", Location = new Point(12, 46), Size = new Size(460, 20) };
		private readonly TextBox txtCookie = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Location = new Point(12, 70), Size = new Size(568, 120) };
		private readonly Button btnOK = new Button { Text = "确定", Location = new Point(400, 200), Size = new Size(85, 28), DialogResult = DialogResult.OK };
		private readonly Button btnCancel = new Button { Text = "取消", Location = new Point(495, 200), Size = new Size(85, 28), DialogResult = DialogResult.Cancel };

		public CefWebBrowserBYCookies()
		{
			Text = "登录";
			ClientSize = new Size(592, 240);
			StartPosition = FormStartPosition.CenterScreen;
			Controls.AddRange(new Control[] { txtUrl, btnOpen, lblCookie, txtCookie, btnOK, btnCancel });
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			btnOpen.Click += (s, e) =>
			{
				try
				{
					Process.Start(loginUrl);
				}
				catch (Exception)
				{
				}
			};
			btnOK.Click += (s, e) =>
			{
				if (onCookie != null && !string.IsNullOrEmpty(txtCookie.Text.Trim()))
				{
					onCookie(txtCookie.Text.Trim());
				}
			};
		}

		/// <summary>
		/// onCookie receives the cookie text of cookieDomain once the user confirms; loginUrl is the
		/// page to log in on, doneUrl the page a finished login lands on.
		/// </summary>
		public void InitView(Action<string> onCookie, object owner, string loginUrl, string doneUrl, object headers, string cookieDomain, int interval)
		{
			this.onCookie = onCookie;
			this.loginUrl = loginUrl;
			txtUrl.Text = loginUrl;
			if (!string.IsNullOrEmpty(cookieDomain))
			{
				lblCookie.Text = "登录后复制 " + cookieDomain + " 的Cookie粘贴到下面：";
			}
		}
	}
}
