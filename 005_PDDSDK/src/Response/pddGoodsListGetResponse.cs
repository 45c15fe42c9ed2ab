/*
 * Maps a JSON reply whose goods_list_get_response key holds a page of goods plus a total count.
 * Each PddGoods item carries a nested sku_list of PddGoodsSkus. The types mix strings and ints:
 * quantities and flags arrive as strings, so callers must parse them before doing arithmetic.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    public class pddGoodsListGetResponse : PDDResponse
    {
        [JsonProperty("goods_list_get_response")]
        public PddGoodsList Response { get; set; }
    }


    public class PddGoodsList
    {
        [JsonProperty("goods_list")]
        public IList<PddGoods> GoodsList { get; set; }
        /// <summary>
        /// When this key is absent from the reply, the count stays at its default of 0.
        /// </summary>
        [JsonProperty("total_count")]
        public int total_count { get; set; }
    }
    public class PddGoods
    {
        [JsonProperty("thumb_url")]
        public String thumb_url { get; set; }
        [JsonProperty("goods_id")]
        public String goods_id { get; set; }
        [JsonProperty("goods_name")]
        public String goods_name { get; set; }
        [JsonProperty("image_url")]
        public String image_url { get; set; }
        /// <summary>
        /// Declared as int, so Newtonsoft.Json needs a JSON number or numeric text here and leaves
        /// 0 when the key is missing.
        /// </summary>
        [JsonProperty("is_more_sku")]
        public int is_more_sku { get; set; }
        /// <summary>
        /// Kept as a string, so a total stock across SKUs needs parsing first: for example "5" plus
        /// "3" joins as text to "53" unless both are converted.
        /// </summary>
        [JsonProperty("goods_quantity")]
        public String goods_quantity { get; set; }
        [JsonProperty("is_onsale")]
        public int is_onsale { get; set; }

        /// <summary>
        /// Filled from the nested array, one PddGoodsSkus per JSON element, and null when the key
        /// is absent.
        /// </summary>
        [JsonProperty("sku_list")]
        public IList<PddGoodsSkus> sku_list { get; set; }
        [JsonProperty("goods_reserve_quantity")]
        public String goods_reserve_quantity { get; set; }
        [JsonProperty("created_at")]
        public String created_at { get; set; }
    }
    public class PddGoodsSkus
    {
        [JsonProperty("spec")]
        public String spec { get; set; }
        [JsonProperty("sku_id")]
        public String sku_id { get; set; }
        [JsonProperty("sku_quantity")]
        public String sku_quantity { get; set; }
        [JsonProperty("outer_id")]
        public String outer_id { get; set; }
        [JsonProperty("outer_goods_id")]
        public String outer_goods_id { get; set; }
        /// <summary>
        /// Kept as a string, unlike the goods-level is_onsale int, so the two flags cannot be
        /// compared directly without conversion.
        /// </summary>
        [JsonProperty("is_sku_onsale")]
        public String is_sku_onsale { get; set; }
        [JsonProperty("reserve_quantity")]
        public String reserve_quantity { get; set; }

    }
}
