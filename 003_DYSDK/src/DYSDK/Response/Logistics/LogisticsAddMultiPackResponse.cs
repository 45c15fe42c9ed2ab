/*
 * Maps the response of the multi-pack entry call. Newtonsoft.Json reads "data" into
 * LogisticsAddMultiPackData, whose pack_list holds one object per returned package, each with
 * shipped order info, a logistics code and a pack id.
 */
using DYXDSDK.Common;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DYSDK.Response.Logistics
{
    public class LogisticsAddMultiPackResponse : DYResponse
    {
        /// <summary>
        /// Stays null when the JSON has no "data" key, so check it before reading pack_list.
        /// </summary>
        [JsonProperty("data")]
        public LogisticsAddMultiPackData Data { get; set; }
    }

    public class LogisticsAddMultiPackData
    {
        /// <summary>
        /// 如果录入的包裹包含多个物流单号，需要拆分成多条包裹，pack_list会返回各个拆分的包裹。
        /// 如果录入的包裹不包含多个物流单号，pack_list是空数组。通过本接口生成的pack_list可能包括: 
        /// 1) 只有一个物流单号的包裹 
        /// 2) 包含多个物流单号的包裹 
        /// 3) 不包含物流单号的包裹
        /// </summary>
        [JsonProperty("pack_list")]
        public List<pack_list> pack_list { get; set; }
    }


    /// <summary>
    /// One element of pack_list; the class is named after the JSON key, and its fields are read by
    /// their JsonProperty names.
    /// </summary>
    public class pack_list 
    {

        [JsonProperty("shipped_order_info")]
        public shipped_order_info shipped_order_info { get; set; }

        /// <summary>
        /// 物流公司编码,如果找不到响应的物流公司，这个字段会返回空字符串。
        /// </summary>
        [JsonProperty("logistics_code")]
        public string logistics_code { get; set; }

        /// <summary>
        /// 包裹ID，目前商家填写是可以为空的，但未来会强制必填。如果同时对多个订单打发货行为(airborne超过限制也会走这条接口)，就需要通过批量录入包裹接口生成和订单对应包裹。
        /// </summary>
        [JsonProperty("pack_id")]
        public string pack_id { get; set; }
    }
}
