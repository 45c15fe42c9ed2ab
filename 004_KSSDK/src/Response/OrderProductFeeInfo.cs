/*
 * Maps one order line's fee details from JSON: ids, prices, quantity and discount as long
 * integers, plus a list of marketing records, each bound to its key by a Newtonsoft JsonProperty
 * name.
 */
using KSSDK.Common;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace KSSDK.Response
{
    public class OrderProductFeeInfo
    {
        [JsonProperty(PropertyName = "id")]
        public long Id { get; set; }
        [JsonProperty(PropertyName = "oid")]
        public long Oid { get; set; }
        [JsonProperty(PropertyName = "skuId")]
        public long SkuId { get; set; }
        [JsonProperty(PropertyName = "originalPrice")]
        public long OriginalPrice { get; set; }
        [JsonProperty(PropertyName = "price")]
        public long Price { get; set; }
        [JsonProperty(PropertyName = "num")]
        public long Num { get; set; }
        [JsonProperty(PropertyName = "discountFee")]
        public long DiscountFee { get; set; }
        /// <summary>
        /// This stays null when the JSON omits this key, so check it before iterating.
        /// </summary>
        [JsonProperty(PropertyName = "productMarketingInfoOuters")]
        public IList<OrderMarketingInfo> ProductMarketingInfoOuters { get; set; }
    }
}
