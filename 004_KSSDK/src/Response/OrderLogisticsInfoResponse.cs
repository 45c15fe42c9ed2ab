using Newtonsoft.Json;
namespace KSSDK.Response
{
    /// <summary>
    /// 订单物流信息响应
    /// </summary>
    public class OrderLogisticsInfoResponse
    {
        /// <summary>
        /// 物流单号
        /// </summary>
        [JsonProperty("expressNo")]
        public string ExpressNo { get; set; }
        /// <summary>
        /// 物流公司代号
        /// </summary>
        [JsonProperty("expressCode")]
        public string ExpressCode { get; set; }
    }
}
