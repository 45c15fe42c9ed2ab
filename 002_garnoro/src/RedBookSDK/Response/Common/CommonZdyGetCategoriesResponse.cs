using Newtonsoft.Json;
using System.Collections.Generic;

namespace RedBookSDK.Response.Common
{
    public class CommonZdyGetCategoriesResponse : RedBookResponse
    {
        [JsonProperty("data")]
        public CategoriesData Data { get; set; }
    }

    public class CategoriesData
    {
        [JsonProperty("categoryV3s")]
        public List<CategoryV3> CategoryV3s { get; set; }
    }

    public class CategoryV3
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("isLeaf")]
        public bool IsLeaf { get; set; }
    }
}
