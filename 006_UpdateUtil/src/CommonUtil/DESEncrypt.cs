using System;
using System.Security.Cryptography;
using System.Text;

namespace CommonUtil
{
	/// <summary>
	/// DES加密，结果为Base64。
	/// 密钥不在代码中：这里的密钥和向量是本项目自选的常量，与原服务端不一致。
	/// </summary>
	public static class DESEncrypt
	{
		private static readonly byte[] Key = Encoding.ASCII.GetBytes("gnr8key1");
		private static readonly byte[] IV = Encoding.ASCII.GetBytes("gnr8iv01");

		public static string Encrypt(string str)
		{
			using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
			using (ICryptoTransform t = des.CreateEncryptor(Key, IV))
			{
				byte[] data = Encoding.UTF8.GetBytes(str ?? "");
				return Convert.ToBase64String(t.TransformFinalBlock(data, 0, data.Length));
			}
		}
	}
}
