/*
 * Json.NET targets that unwrap a response through the data and list keys into a collection of
 * DirectGoodData entries. Each entry keeps its ids, price, dates and rank as strings, so numeric
 * sorting or arithmetic needs parsing first. Only mall_info is an object, of type Mall_Info.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PDDSDK.BigData
{
    public class DirectGoodsIndustryEntity
    {
        [JsonProperty("data")]
        public DirectGoodsIndustryData Data { get; set; }
    }

    public class DirectGoodsIndustryData
    {
        /// <summary>
        /// The JSON key is list, but code reads these entries through GoodsData.
        /// </summary>
        [JsonProperty("list")]
        public IList<DirectGoodData> GoodsData { get; set; }
    }

    public class DirectGoodData
    {
        [JsonProperty("date_sum")]
        public string date_sum { get; set; }

        [JsonProperty("goods_id")]
        public string goods_id { get; set; }

        [JsonProperty("goods_name")]
        public string goods_name { get; set; }

        [JsonProperty("thumb_url")]
        public string thumb_url { get; set; }

        [JsonProperty("mall_id")]
        public string mall_id { get; set; }

        [JsonProperty("price")]
        public string price { get; set; }

        [JsonProperty("ad_date")]
        public string ad_date { get; set; }

        [JsonProperty("ad_date_sale")]
        public string ad_date_sale { get; set; }

        [JsonProperty("rank")]
        public string rank { get; set; }

        [JsonProperty("mall_info")]
        public Mall_Info mall_info { get; set; }
    }
}
