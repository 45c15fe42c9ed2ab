/*
 * Maps the JSON reply of an item-add call into objects. The response holds a data object with the
 * item identifiers and a list of per-SKU identifier pairs, each bound to its key by a Newtonsoft
 * JsonProperty name.
 */
using KSSDK.Common;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace KSSDK.Response
{
    public class OpenItemAddResponse : KSResponse
    {
        [JsonProperty(PropertyName = "data")]
        public AddItemResponse data { get; set; }
    }

    public class AddItemResponse
    {
        [JsonProperty(PropertyName = "kwaiItemId")]
        public string kwaiItemId { get; set; }

        [JsonProperty(PropertyName = "relItemId")]
        public string relItemId { get; set; }

        /// <summary>
        /// This stays null if the JSON has no skuIdList key, because nothing initializes it.
        /// </summary>
        [JsonProperty(PropertyName = "skuIdList")]
        public IList<SkuInfoBriefResponse> skuIdList { get; set; }
    }

    public class SkuInfoBriefResponse
    {
        [JsonProperty(PropertyName = "kwaiSkuId")]
        public string kwaiSkuId { get; set; }

        [JsonProperty(PropertyName = "relSkuId")]
        public string relSkuId { get; set; }
    }
}
