/*
 * Models the reply to an item edit. Newtonsoft.Json reads the data object into
 * AddItemResponseParam, which holds the platform and caller item ids and a list of
 * SkuInfoBriefResponseParam entries that pair SKU ids.
 */
using System.Collections.Generic;
using KSSDK.Common;
using Newtonsoft.Json;

namespace KSSDK.Response
{
    public class OpenItemAutopassEditResponse : KSResponse
    {
        /// <summary>
        /// Null when the reply carries no data key.
        /// </summary>
        [JsonProperty("data")]
        public  AddItemResponseParam Data { get; set; }
    }

    public class AddItemResponseParam
    {
        /// <summary>
        /// 快手内部商品id
        /// </summary>
        [JsonProperty("kwaiItemId")]
        public long kwaiItemId { get; set; }

        /// <summary>
        /// 用户填写的关联id
        /// </summary>
        [JsonProperty("relItemId")]
        public long relItemId { get; set; }

        /// <summary>
        /// Each entry links a platform SKU to the caller's own SKU. Item ids are long here, while
        /// SKU ids are strings.
        /// </summary>
        [JsonProperty("skuIdMapping")]
        public IList<SkuInfoBriefResponseParam> skuIdMapping { get; set; }
    }

    /// <summary>
    /// Lets a caller map a returned kwaiSkuId back to the relSkuId it supplied.
    /// </summary>
    public class SkuInfoBriefResponseParam
    {
        /// <summary>
        /// 快手内部指定设置商品的sku
        /// </summary>
        [JsonProperty("kwaiSkuId")]
        public string kwaiSkuId { get; set; }

        /// <summary>
        /// 用户创建商品时候的关联sku
        /// </summary>
        [JsonProperty("relSkuId")]
        public string relSkuId { get; set; }

        /// <summary>
        /// sku 描述 自己系统的淘客id
        /// </summary>
        [JsonProperty("skuNick")]
        public string skuNick { get; set; }
    }
}
