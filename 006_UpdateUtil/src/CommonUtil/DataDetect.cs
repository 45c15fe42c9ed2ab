using System;

namespace CommonUtil
{
	public static class DataDetect
	{
		/// <summary>
		/// 是否是有效的http/https网址
		/// </summary>
		/// <param name="url">网址</param>
		/// <param name="needScheme">是否必须以http://或https://开头；为false时缺少协议按http://判断</param>
		public static bool IsValidUrl(string url, bool needScheme)
		{
			if (string.IsNullOrEmpty(url)) return false;
			url = url.Trim();
			if (!needScheme && url.IndexOf("://") < 0)
			{
				url = "http://" + url;
			}
			Uri uri;
			return Uri.TryCreate(url, UriKind.Absolute, out uri)
				&& (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
				&& uri.Host.Length > 0;
		}
	}
}
