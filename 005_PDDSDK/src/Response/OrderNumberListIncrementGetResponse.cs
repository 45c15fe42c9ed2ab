/*
 * Maps the reply to an order-list query by update-time range onto objects through Newtonsoft.Json
 * attributes: the JSON's order_sn_increment_get_response object becomes a nested object holding
 * the match count, a next-page flag and the orders.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PDDSDK.Response
{
    /// <summary>
    /// 拉取订单列表（按更新时间范围检索） 响应
    /// </summary>
    public class PddOrderNumberListIncrementGetResponse : PDDResponse
    {
        /// <summary>
        /// 拉取订单列表（按更新时间范围检索）
        /// </summary>
        [JsonProperty("order_sn_increment_get_response")]
        public OrderSnIncrementGetResponse OrderSnIncrementGetResponse { get; set; }
    }

    /// <summary>
    /// The order entries bind to the order_sn_list key, not to the property name OrderList, so
    /// changing that attribute would leave the list null after deserialization.
    /// </summary>
    public class OrderSnIncrementGetResponse
    {
        /// <summary>
        /// 查出订单的总数量
        /// </summary>
        [JsonProperty("total_count")]
        public int TotalCount { get; set; }

        /// <summary>
        /// 是否有下一页
        /// </summary>
        [JsonProperty("has_next")]
        public bool Has_Next { get; set; }

        /// <summary>
        /// 订单号列表
        /// </summary>
        [JsonProperty("order_sn_list")]
        public List<PddOrderInfo> OrderList { get; set; }
    }
}
