/*
 * Maps a JSON response through Newtonsoft.Json attributes, where the "data" object holds one entry
 * per string key and each entry becomes a DirectData record with category naming, ids, nested all
 * and ad blocks and four ad percentage fields.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PDDSDK.BigData
{
    public class DirectIndustryEntity
    {
        /// <summary>
        /// The JSON "data" object's property names become the dictionary keys, so any set of keys
        /// is accepted; if "data" is absent, dicData stays null.
        /// </summary>
        [JsonProperty("data")]
        public Dictionary<string,DirectData> dicData { get; set; }
    }

    public class DirectData
    {
        [JsonProperty("cat_display_path")]
        public string cat_display_path { get; set; }

        [JsonProperty("cat_name")]
        public string cat_name { get; set; }

        [JsonProperty("all")]
        public All all { get; set; }

        [JsonProperty("ad")]
        public Ad ad { get; set; }

        [JsonProperty("cat_id")]
        public long cat_id { get; set; }

        [JsonProperty("ad_cat_id")]
        public long ad_cat_id { get; set; }

        /// <summary>
        /// These two percentages are decimal, while the sales and amount percentages below are
        /// long.
        /// </summary>
        [JsonProperty("ad_mall_pct")]
        public decimal ad_mall_pct { get; set; }

        [JsonProperty("ad_goods_pct")]
        public decimal ad_goods_pct { get; set; }

        [JsonProperty("ad_sales_pct")]
        public long ad_sales_pct { get; set; }

        [JsonProperty("ad_amount_pct")]
        public long ad_amount_pct { get; set; }
    }
}
