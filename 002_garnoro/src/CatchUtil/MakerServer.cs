using System;
using System.Collections.Specialized;
using Newtonsoft.Json;

namespace CatchUtil
{
    /// <summary>
    /// The maker's catch server: each call POSTs form fields to CatchConfig.ServerUrl + action and
    /// reads the JSON the server sends back (an entity, or a list of them).
    /// </summary>
    internal static class MakerServer
    {
        /// <summary>
        /// The reply text of action; null when the server cannot be reached or refuses.
        /// </summary>
        internal static string Post(string action, NameValueCollection fields)
        {
            return WebUtil.PostForm(CatchConfig.ServerUrl + action, fields);
        }

        /// <summary>
        /// The reply of action read as T (null members keep T's defaults); default when there is
        /// none or it is not T's JSON.
        /// </summary>
        internal static T Post<T>(string action, NameValueCollection fields)
        {
            string reply = Post(action, fields);
            if (string.IsNullOrWhiteSpace(reply))
            {
                return default(T);
            }
            try
            {
                return JsonConvert.DeserializeObject<T>(reply, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
            }
            catch (JsonException ex)
            {
                CommonUtil.Log.WriteLog("解析服务器返回失败：" + action, ex);
                return default(T);
            }
        }
    }
}
