using Newtonsoft.Json;

namespace DYSDK.Response.Product
{
    /// <summary>
    /// 物流信息
    /// </summary>
    public class logistics_info
    {
        /// <summary>
        /// 清关方式 0-正面清单 1-负面清单
        /// </summary>
        [JsonProperty("customs_clear_type")]
        public int customs_clear_type { get; set; }

        /// <summary>
        /// 原产地国家 ID, 参考字典获取 base.countrys
        /// </summary>
        [JsonProperty("origin_country_id")]
        public string origin_country_id { get; set; }

        /// <summary>
        /// 贸易方国家 ID, 参考字典获取 base.countrys
        /// </summary>
        [JsonProperty("source_country_id")]
        public string source_country_id { get; set; }

        /// <summary>
        /// 品牌国 ID, 参考字典获取 base.countrys
        /// </summary>
        [JsonProperty("brand_country_id")]
        public string brand_country_id { get; set; }

        /// <summary>
        /// 是否跨境完税 1-是 0-否
        /// </summary>
        [JsonProperty("tax_payer")]
        public int tax_payer { get; set; }

        /// <summary>
        /// 货物数量
        /// </summary>
        [JsonProperty("net_weight_qty")]
        public string net_weight_qty { get; set; }
    }
}
