/*
 * Json.NET reads the account-unbind reply, placing its "tmc_user_cancel_response" object into
 * TmcUserCancelResponse under the common PDDResponse base.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    /// <summary>
    /// 拼多多响应:量子账户解绑
    /// </summary>
    public class PddPmcUserCancelResponse: PDDResponse
    {
        /// <summary>
        /// 消息体
        /// </summary>
        [JsonProperty(PropertyName = "tmc_user_cancel_response")]
        public TmcUserCancelResponse TmcUserCancelResponse { get ; set ; }
    }

    /// <summary>
    /// When the reply lacks "is_success", Is_Success keeps its default of false, so false alone
    /// does not prove the reply said so.
    /// </summary>
    public class TmcUserCancelResponse
    {
        /// <summary>
        /// 返回量子账户是否绑定成功
        /// </summary>
        [JsonProperty(PropertyName = "is_success")]
        public bool Is_Success { get; set; }
    }
}
