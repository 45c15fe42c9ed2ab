/*
 * Sends HTTP requests with HttpWebRequest or WebClient and returns the response body as a string.
 * Most methods do not throw on a failed request; they return the server's 400 body, an exception
 * message or an empty string in its place, so callers receive text on every path. Bodies are built
 * as form-urlencoded pairs (BuildQuery), hand-made JSON (BuildQuery0, BuildQueryOffSale) or
 * hand-written multipart/form-data. Several upload methods add a time-based token from
 * GetSszgpassword when the URL matches three fixed host substrings. Almost every method ends with
 * GC.Collect in a finally block, and a few change ServicePointManager settings for the whole
 * process.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Web;
using PDDSDK.Util;

namespace PDDSDK
{
	/// <summary>
	/// Every member is static and the class has no fields. The only state shared between calls is
	/// process-wide: ServicePointManager.SecurityProtocol and DefaultConnectionLimit are changed by
	/// some methods and stay changed for every later request in the process.
	/// </summary>
	public class PostDateFunc
	{
		/// <summary>
		/// Returns the minutes since 08:00 local time today, including the fractional part, and is
		/// negative before 08:00. At 09:30:30 it returns 90.5 and at 07:00 it returns -60. The
		/// reference resets at midnight, so the value drops from about 960 to -480.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double GetMinutes()
		{
			// Formatting today's date and parsing it back with a fixed time of day discards the
			// current time, which gives today's 08:00 as the reference point.
			DateTime dateTime = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd") + " 08:00");
			TimeSpan timeSpan = DateTime.Now.Subtract(dateTime);
			return timeSpan.TotalMinutes;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool CheckPassword(string psw)
		{
			// Replace removes every occurrence of the literal prefix, not only a leading one, and
			// leaves the number to parse. This parse and the ToString in GetSszgpassword both use
			// the current culture, so the decimal separator matches when both run under the same
			// culture.
			psw = psw.Replace("renrafen", "");
			if (Math.Abs(Convert.ToDouble(psw) - GetMinutes()) <= 5.0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Builds the token from the fixed prefix followed by the same minute count GetMinutes
		/// computes, in the form double.ToString gives it. At 09:30:30 that is the prefix plus
		/// "90.5". PostMoths and the upload methods attach this token for matching URLs, and
		/// CheckPassword is the matching check.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetSszgpassword()
		{
			string text = "renrafen";
			DateTime dateTime = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd") + " 08:00");
			TimeSpan timeSpan = DateTime.Now.Subtract(dateTime);
			return text + timeSpan.TotalMinutes;
		}

		/// <summary>
		/// Sends parameters as a form-encoded POST and returns the body, with the out parameters
		/// filled from Set-Cookie headers. If anything in the first attempt throws, TLS 1.0–1.2 is
		/// enabled and the request is rebuilt and sent one more time. If the second attempt also
		/// fails, the exception message is returned where the body would be, so callers cannot tell
		/// error text from a response by its type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string PostDate(string url, IDictionary<string, string> parameters, out string usercookie, out string passId, out string aliyungf_tc, out string allCookies)
		{
			// C# requires out parameters to be assigned before any return, including the error
			// return in the inner catch, so they start empty. Each one stays empty unless a
			// matching cookie is seen.
			aliyungf_tc = string.Empty;
			passId = string.Empty;
			usercookie = string.Empty;
			allCookies = string.Empty;
			string result = "";
			try
			{
				HttpWebRequest webRequest = GetWebRequest(url, "POST");
				webRequest.ContentType = "application/x-www-form-urlencoded";
				string s = BuildQuery(parameters);
				byte[] bytes = Encoding.UTF8.GetBytes(s);
				Stream requestStream = webRequest.GetRequestStream();
				requestStream.Write(bytes, 0, bytes.Length);
				requestStream.Close();
				requestStream.Dispose();
				// A non-success status makes GetResponse throw WebException, which sends control
				// to the retry in the catch block; the error body is not returned from this
				// attempt.
				HttpWebResponse httpWebResponse = (HttpWebResponse)webRequest.GetResponse();
				string characterSet = httpWebResponse.CharacterSet;
				// Falls back to UTF-8 when the response names no charset. An unknown charset name
				// makes GetEncoding throw, and that also leads to the retry.
				if (string.IsNullOrEmpty(characterSet))
				{
					characterSet = "UTF-8";
				}
				Encoding encoding = Encoding.GetEncoding(characterSet);
				// ReadResponse closes the response after reading the body; the headers are read
				// from the same object afterwards.
				result = ReadResponse(httpWebResponse, encoding);
				// GetValues returns null when there is no Set-Cookie header, hence the null check;
				// each array entry is one cookie line.
				string[] values = httpWebResponse.Headers.GetValues("Set-Cookie");
				if (values != null)
				{
					foreach (string text in values)
					{
						// Every cookie line is kept and followed by ";". Two entries "a=1; path=/"
						// and "b=2" give "a=1; path=/;b=2;".
						allCookies = allCookies + text + ";";
						// An entry is picked only when it begins with the cookie name at position
						// zero. A later entry with the same name overwrites the value taken from
						// an earlier one.
						if (text.IndexOf("USERCOOKIE=") == 0)
						{
							if (text.IndexOf(";") > 0)
							{
								usercookie = text.Substring(0, text.Replace("USERCOOKIE=", "").IndexOf(";"));
							}
							else
							{
								usercookie = text.Replace("USERCOOKIE=", "");
							}
						}
						if (text.IndexOf("pass_id=") == 0)
						{
							if (text.IndexOf(";") > 0)
							{
								passId = text.Substring(0, text.Replace("USERCOOKIE=", "").IndexOf(";"));
							}
							else
							{
								passId = text.Replace("USERCOOKIE=", "");
							}
						}
						if (text.IndexOf("aliyungf_tc=") == 0)
						{
							if (text.IndexOf(";") > 0)
							{
								aliyungf_tc = text.Substring(0, text.Replace("USERCOOKIE=", "").IndexOf(";"));
							}
							else
							{
								aliyungf_tc = text.Replace("USERCOOKIE=", "");
							}
						}
					}
				}
			}
			catch (Exception)
			{
				try
				{
					// The |= adds TLS 1.0, 1.1 and 1.2 to the protocols already enabled. The
					// setting stays in force for every later request in the process, not only this
					// retry.
					ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
					// A new request object is needed because an HttpWebRequest cannot be sent
					// twice, so the body is rebuilt from the same parameters.
					HttpWebRequest webRequest2 = GetWebRequest(url, "POST");
					webRequest2.ContentType = "application/x-www-form-urlencoded";
					string s2 = BuildQuery(parameters);
					byte[] bytes2 = Encoding.UTF8.GetBytes(s2);
					Stream requestStream2 = webRequest2.GetRequestStream();
					requestStream2.Write(bytes2, 0, bytes2.Length);
					requestStream2.Close();
					requestStream2.Dispose();
					HttpWebResponse httpWebResponse2 = (HttpWebResponse)webRequest2.GetResponse();
					string characterSet2 = httpWebResponse2.CharacterSet;
					if (string.IsNullOrEmpty(characterSet2))
					{
						characterSet2 = "UTF-8";
					}
					Encoding encoding2 = Encoding.GetEncoding(characterSet2);
					result = ReadResponse(httpWebResponse2, encoding2);
					string[] values2 = httpWebResponse2.Headers.GetValues("Set-Cookie");
					if (values2 != null)
					{
						foreach (string text2 in values2)
						{
							allCookies = allCookies + text2 + ";";
							if (text2.IndexOf("USERCOOKIE=") == 0)
							{
								if (text2.IndexOf(";") > 0)
								{
									usercookie = text2.Substring(0, text2.Replace("USERCOOKIE=", "").IndexOf(";"));
								}
								else
								{
									usercookie = text2.Replace("USERCOOKIE=", "");
								}
							}
							if (text2.IndexOf("pass_id=") == 0)
							{
								if (text2.IndexOf(";") > 0)
								{
									passId = text2.Substring(0, text2.Replace("USERCOOKIE=", "").IndexOf(";"));
								}
								else
								{
									passId = text2.Replace("USERCOOKIE=", "");
								}
							}
							if (text2.IndexOf("aliyungf_tc=") == 0)
							{
								if (text2.IndexOf(";") > 0)
								{
									aliyungf_tc = text2.Substring(0, text2.Replace("USERCOOKIE=", "").IndexOf(";"));
								}
								else
								{
									aliyungf_tc = text2.Replace("USERCOOKIE=", "");
								}
							}
						}
					}
				}
				catch (Exception ex)
				{
					// When the retry also fails, the caller receives the exception text as the
					// method's result.
					return ex.Message;
				}
			}
			finally
			{
				// Runs on every path, success or failure, and forces a full garbage collection
				// after each call.
				GC.Collect();
			}
			return result;
		}

		/// <summary>
		/// Follows the same two-attempt flow as the dictionary overload. Here the body is the given
		/// string sent as UTF-8 JSON, and both attempts use a fixed desktop browser user agent and
		/// a fixed Referer.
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
				HttpWebRequest webRequest = GetWebRequest(url, "POST");
				webRequest.UserAgent = "Mozilla/5.0 (Windows NT 6.2; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/35.0.1916.138 Safari/537.36";
				webRequest.ContentType = "application/json; charset=utf-8";
				webRequest.Referer = "https://fxg.jinritemai.com/ffa/g/edit?shop_id=10000001";
				// The string is sent exactly as given; nothing here escapes it or checks that it
				// is valid JSON.
				byte[] bytes = Encoding.UTF8.GetBytes(parameters);
				Stream requestStream = webRequest.GetRequestStream();
				requestStream.Write(bytes, 0, bytes.Length);
				requestStream.Close();
				requestStream.Dispose();
				HttpWebResponse httpWebResponse = (HttpWebResponse)webRequest.GetResponse();
				string characterSet = httpWebResponse.CharacterSet;
				if (string.IsNullOrEmpty(characterSet))
				{
					characterSet = "UTF-8";
				}
				Encoding encoding = Encoding.GetEncoding(characterSet);
				result = ReadResponse(httpWebResponse, encoding);
				string[] values = httpWebResponse.Headers.GetValues("Set-Cookie");
				if (values != null)
				{
					foreach (string text in values)
					{
						allCookies = allCookies + text + ";";
						if (text.IndexOf("USERCOOKIE=") == 0)
						{
							if (text.IndexOf(";") > 0)
							{
								usercookie = text.Substring(0, text.Replace("USERCOOKIE=", "").IndexOf(";"));
							}
							else
							{
								usercookie = text.Replace("USERCOOKIE=", "");
							}
						}
						if (text.IndexOf("pass_id=") == 0)
						{
							if (text.IndexOf(";") > 0)
							{
								passId = text.Substring(0, text.Replace("USERCOOKIE=", "").IndexOf(";"));
							}
							else
							{
								passId = text.Replace("USERCOOKIE=", "");
							}
						}
						if (text.IndexOf("aliyungf_tc=") == 0)
						{
							if (text.IndexOf(";") > 0)
							{
								aliyungf_tc = text.Substring(0, text.Replace("USERCOOKIE=", "").IndexOf(";"));
							}
							else
							{
								aliyungf_tc = text.Replace("USERCOOKIE=", "");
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
					HttpWebRequest webRequest2 = GetWebRequest(url, "POST");
					webRequest2.UserAgent = "Mozilla/5.0 (Windows NT 6.2; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/35.0.1916.138 Safari/537.36";
					webRequest2.ContentType = "application/json; charset=utf-8";
					webRequest2.Referer = "https://fxg.jinritemai.com/ffa/g/edit?shop_id=10000001";
					byte[] bytes2 = Encoding.UTF8.GetBytes(parameters);
					Stream requestStream2 = webRequest2.GetRequestStream();
					requestStream2.Write(bytes2, 0, bytes2.Length);
					requestStream2.Close();
					requestStream2.Dispose();
					HttpWebResponse httpWebResponse2 = (HttpWebResponse)webRequest2.GetResponse();
					string characterSet2 = httpWebResponse2.CharacterSet;
					if (string.IsNullOrEmpty(characterSet2))
					{
						characterSet2 = "UTF-8";
					}
					Encoding encoding2 = Encoding.GetEncoding(characterSet2);
					result = ReadResponse(httpWebResponse2, encoding2);
					string[] values2 = httpWebResponse2.Headers.GetValues("Set-Cookie");
					if (values2 != null)
					{
						foreach (string text2 in values2)
						{
							allCookies = allCookies + text2 + ";";
							if (text2.IndexOf("USERCOOKIE=") == 0)
							{
								if (text2.IndexOf(";") > 0)
								{
									usercookie = text2.Substring(0, text2.Replace("USERCOOKIE=", "").IndexOf(";"));
								}
								else
								{
									usercookie = text2.Replace("USERCOOKIE=", "");
								}
							}
							if (text2.IndexOf("pass_id=") == 0)
							{
								if (text2.IndexOf(";") > 0)
								{
									passId = text2.Substring(0, text2.Replace("USERCOOKIE=", "").IndexOf(";"));
								}
								else
								{
									passId = text2.Replace("USERCOOKIE=", "");
								}
							}
							if (text2.IndexOf("aliyungf_tc=") == 0)
							{
								if (text2.IndexOf(";") > 0)
								{
									aliyungf_tc = text2.Substring(0, text2.Replace("USERCOOKIE=", "").IndexOf(";"));
								}
								else
								{
									aliyungf_tc = text2.Replace("USERCOOKIE=", "");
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
		/// Sends a form POST in a single attempt. Any exception, including a non-success status, is
		/// returned as its message. No cookies are collected and the TLS setting is not touched.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string PostDate(string url, IDictionary<string, string> parameters)
		{
			string result = "";
			try
			{
				HttpWebRequest webRequest = GetWebRequest(url, "POST");
				webRequest.ContentType = "application/x-www-form-urlencoded";
				string s = BuildQuery(parameters);
				byte[] bytes = Encoding.UTF8.GetBytes(s);
				Stream requestStream = webRequest.GetRequestStream();
				requestStream.Write(bytes, 0, bytes.Length);
				requestStream.Close();
				requestStream.Dispose();
				HttpWebResponse httpWebResponse = (HttpWebResponse)webRequest.GetResponse();
				string characterSet = httpWebResponse.CharacterSet;
				if (string.IsNullOrEmpty(characterSet))
				{
					characterSet = "UTF-8";
				}
				Encoding encoding = Encoding.GetEncoding(characterSet);
				result = ReadResponse(httpWebResponse, encoding);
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
		/// Posts a form body through a request the caller created and configured (URL, method,
		/// cookies, timeouts); this method sets only the content type, Accept and HTTP/1.1. The
		/// request serves one call only, because its stream and response are consumed here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string PostDate(HttpWebRequest req, IDictionary<string, string> parameters)
		{
			string result = "";
			try
			{
				req.ContentType = "application/x-www-form-urlencoded";
				req.Accept = "application/json, text/javascript";
				string s = BuildQuery(parameters);
				// This is set before GetRequestStream because request properties cannot change
				// once the request stream has been opened.
				req.ProtocolVersion = HttpVersion.Version11;
				byte[] bytes = Encoding.UTF8.GetBytes(s);
				Stream requestStream = req.GetRequestStream();
				requestStream.Write(bytes, 0, bytes.Length);
				requestStream.Close();
				requestStream.Dispose();
				HttpWebResponse httpWebResponse = (HttpWebResponse)req.GetResponse();
				string characterSet = httpWebResponse.CharacterSet;
				if (string.IsNullOrEmpty(characterSet))
				{
					characterSet = "UTF-8";
				}
				Encoding encoding = Encoding.GetEncoding(characterSet);
				result = ReadResponse(httpWebResponse, encoding);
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
		/// Posts a JSON object built by BuildQueryOffSale, so each dictionary value must already be
		/// a JSON literal. Only WebException is caught. For status 400 the server's error body is
		/// returned, and for other statuses the exception message. Other exception types reach the
		/// caller after the finally block has run.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string PostDateOffSale(HttpWebRequest req, IDictionary<string, string> parameters)
		{
			string result = "";
			try
			{
				// The content type names no charset; the body bytes below are UTF-8.
				req.ContentType = "application/json";
				req.Accept = "application/json, text/javascript";
				// The Accept-Encoding header offers gzip, deflate and br, but the body is then
				// read through ReadResponse with no decompression step. Any decoding depends on
				// the AutomaticDecompression the caller set on req.
				req.Headers.Add(HttpRequestHeader.AcceptEncoding, "gzip, deflate, br");
				req.Headers.Add(HttpRequestHeader.AcceptLanguage, "zh-CN,zh;q=0.9");
				req.Headers.Add("Sec-Fetch-Mode", "cors");
				req.Referer = "https://fxg.jinritemai.com/ffa/g/list";
				string s = BuildQueryOffSale(parameters);
				req.ProtocolVersion = HttpVersion.Version11;
				byte[] bytes = Encoding.UTF8.GetBytes(s);
				Stream requestStream = req.GetRequestStream();
				requestStream.Write(bytes, 0, bytes.Length);
				requestStream.Close();
				requestStream.Dispose();
				HttpWebResponse httpWebResponse = (HttpWebResponse)req.GetResponse();
				string characterSet = httpWebResponse.CharacterSet;
				if (string.IsNullOrEmpty(characterSet))
				{
					characterSet = "UTF-8";
				}
				Encoding encoding = Encoding.GetEncoding(characterSet);
				result = ReadResponse(httpWebResponse, encoding);
			}
			catch (WebException ex)
			{
				try
				{
					HttpWebResponse httpWebResponse2 = (HttpWebResponse)ex.Response;
					string text = "";
					// Only a 400 response has its body read. For any other status the text stays
					// empty and the generic exception message is returned.
					if (httpWebResponse2.StatusCode == HttpStatusCode.BadRequest)
					{
						using (Stream stream = httpWebResponse2.GetResponseStream())
						{
							using (StreamReader streamReader = new StreamReader(stream))
							{
								text = streamReader.ReadToEnd();
							}
						}
					}
					if (!string.IsNullOrEmpty(text))
					{
						return text;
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
		/// Works like PostDateOffSale, except that the values are quoted JSON strings from
		/// BuildQuery0 and a gzip-encoded response is decompressed before it is decoded.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string PostGetSellInfo(HttpWebRequest req, IDictionary<string, string> parameters)
		{
			string result = "";
			try
			{
				req.ContentType = "application/json";
				req.Accept = "application/json, text/javascript";
				req.Headers.Add(HttpRequestHeader.AcceptEncoding, "gzip, deflate, br");
				req.Headers.Add(HttpRequestHeader.AcceptLanguage, "zh-CN,zh;q=0.9");
				req.Headers.Add("Sec-Fetch-Mode", "cors");
				req.Referer = "https://fxg.jinritemai.com/ffa/g/list";
				string s = BuildQuery0(parameters);
				req.ProtocolVersion = HttpVersion.Version11;
				byte[] bytes = Encoding.UTF8.GetBytes(s);
				Stream requestStream = req.GetRequestStream();
				requestStream.Write(bytes, 0, bytes.Length);
				requestStream.Close();
				requestStream.Dispose();
				HttpWebResponse httpWebResponse = (HttpWebResponse)req.GetResponse();
				string text = httpWebResponse.CharacterSet;
				if (string.IsNullOrEmpty(text))
				{
					text = "UTF-8";
				}
				// Only a Content-Encoding containing "gzip" is unwrapped; any other encoding goes
				// to ReadResponse as received. ContentEncoding is an empty string when the header
				// is missing, so ToLower does not throw.
				if (httpWebResponse.ContentEncoding.ToLower().Contains("gzip"))
				{
					GZipStream gZipStream = new GZipStream(httpWebResponse.GetResponseStream(), CompressionMode.Decompress);
					// Disposing the reader also disposes the GZipStream and the response stream
					// under it, so the Close and Dispose calls that follow act on a stream that is
					// already closed.
					using (StreamReader streamReader = new StreamReader(gZipStream, Encoding.GetEncoding(text)))
					{
						result = streamReader.ReadToEnd();
					}
					gZipStream.Close();
					gZipStream.Dispose();
				}
				else
				{
					Encoding encoding = Encoding.GetEncoding(text);
					result = ReadResponse(httpWebResponse, encoding);
				}
			}
			catch (WebException ex)
			{
				try
				{
					HttpWebResponse httpWebResponse2 = (HttpWebResponse)ex.Response;
					string text2 = "";
					if (httpWebResponse2.StatusCode == HttpStatusCode.BadRequest)
					{
						using (Stream stream = httpWebResponse2.GetResponseStream())
						{
							using (StreamReader streamReader2 = new StreamReader(stream))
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
		/// Posts a raw string as JSON using a mobile browser user agent and a fixed Referer, and
		/// decompresses gzip responses. Errors follow the same rule as PostDateOffSale: the 400
		/// body if there is one, otherwise the exception message.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string PostData(HttpWebRequest req, string parm)
		{
			string result = "";
			try
			{
				req.ContentType = "application/json";
				req.Accept = "*/*";
				req.Headers.Add(HttpRequestHeader.AcceptEncoding, "gzip, deflate, br");
				req.Headers.Add(HttpRequestHeader.AcceptLanguage, "zh-CN,zh;q=0.9");
				req.Headers.Add("Sec-Fetch-Mode", "cors");
				req.Referer = "https://fxg.jinritemai.com/ffa/g/list";
				req.ProtocolVersion = HttpVersion.Version11;
				req.UserAgent = "Mozilla/5.0 (iPhone; CPU iPhone OS 13_3_1 like Mac OS X) AppleWebKit/605.1.15 (KHTML, like Gecko) Version/13.0.5 Mobile/15E148 Safari/604.1";
				byte[] bytes = Encoding.UTF8.GetBytes(parm);
				Stream requestStream = req.GetRequestStream();
				requestStream.Write(bytes, 0, bytes.Length);
				requestStream.Close();
				requestStream.Dispose();
				HttpWebResponse httpWebResponse = (HttpWebResponse)req.GetResponse();
				string text = httpWebResponse.CharacterSet;
				if (string.IsNullOrEmpty(text))
				{
					text = "UTF-8";
				}
				if (httpWebResponse.ContentEncoding.ToLower().Contains("gzip"))
				{
					GZipStream gZipStream = new GZipStream(httpWebResponse.GetResponseStream(), CompressionMode.Decompress);
					using (StreamReader streamReader = new StreamReader(gZipStream, Encoding.GetEncoding(text)))
					{
						result = streamReader.ReadToEnd();
					}
					gZipStream.Close();
					gZipStream.Dispose();
				}
				else
				{
					Encoding encoding = Encoding.GetEncoding(text);
					result = ReadResponse(httpWebResponse, encoding);
				}
			}
			catch (WebException ex)
			{
				try
				{
					HttpWebResponse httpWebResponse2 = (HttpWebResponse)ex.Response;
					string text2 = "";
					if (httpWebResponse2.StatusCode == HttpStatusCode.BadRequest)
					{
						using (Stream stream = httpWebResponse2.GetResponseStream())
						{
							using (StreamReader streamReader2 = new StreamReader(stream))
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
		/// Sends the string body on a request whose headers the caller has set entirely. Nothing is
		/// set on req before its stream is opened, so ContentType, Method and all other properties
		/// must already be in place.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string PostDataPiFa(HttpWebRequest req, string parm)
		{
			string result = "";
			try
			{
				byte[] bytes = Encoding.UTF8.GetBytes(parm);
				Stream requestStream = req.GetRequestStream();
				requestStream.Write(bytes, 0, bytes.Length);
				requestStream.Close();
				requestStream.Dispose();
				HttpWebResponse httpWebResponse = (HttpWebResponse)req.GetResponse();
				string text = httpWebResponse.CharacterSet;
				if (string.IsNullOrEmpty(text))
				{
					text = "UTF-8";
				}
				if (httpWebResponse.ContentEncoding.ToLower().Contains("gzip"))
				{
					GZipStream gZipStream = new GZipStream(httpWebResponse.GetResponseStream(), CompressionMode.Decompress);
					using (StreamReader streamReader = new StreamReader(gZipStream, Encoding.GetEncoding(text)))
					{
						result = streamReader.ReadToEnd();
					}
					gZipStream.Close();
					gZipStream.Dispose();
				}
				else
				{
					Encoding encoding = Encoding.GetEncoding(text);
					result = ReadResponse(httpWebResponse, encoding);
				}
			}
			catch (WebException ex)
			{
				try
				{
					HttpWebResponse httpWebResponse2 = (HttpWebResponse)ex.Response;
					string text2 = "";
					if (httpWebResponse2.StatusCode == HttpStatusCode.BadRequest)
					{
						using (Stream stream = httpWebResponse2.GetResponseStream())
						{
							using (StreamReader streamReader2 = new StreamReader(stream))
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
		/// Runs a request the caller built and returns the body decoded as UTF-16, with every CRLF
		/// pair, space and tab removed; a lone LF stays. For example "a b\r\n\tc" becomes "abc".
		/// Spaces inside values are removed as well.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetDate(HttpWebRequest httpRequest)
		{
			HttpWebResponse httpWebResponse = null;
			try
			{
				httpWebResponse = (HttpWebResponse)httpRequest.GetResponse();
				// The response's charset header is ignored and the body is always decoded as
				// UTF-16; GetDateUTF8 is the same method with UTF-8.
				StreamReader streamReader = new StreamReader(stream: httpWebResponse.GetResponseStream(), encoding: Encoding.GetEncoding("UTF-16"));
				string result = streamReader.ReadToEnd()
					.Replace("\r\n", "")
					.Replace(" ", "")
					.Replace("\t", "");
				streamReader.Close();
				return result;
			}
			catch (WebException ex)
			{
				HttpWebResponse httpWebResponse2 = (HttpWebResponse)ex.Response;
				string text = "";
				// For 400 and 403 the server's error body is returned as sent, with whitespace
				// kept. When no response exists (a timeout or a name-resolution failure) or for
				// any other status, the exception message is returned.
				if (httpWebResponse2 != null && (httpWebResponse2.StatusCode == HttpStatusCode.BadRequest || httpWebResponse2.StatusCode == HttpStatusCode.Forbidden))
				{
					using (Stream stream = httpWebResponse2.GetResponseStream())
					{
						using (StreamReader streamReader2 = new StreamReader(stream))
						{
							text = streamReader2.ReadToEnd();
						}
					}
				}
				if (!string.IsNullOrEmpty(text))
				{
					return text;
				}
				return ex.Message;
			}
			finally
			{
				// This runs after the return value has already been computed, so aborting the
				// request and closing the response do not change the result. The null-conditional
				// calls cover a failure before the response existed.
				httpRequest?.Abort();
				httpWebResponse?.Close();
				GC.Collect();
			}
		}

		/// <summary>
		/// Identical to GetDate, except that the body is decoded as UTF-8.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetDateUTF8(HttpWebRequest httpRequest)
		{
			HttpWebResponse httpWebResponse = null;
			try
			{
				httpWebResponse = (HttpWebResponse)httpRequest.GetResponse();
				StreamReader streamReader = new StreamReader(stream: httpWebResponse.GetResponseStream(), encoding: Encoding.GetEncoding("UTF-8"));
				string result = streamReader.ReadToEnd()
					.Replace("\r\n", "")
					.Replace(" ", "")
					.Replace("\t", "");
				streamReader.Close();
				return result;
			}
			catch (WebException ex)
			{
				HttpWebResponse httpWebResponse2 = (HttpWebResponse)ex.Response;
				string text = "";
				if (httpWebResponse2 != null && (httpWebResponse2.StatusCode == HttpStatusCode.BadRequest || httpWebResponse2.StatusCode == HttpStatusCode.Forbidden))
				{
					using (Stream stream = httpWebResponse2.GetResponseStream())
					{
						using (StreamReader streamReader2 = new StreamReader(stream))
						{
							text = streamReader2.ReadToEnd();
						}
					}
				}
				if (!string.IsNullOrEmpty(text))
				{
					return text;
				}
				return ex.Message;
			}
			finally
			{
				httpRequest?.Abort();
				httpWebResponse?.Close();
				GC.Collect();
			}
		}

		/// <summary>
		/// Uploads a string body with WebClient to the fixed upload URL written below. The Cookie
		/// header is added only when cookie is non-empty, and the response bytes are decoded as
		/// UTF-8.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string PostDataByWebClient(HttpWebRequest req, string parm, string cookie)
		{
			string result = "";
			try
			{
				// Encoding.Default depends on the platform (on .NET Framework it is the system
				// ANSI code page), so non-ASCII characters in parm are encoded with it and not
				// with UTF-8.
				byte[] bytes = Encoding.Default.GetBytes(parm);
				WebClient webClient = new WebClient();
				// WebClient.Encoding affects only WebClient's string-based methods. UploadData
				// returns raw bytes, which are decoded explicitly below.
				webClient.Encoding = Encoding.GetEncoding("UTF-8");
				webClient.Headers.Add(HttpRequestHeader.ContentType, "application/json;charset=utf-8");
				if (!string.IsNullOrEmpty(cookie))
				{
					webClient.Headers.Add(HttpRequestHeader.Cookie, cookie);
				}
				byte[] bytes2 = webClient.UploadData("https://api.pinduoduo.com/api/galen/image/upload/base64", "POST", bytes);
				result = Encoding.UTF8.GetString(bytes2);
			}
			catch (WebException ex)
			{
				try
				{
					HttpWebResponse httpWebResponse = (HttpWebResponse)ex.Response;
					string text = "";
					if (httpWebResponse.StatusCode == HttpStatusCode.BadRequest)
					{
						using (Stream stream = httpWebResponse.GetResponseStream())
						{
							using (StreamReader streamReader = new StreamReader(stream))
							{
								text = streamReader.ReadToEnd();
							}
						}
					}
					if (!string.IsNullOrEmpty(text))
					{
						return text;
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
		/// Does the same read-and-strip as GetDateUTF8, but every failure, including an error
		/// status, returns "". An empty result therefore cannot be told apart from an empty body.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetDateByUTF8(HttpWebRequest httpRequest)
		{
			HttpWebResponse httpWebResponse = null;
			try
			{
				httpWebResponse = (HttpWebResponse)httpRequest.GetResponse();
				StreamReader streamReader = new StreamReader(stream: httpWebResponse.GetResponseStream(), encoding: Encoding.GetEncoding("UTF-8"));
				string result = streamReader.ReadToEnd()
					.Replace("\r\n", "")
					.Replace(" ", "")
					.Replace("\t", "");
				streamReader.Close();
				return result;
			}
			catch
			{
				return "";
			}
			finally
			{
				httpRequest?.Abort();
				httpWebResponse?.Close();
				GC.Collect();
			}
		}

		/// <summary>
		/// Posts a JSON object of string values with settings for long uploads: keep-alive, no
		/// Expect: 100-continue and a 300000 ms (five-minute) timeout covering both
		/// GetRequestStream and GetResponse. Before sending it sleeps one second, blocking the
		/// calling thread, and it decompresses gzip responses.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string PostDateUploadPic(HttpWebRequest req, IDictionary<string, string> parameters)
		{
			string result = "";
			string text = "";
			try
			{
				// This is process-wide: it raises the per-host connection limit for ServicePoints
				// created after this point, which affects every later request in the process.
				ServicePointManager.DefaultConnectionLimit = 200;
				req.ContentType = "application/json";
				req.Accept = "application/json, text/javascript";
				req.Headers.Add(HttpRequestHeader.AcceptEncoding, "gzip, deflate, br");
				req.Headers.Add(HttpRequestHeader.AcceptLanguage, "zh-CN,zh;q=0.9");
				req.Headers.Add("Sec-Fetch-Mode", "cors");
				req.Referer = "https://fxg.jinritemai.com/ffa/g/list";
				req.Timeout = 300000;
				req.KeepAlive = true;
				// With Expect100Continue off, the body is sent at once and the server's 100
				// Continue reply is not awaited.
				req.ServicePoint.Expect100Continue = false;
				string s = BuildQuery0(parameters);
				req.ProtocolVersion = HttpVersion.Version11;
				byte[] bytes = Encoding.UTF8.GetBytes(s);
				GC.Collect();
				Thread.Sleep(1000);
				Stream requestStream = req.GetRequestStream();
				requestStream.Write(bytes, 0, bytes.Length);
				requestStream.Close();
				requestStream.Dispose();
				HttpWebResponse httpWebResponse = (HttpWebResponse)req.GetResponse();
				string characterSet = httpWebResponse.CharacterSet;
				if (string.IsNullOrEmpty(characterSet))
				{
					characterSet = "UTF-8";
				}
				// Kept so the catch can put it in front of the error message, as in "gzip"
				// followed by the message for a decompression failure. It is still empty when the
				// failure happens before a response arrives.
				text = httpWebResponse.ContentEncoding.ToLower();
				if (httpWebResponse.ContentEncoding.ToLower().Contains("gzip"))
				{
					GZipStream gZipStream = new GZipStream(httpWebResponse.GetResponseStream(), CompressionMode.Decompress);
					using (StreamReader streamReader = new StreamReader(gZipStream, Encoding.GetEncoding(characterSet)))
					{
						result = streamReader.ReadToEnd();
						streamReader.Close();
						streamReader.Dispose();
					}
					gZipStream.Close();
					gZipStream.Dispose();
				}
				else
				{
					Encoding encoding = Encoding.GetEncoding(characterSet);
					result = ReadResponse(httpWebResponse, encoding);
				}
				if (httpWebResponse != null)
				{
					httpWebResponse.Close();
				}
				// The abort runs after the body has been read and the response closed, so result
				// is already complete.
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
		/// Builds a flat JSON object in which every value is a JSON string. Backslashes and double
		/// quotes in values are escaped, null values become empty strings, and keys are written
		/// without escaping. For example, a = x"y and b = null give {"a":"x\"y","b":""}, and an
		/// empty dictionary gives {}.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string BuildQuery0(IDictionary<string, string> parameters)
		{
			GC.Collect();
			string text = "{";
			foreach (string key in parameters.Keys)
			{
				// Backslashes must be escaped before quotes. In the other order, the backslash
				// added in front of a quote would itself be doubled.
				text = text + "\"" + key + "\":\"" + (parameters[key] ?? "").Replace("\\", "\\\\").Replace("\"", "\\\"") + "\",";
			}
			// Removes the comma after the last pair. Trim would also strip a leading comma, but
			// the text starts with "{", so only the trailing comma is affected.
			text = text.Trim(',');
			return text + "}";
		}

		/// <summary>
		/// Builds a JSON object with each value inserted without quotes or escaping, so every value
		/// must already be valid JSON text. For example, id = "5", name = "\"a\"" and on = "true"
		/// give {"id":5,"name":"a","on":true}. Pairs appear in the dictionary's enumeration order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string BuildQueryOffSale(IDictionary<string, string> parameters)
		{
			string text = "{";
			foreach (string key in parameters.Keys)
			{
				text = text + "\"" + key + "\":" + parameters[key] + ",";
			}
			text = text.Trim(',');
			return text + "}";
		}

		/// <summary>
		/// Builds an application/x-www-form-urlencoded body. Pairs with a null or empty key or
		/// value are skipped, keys are written unencoded, and values are UTF-8 URL-encoded with
		/// spaces as "+". For example, a = "1 2", b = "" and c = "x&amp;y" give
		/// "a=1+2&amp;c=x%26y". Any exception yields "", which callers then send as an empty body.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string BuildQuery(IDictionary<string, string> parameters)
		{
			try
			{
				StringBuilder stringBuilder = new StringBuilder();
				// Records whether a pair has been written yet, so "&" appears only between written
				// pairs and never before the first one, even when earlier pairs were skipped.
				bool flag = false;
				foreach (KeyValuePair<string, string> parameter in parameters)
				{
					string key = parameter.Key;
					string value = parameter.Value;
					if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
					{
						if (flag)
						{
							stringBuilder.Append("&");
						}
						stringBuilder.Append(key);
						stringBuilder.Append("=");
						string s = null;
						try
						{
							// If HttpUtility.UrlEncode throws, Uri.EscapeDataString is used
							// instead; it encodes spaces as %20, not "+".
							s = HttpUtility.UrlEncode(value, Encoding.UTF8);
						}
						catch
						{
							s = Uri.EscapeDataString(value);
						}
						stringBuilder.Append(s);
						flag = true;
					}
				}
				return stringBuilder.ToString();
			}
			catch
			{
				return "";
			}
			finally
			{
				GC.Collect();
			}
		}

		/// <summary>
		/// Creates a request with keep-alive, a desktop browser user agent and a 10000 ms timeout
		/// that applies to GetRequestStream and GetResponse. Most methods here start from this
		/// request and then change its content type or timeout.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static HttpWebRequest GetWebRequest(string url, string method)
		{
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
			request.Timeout = 10000;
			request.Method = method;
			request.KeepAlive = true;
			request.UserAgent = "Mozilla/5.0 (Windows NT 10.0; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/80.0.3987.87 Safari/537.36";
			return request;
		}

		/// <summary>
		/// Like GetWebRequest, but with a JSON content type, a mobile browser user agent and no
		/// timeout set, so the framework default of 100 seconds applies.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static HttpWebRequest GetuploadWebRequest(string url, string method)
		{
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
			request.ContentType = "application/json";
			request.Method = method;
			request.KeepAlive = true;
			request.UserAgent = "Mozilla/5.0 (iPhone; CPU iPhone OS 13_3_1 like Mac OS X) AppleWebKit/605.1.15 (KHTML, like Gecko) Version/13.0.5 Mobile/15E148 Safari/604.1";
			return request;
		}

		/// <summary>
		/// Reads the whole body with the given encoding, then closes the reader, the stream and the
		/// response in finally whether or not the read succeeded, so the body cannot be read again
		/// afterwards. Exceptions are not caught here and go on to the caller's handler.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string ReadResponse(HttpWebResponse response, Encoding encoding)
		{
			Stream stream = null;
			StreamReader streamReader = null;
			try
			{
				stream = response.GetResponseStream();
				streamReader = new StreamReader(stream, encoding);
				return streamReader.ReadToEnd();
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
		}

		/// <summary>
		/// Builds a multipart/form-data body in memory, sends it and returns the response decoded
		/// with encoding, or with UTF-8 when encoding is null. Building the body first lets
		/// ContentLength be set to its exact size. Any failure returns "".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string PostForm(string url, List<FormItemModel> formItems, CookieContainer cookieContainer, string refererUrl, Encoding encoding, int timeOut)
		{
			MemoryStream memoryStream = null;
			try
			{
				HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
				httpWebRequest.Method = "POST";
				httpWebRequest.Timeout = timeOut;
				httpWebRequest.Accept = "*/*";
				httpWebRequest.KeepAlive = true;
				httpWebRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 8.00; Windows NT 5.1; Trident/4.0; .NET4.0C; .NET4.0E; QQBrowser/7.0.3698.400)";
				if (!string.IsNullOrEmpty(refererUrl))
				{
					httpWebRequest.Referer = refererUrl;
				}
				if (cookieContainer != null)
				{
					httpWebRequest.CookieContainer = cookieContainer;
				}
				// The boundary is a run of dashes followed by the current ticks in hex. Ticks
				// advance between calls, so calls made at different ticks use different
				// boundaries.
				string text = "---------------------------" + DateTime.Now.Ticks.ToString("x");
				httpWebRequest.ContentType = string.Format("multipart/form-data; boundary={0}", text);
				memoryStream = new MemoryStream();
				if (formItems != null && formItems.Count > 0)
				{
					string text2 = "--" + text + "\r\nContent-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type: application/octet-stream\r\n\r\n";
					string text3 = "--" + text + "\r\nContent-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}\r\n";
					foreach (FormItemModel formItem in formItems)
					{
						string text4 = null;
						// A text item carries its value and a trailing CRLF inside its header
						// block. A file item gets a header with its file name and
						// application/octet-stream, and its bytes follow.
						text4 = ((!formItem.IsFile) ? string.Format(text3, formItem.Key, formItem.Value) : string.Format(text2, formItem.Key, formItem.FileName));
						byte[] bytes = null;
						if (memoryStream.Length == 0)
						{
							bytes = Encoding.UTF8.GetBytes(text4);
						}
						else
						{
							bytes = Encoding.UTF8.GetBytes(text4);
						}
						memoryStream.Write(bytes, 0, bytes.Length);
						if (formItem.FileContent != null && formItem.FileContent.Length > 0)
						{
							// The using disposes the caller's FileContent stream, so a
							// FormItemModel's stream can be sent only once. The bytes are copied
							// in 1 KB chunks.
							using (Stream stream = formItem.FileContent)
							{
								byte[] array = new byte[1024];
								int count;
								while ((count = stream.Read(array, 0, array.Length)) != 0)
								{
									memoryStream.Write(array, 0, count);
								}
							}
						}
						// A file part gets a CRLF after its bytes, matching the CRLF the text
						// template already ends with, so every part ends before the next boundary
						// line.
						if (formItem.IsFile)
						{
							byte[] bytes3 = Encoding.UTF8.GetBytes("\r\n");
							memoryStream.Write(bytes3, 0, bytes3.Length);
						}
					}
					// The closing delimiter is the boundary with "--" before and after, written
					// once after all parts.
					byte[] bytes2 = Encoding.UTF8.GetBytes("--" + text + "--\r\n");
					memoryStream.Write(bytes2, 0, bytes2.Length);
				}
				else
				{
					// With no items the body stays empty and the content type becomes
					// form-urlencoded, so a zero-length POST is sent.
					httpWebRequest.ContentType = "application/x-www-form-urlencoded";
				}
				httpWebRequest.ContentLength = memoryStream.Length;
				if (memoryStream != null)
				{
					// The buffer is rewound to the start before it is copied into the request
					// stream in 1 KB chunks.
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
					// Replaces the response's cookie collection with the container's cookies for
					// the final response URI, which can differ from url after a redirect.
					httpWebResponse.Cookies = cookieContainer.GetCookies(httpWebResponse.ResponseUri);
				}
				using (Stream stream2 = httpWebResponse.GetResponseStream())
				{
					using (StreamReader streamReader = new StreamReader(stream2, encoding ?? Encoding.UTF8))
					{
						return streamReader.ReadToEnd();
					}
				}
			}
			catch
			{
				// On failure the buffer is closed and "" returned, so a failed request and an
				// empty reply look the same to the caller.
				memoryStream?.Close();
				return "";
			}
			finally
			{
				GC.Collect();
			}
		}

		/// <summary>
		/// Writes param as UTF-8 to a request the caller configured, method included, and reads the
		/// reply line by line. The lines are rejoined with CRLF, so "a\nb" comes back as
		/// "a\r\nb\r\n": every line ending becomes CRLF and a non-empty body always ends with one.
		/// Any failure returns "".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string PUTMoths(HttpWebRequest request, string param)
		{
			try
			{
				string s = param;
				byte[] bytes = Encoding.UTF8.GetBytes(s);
				// ContentLength must be set before the request stream is opened, and it must be
				// the byte count, not the character count; the two differ for non-ASCII text.
				request.ContentLength = bytes.Length;
				Stream requestStream = request.GetRequestStream();
				requestStream.Write(bytes, 0, bytes.Length);
				requestStream.Close();
				Stream responseStream = ((HttpWebResponse)request.GetResponse()).GetResponseStream();
				string text = "";
				string text2 = "";
				StreamReader streamReader = new StreamReader(responseStream, Encoding.UTF8);
				while ((text = streamReader.ReadLine()) != null)
				{
					text2 = text2 + text + "\r\n";
				}
				return text2;
			}
			catch
			{
				return "";
			}
			finally
			{
				GC.Collect();
			}
		}

		/// <summary>
		/// Posts param as a JSON body to url and returns the reply with CRLF line endings, as
		/// PUTMoths does. Nothing is caught here, so network errors and non-success statuses throw
		/// to the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string PostMoths(string url, string param)
		{
			// When the URL contains any of the three host substrings, "&sszgpassword=" and the
			// current token are appended to param. The third substring also matches every URL that
			// the second one matches.
			if (url.IndexOf("open.pinduoduo.com") >= 0 || url.IndexOf("gw-api.pinduoduo.com") >= 0 || url.IndexOf("api.pinduoduo.com") >= 0)
			{
				param = param + "&sszgpassword=" + GetSszgpassword();
			}
			HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
			httpWebRequest.Method = "POST";
			httpWebRequest.ContentType = "application/json";
			string s = param;
			byte[] bytes = Encoding.UTF8.GetBytes(s);
			httpWebRequest.ContentLength = bytes.Length;
			Stream requestStream = httpWebRequest.GetRequestStream();
			requestStream.Write(bytes, 0, bytes.Length);
			requestStream.Close();
			Stream responseStream = ((HttpWebResponse)httpWebRequest.GetResponse()).GetResponseStream();
			string text = "";
			string text2 = "";
			StreamReader streamReader = new StreamReader(responseStream, Encoding.UTF8);
			while ((text = streamReader.ReadLine()) != null)
			{
				text2 = text2 + text + "\r\n";
			}
			return text2;
		}

		/// <summary>
		/// Same as PUTMoths for a request the caller built, but without a catch, so failures throw
		/// to the caller and "" is never returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string PostMoths(HttpWebRequest request, string param)
		{
			string s = param;
			byte[] bytes = Encoding.UTF8.GetBytes(s);
			request.ContentLength = bytes.Length;
			Stream requestStream = request.GetRequestStream();
			requestStream.Write(bytes, 0, bytes.Length);
			requestStream.Close();
			Stream responseStream = ((HttpWebResponse)request.GetResponse()).GetResponseStream();
			string text = "";
			string text2 = "";
			StreamReader streamReader = new StreamReader(responseStream, Encoding.UTF8);
			while ((text = streamReader.ReadLine()) != null)
			{
				text2 = text2 + text + "\r\n";
			}
			return text2;
		}

		/// <summary>
		/// Posts a JSON string with the same headers as PostData but without gzip handling, and
		/// returns the decoded body. On WebException it checks that a response exists before
		/// reading its status, then returns the 400 body if there is one and otherwise the
		/// exception message.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string PostUpdateItem(HttpWebRequest req, string param)
		{
			try
			{
				req.ContentType = "application/json";
				req.Accept = "*/*";
				req.Headers.Add(HttpRequestHeader.AcceptEncoding, "gzip, deflate, br");
				req.Headers.Add(HttpRequestHeader.AcceptLanguage, "zh-CN,zh;q=0.9");
				req.Headers.Add("Sec-Fetch-Mode", "cors");
				req.Referer = "https://fxg.jinritemai.com/ffa/g/list";
				req.ProtocolVersion = HttpVersion.Version11;
				req.UserAgent = "Mozilla/5.0 (iPhone; CPU iPhone OS 13_3_1 like Mac OS X) AppleWebKit/605.1.15 (KHTML, like Gecko) Version/13.0.5 Mobile/15E148 Safari/604.1";
				byte[] bytes = Encoding.UTF8.GetBytes(param);
				Stream requestStream = req.GetRequestStream();
				requestStream.Write(bytes, 0, bytes.Length);
				requestStream.Close();
				requestStream.Dispose();
				HttpWebResponse httpWebResponse = (HttpWebResponse)req.GetResponse();
				string characterSet = httpWebResponse.CharacterSet;
				if (string.IsNullOrEmpty(characterSet))
				{
					characterSet = "UTF-8";
				}
				Encoding encoding = Encoding.GetEncoding(characterSet);
				return ReadResponse(httpWebResponse, encoding);
			}
			catch (WebException ex)
			{
				HttpWebResponse httpWebResponse2 = (HttpWebResponse)ex.Response;
				string text = "";
				if (httpWebResponse2 != null && httpWebResponse2.StatusCode == HttpStatusCode.BadRequest)
				{
					using (Stream stream = httpWebResponse2.GetResponseStream())
					{
						using (StreamReader streamReader = new StreamReader(stream))
						{
							text = streamReader.ReadToEnd();
						}
					}
				}
				if (!string.IsNullOrEmpty(text))
				{
					return text;
				}
				return ex.Message;
			}
			finally
			{
				GC.Collect();
			}
		}

		/// <summary>
		/// Uploads a local file together with text fields as multipart/form-data. The token field
		/// is added to the caller's textParams, so the dictionary is changed after the call, and
		/// Add throws ArgumentException if the dictionary already has that key. Later errors follow
		/// the rule of returning the 400 body if there is one, otherwise the exception message.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string PostVideo(string url, IDictionary<string, string> textParams, string path)
		{
			if (url.IndexOf("open.pinduoduo.com") >= 0 || url.IndexOf("gw-api.pinduoduo.com") >= 0 || url.IndexOf("api.pinduoduo.com") >= 0)
			{
				textParams.Add("sszgpassword", GetSszgpassword());
			}
			string result = "";
			try
			{
				// The boundary is the current ticks in hex, with no dashes in front.
				string text = DateTime.Now.Ticks.ToString("x");
				HttpWebRequest webRequest = GetWebRequest(url, "POST");
				webRequest.ContentType = "multipart/form-data; boundary=" + text;
				Stream requestStream = webRequest.GetRequestStream();
				byte[] bytes = Encoding.UTF8.GetBytes("--" + text + "\r\n");
				byte[] bytes2 = Encoding.UTF8.GetBytes("\r\n--" + text + "--\r\n");
				string format = "Content-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}\r\n";
				foreach (KeyValuePair<string, string> textParam in textParams)
				{
					string s = string.Format(format, textParam.Key, textParam.Value);
					byte[] bytes3 = Encoding.UTF8.GetBytes(s);
					// Each text part is written as the boundary line followed by its header, its
					// value and a CRLF.
					requestStream.Write(bytes, 0, bytes.Length);
					requestStream.Write(bytes3, 0, bytes3.Length);
				}
				string format2 = "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type: {2}\r\n\r\n";
				string fileName = Path.GetFileName(path);
				// The file part is always named "upload" with content type image/pjpeg, whatever
				// the file contains.
				string s3 = string.Format(format2, "upload", fileName, "image/pjpeg");
				byte[] bytes4 = Encoding.UTF8.GetBytes(s3);
				// GetFileData loads the whole file into memory before any of it is written to the
				// request.
				byte[] fileData = GetFileData(path);
				requestStream.Write(bytes, 0, bytes.Length);
				requestStream.Write(bytes4, 0, bytes4.Length);
				requestStream.Write(fileData, 0, fileData.Length);
				// The closing delimiter starts with CRLF because the file bytes do not end with
				// one, and the delimiter needs a line break in front of it.
				requestStream.Write(bytes2, 0, bytes2.Length);
				requestStream.Close();
				requestStream.Dispose();
				HttpWebResponse httpWebResponse = (HttpWebResponse)webRequest.GetResponse();
				string characterSet = httpWebResponse.CharacterSet;
				if (string.IsNullOrEmpty(characterSet))
				{
					characterSet = "UTF-8";
				}
				if (httpWebResponse.ContentEncoding.ToLower().Contains("gzip"))
				{
					GZipStream gZipStream = new GZipStream(httpWebResponse.GetResponseStream(), CompressionMode.Decompress);
					using (StreamReader streamReader = new StreamReader(gZipStream, Encoding.GetEncoding(characterSet)))
					{
						result = streamReader.ReadToEnd();
					}
					gZipStream.Close();
					gZipStream.Dispose();
				}
				else
				{
					Encoding encoding = Encoding.GetEncoding(characterSet);
					result = ReadResponse(httpWebResponse, encoding);
				}
			}
			catch (WebException ex)
			{
				try
				{
					HttpWebResponse httpWebResponse2 = (HttpWebResponse)ex.Response;
					string text2 = "";
					if (httpWebResponse2.StatusCode == HttpStatusCode.BadRequest)
					{
						using (Stream stream = httpWebResponse2.GetResponseStream())
						{
							using (StreamReader streamReader2 = new StreamReader(stream))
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
		/// Sends only the text fields, the added token included, as multipart/form-data; no file
		/// part is written. Response and error handling are the same as in PostVideo.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string PostVideoNew(string url, IDictionary<string, string> textParams, Request.pddGoodsVideoUploadRequest reqVideo)
		{
			if (url.IndexOf("open.pinduoduo.com") >= 0 || url.IndexOf("gw-api.pinduoduo.com") >= 0 || url.IndexOf("api.pinduoduo.com") >= 0)
			{
				textParams.Add("sszgpassword", GetSszgpassword());
			}
			string text = "";
			try
			{
				string text2 = DateTime.Now.Ticks.ToString("x");
				HttpWebRequest webRequest = GetWebRequest(url, "POST");
				webRequest.ContentType = "multipart/form-data; boundary=" + text2;
				Stream requestStream = webRequest.GetRequestStream();
				byte[] bytes = Encoding.UTF8.GetBytes("--" + text2 + "\r\n");
				// Unlike in PostVideo there is no leading CRLF, because the last part written is a
				// text part and its template already ends with CRLF.
				byte[] bytes2 = Encoding.UTF8.GetBytes("--" + text2 + "--\r\n");
				string format = "Content-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}\r\n";
				foreach (KeyValuePair<string, string> textParam in textParams)
				{
					string s = string.Format(format, textParam.Key, textParam.Value);
					byte[] bytes3 = Encoding.UTF8.GetBytes(s);
					requestStream.Write(bytes, 0, bytes.Length);
					requestStream.Write(bytes3, 0, bytes3.Length);
				}
				requestStream.Write(bytes2, 0, bytes2.Length);
				requestStream.Close();
				requestStream.Dispose();
				HttpWebResponse httpWebResponse = (HttpWebResponse)webRequest.GetResponse();
				string characterSet = httpWebResponse.CharacterSet;
				if (string.IsNullOrEmpty(characterSet))
				{
					characterSet = "UTF-8";
				}
				if (httpWebResponse.ContentEncoding.ToLower().Contains("gzip"))
				{
					GZipStream gZipStream = new GZipStream(httpWebResponse.GetResponseStream(), CompressionMode.Decompress);
					using (StreamReader streamReader = new StreamReader(gZipStream, Encoding.GetEncoding(characterSet)))
					{
						text = streamReader.ReadToEnd();
					}
					gZipStream.Close();
					gZipStream.Dispose();
				}
				else
				{
					Encoding encoding = Encoding.GetEncoding(characterSet);
					text = ReadResponse(httpWebResponse, encoding);
				}
			}
			catch (WebException ex)
			{
				try
				{
					HttpWebResponse httpWebResponse2 = (HttpWebResponse)ex.Response;
					string text2 = "";
					if (httpWebResponse2.StatusCode == HttpStatusCode.BadRequest)
					{
						using (Stream stream = httpWebResponse2.GetResponseStream())
						{
							using (StreamReader streamReader2 = new StreamReader(stream))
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
			return text;
		}

		/// <summary>
		/// Sends a file as form-urlencoded fields rather than as multipart. "path" holds the given
		/// path, "headers" a multipart part header for the file and "content" the file bytes. Both
		/// are encoded with HttpServerUtility.UrlTokenEncode: base64 using "-" and "_", with the
		/// padding count as a final digit, so the single byte 0x41 becomes "QQ2". All fields are
		/// added to the caller's dictionary, and any exception in the sending step is swallowed and
		/// "" returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string PostVideoToTrans(string url, IDictionary<string, string> textParams, string path)
		{
			if (url.IndexOf("open.pinduoduo.com") >= 0 || url.IndexOf("gw-api.pinduoduo.com") >= 0 || url.IndexOf("api.pinduoduo.com") >= 0)
			{
				textParams.Add("sszgpassword", GetSszgpassword());
			}
			textParams.Add("path", path);
			string format = "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type: {2}\r\n\r\n";
			string fileName = Path.GetFileName(path);
			string s2 = string.Format(format, "upload", fileName, "image/pjpeg");
			string value = HttpServerUtility.UrlTokenEncode(Encoding.UTF8.GetBytes(s2));
			textParams.Add("headers", value);
			byte[] array = null;
			// Only a path starting with "http:" is downloaded through GetWebData, which returns
			// the image re-encoded as BMP. Anything else, including an "https:" URL, is read as a
			// local file.
			array = ((!path.StartsWith("http:")) ? GetFileData(path) : GetWebData(path));
			string value2 = HttpServerUtility.UrlTokenEncode(array);
			textParams.Add("content", value2);
			string result = "";
			try
			{
				// Called before the request is created; what it changes is defined in PDDUtil.
				PDDUtil.SetCertificatePolicy();
				HttpWebRequest webRequest = GetWebRequest(url, "POST");
				webRequest.ContentType = "application/x-www-form-urlencoded";
				// BuildQuery skips empty values, so an empty "content" string would not be sent at
				// all.
				string s3 = BuildQuery(textParams);
				array = Encoding.UTF8.GetBytes(s3);
				Stream requestStream = webRequest.GetRequestStream();
				requestStream.Write(array, 0, array.Length);
				requestStream.Close();
				requestStream.Dispose();
				HttpWebResponse httpWebResponse = (HttpWebResponse)webRequest.GetResponse();
				string characterSet = httpWebResponse.CharacterSet;
				if (string.IsNullOrEmpty(characterSet))
				{
					characterSet = "UTF-8";
				}
				Encoding encoding = Encoding.GetEncoding(characterSet);
				result = ReadResponse(httpWebResponse, encoding);
			}
			catch (Exception)
			{
			}
			return result;
		}

		/// <summary>
		/// Uploads text fields plus one image as multipart/form-data, with Timeout and
		/// ReadWriteTimeout both set to 300000 ms. The image comes from GetWebData when imagePath
		/// starts with "http:" or "https:", and from GetFileData otherwise. Unlike PostVideo,
		/// textParams is not changed and no token is added.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string PostImage(string url, IDictionary<string, string> textParams, string imagePath)
		{
			string result = "";
			try
			{
				string text = DateTime.Now.Ticks.ToString("x");
				HttpWebRequest webRequest = GetWebRequest(url, "POST");
				webRequest.ContentType = "multipart/form-data; boundary=" + text;
				webRequest.Timeout = 300000;
				webRequest.ReadWriteTimeout = 300000;
				Stream requestStream = webRequest.GetRequestStream();
				byte[] bytes = Encoding.UTF8.GetBytes("--" + text + "\r\n");
				byte[] bytes2 = Encoding.UTF8.GetBytes("\r\n--" + text + "--\r\n");
				string format = "Content-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}\r\n";
				foreach (KeyValuePair<string, string> textParam in textParams)
				{
					string s = string.Format(format, textParam.Key, textParam.Value);
					byte[] bytes3 = Encoding.UTF8.GetBytes(s);
					requestStream.Write(bytes, 0, bytes.Length);
					requestStream.Write(bytes3, 0, bytes3.Length);
				}
				string format2 = "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type: {2}\r\n\r\n";
				string fileName = Path.GetFileName(imagePath);
				string s3 = string.Format(format2, "upload", fileName, "image/pjpeg");
				byte[] bytes4 = Encoding.UTF8.GetBytes(s3);
				byte[] array = null;
				array = ((!imagePath.StartsWith("http:") && !imagePath.StartsWith("https:")) ? GetFileData(imagePath) : GetWebData(imagePath));
				requestStream.Write(bytes, 0, bytes.Length);
				requestStream.Write(bytes4, 0, bytes4.Length);
				requestStream.Write(array, 0, array.Length);
				requestStream.Write(bytes2, 0, bytes2.Length);
				requestStream.Close();
				requestStream.Dispose();
				HttpWebResponse httpWebResponse = (HttpWebResponse)webRequest.GetResponse();
				string characterSet = httpWebResponse.CharacterSet;
				if (string.IsNullOrEmpty(characterSet))
				{
					characterSet = "UTF-8";
				}
				if (httpWebResponse.ContentEncoding.ToLower().Contains("gzip"))
				{
					GZipStream gZipStream = new GZipStream(httpWebResponse.GetResponseStream(), CompressionMode.Decompress);
					using (StreamReader streamReader = new StreamReader(gZipStream, Encoding.GetEncoding(characterSet)))
					{
						result = streamReader.ReadToEnd();
					}
					gZipStream.Close();
					gZipStream.Dispose();
				}
				else
				{
					Encoding encoding = Encoding.GetEncoding(characterSet);
					result = ReadResponse(httpWebResponse, encoding);
				}
			}
			catch (WebException ex)
			{
				try
				{
					HttpWebResponse httpWebResponse2 = (HttpWebResponse)ex.Response;
					string text2 = "";
					if (httpWebResponse2.StatusCode == HttpStatusCode.BadRequest)
					{
						using (Stream stream = httpWebResponse2.GetResponseStream())
						{
							using (StreamReader streamReader2 = new StreamReader(stream))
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
		/// Sends only the text fields and the added token as multipart/form-data, using
		/// GetWebRequest's 10-second timeout. The body and the response handling are the same as in
		/// PostVideoNew.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string PostImageNew001(string url, IDictionary<string, string> textParams, Request.pddGoodsFilespaceImageUploadRequest reqImg)
		{
			if (url.IndexOf("open.pinduoduo.com") >= 0 || url.IndexOf("gw-api.pinduoduo.com") >= 0 || url.IndexOf("api.pinduoduo.com") >= 0)
			{
				textParams.Add("sszgpassword", GetSszgpassword());
			}
			string result = "";
			try
			{
				string text = DateTime.Now.Ticks.ToString("x");
				HttpWebRequest webRequest = GetWebRequest(url, "POST");
				webRequest.ContentType = "multipart/form-data; boundary=" + text;
				Stream requestStream = webRequest.GetRequestStream();
				byte[] bytes = Encoding.UTF8.GetBytes("--" + text + "\r\n");
				byte[] bytes2 = Encoding.UTF8.GetBytes("--" + text + "--\r\n");
				string format = "Content-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}\r\n";
				foreach (KeyValuePair<string, string> textParam in textParams)
				{
					string s = string.Format(format, textParam.Key, textParam.Value);
					byte[] bytes3 = Encoding.UTF8.GetBytes(s);
					requestStream.Write(bytes, 0, bytes.Length);
					requestStream.Write(bytes3, 0, bytes3.Length);
				}
				requestStream.Write(bytes2, 0, bytes2.Length);
				requestStream.Close();
				requestStream.Dispose();
				HttpWebResponse httpWebResponse = (HttpWebResponse)webRequest.GetResponse();
				string characterSet = httpWebResponse.CharacterSet;
				if (string.IsNullOrEmpty(characterSet))
				{
					characterSet = "UTF-8";
				}
				if (httpWebResponse.ContentEncoding.ToLower().Contains("gzip"))
				{
					GZipStream gZipStream = new GZipStream(httpWebResponse.GetResponseStream(), CompressionMode.Decompress);
					using (StreamReader streamReader = new StreamReader(gZipStream, Encoding.GetEncoding(characterSet)))
					{
						result = streamReader.ReadToEnd();
					}
					gZipStream.Close();
					gZipStream.Dispose();
				}
				else
				{
					Encoding encoding = Encoding.GetEncoding(characterSet);
					result = ReadResponse(httpWebResponse, encoding);
				}
			}
			catch (WebException ex)
			{
				try
				{
					HttpWebResponse httpWebResponse2 = (HttpWebResponse)ex.Response;
					string text2 = "";
					if (httpWebResponse2.StatusCode == HttpStatusCode.BadRequest)
					{
						using (Stream stream = httpWebResponse2.GetResponseStream())
						{
							using (StreamReader streamReader2 = new StreamReader(stream))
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
		/// The same text-only multipart POST as PostImageNew001, with Timeout and ReadWriteTimeout
		/// raised to 300000 ms for large payloads.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string PostImageToTrans(string url, IDictionary<string, string> textParams, Request.pddGoodsFilespaceImageUploadRequest reqImg)
		{
			if (url.IndexOf("open.pinduoduo.com") >= 0 || url.IndexOf("gw-api.pinduoduo.com") >= 0 || url.IndexOf("api.pinduoduo.com") >= 0)
			{
				textParams.Add("sszgpassword", GetSszgpassword());
			}
			string result = "";
			try
			{
				string text = DateTime.Now.Ticks.ToString("x");
				HttpWebRequest webRequest = GetWebRequest(url, "POST");
				webRequest.ContentType = "multipart/form-data; boundary=" + text;
				webRequest.ReadWriteTimeout = 300000;
				webRequest.Timeout = 300000;
				Stream requestStream = webRequest.GetRequestStream();
				byte[] bytes = Encoding.UTF8.GetBytes("--" + text + "\r\n");
				byte[] bytes2 = Encoding.UTF8.GetBytes("--" + text + "--\r\n");
				string format = "Content-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}\r\n";
				foreach (KeyValuePair<string, string> textParam in textParams)
				{
					string s = string.Format(format, textParam.Key, textParam.Value);
					byte[] bytes3 = Encoding.UTF8.GetBytes(s);
					requestStream.Write(bytes, 0, bytes.Length);
					requestStream.Write(bytes3, 0, bytes3.Length);
				}
				requestStream.Write(bytes2, 0, bytes2.Length);
				requestStream.Close();
				requestStream.Dispose();
				HttpWebResponse httpWebResponse = (HttpWebResponse)webRequest.GetResponse();
				string characterSet = httpWebResponse.CharacterSet;
				if (string.IsNullOrEmpty(characterSet))
				{
					characterSet = "UTF-8";
				}
				if (httpWebResponse.ContentEncoding.ToLower().Contains("gzip"))
				{
					GZipStream gZipStream = new GZipStream(httpWebResponse.GetResponseStream(), CompressionMode.Decompress);
					using (StreamReader streamReader = new StreamReader(gZipStream, Encoding.GetEncoding(characterSet)))
					{
						result = streamReader.ReadToEnd();
					}
					gZipStream.Close();
					gZipStream.Dispose();
				}
				else
				{
					Encoding encoding = Encoding.GetEncoding(characterSet);
					result = ReadResponse(httpWebResponse, encoding);
				}
			}
			catch (WebException ex)
			{
				try
				{
					HttpWebResponse httpWebResponse2 = (HttpWebResponse)ex.Response;
					string text2 = "";
					if (httpWebResponse2.StatusCode == HttpStatusCode.BadRequest)
					{
						using (Stream stream = httpWebResponse2.GetResponseStream())
						{
							using (StreamReader streamReader2 = new StreamReader(stream))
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
		/// Sends the text fields and the token as multipart/form-data with a boundary of dashes
		/// plus ticks and a 120000 ms timeout. Nothing is caught, so network errors and non-success
		/// statuses throw to the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string PostImageNew(string url, IDictionary<string, string> textParams, Request.pddGoodsFilespaceImageUploadRequest reqImg)
		{
			if (url.IndexOf("open.pinduoduo.com") >= 0 || url.IndexOf("gw-api.pinduoduo.com") >= 0 || url.IndexOf("api.pinduoduo.com") >= 0)
			{
				textParams.Add("sszgpassword", GetSszgpassword());
			}
			string result = "";
			HttpWebRequest httpWebRequest = GetWebRequest(url, "POST");
			string text = "---------------------------" + DateTime.Now.Ticks.ToString("x");
			// The closing delimiter is encoded as ASCII. This gives the same bytes as UTF-8,
			// because the boundary holds only dashes and hex digits.
			byte[] bytes = Encoding.ASCII.GetBytes(string.Format("--{0}--\r\n", text));
			httpWebRequest.Method = "POST";
			httpWebRequest.Timeout = 120000;
			httpWebRequest.ContentType = "multipart/form-data; boundary=" + text;
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("--");
			stringBuilder.Append(text);
			stringBuilder.Append(Environment.NewLine);
			stringBuilder.Append("Content-Disposition: form-data; name=\"");
			stringBuilder.Append("upload");
			stringBuilder.Append("\"; filename=\"");
			stringBuilder.Append("\"");
			stringBuilder.Append(Environment.NewLine);
			stringBuilder.Append("Content-Type: ");
			stringBuilder.Append("application/octet-stream");
			stringBuilder.Append(Environment.NewLine);
			stringBuilder.Append(Environment.NewLine);
			byte[] bytes2 = Encoding.UTF8.GetBytes(stringBuilder.ToString());
			Stream requestStream = httpWebRequest.GetRequestStream();
			string format = "Content-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}\r\n";
			foreach (KeyValuePair<string, string> textParam in textParams)
			{
				string s = string.Format(format, textParam.Key, textParam.Value);
				byte[] bytes3 = Encoding.UTF8.GetBytes(s);
				// Each text part gets its own boundary line. The template's trailing CRLF lets the
				// closing delimiter follow directly after the last part.
				byte[] bytes4 = Encoding.UTF8.GetBytes("--" + text + "\r\n");
				requestStream.Write(bytes4, 0, bytes4.Length);
				requestStream.Write(bytes3, 0, bytes3.Length);
			}
			requestStream.Write(bytes, 0, bytes.Length);
			requestStream.Close();
			HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
			string characterSet = httpWebResponse.CharacterSet;
			if (string.IsNullOrEmpty(characterSet))
			{
				characterSet = "UTF-8";
			}
			if (httpWebResponse.ContentEncoding.ToLower().Contains("gzip"))
			{
				GZipStream gZipStream = new GZipStream(httpWebResponse.GetResponseStream(), CompressionMode.Decompress);
				using (StreamReader streamReader = new StreamReader(gZipStream, Encoding.GetEncoding(characterSet)))
				{
					result = streamReader.ReadToEnd();
				}
				gZipStream.Close();
				gZipStream.Dispose();
			}
			else
			{
				Encoding encoding = Encoding.GetEncoding(characterSet);
				result = ReadResponse(httpWebResponse, encoding);
			}
			return result;
		}

		/// <summary>
		/// The same field-encoding upload as PostVideoToTrans with a string path, applied to an
		/// image path. "path", "headers" and "content" are added to the caller's dictionary, and
		/// the sending step swallows errors and returns "".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string PostImageToTrans(string url, IDictionary<string, string> textParams, string imagePath)
		{
			if (url.IndexOf("open.pinduoduo.com") >= 0 || url.IndexOf("gw-api.pinduoduo.com") >= 0 || url.IndexOf("api.pinduoduo.com") >= 0)
			{
				textParams.Add("sszgpassword", GetSszgpassword());
			}
			textParams.Add("path", imagePath);
			string format = "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type: {2}\r\n\r\n";
			string fileName = Path.GetFileName(imagePath);
			string s2 = string.Format(format, "upload", fileName, "image/pjpeg");
			string value = HttpServerUtility.UrlTokenEncode(Encoding.UTF8.GetBytes(s2));
			textParams.Add("headers", value);
			byte[] array = null;
			array = ((!imagePath.StartsWith("http:")) ? GetFileData(imagePath) : GetWebData(imagePath));
			string value2 = HttpServerUtility.UrlTokenEncode(array);
			textParams.Add("content", value2);
			string result = "";
			try
			{
				PDDUtil.SetCertificatePolicy();
				HttpWebRequest webRequest = GetWebRequest(url, "POST");
				webRequest.ContentType = "application/x-www-form-urlencoded";
				string s3 = BuildQuery(textParams);
				array = Encoding.UTF8.GetBytes(s3);
				Stream requestStream = webRequest.GetRequestStream();
				requestStream.Write(array, 0, array.Length);
				requestStream.Close();
				requestStream.Dispose();
				HttpWebResponse httpWebResponse = (HttpWebResponse)webRequest.GetResponse();
				string characterSet = httpWebResponse.CharacterSet;
				if (string.IsNullOrEmpty(characterSet))
				{
					characterSet = "UTF-8";
				}
				Encoding encoding = Encoding.GetEncoding(characterSet);
				result = ReadResponse(httpWebResponse, encoding);
			}
			catch (Exception)
			{
			}
			return result;
		}

		/// <summary>
		/// A text-only multipart POST with Timeout and ReadWriteTimeout of 300000 ms, the same as
		/// PostImageToTrans with the request-object parameter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string PostVideoToTrans(string url, IDictionary<string, string> textParams, Request.pddGoodsVideoUploadRequest reqVideo)
		{
			if (url.IndexOf("open.pinduoduo.com") >= 0 || url.IndexOf("gw-api.pinduoduo.com") >= 0 || url.IndexOf("api.pinduoduo.com") >= 0)
			{
				textParams.Add("sszgpassword", GetSszgpassword());
			}
			string result = "";
			try
			{
				string text = DateTime.Now.Ticks.ToString("x");
				HttpWebRequest webRequest = GetWebRequest(url, "POST");
				webRequest.ContentType = "multipart/form-data; boundary=" + text;
				webRequest.ReadWriteTimeout = 300000;
				webRequest.Timeout = 300000;
				Stream requestStream = webRequest.GetRequestStream();
				byte[] bytes = Encoding.UTF8.GetBytes("--" + text + "\r\n");
				byte[] bytes2 = Encoding.UTF8.GetBytes("--" + text + "--\r\n");
				string format = "Content-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}\r\n";
				foreach (KeyValuePair<string, string> textParam in textParams)
				{
					string s = string.Format(format, textParam.Key, textParam.Value);
					byte[] bytes3 = Encoding.UTF8.GetBytes(s);
					requestStream.Write(bytes, 0, bytes.Length);
					requestStream.Write(bytes3, 0, bytes3.Length);
				}
				requestStream.Write(bytes2, 0, bytes2.Length);
				requestStream.Close();
				requestStream.Dispose();
				HttpWebResponse httpWebResponse = (HttpWebResponse)webRequest.GetResponse();
				string characterSet = httpWebResponse.CharacterSet;
				if (string.IsNullOrEmpty(characterSet))
				{
					characterSet = "UTF-8";
				}
				if (httpWebResponse.ContentEncoding.ToLower().Contains("gzip"))
				{
					GZipStream gZipStream = new GZipStream(httpWebResponse.GetResponseStream(), CompressionMode.Decompress);
					using (StreamReader streamReader = new StreamReader(gZipStream, Encoding.GetEncoding(characterSet)))
					{
						result = streamReader.ReadToEnd();
					}
					gZipStream.Close();
					gZipStream.Dispose();
				}
				else
				{
					Encoding encoding = Encoding.GetEncoding(characterSet);
					result = ReadResponse(httpWebResponse, encoding);
				}
			}
			catch (WebException ex)
			{
				try
				{
					HttpWebResponse httpWebResponse2 = (HttpWebResponse)ex.Response;
					string text2 = "";
					if (httpWebResponse2.StatusCode == HttpStatusCode.BadRequest)
					{
						using (Stream stream = httpWebResponse2.GetResponseStream())
						{
							using (StreamReader streamReader2 = new StreamReader(stream))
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
		/// Reads a whole file into a byte array. With FileMode.OpenOrCreate and ReadWrite access, a
		/// missing file is created empty and an empty array is returned. The caller also needs
		/// write permission even though nothing is written.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected static byte[] AuthGetFileData(string fileUrl)
		{
			using (FileStream fileStream = new FileStream(fileUrl, FileMode.OpenOrCreate, FileAccess.ReadWrite))
			{
				byte[] array = new byte[fileStream.Length];
				using (BinaryReader binaryReader = new BinaryReader(fileStream))
				{
					// ReadBytes returns fewer bytes than asked for only at the end of the stream,
					// so the result is shorter than the array's original length if the file shrank
					// meanwhile.
					array = binaryReader.ReadBytes(array.Length);
					binaryReader.Close();
				}
				return array;
			}
		}

		/// <summary>
		/// Reads a whole file with read-only access. A missing or locked file throws from the
		/// FileStream constructor, which is outside the try, so that exception reaches the caller.
		/// A failure during Read returns null instead.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected static byte[] GetFileData(string fileUrl)
		{
			FileStream fileStream = new FileStream(fileUrl, FileMode.Open, FileAccess.Read);
			try
			{
				byte[] array = new byte[fileStream.Length];
				fileStream.Read(array, 0, (int)fileStream.Length);
				return array;
			}
			catch (Exception)
			{
				return null;
			}
			finally
			{
				if (fileStream != null)
				{
					fileStream.Close();
				}
			}
		}

		/// <summary>
		/// Downloads an image, decodes it with System.Drawing and re-encodes it as BMP, so the
		/// bytes returned are a BMP whatever format the server sent. Any failure, in the download
		/// or in the decoding, returns null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected static byte[] GetWebData(string imgPath)
		{
			try
			{
				Stream responseStream = ((HttpWebResponse)((HttpWebRequest)WebRequest.Create(imgPath)).GetResponse()).GetResponseStream();
				try
				{
					System.Drawing.Image image = System.Drawing.Image.FromStream(responseStream);
					byte[] array = null;
					if (!image.Equals(null))
					{
						using (MemoryStream memoryStream = new MemoryStream())
						{
							// BMP output is uncompressed, so the array can be much larger than the
							// downloaded file. For a 1000×1000 image stored at 32 bits per pixel,
							// the pixel data alone is 4,000,000 bytes.
							new Bitmap(image).Save(memoryStream, System.Drawing.Imaging.ImageFormat.Bmp);
							array = new byte[memoryStream.Length];
							memoryStream.Position = 0L;
							// The stream is rewound so that its whole content is copied into an
							// array of exactly its length.
							memoryStream.Read(array, 0, Convert.ToInt32(array.Length));
						}
					}
					return array;
				}
				catch (Exception)
				{
					return null;
				}
				finally
				{
					// The download stream is closed on every path, decoding failures included.
					if (responseStream != null)
					{
						responseStream.Close();
					}
				}
			}
			catch (Exception)
			{
				return null;
			}
		}
	}
}
