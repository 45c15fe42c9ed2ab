using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;

namespace DYXDSDK
{
	/// <summary>
	/// Stateless static helpers; the only process-wide effects are the ServicePointManager settings
	/// changed by the TLS retry paths and by PostDateUploadPic.
	/// </summary>
	public class PostDateFunc
	{
		/// <summary>
		/// Seconds from the Unix epoch to time, with the epoch first moved to local time so a local
		/// DateTime can be compared directly; for example, exactly one day after that local epoch
		/// gives 86400. The result is cast to int.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int ConvertDateTimeInt(DateTime time)
		{
			// TimeZone.CurrentTimeZone.ToLocalTime shifts the 1970-01-01 value by the machine's
			// UTC offset, so the result depends on the host time zone.
			DateTime dateTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
			return (int)(time - dateTime).TotalSeconds;
		}

		/// <summary>
		/// Inverse direction of ConvertDateTimeInt: turns a numeric timestamp string into a local
		/// DateTime measured from the same local epoch.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DateTime GetTime(string timeStamp)
		{
			DateTime dateTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
			// The table string is appended to the text before parsing, and the whole number is
			// read as a tick count (100-nanosecond units). Non-numeric input makes long.Parse
			// throw.
			long ticks = long.Parse(timeStamp + StringTable.Get(1000));
			TimeSpan value = new TimeSpan(ticks);
			return dateTime.Add(value);
		}

		/// <summary>
		/// Both key and message are UTF-8 encoded, and the 32-byte HMAC-SHA256 digest comes back as
		/// hex text in lowercase.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string HmacSHA256(string message, string secret)
		{
			UTF8Encoding utf8Encoding = new UTF8Encoding();
			byte[] bytes = utf8Encoding.GetBytes(secret);
			byte[] bytes2 = utf8Encoding.GetBytes(message);
			string result;
			using (HMACSHA256 hmacsha = new HMACSHA256(bytes))
			{
				// BitConverter.ToString gives uppercase byte pairs joined by hyphens. The table
				// string is removed from that text before lowercasing.
				result = BitConverter.ToString(hmacsha.ComputeHash(bytes2)).Replace(StringTable.Get(1018), "").ToLower();
			}
			return result;
		}

		/// <summary>
		/// Signed API POST. The parameters are serialized once by BuildQuery0, and that one text is
		/// used three ways: in the MD5 signature, URL-encoded in the query string, and as the raw
		/// UTF-8 body. An HMAC-SHA256 of the finished URL, keyed by secret, is sent as a header.
		/// Any failure, or a missing response, yields an empty string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ApiPostData(string url, string appKey, string secret, string shopid, IDictionary<string, string> parameters)
		{
			HttpWebResponse httpWebResponse = null;
			HttpWebRequest httpWebRequest = null;
			byte[] bytes = Encoding.UTF8.GetBytes("");
			string text = "";
			string text2 = string.Empty;
			// This condition holds for every dictionary, including an empty one, so the query,
			// signature and body are always built. A null dictionary throws here, before any try
			// block.
			if (parameters.Count >= 0)
			{
				text = PostDateFunc.BuildQuery0(parameters);
				// The signature input opens and closes with secret. Between them come appKey, the
				// query text and the current local time, joined by table strings. It is then
				// MD5-hashed to uppercase hex by GetMd5Hash.
				text2 = secret + StringTable.Get(54) + appKey + StringTable.Get(88) + text + StringTable.Get(112) + DateTime.Now.ToString(StringTable.Get(12)) + StringTable.Get(1024) + secret;
				text2 = PostDateFunc.GetMd5Hash(text2);
				bytes = Encoding.UTF8.GetBytes(text);
			}
			// The URL gains appKey, the encoded query, a fresh timestamp and the signature.
			// DateTime.Now is read again here, separately from the signature text.
			url = url + StringTable.Get(1032) + appKey + StringTable.Get(1054) + HttpUtility.UrlEncode(text, Encoding.UTF8) + StringTable.Get(1118) + DateTime.Now.ToString(StringTable.Get(12)) + StringTable.Get(1144) + text2;
			httpWebRequest = (WebRequest.Create(url) as HttpWebRequest);
			httpWebRequest.Method = StringTable.Get(654);
			// The HMAC is computed over the full URL, including the query string just appended, so
			// this step must follow the URL build.
			string text3 = PostDateFunc.HmacSHA256(url, secret);
			httpWebRequest.Headers.Add(StringTable.Get(1168), text3);
			httpWebRequest.ContentType = StringTable.Get(928);
			httpWebRequest.ContentLength = (long)bytes.Length;
			try
			{
				Stream requestStream = httpWebRequest.GetRequestStream();
				requestStream.Write(bytes, 0, bytes.Length);
				requestStream.Close();
				httpWebResponse = (httpWebRequest.GetResponse() as HttpWebResponse);
			}
			catch (Exception)
			{
				// Both URL checks return an empty string, and so does every other failure, since
				// httpWebResponse stays null below.
				if (url.Contains(StringTable.Get(1198)))
				{
					return "";
				}
				if (url.Contains(StringTable.Get(1258)))
				{
					return "";
				}
			}
			if (httpWebResponse != null)
			{
				return PostDateFunc.GetResponseText(httpWebResponse, Encoding.UTF8);
			}
			return "";
		}

		/// <summary>
		/// MD5 of the UTF-8 bytes, rendered by BytesTohexString and uppercased.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string GetMd5Hash(string s)
		{
			MD5CryptoServiceProvider md5CryptoServiceProvider = new MD5CryptoServiceProvider();
			return PostDateFunc.BytesTohexString(md5CryptoServiceProvider.ComputeHash(Encoding.UTF8.GetBytes(s))).ToUpper();
		}

		/// <summary>
		/// Joins each byte formatted with the table format string; a null array gives an empty
		/// string, and an empty array gives an empty string too.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string BytesTohexString(byte[] bytes)
		{
			string result = string.Empty;
			if (bytes != null)
			{
				StringBuilder stringBuilder = new StringBuilder();
				for (int i = 0; i < bytes.Length; i++)
				{
					stringBuilder.Append(bytes[i].ToString(StringTable.Get(456)));
				}
				result = stringBuilder.ToString();
			}
			return result;
		}

