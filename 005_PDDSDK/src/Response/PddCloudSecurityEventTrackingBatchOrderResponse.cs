/*
 * Newtonsoft.Json deserialization target for the reply to a batch-order behaviour upload: the JSON
 * object under "response" is bound to the nested class, whose only field is the success flag, kept
 * as a string.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    public class PddCloudSecurityEventTrackingBatchOrderResponse : PDDResponse
    {

        /// <summary>
        /// 上传用户设备行为数据响应
        /// </summary>
        [JsonProperty("response")]
        public CloudSecurityEventTrackingBatchOrderResponse Response
        {
            get;
            set;
        }
    }

    public class CloudSecurityEventTrackingBatchOrderResponse
    {

        /// <summary>
        /// 是否成功
        /// </summary>
        [JsonProperty("success")]
        public string Success
        {
            get;
            set;
        }
        
    }
}
