using Newtonsoft.Json;
using System.Collections.Generic;

namespace RedBookSDK.Response.Product
{
    public class ProductGetItemInfoResponse : RedBookResponse
    {
        [JsonProperty("data")]
        public ItemInfoData Data { get; set; }
    }

    public class ItemInfoData
    {
        [JsonProperty("itemInfo")]
        public ItemDetailV3Response ItemInfo { get; set; }

        [JsonProperty("skuInfos")]
        public List<SkuDetailV3Response> SkuInfos { get; set; }
    }

    /// <summary>
    /// 规格（sku）信息，价格单位为分
    /// </summary>
    public class SkuDetailV3Response
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("scSkucode")]
        public string ScSkucode { get; set; }

        [JsonProperty("price")]
        public long Price { get; set; }

        [JsonProperty("originalPrice")]
        public long OriginalPrice { get; set; }

        [JsonProperty("stock")]
        public long Stock { get; set; }

        [JsonProperty("images")]
        public List<string> Images { get; set; }

        [JsonProperty("variants")]
        public List<SkuVariant> Variants { get; set; }
    }

    public class SkuVariant
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("value")]
        public string Value { get; set; }
    }
}
