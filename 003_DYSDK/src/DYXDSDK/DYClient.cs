/*
 * Sends signed calls to an HTTP API. Request parameters become a sorted JSON string, which is
 * combined with the app key, method, timestamp and sign method, passed with the app secret to
 * SignCommon.Sign, and form-posted to serverUrl plus the API name. The generic Execute parses the
 * reply into the request's response type and keeps the raw body, while the string overload returns
 * the raw body. Post and GetWebRequest build the HTTP call, BuildQuery form-encodes the fields and
 * GetResponseAsString reads and closes the response. The static helpers cover hashing, hex
 * encoding, number checks and Unicode-escape decoding.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using CommonUtil;
using DYXDSDK.Common;
using DYSDK.Common;
namespace DYXDSDK
{
    /// <summary>
    /// 抖店API Client
    /// </summary>
    public class DYClient
    {
        public const string APPKEY = "app_key";
        public const string METHOD = "method";
        public const string TIMESTAMP = "timestamp";
        public const string ACCESSTOKEN = "access_token";
        public const string SIGN = "sign";
        /// <summary>
        /// FORMAT_XML holds "json" and is the default format. Execute uses ParseToJson only when
        /// format equals this value; any other format goes to ParseToXml.
        /// </summary>
        public const string FORMAT_XML = "json";
        public const string PARAMJSON = "param_json";
        public const string V = "v";
        public const string SIGNMETHOD = "sign_method";
        /// <summary>
        /// Base URL; the API name from the request is appended to it.
        /// </summary>
        private string serverUrl;
        private string appSecret;
        private string appKey;
        private string format;
        private string accessToken;

        /// <summary>
        /// The format starts as FORMAT_XML, and the credentials are stored as given and reused by
        /// every call on this instance.
        /// </summary>
        public DYClient(string serverUrl, string appkey, string appsecret, string access_token)
        {
            this.serverUrl = "";
            this.format = FORMAT_XML;
            this.serverUrl = serverUrl;
            this.appKey = appkey;
            this.appSecret = appsecret;
            this.accessToken = access_token;
        }

        /// <summary>
        /// Runs the four-argument constructor first, then replaces the default format.
        /// </summary>
        public DYClient(string serverUrl, string appkey, string appsecret, string access_token, string format) : this(serverUrl, appkey, appsecret, access_token)
        {
            this.format = format;
        }

        /// <summary>
        /// Same as the overload below, with an empty file list.
        /// </summary>
        public T Execute<T>(IDYRequest<T> request) where T : DYResponse
        {
            return Execute(request, new string[0]);
        }

        public T Execute<T>(IDYRequest<T> request, string[] filePathArray) where T : DYResponse
        {
            //加入请求参数，最后请求时会加上业务参数集合中的参数一起请求
            var txtParams = new DYDictionary(request.GetParameters());
            var rsp = string.Empty;
            // param_json is the request's parameters as JSON with sorted keys, so the same
            // parameters always produce the same signed text.
            var param_json = BuildQueryJson(txtParams);

            // Local time, formatted with Constants.TIMEFORMAT.
            var timestamp = DateTime.Now.ToString(Constants.TIMEFORMAT); //时间戳
            Dictionary<string, string> sParaTemp =
                new Dictionary<string, string>();
                sParaTemp.Add(Constants.APPKEY, appKey);
                sParaTemp.Add(Constants.METHOD, request.GetMethod());
                sParaTemp.Add(Constants.PARAMJSON, param_json);
                sParaTemp.Add(Constants.TIMESTAMP, timestamp);
                sParaTemp.Add(Constants.SIGNMETHOD, "md5");
                // The sign covers only the five entries added so far. sign, access_token and v are
                // added afterwards, so they are sent but are not part of the signed input.
                var dy_sign = SignCommon.Sign(sParaTemp, appSecret);

                sParaTemp.Add(Constants.SIGN, dy_sign); //生成签名
                sParaTemp.Add(Constants.ACCESSTOKEN, accessToken);
                sParaTemp.Add(Constants.V, "2"); 

            var apiName = serverUrl + request.GetApiName();

            // When serverUrl contains either host checked here, the request goes to serverUrl
            // itself and the API name is not appended.
            if (serverUrl.IndexOf("paydev.yangkeduo.com") > -1 || serverUrl.IndexOf("pay.yangkeduo.com") > -1)
            {
                apiName = serverUrl;
            }

            // Post returns an empty string on any failure, so rsp can be empty here.
            rsp = Post(apiName, sParaTemp);

            T dyResponse;
            IDYParser parser = new DYParser();
            if (!FORMAT_XML.Equals(format))
            {
                dyResponse = parser.ParseToXml<T>(rsp);
            }
            else
            {
                dyResponse = parser.ParseToJson<T>(rsp);
            }

            // Body keeps the raw response text alongside the parsed fields.
            if (dyResponse != null)
            {
                dyResponse.Body = rsp;
            }
            return dyResponse;
        }

        /// <summary>
        /// Signs and posts caller-supplied JSON exactly as given, with the same fields and signing
        /// order as the generic Execute. It returns the raw response text without parsing, and
        /// serverUrl is always joined with apiName.
        /// </summary>
        public string Execute(string apiName, string method, string postJsonString)
        {
            var query = string.Empty;
            var timestamp = DateTime.Now.ToString(Constants.TIMEFORMAT); //时间戳
            Dictionary<string, string> sParaTemp =
                new Dictionary<string, string>();
            sParaTemp.Add(Constants.APPKEY, appKey);
            sParaTemp.Add(Constants.METHOD, method);
            sParaTemp.Add(Constants.PARAMJSON, postJsonString);
            sParaTemp.Add(Constants.TIMESTAMP, timestamp);
            sParaTemp.Add(Constants.SIGNMETHOD, "md5");
            
            var dy_sign = SignCommon.Sign(sParaTemp, appSecret);

            sParaTemp.Add(Constants.SIGN, dy_sign);//生成签名
            sParaTemp.Add(Constants.ACCESSTOKEN, accessToken);
            sParaTemp.Add(Constants.V, "2");

            var url = serverUrl + apiName;

            return Post(url, sParaTemp);
        }

        /// <summary>
        /// Writes each value as a JSON string with only double quotes escaped. Keys are sorted with
        /// List.Sort's default comparer. For example, {b: x"y, a: 1} becomes {"a":"1","b":"x\"y"}.
        /// </summary>
        public static string BuildQueryJson(IDictionary<string, string> parameters)
        {
            GC.Collect();
            string query = "{";
            List<string> keys = parameters.Keys.ToList();
            keys.Sort();
            foreach (string t in keys)
            {
                // && binds tighter than ||, so "sign" is always written raw, and
                // category_qualification_items is written raw only when its value starts with "{"
                // (an embedded JSON object).
                if (t == "sign" || parameters[t].StartsWith("{") && t == "category_qualification_items")
                {
                    query += "\"" + t + "\":" + parameters[t] + ",";
                }
                else
                {
                    query += "\"" + t + "\":\"" + parameters[t].Replace("\"", "\\\"") + "\",";
                }
            }
            // Removes the trailing comma; with no parameters the result is "{}".
            query = query.Trim(',');
            query += "}";
            return query;
        }

        /// <summary>
        /// Accepts only non-negative integers without leading zeros: "0" and "120" pass, while
        /// "012", "-1", "1.5" and null fail.
        /// </summary>
        public static bool IsNumber(string s)
        {
            if (string.IsNullOrEmpty(s)) { return false; }
            var regEx = new Regex(@"^(0|[1-9][0-9]*)$");
            return regEx.IsMatch(s);
        }

        /// <summary>
        /// Hashes the UTF-8 bytes of the text and returns them as lowercase hex.
        /// </summary>
        private static string Md5(string text)
        {
            var md5 = new MD5CryptoServiceProvider();
            var result = md5.ComputeHash(Encoding.UTF8.GetBytes(text));
            return BytesTohexString(result).ToLower();
        }

        /// <summary>
        /// Sorts parameters by ordinal key order, skips entries with an empty key or value, and
        /// joins each key with its value. The result is wrapped in the secret on both sides, then
        /// hashed with MD5Crypt and lowercased. Example: {b:"2", a:"1", c:""} with secret S hashes
        /// "Sa1b2S".
        /// </summary>
        public static string GetSignData(IDictionary<string, string> parameters, int type, string appsecret, int apiType = 0)
        {
            IEnumerator<KeyValuePair<string, string>> extraParamsIterator = new SortedDictionary<string, string>(parameters, StringComparer.Ordinal).GetEnumerator();
            var paramsSb = new StringBuilder();
            while (extraParamsIterator != null && extraParamsIterator.MoveNext())
            {
                var key = extraParamsIterator.Current.Key;
                var value = extraParamsIterator.Current.Value;
                if (!(string.IsNullOrEmpty(key) || string.IsNullOrEmpty(value)))
                {
                    paramsSb.Append(key).Append(value);
                }
            }

            var paramsStr = paramsSb.ToString();
            // The secret is added only when some parameter survived the filter.
            if (!string.IsNullOrEmpty(paramsStr))
            {
                paramsStr = appsecret + paramsStr + appsecret;
            }
            return MD5Crypt.Encrypt(paramsStr).ToLower();
        }

        /// <summary>
        /// Two lowercase hex digits per byte, e.g. {0x0A, 0xFF} gives "0aff"; null gives an empty
        /// string.
        /// </summary>
        public static string BytesTohexString(byte[] bytes)
        {
            var t = string.Empty;
            if (bytes != null)
            {
                var sb = new StringBuilder();
                for (var i = 0; i < bytes.Length; i++)
                {
                    sb.Append(bytes[i].ToString("x2"));
                }
                t = sb.ToString();
            }
            return t;
        }

        private string doGet(string url, IDictionary<string, string> parameters)
        {
            string result = "";
            try
            {
                var httpURL = url + "?" + BuildQuery(parameters);
                DYUtil.SetCertificatePolicy();

                HttpWebRequest req = GetWebRequest(httpURL, "GET");
                req.ContentType = "application/x-www-form-urlencoded;charset=UTF-8";
                HttpWebResponse rsp = (HttpWebResponse)req.GetResponse();
                string charset = rsp.CharacterSet;
                if (string.IsNullOrEmpty(charset))
                {
                    charset = "utf-8";
                }
                Encoding encoding = Encoding.GetEncoding(charset);
                result = Unicode2String(GetResponseAsString(rsp, encoding));
            }
            catch (Exception e)
            {
                // On failure, returns a JSON error envelope with sub_code -1 and the exception
                // message instead of throwing.
                result = "{\"body\":{\"error_response\":{\"sub_code\":\"-1\",\"sub_msg\":\"" + e.Message + "\"}}}";
            }

            return result;
        }

        /// <summary>
        /// Form-posts the parameters as a UTF-8 urlencoded body and decodes the reply with the
        /// response's charset, falling back to UTF-8.
        /// </summary>
        private string Post(string url, IDictionary<string, string> parameters)
        {
            var result = "";
            try
            {
                DYUtil.SetCertificatePolicy();

                HttpWebRequest req = GetWebRequest(url, "POST");
                byte[] requestBytes = null;
                req.ContentType = "application/x-www-form-urlencoded;charset=UTF-8";
                // Parameters with an empty name or value are left out of the body by BuildQuery.
                var postString = BuildQuery(parameters);
                requestBytes = System.Text.Encoding.UTF8.GetBytes(postString);
                Stream requestStream = req.GetRequestStream();
                requestStream.Write(requestBytes, 0, requestBytes.Length);
                requestStream.Close();
                requestStream.Dispose();

                HttpWebResponse rsp = (HttpWebResponse)req.GetResponse();
                string charset = rsp.CharacterSet;
                if (string.IsNullOrEmpty(charset))
                {
                    charset = "utf-8";
                }
                Encoding encoding = Encoding.GetEncoding(charset);
                result = GetResponseAsString(rsp, encoding);
            }
            catch (Exception)
            {
            }

            // Still empty if any step above threw, including a timeout after the 15-second limit
            // set in GetWebRequest.
            return result;
        }

        /// <summary>
        /// Sends jsonParas as a single urlencoded form field named content. It returns the inner
        /// XML of the response's root element.
        /// </summary>
        public string Post(string url, string jsonParas)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";

            string encoded = HttpUtility.UrlEncode("content");
            encoded = encoded + "=" + HttpUtility.UrlEncode(jsonParas);
            byte[] bytes = Encoding.UTF8.GetBytes(encoded);
            request.ContentLength = bytes.Length;

            Stream newStream;
            try
            {
                newStream = request.GetRequestStream();
            }
            catch (Exception)
            {
                newStream = null;
                Console.Write("Exception caught in PostXml");
            }
            newStream.Write(bytes, 0, bytes.Length); newStream.Close();
            string retData = "";

            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();

            }
            catch (WebException ex)
            {
                // A WebException carries the server's error response, which is then read like a
                // normal reply.
                response = ex.Response as HttpWebResponse;
            }
            Stream responseStream = response.GetResponseStream();

            XmlTextReader Reader = new XmlTextReader(responseStream);
            // With no resolver, external DTDs and entities are not fetched while reading.
            Reader.XmlResolver = null;
            Reader.MoveToContent();
            // Returns the root element's content without the root tags themselves.
            retData = Reader.ReadInnerXml();
            Reader.Close();
            responseStream.Close();

            return retData;
        }

        /// <summary>
        /// Matches the RemoteCertificateValidationCallback signature and accepts a certificate only
        /// when there are no SSL policy errors.
        /// </summary>
        public bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            return errors == SslPolicyErrors.None;
        }

        private static void WriteFileParams(MemoryStream paramsStream, string[] filePathArray, string boundary)
        {
        }

        /// <summary>
        /// Writes one multipart part per entry, each starting with CRLF, the boundary line, a
        /// Content-Disposition header with the key as the field name, and the raw value. Returns
        /// without writing when the list is null or empty.
        /// </summary>
        private static void WriteStringParams(MemoryStream paramsStream, IDictionary<string, string> paramList, string boundary)
        {
            if (paramList == null || paramList.Keys.Count == 0) { return; }
            string formDataTemplate = "\r\n--" + boundary + "\r\nContent-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}";
            string dataStr = string.Empty;
            byte[] dataArray = null;
            foreach (string key in paramList.Keys)
            {
                dataStr = string.Format(formDataTemplate, key, paramList[key]);
                dataArray = Encoding.UTF8.GetBytes(dataStr);
                paramsStream.Write(dataArray, 0, dataArray.Length);
            }
        }

        /// <summary>
        /// Joins name=value pairs with "&amp;" in the dictionary's enumeration order, URL-encoding
        /// only the values. For example, {a: "x y", b: ""} gives "a=x+y", because empty values are
        /// dropped and HttpUtility encodes a space as "+".
        /// </summary>
        public static string BuildQuery(IDictionary<string, string> parameters)
        {
            var postData = new StringBuilder();
            var hasParam = false;
            var dem = parameters.GetEnumerator();
            while (dem.MoveNext())
            {
                var name = dem.Current.Key;
                var value = dem.Current.Value;
                // 忽略参数名或参数值为空的参数
                if (!(string.IsNullOrEmpty(name) || string.IsNullOrEmpty(value)))
                {
                    //参数需要放到forms中
                    if (hasParam)
                    {
                        postData.Append("&");
                    }
                    postData.Append(name);
                    postData.Append("=");
                    string encodedValue = null;
                    try
                    {
                        encodedValue = HttpUtility.UrlEncode(value, Encoding.UTF8);
                    }
                    catch
                    {
                        // Fallback encoding if HttpUtility throws.
                        encodedValue = Uri.EscapeDataString(value);
                    }
                    postData.Append(encodedValue);
                    hasParam = true;
                }
            }
            return postData.ToString();
        }

        /// <summary>
        /// Keep-alive, a 15-second timeout and a fixed user agent. The JSON content type set here
        /// is replaced by the form content type in doGet and Post.
        /// </summary>
        private static HttpWebRequest GetWebRequest(string url, string method)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = method;
            req.KeepAlive = true;
            req.UserAgent = "Dayu-CSharp-SDK";
            req.Timeout = 15000;
            req.ContentType = "application/json;";
            return req;
        }

        /// <summary>
        /// Reads the whole body as text. The finally block closes the reader, the stream and rsp
        /// itself, so callers must not use rsp afterwards.
        /// </summary>
        private static string GetResponseAsString(HttpWebResponse rsp, Encoding encoding)
        {
            Stream stream = null;
            StreamReader reader = null;

            try
            {
                // 以字符流的方式读取HTTP响应
                stream = rsp.GetResponseStream();
                reader = new StreamReader(stream, encoding);
                return reader.ReadToEnd();
            }
            finally
            {
                // 释放资源
                if (reader != null) { reader.Close(); reader.Dispose(); }
                if (stream != null) { stream.Close(); stream.Dispose(); }
                if (rsp != null) { rsp.Close(); }
            }
        }

        /// <summary>
        /// Seconds since the Unix epoch in UTC, converted to Int64 by Convert.ToInt64's rounding.
        /// </summary>
        private static string getLongTimeStr()
        {
            return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds).ToString();
        }

        /// <summary>
        /// Builds a six-digit string from one Random instance.
        /// </summary>
        private static string getRandCode()
        {
            Random Rd = new Random();
            string code = string.Empty;
            for (int i = 0; i < 6; i++)
            {
                code = code + Rd.Next(0, 9);
            }

            return code;
        }

        public string Unicode2String(string source)
        {
            return new Regex(@"\\u([0-9A-F]{4})", RegexOptions.IgnoreCase | RegexOptions.Compiled)
            .Replace(source, x => string.Empty + Convert.ToChar(Convert.ToUInt16(x.Result("$1"), 16)));
        }
    }
}
