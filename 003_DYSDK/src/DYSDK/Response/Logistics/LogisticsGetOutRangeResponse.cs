/*
 * Binds a reply with an out-of-range flag and a reason text.
 */
using Newtonsoft.Json;
using DYXDSDK.Common;

namespace DYSDK.Response.Logistics
{
    public class LogisticsGetOutRangeResponse : DYResponse
    {
        [JsonProperty("data")]
        public LogisticsGetOutRangeData Data { get; set; }
    }
    public class LogisticsGetOutRangeData
    {
        /// <summary>
        /// Defaults to false when the key is missing.
        /// </summary>
        [JsonProperty("is_out_range")]
        public bool is_out_range{ get; set; }


        [JsonProperty("out_range_reason")]
        public string out_range_reason { get; set; }
    }
}
