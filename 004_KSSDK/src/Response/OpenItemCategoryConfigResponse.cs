using KSSDK.Common;
using Newtonsoft.Json;

namespace KSSDK.Response
{
    /// <summary>
    /// 拉去标的类目配置响应
    /// </summary>
    public class OpenItemCategoryConfigResponse : KSResponse
    {
        /// <summary>
        /// 类目配置信息
        /// </summary>
        [JsonProperty(PropertyName = "data")]
        public GetItemCategoryConfigResponse data { get; set; }
    }
}
