using Newtonsoft.Json;

namespace Common.EldaniaUserUtil.response
{
    /// <summary>
    /// 服务市场订单
    /// </summary>
    public class PddOrderInfoData
    {
        [JsonProperty("amount")]
        public string Amount { get; set; }

        [JsonProperty("createTime")]
        public string CreateTime { get; set; }

        /// <summary>
        /// 订购时长（秒）
        /// </summary>
        [JsonProperty("timeLength")]
        public string TimeLength { get; set; }

        [JsonProperty("source")]
        public string Source { get; set; }

        [JsonProperty("skuSpec")]
        public string SkuSpec { get; set; }

        [JsonProperty("skuId")]
        public string SkuId { get; set; }

        [JsonProperty("serviceName")]
        public string ServiceName { get; set; }

        [JsonProperty("serviceId")]
        public string ServiceId { get; set; }

        [JsonProperty("payTime")]
        public string Pay_time { get; set; }

        [JsonProperty("payStatus")]
        public int PayStatus { get; set; }

        [JsonProperty("orderSn")]
        public string OrderSn { get; set; }

        [JsonProperty("mallId")]
        public string MallId { get; set; }
    }
}
