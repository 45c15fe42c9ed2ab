/*
 * Json.NET targets for a JSON object whose data key holds one IndustrySalesAmountData. That object
 * holds a list of named SalesAmountSeries, y-axis labels and several string settings. Every series
 * value is kept as a string, so callers must parse any numbers themselves.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PDDSDK.BigData
{
    public class IndustrySalesAmountEntity
    {
        [JsonProperty("data")]
        public IndustrySalesAmountData Data { get; set; }
    }

    public class IndustrySalesAmountData
    {
        [JsonProperty("series")]
        public IList<SalesAmountSeries> series { get; set; }

        [JsonProperty("seriesType")]
        public string seriesType { get; set; }

        [JsonProperty("yAxisData")]
        public string[] yAxisData { get; set; }

        [JsonProperty("seriesBarGap")]
        public string seriesBarGap { get; set; }

        [JsonProperty("ifDataZoom")]
        public string ifDataZoom { get; set; }
    }

    public class SalesAmountSeries
    {
        [JsonProperty("name")]
        public string name { get; set; }

        [JsonProperty("data")]
        public string[] data { get; set; }
    }
}
