using Newtonsoft.Json;
using System.Collections.Generic;

namespace KSSDK.Response
{
    /// <summary>
    /// One SKU of a listed item as the product-list reply returns it. Every scalar, stock and price
    /// included, is kept as the raw JSON string, so callers parse numbers, flags and times
    /// themselves and must handle null when a key is absent. The attribute names fix the JSON keys,
    /// so C# properties can be renamed freely but the attribute strings must match the reply
    /// exactly or the value silently stays null.
    /// </summary>
    public class ItemSkuInfo
    {
        /// <summary>
        /// skuId
        /// </summary>
        [JsonProperty("kwaiSkuId")]
        public string KwaiSkuId { get; set; }

        /// <summary>
        /// 商家sku编码
        /// </summary>
        [JsonProperty("relSkuId")]
        public string relSkuId { get; set; }

        /// <summary>
        /// 库存
        /// </summary>
        [JsonProperty("skuStock")]
        public string skuStock { get; set; }

        /// <summary>
        /// 图片地址
        /// </summary>
        [JsonProperty("imageUrl")]
        public string imageUrl { get; set; }

        /// <summary>
        /// 价格
        /// </summary>
        [JsonProperty("skuSalePrice")]
        public string skuSalePrice { get; set; }

        /// <summary>
        /// 体积
        /// </summary>
        [JsonProperty("volume")]
        public string volume { get; set; }

        /// <summary>
        /// 是否有效
        /// </summary>
        [JsonProperty("isValid")]
        public string isValid { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        [JsonProperty("updateTime")]
        public string updateTime { get; set; }

        /// <summary>
        /// 规格
        /// </summary>
        [JsonProperty("specification")]
        public string specification { get; set; }

        /// <summary>
        /// 对应商品ak
        /// </summary>
        [JsonProperty("appkey")]
        public string appkey { get; set; }

        /// <summary>
        /// sku title
        /// </summary>
        [JsonProperty("skuNick")]
        public string skuNick { get; set; }

        /// <summary>
        /// itemId
        /// </summary>
        [JsonProperty("kwaiItemId")]
        public string kwaiItemId { get; set; }

        /// <summary>
        /// gtin码
        /// </summary>
        [JsonProperty("gtinCode")]
        public string gtinCode { get; set; }

        /// <summary>
        /// sku属性
        /// </summary>
        [JsonProperty("skuProp")]
        public IList<SkuProp> skuProp { get; set; }
    }
}
