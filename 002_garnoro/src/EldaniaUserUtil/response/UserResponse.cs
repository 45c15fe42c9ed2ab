using Newtonsoft.Json;
using PDDSDK.Response;

namespace Common.EldaniaUserUtil.response
{
    /// <summary>
    /// 用户服务器返回的公共部分
    /// </summary>
    public abstract class UserResponse : PDDResponse
    {
        [JsonProperty("isError")]
        public bool IsError { get; set; }

        [JsonProperty("success")]
        public bool Success { get; set; }

    }
}
