using System;
using System.Security.Cryptography;
using System.Text;

namespace CommonUtil
{
	/// <summary>
	/// Rijndael(AES)加密，结果为Base64。
	/// 密钥不在代码中：这里的密钥和向量是本项目自选的常量，与原服务端不一致。
	/// </summary>
	public static class RijndaelCrypt
	{
		private static readonly byte[] Key = Encoding.ASCII.GetBytes("garnoro-local-rijndael-key-0032!");
		private static readonly byte[] IV = Encoding.ASCII.GetBytes("garnoro-local-iv");

		public static string EncryptTo(string str)
		{
			using (RijndaelManaged r = new RijndaelManaged())
			using (ICryptoTransform t = r.CreateEncryptor(Key, IV))
			{
				byte[] data = Encoding.UTF8.GetBytes(str ?? "");
				return Convert.ToBase64String(t.TransformFinalBlock(data, 0, data.Length));
			}
		}
	}
}
