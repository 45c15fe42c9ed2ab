/*
 * Binds a reply's data object, holding a tracking number, package count and sub-waybill codes, to
 * typed properties through Newtonsoft key names.
 */
using Newtonsoft.Json;
using DYXDSDK.Common;
namespace DYSDK.Response.Logistics
{
    public class LogisticsAppendSubOrderResponse : DYResponse
    {
        [JsonProperty("data")]
        public LogisticsAppendSubOrderData Data { get; set; }
    }

    public class LogisticsAppendSubOrderData
    {
        [JsonProperty("track_no")]
        public string track_no { get; set; }
        [JsonProperty("pack_quantity")]
        public int pack_quantity { get; set; }
        /// <summary>
        /// Kept as a single string, not a list.
        /// </summary>
        [JsonProperty("sub_waybill_codes")]
        public string sub_waybill_codes { get; set; }
    }
}
