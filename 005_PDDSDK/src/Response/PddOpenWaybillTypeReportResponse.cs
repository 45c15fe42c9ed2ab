/*
 * Holds per-order report outcomes: a wrapper read from "result_list" and a result type that the
 * order channel report list also uses.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using PDDSDK;
namespace PDDSDK.Response
{
    public class PddOpenWaybillTypeReportlist
    {
        [JsonProperty("result_list")]
        public List<OpenWaybillTypeResult> result_list { get; set; }
    }



    /// <summary>
    /// Each item pairs an order number with its true or false report status.
    /// </summary>
    public class OpenWaybillTypeResult
    {
        /// <summary>
        /// 订单编号
        /// </summary>
        [JsonProperty("order_sn")]
        public string order_sn { get; set; }

        /// <summary>
        ///  上报状态码：true, false
        /// </summary>
        [JsonProperty("success")]
        public bool success { get; set; }
    }
}