		/// <summary>
		/// Form-encoded POST that also collects Set-Cookie-style header values. All four out values
		/// start empty, so callers always get non-null strings. The first attempt runs with the
		/// current TLS settings. If anything throws, the TLS 1.0, 1.1 and 1.2 flags are OR-ed into
		/// the process-wide ServicePointManager.SecurityProtocol, and the identical request is sent
		/// once more. If the retry also fails, its exception message is returned in place of a
		/// body.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string PostDate(string url, IDictionary<string, string> parameters, out string usercookie, out string passId, out string aliyungf_tc, out string allCookies)
		{
			aliyungf_tc = string.Empty;
			passId = string.Empty;
			usercookie = string.Empty;
			allCookies = string.Empty;
			string result = "";
			try
			{
				HttpWebRequest webRequest = PostDateFunc.GetWebRequest(url, StringTable.Get(654));
				byte[] bytes = null;
				webRequest.ContentType = StringTable.Get(480);
				string s = PostDateFunc.BuildQuery(parameters);
				bytes = Encoding.UTF8.GetBytes(s);
				Stream requestStream = webRequest.GetRequestStream();
				requestStream.Write(bytes, 0, bytes.Length);
				requestStream.Close();
				requestStream.Dispose();
				HttpWebResponse httpWebResponse = (HttpWebResponse)webRequest.GetResponse();
				string text = httpWebResponse.CharacterSet;
				// When the server names no charset, the table default is used, so
				// Encoding.GetEncoding always gets a non-empty name. An unknown name still throws
				// and lands in the retry.
				if (string.IsNullOrEmpty(text))
				{
					text = StringTable.Get(578);
				}
				Encoding encoding = Encoding.GetEncoding(text);
				result = PostDateFunc.GetResponseText(httpWebResponse, encoding);
				// Every value of the table-named header is appended, followed by the separator
				// string, to allCookies. Values that begin with one of three prefixes are also
				// copied into usercookie, passId or aliyungf_tc. A later matching value overwrites
				// an earlier one.
				string[] values = httpWebResponse.Headers.GetValues(StringTable.Get(1314));
				if (values != null)
				{
					foreach (string text2 in values)
					{
						allCookies = allCookies + text2 + StringTable.Get(1338);
						if (text2.IndexOf(StringTable.Get(1344)) == 0)
						{
							if (text2.IndexOf(StringTable.Get(1338)) > 0)
							{
								// The end index is found in the value with the table string
								// removed, while Substring cuts the original, unmodified value.
								// When the separator is absent, the whole value minus that table
								// string is kept.
								usercookie = text2.Substring(0, text2.Replace(StringTable.Get(1378), "").IndexOf(StringTable.Get(1338)));
							}
							else
							{
								usercookie = text2.Replace(StringTable.Get(1378), "");
							}
						}
						if (text2.IndexOf(StringTable.Get(1394)) == 0)
						{
							if (text2.IndexOf(StringTable.Get(1338)) > 0)
							{
								passId = text2.Substring(0, text2.Replace(StringTable.Get(1378), "").IndexOf(StringTable.Get(1338)));
							}
							else
							{
								passId = text2.Replace(StringTable.Get(1378), "");
							}
						}
						if (text2.IndexOf(StringTable.Get(1412)) == 0)
						{
							if (text2.IndexOf(StringTable.Get(1338)) > 0)
							{
								aliyungf_tc = text2.Substring(0, text2.Replace(StringTable.Get(1378), "").IndexOf(StringTable.Get(1338)));
							}
							else
							{
								aliyungf_tc = text2.Replace(StringTable.Get(1378), "");
							}
						}
					}
				}
			}
			catch (Exception)
			{
				try
				{
					// The flags are added to the existing set and never removed, so every later
					// request in the process inherits them.
					ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
					HttpWebRequest webRequest2 = PostDateFunc.GetWebRequest(url, StringTable.Get(654));
					byte[] bytes2 = null;
					webRequest2.ContentType = StringTable.Get(480);
					string s2 = PostDateFunc.BuildQuery(parameters);
					bytes2 = Encoding.UTF8.GetBytes(s2);
					Stream requestStream2 = webRequest2.GetRequestStream();
					requestStream2.Write(bytes2, 0, bytes2.Length);
					requestStream2.Close();
					requestStream2.Dispose();
					HttpWebResponse httpWebResponse2 = (HttpWebResponse)webRequest2.GetResponse();
					string text3 = httpWebResponse2.CharacterSet;
					if (string.IsNullOrEmpty(text3))
					{
						text3 = StringTable.Get(578);
					}
					Encoding encoding2 = Encoding.GetEncoding(text3);
					result = PostDateFunc.GetResponseText(httpWebResponse2, encoding2);
					string[] values2 = httpWebResponse2.Headers.GetValues(StringTable.Get(1314));
					if (values2 != null)
					{
						foreach (string text4 in values2)
						{
							// allCookies is not cleared before the retry, so values read during a
							// failed first attempt stay in front of the retry's values.
							allCookies = allCookies + text4 + StringTable.Get(1338);
							if (text4.IndexOf(StringTable.Get(1344)) == 0)
							{
								if (text4.IndexOf(StringTable.Get(1338)) > 0)
								{
									usercookie = text4.Substring(0, text4.Replace(StringTable.Get(1378), "").IndexOf(StringTable.Get(1338)));
								}
								else
								{
									usercookie = text4.Replace(StringTable.Get(1378), "");
								}
							}
							if (text4.IndexOf(StringTable.Get(1394)) == 0)
							{
								if (text4.IndexOf(StringTable.Get(1338)) > 0)
								{
									passId = text4.Substring(0, text4.Replace(StringTable.Get(1378), "").IndexOf(StringTable.Get(1338)));
								}
								else
								{
									passId = text4.Replace(StringTable.Get(1378), "");
								}
							}
							if (text4.IndexOf(StringTable.Get(1412)) == 0)
							{
								if (text4.IndexOf(StringTable.Get(1338)) > 0)
								{
									aliyungf_tc = text4.Substring(0, text4.Replace(StringTable.Get(1378), "").IndexOf(StringTable.Get(1338)));
								}
								else
								{
									aliyungf_tc = text4.Replace(StringTable.Get(1378), "");
								}
							}
						}
					}
				}
				catch (Exception ex)
				{
					return ex.Message;
				}
			}
			finally
			{
				// Runs after both success and failure, including the early return of the message.
				GC.Collect();
			}
			return result;
		}

