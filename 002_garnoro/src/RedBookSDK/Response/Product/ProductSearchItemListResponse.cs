using Newtonsoft.Json;
using System.Collections.Generic;

namespace RedBookSDK.Response.Product
{
    public class ProductSearchItemListResponse : RedBookResponse
    {
        [JsonProperty("data")]
        public SearchItemListData Data { get; set; }
    }

    public class SearchItemListData
    {
        [JsonProperty("total")]
        public int Total { get; set; }

        [JsonProperty("itemDetailV3s")]
        public List<ItemDetailV3Response> ItemDetailV3s { get; set; }
    }
}
