/*
 * Describes the JSON reply to a request for waybill numbers. The top class extends PDDResponse,
 * and its Response property maps the "pdd_waybill_get_response" key. That key holds a "modules"
 * list with one entry for each returned waybill. Every entry field is kept as a raw string.
 */
using Newtonsoft.Json;
using PDDSDK;
using System.Collections.Generic;

namespace PDDSDK.Response.dzmd
{
    /// <summary>
    /// 获取单号
    /// </summary>
    public class PddWaybillGetResponse : PDDResponse
    {
        /// <summary>
        /// 响应结果
        /// </summary> 
        [JsonProperty("pdd_waybill_get_response")]
        public pdd_waybill_get_response Response { get; set; }
    }

    /// <summary>
    /// modules uses a concrete List, unlike the IList used in the other replies here, and it is
    /// null rather than empty when the key is missing.
    /// </summary>
    public class pdd_waybill_get_response
    {
        /// <summary>
        /// 电子面单列表
        /// </summary>
        [JsonProperty("modules")]
        public List<pdd_waybill_get_response_module> modules { get; set; }
    }

    /// <summary>
    /// print_data is stored as an unparsed string, so the caller must decode any structure inside
    /// it, and parent_waybill_code may be absent.
    /// </summary>
    public class pdd_waybill_get_response_module
    {
        /// <summary>
        /// 业务方ID
        /// </summary> 
        [JsonProperty("object_id")]
        public string object_id { get; set; }
        /// <summary>
        /// 运单号
        /// </summary> 
        [JsonProperty("waybill_code")]
        public string waybill_code { get; set; }
        /// <summary>
        /// 父运单号
        /// </summary> 
        [JsonProperty("parent_waybill_code")]
        public string parent_waybill_code { get; set; }
        /// <summary>
        /// 打印数据
        /// </summary> 
        [JsonProperty("print_data")]
        public string print_data { get; set; }
    }

}
