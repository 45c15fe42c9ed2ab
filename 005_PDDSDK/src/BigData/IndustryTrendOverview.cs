/*
 * Json.NET targets that unwrap a response through the data and overview keys into OverviewData,
 * which keeps counts as long and ratios as strings. The property names Data and OverviewData
 * differ from their JSON keys, so the JsonProperty attributes are what make the mapping work.
 */
using Newtonsoft.Json;

namespace PDDSDK.BigData
{
    public class IndustryOverviewEntity
    {
        [JsonProperty("data")]
        public IndustryOverviewData Data { get; set; }
    }

    public class IndustryOverviewData
    {
        [JsonProperty("overview")]
        public OverviewData OverviewData { get; set; }
    }

    public class OverviewData
    {
        [JsonProperty("sales")]
        public long sales { get; set; }

        [JsonProperty("amount")]
        public long amount { get; set; }

        [JsonProperty("sales_ratio")]
        public string sales_ratio { get; set; }

        [JsonProperty("amount_ratio")]
        public string amount_ratio { get; set; }

        [JsonProperty("goods_num")]
        public long goods_num { get; set; }

        [JsonProperty("has_sales_goods_num")]
        public long has_sales_goods_num { get; set; }

        [JsonProperty("goods_num_ratio")]
        public string goods_num_ratio { get; set; }
    }
}
