using System.Collections.Generic;
using Newtonsoft.Json;
using PDDSDK;
namespace PDDSDK.Response
{/// <summary>
/// pdd.order.search.order(API名.方法名) response
/// </summary>
    public class PddOrderSearchOrderResponse:PDDResponse
    {
        /// <summary>
        /// The reply wraps its payload under this key; without the attribute Json.NET would look
        /// for a "Response" field and leave this null.
        /// </summary>
        [JsonProperty("search_order_response")]
        public SearchOrderResponse Response { get; set; }


    }

    /// <summary>
    /// SearchOrderResponse Data Structure.
    /// </summary>
    public class SearchOrderResponse
    {



        /// <summary>
        /// 订单编号
        /// </summary>
        [JsonProperty("order_sn_list")]
        public IList<string> Order_sn_list { get; set; }

    }
}
