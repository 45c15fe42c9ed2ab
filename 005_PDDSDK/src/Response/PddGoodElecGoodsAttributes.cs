/*
 * Holds four values read from one JSON object, all kept as raw strings, so no date or number
 * parsing takes place during deserialization.
 */
using System;
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    public class PddGoodElecGoodsAttributes
    {
        [JsonProperty("begin_time")]
        public String begin_time { get; set; }
        [JsonProperty("days_time")]
        public String days_time { get; set; }
        [JsonProperty("end_time")]
        public String end_time { get; set; }
        [JsonProperty("time_type")]
        public String time_type { get; set; }
    }
}
