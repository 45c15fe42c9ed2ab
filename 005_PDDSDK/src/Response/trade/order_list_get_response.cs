using System.Collections.Generic;
using Newtonsoft.Json;

namespace PDDSDK.Response.trade
{
    /// <summary>
    /// 订单列表返回结果
    /// </summary>
    public class order_list_get_response
    {
        /// <summary>
        /// 查询到的订单总数
        /// </summary>
        [JsonProperty("total_count")]
        public int TotalCount { get; set; }

        /// <summary>
        /// 是否有下一页
        /// </summary>
        [JsonProperty("has_next")]
        public bool Has_Next { get; set; }

        /// <summary>
        /// 订单信息
        /// </summary>
        [JsonProperty("order_list")]
        public List<PddOrderInfo> OrderList { get; set; }
    }
}
