/*
 * Describes the JSON reply to a token creation call as two nested classes. Newtonsoft.Json reads
 * the object under pop_auth_token_create_response into PopAuthTokenCreateResponse, which carries
 * the access token, the refresh token, owner fields, the scope list and per-permission expiry
 * values. Every expiry and duration field is typed string, so callers must parse timestamps and
 * second counts themselves. A JSON property that is absent leaves the matching property null.
 */
using PDDSDK.Response;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PDDSDK.Response
{
    /// <summary>
    /// Adds only the nested token object to the shared PDDResponse base. That object stays null if
    /// the body has no pop_auth_token_create_response key.
    /// </summary>
    public class PddPopAuthTokenCreateResponse : PDDResponse
    {
        /// <summary>
        /// Deserialization looks up this JSON key, not the C# property name. Renaming the property
        /// is harmless, but changing the key string stops the payload from being filled.
        /// </summary>
        [JsonProperty("pop_auth_token_create_response")]
        public PopAuthTokenCreateResponse PopAuthTokenCreateResponse { get; set; }
    }

    /// <summary>
    /// Holds the same set of keys as pop_auth_token_refresh_response but with Pascal_Case property
    /// names. The two classes share no type, so each reply is mapped separately. Numeric JSON
    /// values are read into the string properties as text; for example, an expires_in of 86400
    /// arrives as "86400". Fields documented as NULL come through as null strings, so check for
    /// null before parsing.
    /// </summary>
    public class PopAuthTokenCreateResponse
    {
        /// <summary>
        /// 授权访问令牌，24小时内有效，详见access_token的生命周期 
        /// </summary> 
        [JsonProperty("access_token")]
        public string Access_Token { get; set; }

        /// <summary>
        /// 授权访问令牌失效的秒级时间戳
        /// </summary>
        [JsonProperty("expires_at")]
        public string Expires_At { get; set; }
        /// <summary>
        /// 	授权访问令牌失效的时长，单位秒
        /// </summary>
        [JsonProperty("expires_in")]
        public string Expires_In { get; set; }

        /// <summary>
        /// 授权人ID，即登录多多进宝拼多多商家后台，点击设置 > 账户信息中的编号
        /// </summary>
        [JsonProperty("owner_id")]
        public string Owner_Id { get; set; }

        /// <summary>
        /// 授权人名称，即多多进宝交易管理店铺名
        /// </summary>
        [JsonProperty("owner_name")]
        public string Owner_Name { get; set; }

        /// <summary>
        /// R1访问权限到期时间，授权访问令牌失效和刷新授权访问令牌失效中较短的一个时间节点时，为NULL
        /// </summary>
        [JsonProperty("r1_expires_at")]
        public string R1_Expires_At { get; set; }

        /// <summary>
        /// R1访问权限有效秒数，授权访问令牌失效和刷新授权访问令牌失效中较短的一个时间节点时，为NULL
        /// </summary>
        [JsonProperty("r1_expires_in")]
        public string R1_Expires_In { get; set; }
        /// <summary>
        /// R2访问权限到期时间，授权访问令牌失效和刷新授权访问令牌失效中较短的一个时间节点时，为NULL
        /// </summary>
        [JsonProperty("r2_expires_at")]
        public string R2_Expires_At { get; set; }

        /// <summary>
        /// R2访问权限有效秒数，授权访问令牌失效和刷新授权访问令牌失效中较短的一个时间节点时，为NULL
        /// </summary>
        [JsonProperty("r2_expires_in")]
        public string R2_Expires_In { get; set; }

        /// <summary>
        /// 刷新授权访问令牌。24小时后如果未使用，则失效。使用后，则重置失效时间。详见refreshToken的生命周期  
        /// </summary>
        [JsonProperty("refresh_token")]
        public string Refresh_Token { get; set; }

        /// <summary>
        /// 刷新授权访问令牌失效时间
        /// </summary>
        [JsonProperty("refresh_token_expires_at")]
        public string Refresh_Token_Expires_At { get; set; }

        /// <summary>
        /// 刷新授权访问令牌失效时长，单位秒s
        /// </summary>
        [JsonProperty("refresh_token_expires_in")]
        public string Refresh_Token_Expires_In { get; set; }

        /// <summary>
        /// 授权范围列表
        /// </summary>
        [JsonProperty("scope")]
        public IList<string> Scope { get; set; }

        /// <summary>
        /// W1访问权限到期时间，授权访问令牌失效和刷新授权访问令牌失效中较短的一个时间节点时，为NULL
        /// </summary>
        [JsonProperty("w1_expires_at")]
        public string W1_Expires_At { get; set; }

        /// <summary>
        /// W1访问权限有效秒数，授权访问令牌失效和刷新授权访问令牌失效中较短的一个时间节点时，为NULL
        /// </summary>
        [JsonProperty("w1_expires_in")]
        public string W1_Expires_In { get; set; }
        /// <summary>
        /// W2访问权限到期时间，授权访问令牌失效和刷新授权访问令牌失效中较短的一个时间节点时，为NULL 
        /// </summary>
        [JsonProperty("w2_expires_at")]
        public string W2_Expires_At { get; set; }
        /// <summary>
        /// W2访问权限有效秒数，授权访问令牌失效和刷新授权访问令牌失效中较短的一个时间节点时，为NULL
        /// </summary>
        [JsonProperty("w2_expires_in")]
        public string W2_Expires_In { get; set; }
    }
}
