using Newtonsoft.Json;

namespace DYXDSDK.Response
{
    /// <summary>
    /// Describes one item sent out to the buyer in an exchange, as read from the reply JSON. Each
    /// property is bound through its JsonProperty name, so renaming a property is harmless but
    /// changing the attribute string breaks the mapping. The price is a string, unlike the long
    /// amounts on RelatedorderInfo, so it is not in cents; any arithmetic must parse it first and
    /// handle text that does not parse.
    /// </summary>
    public class ExchangeskuInfo
    {
        /// <summary>
        /// 换入货品的skuID
        ///
        /// 此参数必填
        /// </summary>
        [JsonProperty("sku_id")]
        public string sku_id { get; set; }
        /// <summary>
        /// 换入货品的编码
        ///
        /// 此参数必填
        /// </summary>
        [JsonProperty("code")]
        public string code { get; set; }
        /// <summary>
        /// 换入货品的数量
        ///
        /// 此参数必填
        /// </summary>
        [JsonProperty("num")]
        public long num { get; set; }
        /// <summary>
        /// 商家换入货品的skuID
        ///
        /// 此参数必填
        /// </summary>
        [JsonProperty("out_sku_id")]
        public string out_sku_id { get; set; }
        /// <summary>
        /// 商家换入货品的仓库ID
        ///
        /// 此参数必填
        /// </summary>
        [JsonProperty("out_warehouse_id")]
        public string out_warehouse_id { get; set; }
        /// <summary>
        /// 换入货品供应商ID
        ///
        /// 此参数必填
        /// </summary>
        [JsonProperty("supplier_id")]
        public string supplier_id { get; set; }
        /// <summary>
        /// 换入货品url
        ///
        /// 此参数必填
        /// </summary>
        [JsonProperty("url")]
        public string url { get; set; }
        /// <summary>
        /// 换入货品名称
        ///
        /// 此参数必填
        /// </summary>
        [JsonProperty("name")]
        public string name { get; set; }
        /// <summary>
        /// 换入货品价格
        ///
        /// 此参数必填
        /// </summary>
        [JsonProperty("price")]
        public string price { get; set; }
        /// <summary>
        /// 换入货品详细描述
        ///
        /// 此参数必填
        /// </summary>
        [JsonProperty("spec_desc")]
        public string spec_desc { get; set; }
    }
}
