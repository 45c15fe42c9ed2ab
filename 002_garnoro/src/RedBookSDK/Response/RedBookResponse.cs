using Newtonsoft.Json;

namespace RedBookSDK.Response
{
    /// <summary>
    /// 小红书接口返回基类：{"success":..,"error_code":..,"error_msg":..,"data":{..}}
    /// </summary>
    public abstract class RedBookResponse
    {
        [JsonProperty("success")]
        public bool Success { get; set; }

        [JsonProperty("error_code")]
        public string ErrorCode { get; set; }

        [JsonProperty("error_msg")]
        public string ErrorMsg { get; set; }

        /// <summary>
        /// 原始返回报文
        /// </summary>
        [JsonIgnore]
        public string Body { get; set; }
    }
}
