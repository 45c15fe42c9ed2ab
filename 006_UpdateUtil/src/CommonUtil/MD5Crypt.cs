using System;
using System.Security.Cryptography;
using System.Text;

namespace CommonUtil
{
	/// <summary>
	/// MD5摘要，返回大写十六进制串
	/// </summary>
	public static class MD5Crypt
	{
		public static string Encrypt(string str)
		{
			return Encrypt(Encoding.UTF8.GetBytes(str ?? ""));
		}

		public static string Encrypt(byte[] data)
		{
			using (MD5 md5 = MD5.Create())
			{
				return BitConverter.ToString(md5.ComputeHash(data)).Replace("-", "");
			}
		}
	}
}
