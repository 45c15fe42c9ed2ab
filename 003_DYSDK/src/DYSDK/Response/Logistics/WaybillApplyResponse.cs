/*
 * Binds the reply to a waybill apply call: data carries one list pairing order_id with track_no,
 * print_data and sign, and another pairing track_no and order_id with err_code and err_msg. A
 * single reply can fill both lists, so callers read each of them.
 */
using DYXDSDK.Common;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DYSDK.Response.Logistics
{
    public class LogisticsWaybillApplyResponse : DYXDSDK.Common.DYResponse
    {
        [JsonProperty("data")]
        public LogisticsWaybillApplyData Data { get; set; }

    }

    public class LogisticsWaybillApplyData
    {
        /// <summary>
        /// If either key is missing from the JSON, its list stays null, not empty.
        /// </summary>
        [JsonProperty("waybill_infos")]
        public IList<WaybillInfos> WaybillInfos { get; set; }
        [JsonProperty("err_infos")]
        public IList<ErrInfos> ErrInfos { get; set; }
    }

    public class WaybillInfos
    {
        [JsonProperty("order_id")]
        public string order_id { get; set; }
        [JsonProperty("track_no")]
        public string track_no { get; set; }
        [JsonProperty("print_data")]
        public string print_data { get; set; }
        /// <summary>
        /// sign is kept as its own string beside print_data, and neither is decoded here.
        /// </summary>
        [JsonProperty("sign")]
        public string sign { get; set; }
    }

    public class ErrInfos
    {
        [JsonProperty("track_no")]
        public string track_no { get; set; }
        [JsonProperty("order_id")]
        public string order_id { get; set; }
        [JsonProperty("err_code")]
        public string err_code { get; set; }
        [JsonProperty("err_msg")]
        public string err_msg { get; set; }
    }
}
