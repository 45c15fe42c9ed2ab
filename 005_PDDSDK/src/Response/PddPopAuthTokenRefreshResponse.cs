/*
 * Describes the JSON reply to a token refresh call. Newtonsoft.Json reads the object under
 * pop_auth_token_refresh_response into a class whose lower-case property names repeat the wire
 * keys. It carries the same fields as the creation reply, including a new refresh token and its
 * expiry. The two classes share no type, so each reply must be mapped on its own. All time values
 * stay strings, which callers convert themselves.
 */
using PDDSDK.Response;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PDDSDK.Response
{
    /// <summary>
    /// Exposes the payload as Response rather than under the wire key's name. The JsonProperty
    /// attribute on that property is what binds it to the JSON.
    /// </summary>
    public class PddPopAuthTokenRefreshResponse : PDDResponse
    {
        /// <summary>
        /// Response is null when the body has no pop_auth_token_refresh_response key, so check it
        /// before reading the token fields.
        /// </summary>
        [JsonProperty("pop_auth_token_refresh_response")]
        public pop_auth_token_refresh_response Response { get; set; }
    }

    /// <summary>
    /// Properties appear in a different order than in PopAuthTokenCreateResponse, with scope last
    /// here. That difference has no effect on deserialization, because keys, not positions, are
    /// matched. Expiry fields documented as NULL deserialize to null strings, so parse them only
    /// after a null check. For example, an r1_expires_in of 3600 arrives as the string "3600".
    /// </summary>
    public class pop_auth_token_refresh_response
    {
        /// <summary>
        /// 授权访问令牌，24小时内有效，详见access_token的生命周期 
        /// </summary>
        [JsonProperty("access_token")]
        public string access_token { get; set; }

        /// <summary>
        /// 授权访问令牌失效的秒级时间戳
        /// </summary>
        [JsonProperty("expires_at")]
        public string expires_at { get; set; }

        /// <summary>
        /// 授权访问令牌失效的时长，单位秒
        /// </summary>
        [JsonProperty("expires_in")]
        public string expires_in { get; set; }

        /// <summary>
        /// 授权人ID，即登录多多进宝拼多多商家后台，点击设置 > 账户信息中的编号
        /// </summary>
        [JsonProperty("owner_id")]
        public string owner_id { get; set; }

        /// <summary>
        /// 授权人名称，即多多进宝交易管理店铺名
        /// </summary>
        [JsonProperty("owner_name")]
        public string owner_name { get; set; }

        /// <summary>
        /// R1访问权限到期时间，授权访问令牌失效和刷新授权访问令牌失效中较短的一个时间节点时，为NULL
        /// </summary>
        [JsonProperty("r1_expires_at")]
        public string r1_expires_at { get; set; }

        /// <summary>
        /// R1访问权限有效秒数，授权访问令牌失效和刷新授权访问令牌失效中较短的一个时间节点时，为NULL
        /// </summary>
        [JsonProperty("r1_expires_in")]
        public string r1_expires_in { get; set; }

        /// <summary>
        /// R2访问权限到期时间，授权访问令牌失效和刷新授权访问令牌失效中较短的一个时间节点时，为NULL
        /// </summary>
        [JsonProperty("r2_expires_at")]
        public string r2_expires_at { get; set; }

        /// <summary>
        /// R2访问权限有效秒数，授权访问令牌失效和刷新授权访问令牌失效中较短的一个时间节点时，为NULL
        /// </summary>
        [JsonProperty("r2_expires_in")]
        public string r2_expires_in { get; set; }

        /// <summary>
        /// 刷新授权访问令牌。24小时后如果未使用，则失效。使用后，则重置失效时间。详见refreshToken的生命周期
        /// </summary>
        [JsonProperty("refresh_token")]
        public string refresh_token { get; set; }

        /// <summary>
        /// 刷新授权访问令牌失效时间
        /// </summary>
        [JsonProperty("refresh_token_expires_at")]
        public string refresh_token_expires_at { get; set; }

        /// <summary>
        /// 刷新授权访问令牌失效时长，单位秒
        /// </summary>
        [JsonProperty("refresh_token_expires_in")]
        public string refresh_token_expires_in { get; set; }

        /// <summary>
        /// W1访问权限到期时间，授权访问令牌失效和刷新授权访问令牌失效中较短的一个时间节点时，为NULL
        /// </summary>
        [JsonProperty("w1_expires_at")]
        public string w1_expires_at { get; set; }

        /// <summary>
        /// W1访问权限有效秒数，授权访问令牌失效和刷新授权访问令牌失效中较短的一个时间节点时，为NULL
        /// </summary>
        [JsonProperty("w1_expires_in")]
        public string w1_expires_in { get; set; }

        /// <summary>
        /// W2访问权限到期时间，授权访问令牌失效和刷新授权访问令牌失效中较短的一个时间节点时，为NULL
        /// </summary>
        [JsonProperty("w2_expires_at")]
        public string w2_expires_at { get; set; }

        /// <summary>
        /// W2访问权限有效秒数，授权访问令牌失效和刷新授权访问令牌失效中较短的一个时间节点时，为NULL
        /// </summary>
        [JsonProperty("w2_expires_in")]
        public string w2_expires_in { get; set; }

        /// <summary>
        /// 授权范围列表
        /// </summary>
        [JsonProperty("scope")]
        public IList<string> scope { get; set; }
    }
}
