/*
 * Maps the JSON body of an order information query: the order_info_get_response object holds a
 * wrapper whose order_info property becomes a PddOrderInfo.
 */
using PDDSDK.Response;
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    // 订单信息详情返回对象
    public class PddOrderInformationGetResponse : PDDResponse
    {
        [JsonProperty("order_info_get_response")]
        public OrderInfoGetResponse OrderInfoGetResponse { get; set; }
    }

    public class OrderInfoGetResponse
    {
        /// <summary>
        /// 订单状态对象
        /// </summary>
        [JsonProperty("order_info")]
        public PddOrderInfo OrderInfo { get; set; }
    }
}