		/// <summary>
		/// Same two-attempt flow and cookie extraction as the dictionary overload. Here the body is
		/// the caller's string, sent as UTF-8 without any encoding or checks, and a fixed user
		/// agent, content type and referer from the table are added.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string PostDate(string url, string parameters, out string usercookie, out string passId, out string aliyungf_tc, out string allCookies)
		{
			aliyungf_tc = string.Empty;
			passId = string.Empty;
			usercookie = string.Empty;
			allCookies = string.Empty;
			string result = "";
			try
			{
				HttpWebRequest webRequest = PostDateFunc.GetWebRequest(url, StringTable.Get(654));
				byte[] bytes = null;
				webRequest.UserAgent = StringTable.Get(1438);
				webRequest.ContentType = StringTable.Get(1808);
				webRequest.Referer = StringTable.Get(1872);
				bytes = Encoding.UTF8.GetBytes(parameters);
				Stream requestStream = webRequest.GetRequestStream();
				requestStream.Write(bytes, 0, bytes.Length);
				requestStream.Close();
				requestStream.Dispose();
				HttpWebResponse httpWebResponse = (HttpWebResponse)webRequest.GetResponse();
				string text = httpWebResponse.CharacterSet;
				if (string.IsNullOrEmpty(text))
				{
					text = StringTable.Get(578);
				}
				Encoding encoding = Encoding.GetEncoding(text);
				result = PostDateFunc.GetResponseText(httpWebResponse, encoding);
				string[] values = httpWebResponse.Headers.GetValues(StringTable.Get(1314));
				if (values != null)
				{
					foreach (string text2 in values)
					{
						allCookies = allCookies + text2 + StringTable.Get(1338);
						if (text2.IndexOf(StringTable.Get(1344)) == 0)
						{
							if (text2.IndexOf(StringTable.Get(1338)) > 0)
							{
								usercookie = text2.Substring(0, text2.Replace(StringTable.Get(1378), "").IndexOf(StringTable.Get(1338)));
							}
							else
							{
								usercookie = text2.Replace(StringTable.Get(1378), "");
							}
						}
						if (text2.IndexOf(StringTable.Get(1394)) == 0)
						{
							if (text2.IndexOf(StringTable.Get(1338)) > 0)
							{
								passId = text2.Substring(0, text2.Replace(StringTable.Get(1378), "").IndexOf(StringTable.Get(1338)));
							}
							else
							{
								passId = text2.Replace(StringTable.Get(1378), "");
							}
						}
						if (text2.IndexOf(StringTable.Get(1412)) == 0)
						{
							if (text2.IndexOf(StringTable.Get(1338)) > 0)
							{
								aliyungf_tc = text2.Substring(0, text2.Replace(StringTable.Get(1378), "").IndexOf(StringTable.Get(1338)));
							}
							else
							{
								aliyungf_tc = text2.Replace(StringTable.Get(1378), "");
							}
						}
					}
				}
			}
			catch (Exception)
			{
				try
				{
					ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
					HttpWebRequest webRequest2 = PostDateFunc.GetWebRequest(url, StringTable.Get(654));
					byte[] bytes2 = null;
					webRequest2.UserAgent = StringTable.Get(1438);
					webRequest2.ContentType = StringTable.Get(1808);
					webRequest2.Referer = StringTable.Get(1872);
					bytes2 = Encoding.UTF8.GetBytes(parameters);
					Stream requestStream2 = webRequest2.GetRequestStream();
					requestStream2.Write(bytes2, 0, bytes2.Length);
					requestStream2.Close();
					requestStream2.Dispose();
					HttpWebResponse httpWebResponse2 = (HttpWebResponse)webRequest2.GetResponse();
					string text3 = httpWebResponse2.CharacterSet;
					if (string.IsNullOrEmpty(text3))
					{
						text3 = StringTable.Get(578);
					}
					Encoding encoding2 = Encoding.GetEncoding(text3);
					result = PostDateFunc.GetResponseText(httpWebResponse2, encoding2);
					string[] values2 = httpWebResponse2.Headers.GetValues(StringTable.Get(1314));
					if (values2 != null)
					{
						foreach (string text4 in values2)
						{
							allCookies = allCookies + text4 + StringTable.Get(1338);
							if (text4.IndexOf(StringTable.Get(1344)) == 0)
							{
								if (text4.IndexOf(StringTable.Get(1338)) > 0)
								{
									usercookie = text4.Substring(0, text4.Replace(StringTable.Get(1378), "").IndexOf(StringTable.Get(1338)));
								}
								else
								{
									usercookie = text4.Replace(StringTable.Get(1378), "");
								}
							}
							if (text4.IndexOf(StringTable.Get(1394)) == 0)
							{
								if (text4.IndexOf(StringTable.Get(1338)) > 0)
								{
									passId = text4.Substring(0, text4.Replace(StringTable.Get(1378), "").IndexOf(StringTable.Get(1338)));
								}
								else
								{
									passId = text4.Replace(StringTable.Get(1378), "");
								}
							}
							if (text4.IndexOf(StringTable.Get(1412)) == 0)
							{
								if (text4.IndexOf(StringTable.Get(1338)) > 0)
								{
									aliyungf_tc = text4.Substring(0, text4.Replace(StringTable.Get(1378), "").IndexOf(StringTable.Get(1338)));
								}
								else
								{
									aliyungf_tc = text4.Replace(StringTable.Get(1378), "");
								}
							}
						}
					}
				}
				catch (Exception ex)
				{
					return ex.Message;
				}
			}
			finally
			{
				GC.Collect();
			}
			return result;
		}

