/*
 * Builds hex HMAC-SHA256 request signatures. Each Sign overload joins name/value pairs into one
 * string, wraps it with the app secret on both sides, and hands it to Hmac, which also keys the
 * MAC with that secret.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
namespace DYSDK.Common
{
	///<summary>
	///签名工具类
	///</summary>
	public class SignCommon
	{ 
		/// <summary>
		/// 签名
		/// </summary>
		/// <param name="parameters"></param>
		/// <param name="appsecret"></param>
		/// <returns></returns>
		public static string Sign(IDictionary<string, string> parameters, string appsecret)
		{
			// Ordinal sorting is culture-independent, so "B" comes before "a"; entries with an
			// empty key or value are left out of the signed text.
			IDictionary<string, string> sortedParams = new SortedDictionary<string, string>(parameters, StringComparer.Ordinal);
			IEnumerator<KeyValuePair<string, string>> dem = sortedParams.GetEnumerator();
			StringBuilder query = new StringBuilder();
			while (dem.MoveNext())
			{
				string key = dem.Current.Key;
				string value = dem.Current.Value;
				if (!String.IsNullOrEmpty(key) && !String.IsNullOrEmpty(value))
				{
					query.Append(key).Append(value);
				}
			}
			string plain = query.ToString();
			// For {b:"2", a:"1"} and secret S, the plain text is "Sa1b2S".
			plain = appsecret + plain + appsecret;
			return Hmac(plain, appsecret);
		}
		
		/// <summary>
		/// 签名
		/// </summary>
		/// <param name="appKey"></param>
		/// <param name="appSecret"></param>
		/// <param name="method"></param>
		/// <param name="timestamp"></param>
		/// <param name="paramJson"></param>
		/// <returns></returns>
		public static string Sign(string appKey,string appSecret,string method, long timestamp,string paramJson)
		{
			// Field names are in fixed alphabetical order, with format and version hard-coded.
			string app = "app_key" + appKey + "format" + "json" + "method" + method + "paramJson" + paramJson + "timestamp" + timestamp + "versionv1.0";
			string plain = appSecret + app + appSecret;
			return Hmac(plain, appSecret);
		}
		
		public static string Hmac(string plainText, string appSecret)
		{
			HMACSHA256 hMACSHA256 = new HMACSHA256(Encoding.UTF8.GetBytes(appSecret));
			byte[] hash = hMACSHA256.ComputeHash(Encoding.UTF8.GetBytes(plainText));
			StringBuilder sign = new StringBuilder();
			byte[] array = hash;
			for (int i = 0; i < array.Length; i++)
			{
				byte b = array[i];
				// X2 writes each byte as two uppercase hex digits, so the 32-byte MAC becomes 64
				// characters.
				sign.Append(((int)b).ToString("X2"));
			}
			return sign.ToString();
		}
	}
}
