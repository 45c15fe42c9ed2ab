/*
 * Maps a refund check reply. The order_sns_exists_refund array becomes a list of
 * OrderSnsExistsRefund, each holding one order number string. Unlike the other replies, it does
 * not derive from PDDResponse.
 */
using PDDSDK.Response;
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    // 退款状态检票返回对象
    public class RefundStatusCheckResponse
    {

        /// <summary>
        /// 退款状态
        /// </summary>
        [JsonProperty("order_sns_exists_refund")]
        public System.Collections.Generic.IList<OrderSnsExistsRefund> OrdersNs { get; set; }
    }

    public class OrderSnsExistsRefund
    {
        /// <summary>
        /// 订单号
        /// </summary>
        [JsonProperty("order_sn")]
        public string OrderSn { get; set; }
    }
}
