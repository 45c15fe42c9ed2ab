using Newtonsoft.Json;

namespace DYXDSDK.Response
{
    /// <summary>
    /// Reply to OrderDetailRequest; the order sits under data.shop_order_detail.
    /// </summary>
    public class OrderDetailResponse : DYXDSDK.Common.DYResponse
    {
        [JsonProperty("data")]
        public OrderDetailData Data { get; set; }
    }

    public class OrderDetailData
    {
        [JsonProperty("shop_order_detail")]
        public ShopOrderDetail shop_order_detail { get; set; }
    }
}
