/*
 * Maps the reply to a CPS protocol status query into a nested object that holds a single status
 * code.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    public class pddMallCpsProtocolStatusQueryResponse : PDDResponse
    {
        /// <summary>
        /// 返回mallID商家的已同意的CPS协议状态
        /// </summary>
        [JsonProperty("mall_cps_protocol_status_query_response")]
        public mall_cps_protocol_status_query_response mall_cps_protocol_status_query_response { get; set; }

    }

    /// <summary>
    /// status is a string, so the documented codes must be compared as "0" and "1" rather than as
    /// integers.
    /// </summary>
    public class mall_cps_protocol_status_query_response
    {
        /// <summary>
        /// 协议状态码，
        /// 0：没有有效的CPS协议，
        /// 1：有有效的CPS协议，并且可以查看CPS协议订单
        /// </summary>
        [JsonProperty("status")]
        public string status { get; set; }

    }

}
