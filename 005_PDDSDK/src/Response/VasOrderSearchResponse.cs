/*
 * Models the reply to a service order search. The outer type reads vas_order_search_response,
 * whose object holds the orders, a total count and a request id.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    public class PddVasOrderSearchResponse:PDDResponse
    {
        [JsonProperty("vas_order_search_response")]
        public VasOrderSearchResponse Response { get; set; }
    }

    public class VasOrderSearchResponse
    {
        /// <summary>
        /// 订单列表
        /// </summary>
        [JsonProperty("orders")]
        public IList<VasOrders> Orders { get; set; }

        /// <summary>
        /// 总订单数
        /// </summary>
        [JsonProperty("totalCount")]
        public int TotalCount { get; set; }

        /// <summary>
        /// Key styles are mixed here: totalCount is camelCase while request_id is snake_case.
        /// </summary>
        [JsonProperty("request_id")]
        public string RequestId { get; set; }
    }
}
