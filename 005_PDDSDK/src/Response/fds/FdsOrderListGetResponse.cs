/*
 * Maps the order list reply: pdd_fds_order_list_get_response holds an fdsOrderList with the orders
 * as fdsOrder items, plus a total count.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PDDSDK.Response.fds
{
    /// <summary>
    /// 获取订单列表响应类
    /// 文档：查询订单列表pdd.fds.order.list.get
    /// </summary>
    public class FdsOrderListGetResponse : PDDResponse
    {
        private fdsOrderList response;

        [JsonProperty("pdd_fds_order_list_get_response")]
        public fdsOrderList Response
        {
            get { return this.response; }
            set { this.response = value; }
        }
    }

    /// <summary>
    /// fds订单列表实体类
    /// </summary>
    public class fdsOrderList
    {
        /// <summary>
        /// Stays null when order_list is absent; nothing here checks that total equals
        /// orderList.Count.
        /// </summary>
        [JsonProperty("order_list")]
        public IList<fdsOrder> orderList { get; set; }
        [JsonProperty("total")]
        public int total { get; set; }
    }
}
