using System;
using System.Diagnostics;

namespace CommonUtil
{
	public static class UrlUtil
	{
		/// <summary>
		/// 用默认浏览器打开网址（Linux下用xdg-open）
		/// </summary>
		public static void OpenUrlUseDefaultBrowser(string url)
		{
			if (Environment.OSVersion.Platform == PlatformID.Unix)
			{
				Process.Start("xdg-open", "\"" + url + "\"");
			}
			else
			{
				Process.Start(url);
			}
		}
	}
}
