using garnoro.Upgrade;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web;

namespace garnoro
{
    /// <summary>
    /// 升级服务器的表单请求客户端：参数以 application/x-www-form-urlencoded 提交，返回报文放在 Body 中
    /// </summary>
    public class ClientAPI
    {
        readonly List<KeyValuePair<string, string>> parms = new List<KeyValuePair<string, string>>();

        public void AddStringParm(string name, string value)
        {
            parms.Add(new KeyValuePair<string, string>(name, value));
        }

        public void AddStringParm(string name, object value)
        {
            AddStringParm(name, RequestParameterConvert.ToString(value));
        }

        public ResponseResult Invoke(string url)
        {
            var form = new StringBuilder();
            foreach (var kv in parms)
            {
                if (form.Length > 0)
                {
                    form.Append("&");
                }
                form.Append(HttpUtility.UrlEncode(kv.Key, Encoding.UTF8)).Append("=").Append(HttpUtility.UrlEncode(kv.Value ?? "", Encoding.UTF8));
            }
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
                request.Timeout = 30 * 1000;
                byte[] data = Encoding.UTF8.GetBytes(form.ToString());
                using (var stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
                using (var response = (HttpWebResponse)request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    var result = new ResponseResult(0, "");
                    result.Body = reader.ReadToEnd();
                    return result;
                }
            }
            catch (Exception ex)
            {
                var result = new ResponseResult(10, ex.Message);
                result.SubErrorCode = 10;
                result.SubErrorMessage = ex.Message;
                result.IsError = true;
                return result;
            }
        }
    }
}
