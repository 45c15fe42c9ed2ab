/*
 * Maps the nested merge_ship_order_group_response reply into typed objects, reached as
 * Response.Order_group_list.Order_sn_list. The wrapper holds a single order_group_list object,
 * which in turn carries order_sn_list, the list of order number strings.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PDDSDK.Response.trade
{
    public class PddOrderMergeShipOrderGroupResponse : PDDResponse
    {
        [JsonProperty("merge_ship_order_group_response")]
        public MergeShipOrderGroupResponse Response { get; set; }

    }


    public class MergeShipOrderGroupResponse
    {
        /// <summary>
        /// 拼单关系列表
        /// </summary>
        [JsonProperty("order_group_list")]
        public OrderGroupList Order_group_list { get; set; }
    }


    public class OrderGroupList
    {
        /// <summary>
        /// 订单编号列表
        /// </summary>
        [JsonProperty("order_sn_list")]
        public IList<string> Order_sn_list { get; set; }

    }
}
