/*
 * Newtonsoft.Json deserialization target for the reply to a login behaviour upload: the object
 * under "response" is bound to the nested class, which carries only the success flag as a string.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    public class PddCloudSecurityEventTrackingLoginResponse : PDDResponse
    {

        /// <summary>
        /// 上传用户设备行为数据响应
        /// </summary>
        [JsonProperty("response")]
        public CloudSecurityEventTrackingLoginResponse Response
        {
            get;
            set;
        }
    }

    public class CloudSecurityEventTrackingLoginResponse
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
