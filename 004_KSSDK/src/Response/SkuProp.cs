using Newtonsoft.Json;

namespace KSSDK.Response
{
    /// <summary>
    /// One attribute value of a SKU, such as a name and chosen value with optional image. Sort
    /// numbers, flags, ids and times arrive as strings, so ordering by propSortNum or
    /// propValueSortNum needs numeric parsing first; comparing the strings directly puts "10"
    /// before "9". A key missing from the reply leaves its property null rather than failing
    /// deserialization.
    /// </summary>
    public class SkuProp
    {
        /// <summary>
        /// 属性名
        /// </summary>
        [JsonProperty("propName")]
        public string propName { get; set; }

        /// <summary>
        /// 属性值名
        /// </summary>
        [JsonProperty("propValueName")]
        public string propValueName { get; set; }

        /// <summary>
        /// skuPropId
        /// </summary>
        [JsonProperty("skuPropId")]
        public string skuPropId { get; set; }

        /// <summary>
        /// propId
        /// </summary>
        [JsonProperty("propId")]
        public string propId { get; set; }

        /// <summary>
        /// propValueId
        /// </summary>
        [JsonProperty("propValueId")]
        public string propValueId { get; set; }

        /// <summary>
        /// 属性值对应图片url
        /// </summary>
        [JsonProperty("imageUrl")]
        public string imageUrl { get; set; }

        /// <summary>
        /// 是否有效
        /// </summary>
        [JsonProperty("isValid")]
        public string isValid { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("createTime")]
        public string createTime { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        [JsonProperty("updateTime")]
        public string updateTime { get; set; }

        /// <summary>
        /// 属性在商品详情的排序
        /// </summary>
        [JsonProperty("propSortNum")]
        public string propSortNum { get; set; }

        /// <summary>
        /// 属性值在商品详情的排序
        /// </summary>
        [JsonProperty("propValueSortNum")]
        public string propValueSortNum { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("propValueRemarks")]
        public string propValueRemarks { get; set; }

        /// <summary>
        /// 是否是主属性
        /// </summary>
        [JsonProperty("isMainProp")]
        public string isMainProp { get; set; }

        /// <summary>
        /// 属性版本号
        /// </summary>
        [JsonProperty("propVersion")]
        public string propVersion { get; set; }
    }
}
