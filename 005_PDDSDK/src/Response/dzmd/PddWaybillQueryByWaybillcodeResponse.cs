/*
 * Top-level mapping for the reply to a query by waybill code, exposing the
 * "pdd_waybill_query_by_waybillcode_response" object as Response.
 */
using PDDSDK;
using Newtonsoft.Json;

namespace PDDSDK.Response.dzmd
{
    /// <summary>
    /// 根据拼多多单号查询详情
    /// </summary>
    public class PddWaybillQueryByWaybillcodeResponse : PDDResponse
    {
        /// <summary>
        /// 响应结果
        /// </summary> 
        [JsonProperty("pdd_waybill_query_by_waybillcode_response")]
        public pdd_waybill_query_by_waybillcode_response Response { get; set; }
    }
    /// <summary>
    /// This class declares no properties, so deserialization drops every field inside the object
    /// and only shows whether the object is present.
    /// </summary>
    public class pdd_waybill_query_by_waybillcode_response
    {

    }

}
