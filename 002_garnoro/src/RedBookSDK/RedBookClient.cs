using Newtonsoft.Json;
using RedBookSDK.Common;
using RedBookSDK.Response;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace RedBookSDK
{
    /// <summary>
    /// 小红书开放平台客户端：公共参数 method、appId、timestamp、version、sign、accessToken 与业务参数
    /// 合为一个JSON对象POST到路由地址；sign = md5(method?appId=..&amp;timestamp=..&amp;version=.. + appSecret)。
    /// </summary>
    public class RedBookClient
    {
        public const string VERSION = "2.0";

        private string serverUrl;
        private string appKey;
        private string appSecret;
        private string accessToken;

        public RedBookClient(string serverUrl, string appkey, string appsecret, string access_token)
        {
            this.serverUrl = serverUrl;
            this.appKey = appkey;
            this.appSecret = appsecret;
            this.accessToken = access_token;
        }

        public T Execute<T>(IRedBookRequest<T> request) where T : RedBookResponse
        {
            string timestamp = ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds).ToString();
            var body = new Dictionary<string, object>();
            foreach (var kv in request.GetParameters())
            {
                if (kv.Value != null)
                {
                    body[kv.Key] = kv.Value;
                }
            }
            body["method"] = request.GetMethod();
            body["appId"] = appKey;
            body["timestamp"] = timestamp;
            body["version"] = VERSION;
            body["sign"] = Sign(request.GetMethod(), appKey, timestamp, VERSION, appSecret);
            if (!string.IsNullOrEmpty(accessToken))
            {
                body["accessToken"] = accessToken;
            }

            string rsp = Post(serverUrl, JsonConvert.SerializeObject(body));
            T ret = null;
            try
            {
                ret = JsonConvert.DeserializeObject<T>(rsp);
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog("小红书接口返回解析失败，" + rsp, ex);
            }
            if (ret == null)
            {
                ret = Activator.CreateInstance<T>();
                ret.Success = false;
                ret.ErrorMsg = "调用小红书接口错误";
            }
            ret.Body = rsp;
            return ret;
        }

        public static string Sign(string method, string appId, string timestamp, string version, string appSecret)
        {
            string text = method + "?appId=" + appId + "&timestamp=" + timestamp + "&version=" + version + appSecret;
            using (var md5 = MD5.Create())
            {
                var sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(text)))
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }

        private static string Post(string url, string json)
        {
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "application/json;charset=utf-8";
                request.Timeout = 60 * 1000;
                byte[] data = Encoding.UTF8.GetBytes(json);
                using (var stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
                using (var response = (HttpWebResponse)request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (WebException ex)
            {
                if (ex.Response != null)
                {
                    using (var reader = new StreamReader(ex.Response.GetResponseStream(), Encoding.UTF8))
                    {
                        string text = reader.ReadToEnd();
                        if (!string.IsNullOrEmpty(text))
                        {
                            return text;
                        }
                    }
                }
                return JsonConvert.SerializeObject(new { success = false, error_code = -1, error_msg = "调用小红书接口错误:" + ex.Message });
            }
        }
    }
}
