/*
 * Maps an order status reply: the wrapper under order_status_get_response holds a list of
 * OrderStatus entries, each with an order number and integer order and refund status codes.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    /// <summary>
    /// 订单状态
    /// </summary>
    public class PddOrderStatusGetResponse : PDDResponse
    {
        [JsonProperty("order_status_get_response")]
        public OrderStatusGetResponse OrderStatusGetResponse { get; set; }
    }

    public class OrderStatusGetResponse
    {
        [JsonProperty("order_status_list")]
        public IList<OrderStatus> Order_Status_List { get; set; }
    }

    public class OrderStatus
    {
        /// <summary>
        /// This key is camel case orderSn, while the keys beside it are snake case.
        /// </summary>
        [JsonProperty("orderSn")]
        public string OrderSn { get; set; }

        [JsonProperty("order_status")]
        public int Order_Status { get; set; }
        [JsonProperty("refund_status")]
        public int Refund_Status { get; set; }
    }
}
