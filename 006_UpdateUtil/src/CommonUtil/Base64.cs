using System;
using System.Text;

namespace CommonUtil
{
	/// <summary>
	/// Base64编码（默认UTF-8）
	/// </summary>
	public static class Base64
	{
		public static string ToBase64(string str)
		{
			return ToBase64(str, Encoding.UTF8);
		}

		public static string ToBase64(string str, Encoding encoding)
		{
			return Convert.ToBase64String(encoding.GetBytes(str ?? ""));
		}

		public static string FromBase64(string str)
		{
			return FromBase64(str, Encoding.UTF8);
		}

		public static string FromBase64(string str, Encoding encoding)
		{
			return encoding.GetString(Convert.FromBase64String(str ?? ""));
		}
	}
}
