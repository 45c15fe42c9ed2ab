/*
 * Deserialization target for the order channel report call; it unwraps the nested list of
 * per-order results.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using PDDSDK;
namespace PDDSDK.Response
{
    /// <summary>
    /// pdd.waybill.open.order.channel.report(API名.方法名)  response
    /// </summary>
   public class PddOpenOrderChannelReportResponse : PDDResponse
    {
        [JsonProperty("open_order_channel_report_response")]
        public PddOpenOrderChannelReportlist Response { get; set; }
    }

    public class PddOpenOrderChannelReportlist
    {
        /// <summary>
        /// Entries reuse OpenWaybillTypeResult, so each one gives an order number and whether
        /// reporting it succeeded.
        /// </summary>
        [JsonProperty("result_list")]
        public List<OpenWaybillTypeResult> result_list { get; set; }
    }

}
