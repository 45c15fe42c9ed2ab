/*
 * Json.NET reads the account-binding reply: the "pmc_user_permit_response" object goes into
 * Response and its "is_success" flag into IsSuccess.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    /// <summary>
    /// 拼多多响应:量子账户绑定
    /// </summary>
    public class PddPmcUserPermitResponse: PDDResponse
    {
        /// <summary>
        /// 消息体
        /// </summary>
        [JsonProperty(PropertyName = "pmc_user_permit_response")]
        public PmcUserPermitResponse Response { get ; set ; }
    }
    /// <summary>
    /// IsSuccess stays false when the flag is missing from the reply.
    /// </summary>
    public class PmcUserPermitResponse
    {
        /// <summary>
        /// 返回量子账户是否绑定成功
        /// </summary>
        [JsonProperty(PropertyName = "is_success")]
        public bool IsSuccess { get; set; }
    }
}
