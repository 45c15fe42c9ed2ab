/*
 * Holds the order-level fields of a JSON order record for Newtonsoft.Json, which matches each JSON
 * key to a property through its JsonProperty name rather than the C# property name. Timestamps,
 * fees and codes are typed long or int, so a key missing from the JSON leaves that property at 0.
 * A missing string key leaves its property null.
 */
namespace KSSDK.Response
{
    using Newtonsoft.Json;

    public class OrderBaseInfoResponse
    {
        [JsonProperty("oid")]
        public string Oid { get; set; }

        [JsonProperty("payTime")]
        public long PayTime { get; set; }

        [JsonProperty("buyerImage")]
        public string BuyerImage { get; set; }

        [JsonProperty("buyerOpenId")]
        public string BuyerOpenId { get; set; }

        [JsonProperty("buyerNick")]
        public string BuyerNick { get; set; }

        [JsonProperty("sellerOpenId")]
        public string SellerOpenId { get; set; }

        [JsonProperty("sellerNick")]
        public string SellerNick { get; set; }

        /// <summary>
        /// The JsonProperty name, not the lower-case C# name, sets the JSON key, so expressFee and
        /// discountFee still bind to "expressFee" and "discountFee", and renaming either property
        /// does not change the wire format.
        /// </summary>
        [JsonProperty("expressFee")]
        public long expressFee { get; set; }

        [JsonProperty("discountFee")]
        public long discountFee { get; set; }

        [JsonProperty("totalFee")]
        public long TotalFee { get; set; }

        [JsonProperty("status")]
        public int Status { get; set; }

        [JsonProperty("sendTime")]
        public long SendTime { get; set; }

        [JsonProperty("refundTime")]
        public long RefundTime { get; set; }

        [JsonProperty("createTime")]
        public long CreateTime { get; set; }

        [JsonProperty("updateTime")]
        public long UpdateTime { get; set; }

        [JsonProperty("remark")]
        public string Remark { get; set; }

        /// <summary>
        /// Typed string, unlike the long timestamps around it, so its text is kept as received with
        /// no number parsing.
        /// </summary>
        [JsonProperty("theDayOfDeliverGoodsTime")]
        public string TheDayOfDeliverGoodsTime { get; set; }

        [JsonProperty("promiseTimeStampOfDelivery")]
        public long PromiseTimeStampOfDelivery { get; set; }

        [JsonProperty("activityType")]
        public int ActivityType { get; set; }

        [JsonProperty("cpsType")]
        public int CpsType { get; set; }

        [JsonProperty("validPromiseShipmentTimeStamp")]
        public long ValidPromiseShipmentTimeStamp { get; set; }

        [JsonProperty("sellerDelayPromiseTimeStamp")]
        public long sellerDelayPromiseTimeStamp { get; set; }

        [JsonProperty("preSale")]
        public int PreSale { get; set; }

        [JsonProperty("recvTime")]
        public long RecvTime { get; set; }

        [JsonProperty("riskCode")]
        public long RiskCode { get; set; }
    }
}
