/*
 * Maps one order record that Newtonsoft.Json reads from snake_case keys; unlike the reply classes,
 * it does not derive from PDDResponse.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response
{
	public class VasOrders
    {
        /// <summary>
        /// 时长
        /// </summary>
        [JsonProperty("time_length")]
        public string TimeLength { get; set; }

        /// <summary>
        /// The amount, ids and all time fields are kept as strings, so callers must parse them
        /// before doing sums or comparing dates.
        /// </summary>
        [JsonProperty("amount")]
        public string Amount { get; set; }

        /// <summary>
        /// A missing pay_status key leaves 0, which looks the same as a sent 0.
        /// </summary>
        [JsonProperty("pay_status")]
        public int PayStatus { get; set; }

        [JsonProperty("create_time")]
        public string CreateTime { get; set; }

        [JsonProperty("sku_spec")]
        public string SkuSpec { get; set; }

        [JsonProperty("service_name")]
        public string ServiceName { get; set; }

        [JsonProperty("mall_id")]
        public string MallId { get; set; }

        [JsonProperty("mall_name")]
        public string MallName { get; set; }

        [JsonProperty("service_id")]
        public string ServiceId { get; set; }

        [JsonProperty("sku_id")]
        public string SkuId { get; set; }

        [JsonProperty("source")]
        public string Source { get; set; }

        [JsonProperty("order_sn")]
        public string OrderSn { get; set; }

        [JsonProperty("pay_time")]
        public string Pay_time { get; set; }

        [JsonProperty("refund_finish_time")]
        public string RefundFinishTime { get; set; }

        /// <summary>
        /// refund_status falls back to 0 in the same way when it is absent.
        /// </summary>
        [JsonProperty("refund_status")]
        public int RefundStatus { get; set; }
    }
}