		/// <summary>
		/// Single-attempt form POST with no cookie capture and no TLS retry. Any exception's
		/// message is returned as if it were the reply text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string PostDate(string url, IDictionary<string, string> parameters)
		{
			string result = "";
			try
			{
				HttpWebRequest webRequest = PostDateFunc.GetWebRequest(url, StringTable.Get(654));
				byte[] bytes = null;
				webRequest.ContentType = StringTable.Get(480);
				string s = PostDateFunc.BuildQuery(parameters);
				bytes = Encoding.UTF8.GetBytes(s);
				Stream requestStream = webRequest.GetRequestStream();
				requestStream.Write(bytes, 0, bytes.Length);
				requestStream.Close();
				requestStream.Dispose();
				HttpWebResponse httpWebResponse = (HttpWebResponse)webRequest.GetResponse();
				string text = httpWebResponse.CharacterSet;
				if (string.IsNullOrEmpty(text))
				{
					text = StringTable.Get(578);
				}
				Encoding encoding = Encoding.GetEncoding(text);
				result = PostDateFunc.GetResponseText(httpWebResponse, encoding);
			}
			catch (Exception ex)
			{
				return ex.Message;
			}
			finally
			{
				GC.Collect();
			}
			return result;
		}

		/// <summary>
		/// Sends a form body on a request the caller built, so URL, method, timeout and cookies
		/// come from the caller. This method sets the content type and Accept header and forces
		/// HTTP/1.1. Errors come back as the exception message.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string PostDate(HttpWebRequest req, IDictionary<string, string> parameters)
		{
			string result = "";
			try
			{
				byte[] bytes = null;
				req.ContentType = StringTable.Get(480);
				req.Accept = StringTable.Get(1890);
				string s = PostDateFunc.BuildQuery(parameters);
				req.ProtocolVersion = HttpVersion.Version11;
				bytes = Encoding.UTF8.GetBytes(s);
				Stream requestStream = req.GetRequestStream();
				requestStream.Write(bytes, 0, bytes.Length);
				requestStream.Close();
				requestStream.Dispose();
				HttpWebResponse httpWebResponse = (HttpWebResponse)req.GetResponse();
				string text = httpWebResponse.CharacterSet;
				if (string.IsNullOrEmpty(text))
				{
					text = StringTable.Get(578);
				}
				Encoding encoding = Encoding.GetEncoding(text);
				result = PostDateFunc.GetResponseText(httpWebResponse, encoding);
			}
			catch (Exception ex)
			{
				return ex.Message;
			}
			finally
			{
				GC.Collect();
			}
			return result;
		}

		/// <summary>
		/// Like PostDate(HttpWebRequest, ...) but the body comes from BuildQueryOffSale and three
		/// extra headers plus a referer are added. Only WebException is caught: a 400 reply returns
		/// the server's error body, and other web failures return the message. Any other exception
		/// type propagates to the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string PostDateOffSale(HttpWebRequest req, IDictionary<string, string> parameters)
		{
			string result = "";
			try
			{
				byte[] bytes = null;
				req.ContentType = StringTable.Get(1986);
				req.Accept = StringTable.Get(1890);
				// Headers.Add throws if the same header was already added to this request, so a
				// request object must not be passed in twice.
				req.Headers.Add(StringTable.Get(2052), StringTable.Get(2086));
				req.Headers.Add(StringTable.Get(2118), StringTable.Get(2152));
				req.Headers.Add(StringTable.Get(2182), StringTable.Get(2198));
				req.Referer = StringTable.Get(2252);
				string s = PostDateFunc.BuildQueryOffSale(parameters);
				req.ProtocolVersion = HttpVersion.Version11;
				bytes = Encoding.UTF8.GetBytes(s);
				Stream requestStream = req.GetRequestStream();
				requestStream.Write(bytes, 0, bytes.Length);
				requestStream.Close();
				requestStream.Dispose();
				HttpWebResponse httpWebResponse = (HttpWebResponse)req.GetResponse();
				string text = httpWebResponse.CharacterSet;
				if (string.IsNullOrEmpty(text))
				{
					text = StringTable.Get(578);
				}
				Encoding encoding = Encoding.GetEncoding(text);
				result = PostDateFunc.GetResponseText(httpWebResponse, encoding);
			}
			catch (WebException ex)
			{
				try
				{
					HttpWebResponse httpWebResponse2 = (HttpWebResponse)ex.Response;
					string text2 = "";
					// The error body is read only for 400 Bad Request. Other statuses, or no
					// response at all (for example a timeout), fall back to ex.Message.
					if (httpWebResponse2 != null && httpWebResponse2.StatusCode == HttpStatusCode.BadRequest)
					{
						using (Stream responseStream = httpWebResponse2.GetResponseStream())
						{
							using (StreamReader streamReader = new StreamReader(responseStream))
							{
								text2 = streamReader.ReadToEnd();
							}
						}
					}
					if (!string.IsNullOrEmpty(text2))
					{
						return text2;
					}
					return ex.Message;
				}
				catch (Exception ex2)
				{
					return ex2.Message;
				}
			}
			finally
			{
				GC.Collect();
			}
			return result;
		}

