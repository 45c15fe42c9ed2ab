using Newtonsoft.Json;

namespace PDDSDK.Response
{
    /// <summary>
    /// 跨境信息
    /// </summary>
    public class oversea_goods
    {
        /// <summary>
        /// 保税区
        /// </summary>
        [JsonPropertyAttribute("bonded_warehouse")]
        public string bonded_warehouse { get; set; }

        /// <summary>
        /// 保税区key
        /// </summary>
        [JsonPropertyAttribute("bonded_warehouse_key")]
        public string bonded_warehouse_key { get; set; }

        /// <summary>
        /// 消费税率
        /// </summary>
        [JsonPropertyAttribute("consumption_tax_rate")]
        public string consumption_tax_rate { get; set; }

        /// <summary>
        /// 报关行
        /// </summary>
        [JsonPropertyAttribute("customs_broker")]
        public string customs_broker { get; set; }

        /// <summary>
        /// 海关编码
        /// </summary>
        [JsonPropertyAttribute("hs_code")]
        public string hs_code { get; set; }

        /// <summary>
        /// 增值税率
        /// </summary>
        [JsonPropertyAttribute("value_added_tax_rate")]
        public string value_added_tax_rate { get; set; }
    }
}
