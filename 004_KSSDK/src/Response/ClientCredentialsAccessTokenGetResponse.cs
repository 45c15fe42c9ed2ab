using KSSDK.Common;
using Newtonsoft.Json;

namespace KSSDK.Response
{
    /// <summary>
    /// 获取appAccessToken响应
    /// </summary>
    public class ClientCredentialsAccessTokenGetResponse : KSResponse
    {
        /// <summary>
        /// 结果
        /// </summary>
        [JsonProperty("result")]
        public int Result { get; set; }

        /// <summary>
        /// AccessToken
        /// </summary>
        [JsonProperty("access_token")]
        public string Access_Token { get; set; }

        /// <summary>
        /// Token类型
        /// </summary>
        [JsonProperty("token_type")]
        public string Token_Type { get; set; }

        /// <summary>
        /// Token过期时间
        /// </summary>
        [JsonProperty("expires_in")]
        public string Expires_In { get; set; }
    }
}