		/// <summary>
		/// Same headers and error handling as PostDateOffSale, but the body comes from BuildQuery0,
		/// which types each value. The reply may also be gzip-compressed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string PostGetSellInfo(HttpWebRequest req, IDictionary<string, string> parameters)
		{
			string result = "";
			try
			{
				byte[] bytes = null;
				req.ContentType = StringTable.Get(1986);
				req.Accept = StringTable.Get(1890);
				req.Headers.Add(StringTable.Get(2052), StringTable.Get(2086));
				req.Headers.Add(StringTable.Get(2118), StringTable.Get(2152));
				req.Headers.Add(StringTable.Get(2182), StringTable.Get(2198));
				req.Referer = StringTable.Get(2252);
				string s = PostDateFunc.BuildQuery0(parameters);
				req.ProtocolVersion = HttpVersion.Version11;
				bytes = Encoding.UTF8.GetBytes(s);
				Stream requestStream = req.GetRequestStream();
				requestStream.Write(bytes, 0, bytes.Length);
				requestStream.Close();
				requestStream.Dispose();
				HttpWebResponse httpWebResponse = (HttpWebResponse)req.GetResponse();
				string text = httpWebResponse.CharacterSet;
				if (string.IsNullOrEmpty(text))
				{
					text = StringTable.Get(578);
				}
				StreamReader streamReader = null;
				// The gzip branch decompresses by hand because the caller's request may not enable
				// automatic decompression. Any other content encoding goes through GetResponseText
				// as plain text.
				if (httpWebResponse.ContentEncoding.ToLower().Contains(StringTable.Get(2324)))
				{
					GZipStream gzipStream = new GZipStream(httpWebResponse.GetResponseStream(), CompressionMode.Decompress);
					// The charset chosen above, or the table default, decodes the decompressed
					// bytes.
					using (streamReader = new StreamReader(gzipStream, Encoding.GetEncoding(text)))
					{
						result = streamReader.ReadToEnd();
					}
					gzipStream.Close();
					gzipStream.Dispose();
				}
				else
				{
					Encoding encoding = Encoding.GetEncoding(text);
					result = PostDateFunc.GetResponseText(httpWebResponse, encoding);
				}
			}
			catch (WebException ex)
			{
				try
				{
					HttpWebResponse httpWebResponse2 = (HttpWebResponse)ex.Response;
					string text2 = "";
					if (httpWebResponse2 != null && httpWebResponse2.StatusCode == HttpStatusCode.BadRequest)
					{
						using (Stream responseStream = httpWebResponse2.GetResponseStream())
						{
							using (StreamReader streamReader2 = new StreamReader(responseStream))
							{
								text2 = streamReader2.ReadToEnd();
							}
						}
					}
					if (!string.IsNullOrEmpty(text2))
					{
						return text2;
					}
					return ex.Message;
				}
				catch (Exception ex2)
				{
					return ex2.Message;
				}
			}
			finally
			{
				GC.Collect();
			}
			return result;
		}

		/// <summary>
		/// Sends the caller's request as-is and reads the whole reply with the table-named
		/// encoding. Three table strings are then removed from the text. Any failure returns an
		/// empty string. The request is always aborted and the response closed in finally, so the
		/// request object cannot be reused.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetDate(HttpWebRequest httpRequest)
		{
			HttpWebResponse httpWebResponse = null;
			string result;
			try
			{
				httpWebResponse = (HttpWebResponse)httpRequest.GetResponse();
				StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream(), Encoding.GetEncoding(StringTable.Get(2336)));
				// Each Replace removes every occurrence of its string, applied in this order.
				string text = streamReader.ReadToEnd().Replace(StringTable.Get(2352), "").Replace(StringTable.Get(2358), "").Replace(StringTable.Get(2364), "");
				streamReader.Close();
				result = text;
			}
			catch
			{
				result = "";
			}
			finally
			{
				if (httpRequest != null)
				{
					httpRequest.Abort();
				}
				if (httpWebResponse != null)
				{
					httpWebResponse.Close();
				}
				GC.Collect();
			}
			return result;
		}

