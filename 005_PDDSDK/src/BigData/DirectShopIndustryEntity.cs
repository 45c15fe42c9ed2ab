/*
 * Describes a shop listing response for Newtonsoft.Json: DirectShopIndustryEntity wraps "data",
 * which wraps a "list" array of DirectShopData, and each entry can nest a "mall_info" object read
 * as MallInfo. Mall_Info repeats part of MallInfo under the same JSON names, but the other types
 * here do not reference it.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PDDSDK.BigData
{
    /// <summary>
    /// Uses the same JSON names as MallInfo, so the same payload object can be read into either;
    /// this type has no dsr, comment_num, mall_sales or goods_num.
    /// </summary>
    public class Mall_Info
    {
        [JsonProperty("staple_id")]
        public long staple_id { get; set; }

        [JsonProperty("mall_id")]
        public long mall_id { get; set; }

        [JsonProperty("mall_name")]
        public string mall_name { get; set; }

        [JsonProperty("last_update_date")]
        public long last_update_date { get; set; }

        [JsonProperty("merchant_type")]
        public long merchant_type { get; set; }

        [JsonProperty("logo")]
        public string logo { get; set; }

        [JsonProperty("mall_type")]
        public string mall_type { get; set; }

    }


    public class DirectShopIndustryEntity
    {
        [JsonProperty("data")]
        public DirectShopIndustryData Data { get; set; }
    }


    public class DirectShopIndustryData
    {
        /// <summary>
        /// The JSON key "list" maps to the C# name ShopData; if the key is missing, the list stays
        /// null rather than empty.
        /// </summary>
        [JsonProperty("list")]
        public IList<DirectShopData> ShopData { get; set; }
    }

    public class DirectShopData
    {
        [JsonProperty("goods_sum")]
        public long goods_sum { get; set; }

        [JsonProperty("mall_id")]
        public long mall_id { get; set; }

        /// <summary>
        /// Both dates are kept as raw strings and are not parsed into a date type.
        /// </summary>
        [JsonProperty("ad_date")]
        public string ad_date { get; set; }

        [JsonProperty("ad_date_sale")]
        public string ad_date_sale { get; set; }

        /// <summary>
        /// Typed as MallInfo rather than Mall_Info, so dsr, comment_num, mall_sales and goods_num
        /// are read as well.
        /// </summary>
        [JsonProperty("mall_info")]
        public MallInfo mall_info { get; set; }
    }

    public class MallInfo
    {
        [JsonProperty("dsr")]
        public string dsr { get; set; }

        [JsonProperty("comment_num")]
        public long comment_num { get; set; }

        [JsonProperty("mall_sales")]
        public long mall_sales { get; set; }

        [JsonProperty("staple_id")]
        public long staple_id { get; set; }

        [JsonProperty("mall_id")]
        public long mall_id { get; set; }

        [JsonProperty("mall_name")]
        public string mall_name { get; set; }

        /// <summary>
        /// Read as a number (long), unlike the string dates in DirectShopData.
        /// </summary>
        [JsonProperty("last_update_date")]
        public long last_update_date { get; set; }

        [JsonProperty("merchant_type")]
        public long merchant_type { get; set; }

        [JsonProperty("logo")]
        public string logo { get; set; }

        [JsonProperty("goods_num")]
        public long goods_num { get; set; }

        [JsonProperty("mall_type")]
        public string mall_type { get; set; }

    }
}
