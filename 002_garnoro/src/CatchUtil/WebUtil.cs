using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace CatchUtil
{
    /// <summary>
    /// Plain HTTP for the catch libraries.
    /// </summary>
    public static class WebUtil
    {
        private const string UserAgent = "Mozilla/5.0 (Windows NT 10.0; Win64; x64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/120.0 Safari/537.36";

        /// <summary>
        /// The page at url as text (redirects followed, charset from the reply or the page's meta
        /// tag); "" when it cannot be had.
        /// </summary>
        public static string GetHttpResponse(string url)
        {
            return GetHttpResponse(url, null);
        }

        /// <summary>
        /// As GetHttpResponse(url), sending cookie as the Cookie header when given.
        /// </summary>
        internal static string GetHttpResponse(string url, string cookie)
        {
            try
            {
                HttpWebRequest request = CreateRequest(url);
                request.Method = "GET";
                if (!string.IsNullOrEmpty(cookie))
                {
                    request.Headers[HttpRequestHeader.Cookie] = cookie.Trim();
                }
                return ReadResponse(request);
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog("获取页面失败：" + url, ex);
                return "";
            }
        }

        /// <summary>
        /// POSTs fields as a form and returns the reply text; null when the request fails or the
        /// reply is not 2xx.
        /// </summary>
        internal static string PostForm(string url, NameValueCollection fields)
        {
            try
            {
                StringBuilder body = new StringBuilder();
                foreach (string key in fields.AllKeys)
                {
                    if (body.Length > 0)
                    {
                        body.Append('&');
                    }
                    body.Append(Uri.EscapeDataString(key)).Append('=').Append(Uri.EscapeDataString(fields[key] ?? ""));
                }
                byte[] data = Encoding.UTF8.GetBytes(body.ToString());
                HttpWebRequest request = CreateRequest(url);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded; charset=utf-8";
                request.ContentLength = data.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
                return ReadResponse(request);
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog("请求失败：" + url, ex);
                return null;
            }
        }

        /// <summary>
        /// The cookie a login saved beside the program (e.g. "tbcookie.txt"); null when none.
        /// </summary>
        internal static string ReadCookie(string fileName)
        {
            try
            {
                string file = CommonUtil.AppConfig.CurrentDomainDirectory + "\\" + fileName;
                return File.Exists(file) ? File.ReadAllText(file) : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static HttpWebRequest CreateRequest(string url)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.UserAgent = UserAgent;
            request.Accept = "text/html,application/json,*/*";
            request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            request.AllowAutoRedirect = true;
            request.Timeout = 20000;
            request.ReadWriteTimeout = 20000;
            return request;
        }

        private static string ReadResponse(HttpWebRequest request)
        {
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (Stream stream = response.GetResponseStream())
            using (MemoryStream buffer = new MemoryStream())
            {
                stream.CopyTo(buffer);
                byte[] bytes = buffer.ToArray();
                return GetEncoding(response.ContentType, bytes).GetString(bytes);
            }
        }

        private static Encoding GetEncoding(string contentType, byte[] bytes)
        {
            Match match = Regex.Match(contentType ?? "", @"charset=[""']?([\w-]+)", RegexOptions.IgnoreCase);
            if (!match.Success)
            {
                string head = Encoding.ASCII.GetString(bytes, 0, Math.Min(bytes.Length, 2048));
                match = Regex.Match(head, @"<meta[^>]+charset=[""']?([\w-]+)", RegexOptions.IgnoreCase);
            }
            if (match.Success)
            {
                try
                {
                    return Encoding.GetEncoding(match.Groups[1].Value);
                }
                catch (ArgumentException)
                {
                }
            }
            return Encoding.UTF8;
        }
    }
}
