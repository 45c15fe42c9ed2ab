/*
 * Defines the JSON shape of an order search result for Newtonsoft.Json. OrderSearchListResponse
 * extends DYResponse with a data object that holds the page number, the total and the shop order
 * list. KolDiscountDetail and RedpackInfo model discount breakdowns with coupon, full-discount and
 * red packet entries.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DYXDSDK.Response
{
    /// <summary>
    /// All amounts are whole ints. The three info lists hold the individual coupon, full-discount
    /// and red packet entries that go with the matching amount fields.
    /// </summary>
    public class KolDiscountDetail
    {
        [JsonProperty("total_amount")]
        public int total_amount { get; set; }

        [JsonProperty("coupon_amount")]
        public int coupon_amount { get; set; }

        [JsonProperty("full_discount_amount")]
        public int full_discount_amount { get; set; }

        [JsonProperty("redpack_amount")]
        public int redpack_amount { get; set; }

        [JsonProperty("coupon_info")]
        public IList<OrderCouponInfo> coupon_info { get; set; }

        [JsonProperty("full_discount_info")]
        public IList<OrderFullDiscountInfo> full_discount_info { get; set; }

        [JsonProperty("redpack_info")]
        public List<RedpackInfo> redpack_info { get; set; }
    }

    public class RedpackInfo
    {
        [JsonProperty("redpack_trans_id")]
        public string redpack_trans_id { get; set; }

        [JsonProperty("redpack_amount")]
        public int redpack_amount { get; set; }
    }

    public class OrderSearchListResponse : DYXDSDK.Common.DYResponse
    {
        [JsonProperty("data")]
        public OrderSearchListData Data { get; set; }
    }

    public class OrderSearchListData
    {
        [JsonProperty("page")]
        public int page { get; set; }

        [JsonProperty("total")]
        public int total { get; set; }

        /// <summary>
        /// The JSON key shop_order_list binds to the OrderList property, so code reads the orders
        /// through OrderList and not through the key name.
        /// </summary>
        [JsonProperty("shop_order_list")]
        public List<ShopOrderDetail> OrderList { get; set; }
    }
}
