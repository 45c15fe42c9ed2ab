/*
 * Maps one JSON object's snake_case keys onto string properties through JsonProperty attributes,
 * so Newtonsoft.Json can fill it during deserialization.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    public class OrderItem
    {
        [JsonProperty("goods_id")]
        public string Goods_Id { get; set; }
        [JsonProperty("sku_id")]
        public string Sku_Id { get; set; }
        [JsonProperty("outer_id")]
        public string Outer_Id { get; set; }
        [JsonProperty("outer_goods_id")]
        public string Outer_Goods_Id { get; set; }
        [JsonProperty("goods_name")]
        public string Goods_Name { get; set; }
        /// <summary>
        /// The price is kept as a string, so callers must parse it before doing any arithmetic.
        /// </summary>
        [JsonProperty("goods_price")]
        public string Goods_Price { get; set; }
        [JsonProperty("goods_spec")]
        public string Goods_Spec { get; set; }
        /// <summary>
        /// The count is also a string here, so parse it before comparing or summing.
        /// </summary>
        [JsonProperty("goods_count")]
        public string Goods_Count { get; set; }
        [JsonProperty("goods_img")]
        public string Goods_Img { get; set; }

    }
}
