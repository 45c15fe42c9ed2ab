/*
 * Maps the reply to the binding-status query as three nested objects, each filled by Json.NET
 * through its JsonProperty name: PddPmcUserGetResponse holds the "pmc_user_get_response" object,
 * which holds a single PmcUser under "pmc_user".
 */
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    /// <summary>
    ///拼多多响应:查询用户绑定量子账户状态
    /// </summary>
    public class PddPmcUserGetResponse: PDDResponse
    {
        /// <summary>
        /// 消息体
        /// </summary>
        [JsonProperty(PropertyName = "pmc_user_get_response")]
        public PmcUserGetResponse Response { get ; set ; }
    }
    /// <summary>
    /// PmcUser stays null when the reply has no "pmc_user" key, so check it before reading any
    /// field.
    /// </summary>
    public class PmcUserGetResponse
    {
        /// <summary>
        /// 返回查询用户绑定量子账户状态
        /// </summary>
        [JsonProperty(PropertyName = "pmc_user")]
        public PmcUser PmcUser { get ; set ; }
    }
    /// <summary>
    /// Modified and Created keep the Unix seconds as strings, so callers parse them to get times;
    /// Topics stays null when absent, and IsExpire reads 0 when missing.
    /// </summary>
    public class PmcUser {
        /// <summary>
        /// 最后修改时间，Unix时间戳，时间精确度到秒，若用户从未修改过，则修改时间等于创建时间
        /// </summary>
        [JsonProperty(PropertyName = "modified")]
        public string Modified { get; set; }
        /// <summary>
        /// 创建时间，Unix时间戳，时间精确度到秒
        /// </summary>
        [JsonProperty(PropertyName = "created")]
        public string Created { get; set; }
        /// <summary>
        /// 对应搜索条件is_expire
        /// </summary>
        [JsonProperty(PropertyName = "is_expire")]
        public int IsExpire { get; set; }
        /// <summary>
        /// 对应搜索条件owner_id
        /// </summary>
        [JsonProperty(PropertyName = "owner_id")]
        public string OwnerId { get; set; }
        /// <summary>
        /// 对应搜索条件topic的返回集
        /// </summary>
        [JsonProperty(PropertyName = "topics")]
        public string[] Topics { get; set; }
    }

}
