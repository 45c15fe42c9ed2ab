/*
 * Wraps a paged order list. The outer type reads order_list_get_response, whose object carries the
 * total count, a has_next flag and the orders as PddOrderInfo items.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    public class PddOrderListGetResponse : PDDResponse
    {
        [JsonProperty("order_list_get_response")]
        public order_list_get_response OrderListGetResponse { get; set; }
    }

    public class order_list_get_response
    {
        /// <summary>
        /// 总数
        /// </summary>
        [JsonProperty("total_count")]
        public int TotalCount { get; set; }

        /// <summary>
        /// 是否还有下一笔订单
        /// </summary>
        [JsonProperty("has_next")]
        public bool Has_Next { get; set; }

        /// <summary>
        /// Stays null, not empty, when the JSON omits order_list.
        /// </summary>
        [JsonProperty("order_list")]
        public List<PddOrderInfo> OrderList { get; set; }
    }


}
