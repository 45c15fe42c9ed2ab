using KSSDK.Common;
using Newtonsoft.Json;

namespace KSSDK.Response
{
    /// <summary>
    /// 更新AccessToken响应
    /// </summary>
    public class KsRefreshTokenResponse : KSResponse
    {
        /// <summary>
        /// 用户授权Token
        /// </summary>
        [JsonProperty("access_token")]
        public string Access_Token { get; set; }

        /// <summary>
        /// 刷新Token
        /// </summary>
        [JsonProperty("refresh_token")]
        public string Refresh_Token { get; set; }

        /// <summary>
        /// 刷新token过期时间，单位秒
        /// </summary>
        [JsonProperty("refresh_token_expires_in")]
        public string Refresh_Token_Expires_In { get; set; }

        /// <summary>
        /// access_token过期时间，单位秒
        /// </summary>
        [JsonProperty("expires_in")]
        public string Expires_In { get; set; }

        /// <summary>
        /// 授权的scopes
        /// </summary>
        [JsonProperty("scopes")]
        public string[] Scopes { get; set; }
    }
}
