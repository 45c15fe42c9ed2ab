using PDDSDK;
using Newtonsoft.Json;


namespace PDDSDK.Response
{
    /// <summary>
    /// TOP API: pdd.cloud.isv.page.code.response
    /// </summary>
    public class PddCloudIsvPageCodeResponse : PDDResponse
    {
        /// <summary>
        /// 结构化数据
        /// </summary>
        [JsonProperty("response")]
        public CloudIsvPageCodeResponse Response
        {
            // Bound to the generic key "response", not a method-specific wrapper like the other
            // replies use.
            get;
            set;
        }
    }
    /// <summary>
    /// CloudIsvPageCodeResponse Data Structure.
    /// </summary>
    public class CloudIsvPageCodeResponse
    {
        /// <summary>
        /// 错误码
        /// </summary>
        [JsonProperty("errorCode")]
        public string ErrorCode
        {
            // These keys are camelCase, unlike the snake_case keys in the other replies, so the
            // names must match exactly.
            get;
            set;
        }

        /// <summary>
        /// 错误信息
        /// </summary>
        [JsonProperty("errorMessage")]
        public string ErrorMessage
        {
            get;
            set;
        }

        /// <summary>
        /// 云堆叠页面编码
        /// </summary>
        [JsonProperty("pageCode")]
        public string PageCode
        {
            get;
            set;
        }

        /// <summary>
        /// 是否成功
        /// </summary>
        [JsonProperty("success")]
        public bool Success
        {
            // A missing "success" reads as false, so also check ErrorCode before trusting
            // PageCode.
            get;
            set;
        }

    }
}
