/*
 * Binds a refund-detail response: the JSON "data" member becomes a RefundDetial, whose fields
 * arrive as strings, plus an image list and logistics info.
 */
using Newtonsoft.Json;

using System.Collections.Generic;

namespace KSSDK.Response
{
    public class OpenSellerOrderRefundDetailResponse : KSSDK.Common.KSResponse
    {
        [JsonProperty("data")]
        public global::KSSDK.Response.RefundDetial data { get; set; }
    }

    /// <summary>
    /// Carries no JsonProperty attributes, so Json.NET matches each JSON key to a property by name,
    /// falling back to case-insensitive matching.
    /// </summary>
    public class RefundDetial
    {
        public string refundId { get; set; }
        public string oid { get; set; }
        public string skuId { get; set; }
        public string relSkuId { get; set; }
        /// <summary>
        /// Amounts and times stay strings, so no numeric or date conversion happens during
        /// deserialization.
        /// </summary>
        public string refundFee { get; set; }
        public string status { get; set; }
        public string buyerId { get; set; }
        public string sellerId { get; set; }
        public string handlingWay { get; set; }
        public string refundType { get; set; }
        public string refundReason { get; set; }
        public string refundDesc { get; set; }
        public string submitTime { get; set; }
        public string createTime { get; set; }
        public string updateTime { get; set; }
        public string sellerDisagreeReason { get; set; }
        public string sellerDisagreeDesc { get; set; }
        /// <summary>
        /// Stays null when the JSON omits this key, so check it before iterating.
        /// </summary>
        public List<string> sellerDisagreeImages { get; set; }
        public string negotiateStatus { get; set; }
        public string negotiateReason { get; set; }
        public string negotiateUpdateTime { get; set; }
        public string timeLimitNegotiateChange { get; set; }
        public string validNegotiateBuyerModifyTimeStamp { get; set; }
        public global::KSSDK.Response.LogisticsInfo LogisticsInfo { get; set; }
    }
}
