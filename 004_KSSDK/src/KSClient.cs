using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using KSSDK.Common;
using Newtonsoft.Json;

namespace KSSDK
{
	/// <summary>
	/// Kuaishou shop open-API client: signs a request, sends it to serverUrl + api name and parses the
	/// JSON reply into the request's response type.
	/// </summary>
	public class KSClient
	{
		public const string APPKEY = "appkey";
		public const string METHOD = "method";
		public const string VERSION = "version";
		public const string PARAM = "param";
		public const string TIMESTAMP = "timestamp";
		public const string SIGNMETHOD = "signMethod";
		public const string ACCESSTOKEN = "access_token";
		public const string SIGN = "sign";
		private string serverUrl;
		private string appKey;
		private string appSecret;
		private string accessToken;
		private string version;

		public KSClient(string serverUrl, string appKey, string appSecret, string accessToken, string version)
		{
			this.serverUrl = serverUrl;
			this.appKey = appKey;
			this.appSecret = appSecret;
			this.accessToken = accessToken;
			this.version = version;
		}

		/// <summary>
		/// A GET request carries the text parameters (GetParameters) as the JSON in "param", in the
		/// query string; any other mode ("POST", "FORM") form-posts the typed parameters
		/// (GetParametersForObj). A reply that is empty or no JSON gives an empty T holding only Body.
		/// </summary>
		public T Execute<T>(IKSRequest<T> request) where T : KSResponse
		{
			bool isGet = "GET".Equals(request.GetOrPost(), StringComparison.OrdinalIgnoreCase);
			string param = isGet ? JsonConvert.SerializeObject(request.GetParameters()) : JsonConvert.SerializeObject(request.GetParametersForObj());

			Dictionary<string, string> fields = new Dictionary<string, string>();
			fields.Add(APPKEY, appKey);
			fields.Add(METHOD, request.GetMethod());
			fields.Add(VERSION, version);
			fields.Add(PARAM, param);
			fields.Add(TIMESTAMP, KSUtil.GetTimeStamp(DateTime.Now));
			fields.Add(SIGNMETHOD, "MD5");
			fields.Add(ACCESSTOKEN, accessToken);
			// The sign covers every field above that has a value.
			fields.Add(SIGN, Sign(fields, appSecret));

			string url = serverUrl.TrimEnd('/') + "/" + request.GetApiName().TrimStart('/');
			string rsp = isGet ? Send(url + "?" + BuildQuery(fields), "GET", null) : Send(url, "POST", BuildQuery(fields));

			T ksResponse = null;
			try
			{
				ksResponse = JsonConvert.DeserializeObject<T>(rsp);
			}
			catch (JsonException)
			{
			}
			if (ksResponse == null)
			{
				ksResponse = Activator.CreateInstance<T>();
			}
			ksResponse.Body = rsp;
			return ksResponse;
		}

		/// <summary>
		/// MD5 (lowercase hex, UTF-8) of secret + key1value1key2value2... + secret, keys in ordinal
		/// order, pairs with an empty value left out.
		/// </summary>
		public static string Sign(IDictionary<string, string> parameters, string secret)
		{
			StringBuilder plain = new StringBuilder(secret);
			foreach (KeyValuePair<string, string> pair in new SortedDictionary<string, string>(parameters, StringComparer.Ordinal))
			{
				if (!string.IsNullOrEmpty(pair.Value))
				{
					plain.Append(pair.Key).Append(pair.Value);
				}
			}
			plain.Append(secret);
			StringBuilder sign = new StringBuilder();
			using (MD5 md5 = MD5.Create())
			{
				foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(plain.ToString())))
				{
					sign.Append(b.ToString("x2"));
				}
			}
			return sign.ToString();
		}

		/// <summary>
		/// name=UrlEncode(value) joined by "&amp;"; fields with an empty value are left out.
		/// </summary>
		private static string BuildQuery(IDictionary<string, string> parameters)
		{
			StringBuilder query = new StringBuilder();
			foreach (KeyValuePair<string, string> pair in parameters)
			{
				if (!string.IsNullOrEmpty(pair.Value))
				{
					if (query.Length > 0)
					{
						query.Append("&");
					}
					query.Append(pair.Key).Append("=").Append(HttpUtility.UrlEncode(pair.Value, Encoding.UTF8));
				}
			}
			return query.ToString();
		}

		/// <summary>
		/// Returns the reply text, also the body of an HTTP error status; "" when no reply came.
		/// </summary>
		private static string Send(string url, string method, string postData)
		{
			try
			{
				HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
				req.Method = method;
				req.Timeout = 15000;
				if (postData != null)
				{
					req.ContentType = "application/x-www-form-urlencoded;charset=UTF-8";
					byte[] bytes = Encoding.UTF8.GetBytes(postData);
					using (Stream stream = req.GetRequestStream())
					{
						stream.Write(bytes, 0, bytes.Length);
					}
				}
				HttpWebResponse rsp;
				try
				{
					rsp = (HttpWebResponse)req.GetResponse();
				}
				catch (WebException ex) when (ex.Response != null)
				{
					rsp = (HttpWebResponse)ex.Response;
				}
				using (rsp)
				using (StreamReader reader = new StreamReader(rsp.GetResponseStream(), Encoding.UTF8))
				{
					return reader.ReadToEnd();
				}
			}
			catch (Exception)
			{
				return "";
			}
		}
	}
}
