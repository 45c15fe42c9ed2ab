/*
 * Describes a SKU's presale rules as read from JSON. SkuPresellRule holds flags and a minimum
 * price, plus nested config objects for each delivery mode. One of those objects is
 * DeliveryAfterPresellConfig, which carries day limits and an audit flag. All scalar values are
 * kept as strings, so callers must parse them.
 */
using Newtonsoft.Json;

namespace DYSDK.Response.Product
{
    /// <summary>
    /// Day counts and the audit flag arrive as strings. A missing key leaves the property null
    /// rather than 0.
    /// </summary>
    public class DeliveryAfterPresellConfig
    {
       

        /// <summary>
        /// 最小发货天数 3-3
        /// </summary>
        [JsonProperty("min_delivery_days")]
        public string min_delivery_days { get; set; }

        /// <summary>
        /// 最大发货天数 10-10
        /// </summary>
        [JsonProperty("max_delivery_days")]
        public string max_delivery_days { get; set; }

        /// <summary>
        /// 最大预售结束天数 24-24
        /// </summary>
        [JsonProperty("max_presell_end_days")]
        public string max_presell_end_days { get; set; }

        /// <summary>
        /// 是否需要审核 0-1
        /// </summary>
        [JsonProperty("need_audit")]
        public string need_audit { get; set; }


    }
    public class SkuPresellRule
    {
        /// <summary>
        /// 是否支持（0-不支持；1-支持）
        /// </summary>
        [JsonProperty("support")]
        public string support { get; set; }

        /// <summary>
        /// 最低预售价格
        /// </summary>
        [JsonProperty("min_presell_price")]
        public string min_presell_price { get; set; }

        /// <summary>
        /// 支持付定发货（0-不支持；1-支持）
        /// </summary>
        [JsonProperty("support_delivery_after_pay")]
        public string support_delivery_after_pay { get; set; }

        /// <summary>
        /// 支持定金发货（0-不支持；1-支持）
        /// </summary>
        [JsonProperty("support_delivery_after_presell")]
        public string support_delivery_after_presell { get; set; }

        /// <summary>
        /// Null when the delivery_after_pay_config key is absent, so check it before reading its
        /// fields.
        /// </summary>
        [JsonProperty("delivery_after_pay_config")]
        public DeliveryAfterPayConfig delivery_after_pay_config { get; set; }

        /// <summary>
        /// Null when the key is absent, in the same way as the pay-then-deliver config above.
        /// </summary>
        [JsonProperty("delivery_after_presell_config")]
        public DeliveryAfterPresellConfig delivery_after_presell_config { get; set; }
    }
}
