/*
 * Holds the values Newtonsoft.Json fills in when it reads a user access-token reply. Each
 * snake_case JSON key maps to a property through JsonProperty, and the rest comes from KSResponse.
 */
using KSSDK.Common;
using Newtonsoft.Json;

namespace KSSDK.Response
{
    /// <summary>
    /// Expires_In stays a string as received, so callers must parse it before doing arithmetic.
    /// Scopes stays null when the reply has no scopes key.
    /// </summary>
    public class AccessTokenGetResponse : KSResponse
    {
        /// <summary>
        /// 用户授权token
        /// </summary>
        [JsonProperty("access_token")]
        public string Access_Token { get; set; }

        /// <summary>
        /// 刷新Token
        /// </summary>
        [JsonProperty("refresh_token")]
        public string Refresh_Token { get; set; }

        /// <summary>
        /// 快手ID
        /// </summary>
        [JsonProperty("open_id")]
        public string Open_Id { get; set; }

        /// <summary>
        /// 授权Token过期时间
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
