/*
 * Carries one gift item: its goods, SKU and outer identifiers, plus its count, price, image and
 * spec. Newtonsoft fills each property from the snake_case JSON key named on it, and any key the
 * JSON omits keeps the property's default.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    public class Gift
    {
        [JsonProperty("goods_count")]
        public int Goods_Count { get; set; }
        [JsonProperty("goods_id")]
        public long Goods_Id { get; set; }
        [JsonProperty("goods_img")]
        public string Goods_Img { get; set; }
        [JsonProperty("goods_name")]
        public string Goods_Name { get; set; }
        /// <summary>
        /// Price is read into a decimal, so a missing goods_price leaves 0 rather than null.
        /// </summary>
        [JsonProperty("goods_price")]
        public decimal Goods_Price { get; set; }
        [JsonProperty("goods_spec")]
        public string Goods_Spec { get; set; }
        [JsonProperty("outer_goods_id")]
        public string Outer_Goods_Id { get; set; }
        [JsonProperty("outer_id")]
        public string Outer_Id { get; set; }
        [JsonProperty("sku_id")]
        public string Sku_Id { get; set; }
    }
}
