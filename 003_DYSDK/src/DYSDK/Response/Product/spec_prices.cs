using Newtonsoft.Json;

namespace DYSDK.Response.Product
{
    /// <summary>
    /// One SKU row. Only stock_num, sku_type, lock_stock_num and lock_step_stock_num are ints, and
    /// a JSON null or a missing key leaves them at 0. The price, in fen, and the promotion counts
    /// stay strings and must be parsed before doing arithmetic; for example, "1999" means 19.99
    /// yuan. stock_num_map arrives as a single string of warehouse_id:quantity pairs and is not
    /// split here. supplier_id may be empty when sku_type is 3. customs_report_info and
    /// tax_exemption_sku_info are null when the key is missing.
    /// </summary>
    public class spec_prices
    {
        /// <summary>
        /// 平台SKU ID
        /// </summary>
        [JsonProperty("sku_id")]
        public string sku_id { get; set; }


        /// <summary>
        /// 外部SKU ID
        /// </summary>
        [JsonProperty("out_sku_id")]
        public string out_sku_id { get; set; }


        /// <summary>
        /// 外部商品编码
        /// </summary>
        [JsonProperty("outer_sku_id")]
        public string outer_sku_id { get; set; }


        /// <summary>
        /// 规格编码,最终返回到订单详情里面的apiOrderSkuId。
        /// </summary>
        [JsonProperty("spec_detail_ids")]
        public string[] spec_detail_ids { get; set; }


        /// <summary>
        /// 库存数
        /// </summary>
        [JsonProperty("stock_num")]
        public int stock_num { get; set; }


        /// <summary>
        /// 价格，单位：分
        /// </summary>
        [JsonProperty("price")]
        public string price { get; set; }


        /// <summary>
        /// 自定义编码,形如qit-0009
        /// </summary>
        [JsonProperty("code")]
        public string code { get; set; }


        /// <summary>
        /// 活动库存数
        /// </summary>
        [JsonProperty("prom_stock_num")]
        public string prom_stock_num { get; set; }


        /// <summary>
        /// 活动起订量
        /// </summary>
        [JsonProperty("prom_step_stock_num")]
        public string prom_step_stock_num { get; set; }


        /// <summary>
        /// 规格值编码1
        /// </summary>
        [JsonProperty("spec_detail_id1")]
        public string spec_detail_id1 { get; set; }


        /// <summary>
        /// 规格值编码2
        /// </summary>
        [JsonProperty("spec_detail_id2")]
        public string spec_detail_id2 { get; set; }


        /// <summary>
        /// 规格值编码3
        /// </summary>
        [JsonProperty("spec_detail_id3")]
        public string spec_detail_id3 { get; set; }


        /// <summary>
        /// 商品货源类型,同 代销 标签。 1自营 2联营 3代销 4寄售
        /// </summary>
        [JsonProperty("sku_type")]
        public int sku_type { get; set; }


        /// <summary>
        /// 货源ID， sku_type 等于3代销无需本参数。如为联营或者寄售，此参数必填。
        /// </summary>
        [JsonProperty("supplier_id")]
        public string supplier_id { get; set; }


        /// <summary>
        /// 限时折扣活动库存数
        /// </summary>
        [JsonProperty("promotion_stock_num")]
        public string promotion_stock_num { get; set; }


        /// <summary>
        /// 限时折扣活动起订量
        /// </summary>
        [JsonProperty("promotion_step_stock_num")]
        public string promotion_step_stock_num { get; set; }


        /// <summary>
        /// 跨境清关信息
        /// </summary>
        [JsonProperty("customs_report_info")]
        public customs_report_info customs_report_info { get; set; }


        /// <summary>
        /// 预占库存
        /// </summary>
        [JsonProperty("lock_stock_num")]
        public int lock_stock_num { get; set; }


        /// <summary>
        /// 预占起订量
        /// </summary>
        [JsonProperty("lock_step_stock_num")]
        public int lock_step_stock_num { get; set; }


        /// <summary>
        /// 各仓库存集合,格式(warehouse_id:当前仓库库存量)
        /// </summary>
        [JsonProperty("stock_num_map")]
        public string stock_num_map { get; set; }


        /// <summary>
        /// 免税SKU信息
        /// </summary>
        [JsonProperty("tax_exemption_sku_info")]
        public tax_exemption_sku_info tax_exemption_sku_info { get; set; }
    }
}
