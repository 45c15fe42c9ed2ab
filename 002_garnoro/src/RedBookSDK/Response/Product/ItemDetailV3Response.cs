using Newtonsoft.Json;
using System.Collections.Generic;

namespace RedBookSDK.Response.Product
{
    /// <summary>
    /// 商品（item）信息
    /// </summary>
    public class ItemDetailV3Response
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("categoryId")]
        public string CategoryId { get; set; }

        [JsonProperty("brandId")]
        public string BrandId { get; set; }

        [JsonProperty("attributes")]
        public List<ItemAttribute> Attributes { get; set; }

        /// <summary>
        /// 主图
        /// </summary>
        [JsonProperty("images")]
        public List<string> Images { get; set; }

        /// <summary>
        /// 详情图
        /// </summary>
        [JsonProperty("imageDescriptions")]
        public List<string> ImageDescriptions { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("videoUrls")]
        public List<string> VideoUrls { get; set; }
    }

    public class ItemAttribute
    {
        [JsonProperty("propertyId")]
        public string PropertyId { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("value")]
        public string Value { get; set; }
    }
}
