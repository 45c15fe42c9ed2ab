using KSSDK.Common;
using Newtonsoft.Json;

namespace KSSDK.Response
{
    /// <summary>
    /// 更新商品详情图
    /// </summary>
    public class OpenItemDetailImagesUpdateResponse : KSResponse
    {
        /// <summary>
        /// 1：成功 非1：失败
        /// </summary>
        [JsonProperty("result")]
        public int result { get; set; }

        /// <summary>
        /// 错误消息
        /// </summary>
        [JsonProperty("error_msg")] 
        public string error_msg { get; set; }
    }
}
