/*
 * Maps the fee breakdown of one seller order. The response extends KSResponse and nests an
 * OrderFeeInfo, which holds order-level amounts as longs plus two lists: marketing entries, each
 * with its own list of bearers, and product fee entries whose type is declared elsewhere.
 */
using KSSDK.Common;
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace KSSDK.Response
{
    public class OpenSellerOrderFeeDetailResponse : KSResponse
	{
        /// <summary>
        /// Null when the reply has no data field, so check it before reading any amount.
        /// </summary>
        [JsonProperty("data")]
        public OrderFeeInfo Data { get; set; }
    }

    public class OrderFeeInfo
    {
        /// <summary>
        /// Amounts are read as plain long values, with no unit conversion during deserialization.
        /// </summary>
        [JsonProperty("oid")]
        public long Oid { get; set; }
        [JsonProperty("sellerId")]
        public long SellerId { get; set; }
        [JsonProperty("totalFee")]
        public long TotalFee { get; set; }
        [JsonProperty("discountFee")]
        public long DiscountFee { get; set; }
        [JsonProperty("expressFee")]
        public long ExpressFee { get; set; }
        [JsonProperty("platformAllowance")]
        public long PlatformAllowance { get; set; }
        [JsonProperty("sellerRecv")]
        public long SellerRecv { get; set; }
        [JsonProperty("buyerPay")]
        public long BuyerPay { get; set; }
        /// <summary>
        /// Both lists stay null, not empty, when they are absent from the JSON.
        /// </summary>
        [JsonProperty("marketingInfoOuters")]
        public IList<OrderMarketingInfo> MarketingInfoOuters { get; set; }
        [JsonProperty("productFeeInfoOuters")]
        public IList<OrderProductFeeInfo> ProductFeeInfoOuters { get; set; }
        [JsonProperty("platformBearAmount")]
        public long PlatformBearAmount { get; set; }
        [JsonProperty("merchantBearAmount")]
        public long MerchantBearAmount { get; set; }
    }

    public class OrderMarketingInfo
    {
        [JsonProperty("type")]
        public int Type { get; set; }
        [JsonProperty("subType")]
        public int SubType { get; set; }
        [JsonProperty("discountFee")]
        public long DiscountFee { get; set; }
        /// <summary>
        /// One order fans out to marketing entries, and each entry to its bearers.
        /// </summary>
        [JsonProperty("bearInfoList")]
        public IList<OpenPromotionBearInfo> BearInfoList { get; set; }
    }

    public class OpenPromotionBearInfo
    {
        [JsonProperty("bearer")]
        public int Bearer { get; set; }
        [JsonProperty("bearAmount")]
        public long BearAmount { get; set; }
        [JsonProperty("hasFund")]
        public int HasFund { get; set; }
    }
}
