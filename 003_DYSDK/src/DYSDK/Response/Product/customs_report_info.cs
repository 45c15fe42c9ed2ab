/*
 * Carries the customs declaration details attached to a SKU for cross-border clearance: HS code,
 * legal measurement quantities and units, declared unit, goods name, brand, usage, specification
 * and barcode. It is reached through the customs_report_info property of spec_prices, so it is
 * deserialized as a nested object inside each SKU entry.
 */
using Newtonsoft.Json;

namespace DYSDK.Response.Product
{
    /// <summary>
    /// Every field is typed as string, including the two legal-unit quantities, so numeric values
    /// arrive as text and any arithmetic needs parsing first. A key missing from the JSON leaves
    /// its property null.
    /// </summary>
    public class customs_report_info
    {
        /// <summary>
        /// 海关编码
        /// </summary>
        [JsonProperty("hs_code")]
        public string hs_code { get; set; }


        /// <summary>
        /// 第一法定单位数量上报
        /// </summary>
        [JsonProperty("first_measure_qty")]
        public string first_measure_qty { get; set; }


        /// <summary>
        /// 第二法定单位数量上报
        /// </summary>
        [JsonProperty("second_measure_qty")]
        public string second_measure_qty { get; set; }


        /// <summary>
        /// 第一法定计量单位编码上报
        /// </summary>
        [JsonProperty("first_measure_unit")]
        public string first_measure_unit { get; set; }


        /// <summary>
        /// 第二法定计量单位编码上报
        /// </summary>
        [JsonProperty("second_measure_unit")]
        public string second_measure_unit { get; set; }


        /// <summary>
        /// 申报计量单位编码。命名前缀（unit），BD申报计量单位编码标准https://gw.alicdn.com/tfs/TB1utsFIVXXXXXGXpXXXXXXXXXX-1235-1080.png。疫苗不能填入0034即支，现在海关系统不支持。医美消费品类，按照医美消费品类管理要求301瓶规范申报。
        /// </summary>
        [JsonProperty("unit")]
        public string unit { get; set; }


        /// <summary>
        /// 商品货名。命名前缀（report）
        /// </summary>
        [JsonProperty("report_name")]
        public string report_name { get; set; }


        /// <summary>
        /// 品牌，命名前缀（brand）
        /// </summary>
        [JsonProperty("report_brand_name")]
        public string report_brand_name { get; set; }


        /// <summary>
        /// 用途
        /// </summary>
        [JsonProperty("usage")]
        public string usage { get; set; }


        /// <summary>
        /// 规格型号,跨境上报中文描述信息，如液体量，净含量等
        /// </summary>
        [JsonProperty("g_model")]
        public string g_model { get; set; }


        /// <summary>
        /// 商品条码，商品对应的最小规格国际条码，一般指69码
        /// </summary>
        [JsonProperty("bar_code")]
        public string bar_code { get; set; }
    }
}
