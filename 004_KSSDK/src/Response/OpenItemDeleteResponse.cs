using KSSDK.Common;
using Newtonsoft.Json;

namespace KSSDK.Response
{
    /// <summary>
    /// 删除商品
    /// </summary>
    public class OpenItemDeleteResponse : KSResponse
    {
        /// <summary>
        /// 是否删除成功，1为删除成功
        /// </summary>
        [JsonProperty("result")]
        public int result { get; set; }
    }
}
