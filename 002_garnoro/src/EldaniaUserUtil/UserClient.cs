using CommonUtil;
using Newtonsoft.Json;
using PDDSDK.Request;
using PDDSDK.Response;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web;

namespace Common.EldaniaUserUtil
{
    /// <summary>
    /// 用户服务器客户端（授权信息、订购记录、类目名称）：
    /// 接口名作参数 method，与请求参数一起以表单提交（GetMethod 为 get 时以查询串），返回JSON
    /// </summary>
    public class UserClient
    {
        private readonly string serverUrl;

        public UserClient(string serverUrl)
        {
            this.serverUrl = serverUrl;
        }

        public T Execute<T>(IPDDRequest<T> request) where T : PDDResponse
        {
            var parms = new Dictionary<string, string>();
            foreach (var kv in request.GetParameters())
            {
                parms[kv.Key] = kv.Value;
            }
            parms["method"] = request.GetApiName();

            var query = new StringBuilder();
            foreach (var kv in parms)
            {
                if (string.IsNullOrEmpty(kv.Key) || kv.Value == null)
                {
                    continue;
                }
                if (query.Length > 0)
                {
                    query.Append("&");
                }
                query.Append(kv.Key).Append("=").Append(HttpUtility.UrlEncode(kv.Value, Encoding.UTF8));
            }

            string body;
            try
            {
                HttpWebRequest req;
                if ("get".Equals(request.GetMethod(), StringComparison.OrdinalIgnoreCase))
                {
                    req = (HttpWebRequest)WebRequest.Create(serverUrl + (serverUrl.Contains("?") ? "&" : "?") + query);
                    req.Method = "GET";
                }
                else
                {
                    req = (HttpWebRequest)WebRequest.Create(serverUrl);
                    req.Method = "POST";
                    req.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
                    byte[] data = Encoding.UTF8.GetBytes(query.ToString());
                    using (var s = req.GetRequestStream())
                    {
                        s.Write(data, 0, data.Length);
                    }
                }
                req.Timeout = 30 * 1000;
                using (var rsp = (HttpWebResponse)req.GetResponse())
                using (var reader = new StreamReader(rsp.GetResponseStream(), Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog("调用用户服务器接口" + request.GetApiName() + "出错", ex);
                return null;
            }

            T ret = null;
            try
            {
                ret = JsonConvert.DeserializeObject<T>(body);
            }
            catch (Exception ex)
            {
                Log.WriteLog("用户服务器返回解析失败，" + body, ex);
            }
            if (ret != null)
            {
                ret.Body = body;
            }
            return ret;
        }
    }
}
