/*
 * Deserialization shape for a new-item reply: Json.NET turns the "data" object into a
 * NewItemResponse holding two string ids and a list of SKU entries.
 */
using KSSDK.Common;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace KSSDK
{
    namespace ResponseNew
    {
        public class OpenItemNewResponse : KSResponse
        {
            /// 商品ID
            [JsonProperty("data")]
            public ResponseNew.NewItemResponse data { get; set; }
        }

        /// <summary>
        /// The item-edit reply also uses this type, and skuIdList stays null when the JSON omits
        /// it.
        /// </summary>
        public class NewItemResponse
        {
            /// 快手商品id
            [JsonProperty("kwaiItemId")]
            public string kwaiItemId { get; set; }

            ///货主商品id
            [JsonProperty("relItemId")]
            public string relItemId { get; set; }


            /// SKU列表
            [JsonProperty("skuIdList")]
            public IList<SkuInfoBriefResponse> skuIdList { get; set; }
        }
    }
}
