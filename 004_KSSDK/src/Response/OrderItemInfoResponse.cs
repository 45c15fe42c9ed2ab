/*
 * Holds one line item of an order as read by Newtonsoft.Json; its service rules are reached
 * through ServiceInfo, then OrderServiceInfoResponse.data, to OrderServiceRuleInfoResponse.
 */
namespace KSSDK.Response
{
    using Newtonsoft.Json;

    public class OrderItemInfoResponse
    {
        [JsonProperty("skuId")]
        public long SkuId { get; set; }

        /// <summary>
        /// RelSkuId is a string while RelItemId is a long, so the two related ids arrive as
        /// different JSON types.
        /// </summary>
        [JsonProperty("relSkuId")]
        public string RelSkuId { get; set; }

        [JsonProperty("skuDesc")]
        public string SkuDesc { get; set; }

        [JsonProperty("skuNick")]
        public string SkuNick { get; set; }

        [JsonProperty("itemId")]
        public long ItemId { get; set; }

        [JsonProperty("relItemId")]
        public long RelItemId { get; set; }

        [JsonProperty("itemTitle")]
        public string ItemTitle { get; set; }

        [JsonProperty("itemPicUrl")]
        public string ItemPicUrl { get; set; }

        [JsonProperty("itemLinkUrl")]
        public string ItemLinkUrl { get; set; }

        [JsonProperty("num")]
        public int Num { get; set; }

        [JsonProperty("originalPrice")]
        public long OriginalPrice { get; set; }

        [JsonProperty("discountFee")]
        public long DiscountFee { get; set; }

        [JsonProperty("price")]
        public long Price { get; set; }

        /// <summary>
        /// Null when the JSON has no serviceInfo object, so callers walking down to the rule info
        /// must check each level.
        /// </summary>
        [JsonProperty("serviceInfo")]
        public OrderServiceInfoResponse ServiceInfo { get; set; }
    }
}