		/// <summary>
		/// Identical to GetDate except for the encoding name taken from the table; the same three
		/// strings are stripped and the same cleanup runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetDateByUTF8(HttpWebRequest httpRequest)
		{
			HttpWebResponse httpWebResponse = null;
			string result;
			try
			{
				httpWebResponse = (HttpWebResponse)httpRequest.GetResponse();
				StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream(), Encoding.GetEncoding(StringTable.Get(2370)));
				string text = streamReader.ReadToEnd().Replace(StringTable.Get(2352), "").Replace(StringTable.Get(2358), "").Replace(StringTable.Get(2364), "");
				streamReader.Close();
				result = text;
			}
			catch
			{
				result = "";
			}
			finally
			{
				if (httpRequest != null)
				{
					httpRequest.Abort();
				}
				if (httpWebResponse != null)
				{
					httpWebResponse.Close();
				}
				GC.Collect();
			}
			return result;
		}

		/// <summary>
		/// Long-running form upload on a caller-built request with the shared header set and a
		/// BuildQuery0 body. On failure it returns the response's content encoding, if one was
		/// already read, followed by the exception message.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string PostDateUploadPic(HttpWebRequest req, IDictionary<string, string> parameters)
		{
			string result = "";
			string text = "";
			try
			{
				// DefaultConnectionLimit is process-wide and applies to service points created
				// after this point; it is not restored.
				ServicePointManager.DefaultConnectionLimit = 200;
				byte[] bytes = null;
				req.ContentType = StringTable.Get(1986);
				req.Accept = StringTable.Get(1890);
				req.Headers.Add(StringTable.Get(2052), StringTable.Get(2086));
				req.Headers.Add(StringTable.Get(2118), StringTable.Get(2152));
				req.Headers.Add(StringTable.Get(2182), StringTable.Get(2198));
				req.Referer = StringTable.Get(2252);
				// 300000 ms is a five-minute timeout. Turning off Expect100Continue on the service
				// point affects every request to the same host, not just this one.
				req.Timeout = 300000;
				req.KeepAlive = true;
				req.ServicePoint.Expect100Continue = false;
				string s = PostDateFunc.BuildQuery0(parameters);
				req.ProtocolVersion = HttpVersion.Version11;
				bytes = Encoding.UTF8.GetBytes(s);
				// The collection and the one-second pause happen before the request stream is
				// opened, so each call takes at least one second.
				GC.Collect();
				Thread.Sleep(1000);
				Stream requestStream = req.GetRequestStream();
				requestStream.Write(bytes, 0, bytes.Length);
				requestStream.Close();
				requestStream.Dispose();
				HttpWebResponse httpWebResponse = (HttpWebResponse)req.GetResponse();
				string text2 = httpWebResponse.CharacterSet;
				if (string.IsNullOrEmpty(text2))
				{
					text2 = StringTable.Get(578);
				}
				StreamReader streamReader = null;
				// Captured before decoding so the error path can prefix it; it stays empty if the
				// failure happens before a response arrives.
				text = httpWebResponse.ContentEncoding.ToLower();
				if (httpWebResponse.ContentEncoding.ToLower().Contains(StringTable.Get(2324)))
				{
					GZipStream gzipStream = new GZipStream(httpWebResponse.GetResponseStream(), CompressionMode.Decompress);
					using (streamReader = new StreamReader(gzipStream, Encoding.GetEncoding(text2)))
					{
						result = streamReader.ReadToEnd();
						streamReader.Close();
						streamReader.Dispose();
					}
					gzipStream.Close();
					gzipStream.Dispose();
				}
				else
				{
					Encoding encoding = Encoding.GetEncoding(text2);
					result = PostDateFunc.GetResponseText(httpWebResponse, encoding);
				}
				if (httpWebResponse != null)
				{
					httpWebResponse.Close();
				}
				// On success both the response and the request are closed here. GetResponseText
				// has already closed the response in the non-gzip branch, and closing again is
				// harmless.
				if (req != null)
				{
					req.Abort();
				}
			}
			catch (Exception ex)
			{
				return text + ex.Message;
			}
			finally
			{
				GC.Collect();
			}
			return result;
		}

		/// <summary>
		/// True only for non-empty text that the table regex matches. Null and empty strings return
		/// false without building a Regex, and a new Regex is built on every other call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IsNumber(string s)
		{
			if (string.IsNullOrEmpty(s))
			{
				return false;
			}
			Regex regex = new Regex(StringTable.Get(426));
			return regex.IsMatch(s);
		}

		/// <summary>
		/// Serializes parameters between an opening and a closing table string. Each value is
		/// written in one of two shapes: the 380/388 pair when it contains the table marker or
		/// passes IsNumber, otherwise the 394/412 pair. An empty dictionary yields just the opening
		/// plus closing text. A null value throws at ToString.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string BuildQuery0(IDictionary<string, string> parameters)
		{
			GC.Collect();
			string text = StringTable.Get(324);
			foreach (string text2 in parameters.Keys)
			{
				// The marker check runs first, so a value that both contains the marker and is
				// numeric takes the same shape either way.
				if (parameters[text2].ToString().Contains(StringTable.Get(358)))
				{
					text = text + StringTable.Get(374) + text2 + StringTable.Get(380) + parameters[text2] + StringTable.Get(388);
				}
				else if (PostDateFunc.IsNumber(parameters[text2].ToString()))
				{
					text = text + StringTable.Get(374) + text2 + StringTable.Get(380) + parameters[text2] + StringTable.Get(388);
				}
				else
				{
					text = text + StringTable.Get(374) + text2 + StringTable.Get(394) + parameters[text2] + StringTable.Get(412);
				}
			}
			// Trim strips commas from both ends of the accumulated text, which removes a trailing
			// separator left by the last entry before the closing string is added.
			text = text.Trim(new char[]
			{
				','
			});
			return text + StringTable.Get(420);
		}

		/// <summary>
		/// Integer overload: every value uses the 380/388 shape with no numeric test. string.Concat
		/// formats each boxed int with its own ToString.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string BuildQuery0(IDictionary<string, int> parameters)
		{
			GC.Collect();
			string text = StringTable.Get(324);
			foreach (string text2 in parameters.Keys)
			{
				text = string.Concat(new object[]
				{
					text,
					StringTable.Get(374),
					text2,
					StringTable.Get(380),
					parameters[text2],
					StringTable.Get(388)
				});
			}
			text = text.Trim(new char[]
			{
				','
			});
			return text + StringTable.Get(420);
		}

		/// <summary>
		/// Writes every entry in the 380/388 shape regardless of content. Unlike BuildQuery0 it
		/// makes no IsNumber or marker check and does not call GC.Collect.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string BuildQueryOffSale(IDictionary<string, string> parameters)
		{
			string text = StringTable.Get(324);
			foreach (string text2 in parameters.Keys)
			{
				text = text + StringTable.Get(374) + text2 + StringTable.Get(380) + parameters[text2] + StringTable.Get(388);
			}
			text = text.Trim(new char[]
			{
				','
			});
			return text + StringTable.Get(420);
		}

		/// <summary>
		/// Builds a URL-encoded form body. Pairs whose key or value is null or empty are skipped.
		/// flag puts the separator only between written pairs, so for a→"1", b→"" and c→"x y" the
		/// output has a, then the separator, then c; b is dropped and "x y" becomes "x+y". Any
		/// exception, including a null dictionary, gives an empty string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string BuildQuery(IDictionary<string, string> parameters)
		{
			string result;
			try
			{
				StringBuilder stringBuilder = new StringBuilder();
				bool flag = false;
				using (IEnumerator<KeyValuePair<string, string>> enumerator = parameters.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						KeyValuePair<string, string> keyValuePair = enumerator.Current;
						string key = keyValuePair.Key;
						string value = keyValuePair.Value;
						if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
						{
							if (flag)
							{
								stringBuilder.Append(StringTable.Get(904));
							}
							stringBuilder.Append(key);
							stringBuilder.Append(StringTable.Get(760));
							string value2;
							try
							{
								// HttpUtility.UrlEncode writes spaces as '+'. The
								// Uri.EscapeDataString fallback, used only if that call throws,
								// writes them as %20.
								value2 = HttpUtility.UrlEncode(value, Encoding.UTF8);
							}
							catch
							{
								value2 = Uri.EscapeDataString(value);
							}
							stringBuilder.Append(value2);
							flag = true;
						}
					}
				}
				result = stringBuilder.ToString();
			}
			catch
			{
				result = "";
			}
			finally
			{
				GC.Collect();
			}
			return result;
		}

		/// <summary>
		/// Creates a request with a 10-second timeout, keep-alive, and the table user agent. The
		/// caller sets the body and content type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static HttpWebRequest GetWebRequest(string url, string method)
		{
			HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
			webRequest.Timeout = 10000;
			webRequest.Method = method;
			webRequest.KeepAlive = true;
			webRequest.UserAgent = StringTable.Get(910);
			return webRequest;
		}

		/// <summary>
		/// Like GetWebRequest but presets the shared upload content type and a different user
		/// agent. No timeout is set, so HttpWebRequest's default applies.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static HttpWebRequest GetuploadWebRequest(string url, string method)
		{
			HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
			webRequest.ContentType = StringTable.Get(1986);
			webRequest.Method = method;
			webRequest.KeepAlive = true;
			webRequest.UserAgent = StringTable.Get(2384);
			return webRequest;
		}

		/// <summary>
		/// Reads the whole body with the given encoding and then always closes the reader, the
		/// stream and the response, even when reading throws. Callers must take everything they
		/// need from the response before calling.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string GetResponseText(HttpWebResponse response, Encoding encoding)
		{
			Stream stream = null;
			StreamReader streamReader = null;
			string result;
			try
			{
				stream = response.GetResponseStream();
				streamReader = new StreamReader(stream, encoding);
				result = streamReader.ReadToEnd();
			}
			finally
			{
				if (streamReader != null)
				{
					streamReader.Close();
					streamReader.Dispose();
				}
				if (stream != null)
				{
					stream.Close();
					stream.Dispose();
				}
				if (response != null)
				{
					response.Close();
				}
			}
			return result;
		}

		/// <summary>
		/// Sends a multipart/form-data POST, buffered fully in memory before sending. The boundary
		/// is built from the current tick count. When formItems is null or empty, the content type
		/// switches to a table value and an empty body is sent. Any failure returns an empty
		/// string. A file item's FileContent stream is read to the end and disposed here, so the
		/// caller cannot reuse it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string PostForm(string url, List<FormItemModel> formItems, CookieContainer cookieContainer, string refererUrl, Encoding encoding, int timeOut)
		{
			MemoryStream memoryStream = null;
			string result;
			try
			{
				HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
				httpWebRequest.Method = StringTable.Get(654);
				httpWebRequest.Timeout = timeOut;
				httpWebRequest.Accept = StringTable.Get(2606);
				httpWebRequest.KeepAlive = true;
				httpWebRequest.UserAgent = StringTable.Get(2758);
				if (!string.IsNullOrEmpty(refererUrl))
				{
					httpWebRequest.Referer = refererUrl;
				}
				if (cookieContainer != null)
				{
					httpWebRequest.CookieContainer = cookieContainer;
				}
				// Ticks change between calls, so concurrent or repeated posts get different
				// boundaries; the same text appears in the Content-Type header and in each part's
				// delimiter.
				string text = StringTable.Get(2978) + DateTime.Now.Ticks.ToString(StringTable.Get(2990));
				httpWebRequest.ContentType = string.Format(StringTable.Get(2996), text);
				memoryStream = new MemoryStream();
				if (formItems != null && formItems.Count > 0)
				{
					string format = StringTable.Get(786) + text + StringTable.Get(3066);
					string format2 = StringTable.Get(786) + text + StringTable.Get(798);
					foreach (FormItemModel formItemModel in formItems)
					{
						string s;
						if (formItemModel.IsFile)
						{
							s = string.Format(format, formItemModel.Key, formItemModel.FileName);
						}
						else
						{
							s = string.Format(format2, formItemModel.Key, formItemModel.Value);
						}
						byte[] bytes = null;
						// Only the very first part drops the first two characters of its header
						// text. Later parts keep them, so each of those part headers begins on a
						// new delimiter line after the previous content.
						if (memoryStream.Length == 0L)
						{
							bytes = Encoding.UTF8.GetBytes(s.Substring(2, s.Length - 2));
						}
						else
						{
							bytes = Encoding.UTF8.GetBytes(s);
						}
						memoryStream.Write(bytes, 0, bytes.Length);
						if (formItemModel.FileContent != null && formItemModel.FileContent.Length > 0L)
						{
							// The part's bytes are copied in 1024-byte chunks right after its
							// header. A stream whose Length is zero is skipped and left
							// undisposed.
							using (Stream stream = formItemModel.FileContent)
							{
								byte[] array = new byte[1024];
								int count;
								while ((count = stream.Read(array, 0, array.Length)) != 0)
								{
									memoryStream.Write(array, 0, count);
								}
							}
						}
					}
					// The closing delimiter is written only when at least one item was added.
					byte[] bytes2 = Encoding.UTF8.GetBytes(StringTable.Get(786) + text + StringTable.Get(3278));
					memoryStream.Write(bytes2, 0, bytes2.Length);
				}
				else
				{
					httpWebRequest.ContentType = StringTable.Get(666);
				}
				// ContentLength must be set before GetRequestStream. The buffer is rewound to
				// position 0 so the copy loop sends it from its start.
				httpWebRequest.ContentLength = memoryStream.Length;
				if (memoryStream != null)
				{
					memoryStream.Position = 0L;
					Stream requestStream = httpWebRequest.GetRequestStream();
					byte[] array2 = new byte[1024];
					int count2;
					while ((count2 = memoryStream.Read(array2, 0, array2.Length)) != 0)
					{
						requestStream.Write(array2, 0, count2);
					}
					memoryStream.Close();
				}
				HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
				if (cookieContainer != null)
				{
					// Overwrites the response's cookie collection with everything the container
					// now holds for the final response URI, after any redirect.
					httpWebResponse.Cookies = cookieContainer.GetCookies(httpWebResponse.ResponseUri);
				}
				using (Stream responseStream = httpWebResponse.GetResponseStream())
				{
					// A null encoding falls back to UTF-8.
					using (StreamReader streamReader = new StreamReader(responseStream, encoding ?? Encoding.UTF8))
					{
						result = streamReader.ReadToEnd();
					}
				}
			}
			catch
			{
				if (memoryStream != null)
				{
					memoryStream.Close();
				}
				result = "";
			}
			finally
			{
				GC.Collect();
			}
			return result;
		}

		/// <summary>
		/// Writes param as UTF-8 to a request the caller fully configured (URL, method, headers),
		/// setting only ContentLength. The reply is read line by line and each line is re-joined
		/// with the table string, which is also appended after the last line. Any failure returns
		/// an empty string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string PUTMoths(HttpWebRequest request, string param)
		{
			string result;
			try
			{
				string s = param;
				byte[] bytes = Encoding.UTF8.GetBytes(s);
				request.ContentLength = (long)bytes.Length;
				Stream requestStream = request.GetRequestStream();
				requestStream.Write(bytes, 0, bytes.Length);
				requestStream.Close();
				Stream stream = ((HttpWebResponse)request.GetResponse()).GetResponseStream();
				string text = "";
				string text2 = "";
				StreamReader streamReader = new StreamReader(stream, Encoding.UTF8);
				while ((text = streamReader.ReadLine()) != null)
				{
					string text3 = text2;
					text2 = string.Concat(new string[]
					{
						text3,
						text,
						StringTable.Get(3290)
					});
				}
				result = text2;
			}
			catch
			{
				result = "";
			}
			finally
			{
				GC.Collect();
			}
			return result;
		}

		/// <summary>
		/// POSTs param as UTF-8 with the table content type and rebuilds the reply line by line
		/// with the table string after each line. Nothing is caught, so network and HTTP errors
		/// reach the caller as exceptions.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string PostMoths(string url, string param)
		{
			HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
			httpWebRequest.Method = StringTable.Get(654);
			httpWebRequest.ContentType = StringTable.Get(3298);
			string s = param;
			byte[] bytes = Encoding.UTF8.GetBytes(s);
			httpWebRequest.ContentLength = (long)bytes.Length;
			Stream requestStream = httpWebRequest.GetRequestStream();
			requestStream.Write(bytes, 0, bytes.Length);
			requestStream.Close();
			Stream stream = ((HttpWebResponse)httpWebRequest.GetResponse()).GetResponseStream();
			string text = "";
			string text2 = "";
			StreamReader streamReader = new StreamReader(stream, Encoding.UTF8);
			while ((text = streamReader.ReadLine()) != null)
			{
				string text3 = text2;
				text2 = string.Concat(new string[]
				{
					text3,
					text,
					StringTable.Get(3290)
				});
			}
			return text2;
		}

		/// <summary>
		/// Same write-and-read-lines flow on a caller-built request; the caller must have set the
		/// method and content type. Exceptions propagate to the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string PostMoths(HttpWebRequest request, string param)
		{
			string s = param;
			byte[] bytes = Encoding.UTF8.GetBytes(s);
			request.ContentLength = (long)bytes.Length;
			Stream requestStream = request.GetRequestStream();
			requestStream.Write(bytes, 0, bytes.Length);
			requestStream.Close();
			Stream stream = ((HttpWebResponse)request.GetResponse()).GetResponseStream();
			string text = "";
			string text2 = "";
			StreamReader streamReader = new StreamReader(stream, Encoding.UTF8);
			while ((text = streamReader.ReadLine()) != null)
			{
				string text3 = text2;
				text2 = string.Concat(new string[]
				{
					text3,
					text,
					StringTable.Get(3290)
				});
			}
			return text2;
		}

		/// <summary>
		/// Sends the raw param string with the shared header set, a table Accept value, HTTP/1.1
		/// and a fixed user agent. On success the decoded reply is returned from inside the try,
		/// and finally still runs. A WebException yields the 400 error body or the exception
		/// message. Other exception types propagate to the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string PostUpdateItem(HttpWebRequest req, string param)
		{
			string text;
			try
			{
				byte[] bytes = null;
				req.ContentType = StringTable.Get(1986);
				req.Accept = StringTable.Get(3362);
				req.Headers.Add(StringTable.Get(2052), StringTable.Get(2086));
				req.Headers.Add(StringTable.Get(2118), StringTable.Get(2152));
				req.Headers.Add(StringTable.Get(2182), StringTable.Get(2198));
				req.Referer = StringTable.Get(2252);
				req.ProtocolVersion = HttpVersion.Version11;
				req.UserAgent = StringTable.Get(3446);
				bytes = Encoding.UTF8.GetBytes(param);
				Stream requestStream = req.GetRequestStream();
				requestStream.Write(bytes, 0, bytes.Length);
				requestStream.Close();
				requestStream.Dispose();
				HttpWebResponse httpWebResponse = (HttpWebResponse)req.GetResponse();
				string text2 = httpWebResponse.CharacterSet;
				if (string.IsNullOrEmpty(text2))
				{
					text2 = StringTable.Get(578);
				}
				Encoding encoding = Encoding.GetEncoding(text2);
				return PostDateFunc.GetResponseText(httpWebResponse, encoding);
			}
			catch (WebException ex)
			{
				HttpWebResponse httpWebResponse2 = (HttpWebResponse)ex.Response;
				string text3 = "";
				// As in PostDateOffSale, only a 400 reply is read. Its body is decoded with
				// StreamReader's default UTF-8, not the response charset.
				if (httpWebResponse2 != null && httpWebResponse2.StatusCode == HttpStatusCode.BadRequest)
				{
					using (Stream responseStream = httpWebResponse2.GetResponseStream())
					{
						using (StreamReader streamReader = new StreamReader(responseStream))
						{
							text3 = streamReader.ReadToEnd();
						}
					}
				}
				if (!string.IsNullOrEmpty(text3))
				{
					text = text3;
				}
				else
				{
					text = ex.Message;
				}
			}
			finally
			{
				GC.Collect();
			}
			return text;
		}
	}
}
