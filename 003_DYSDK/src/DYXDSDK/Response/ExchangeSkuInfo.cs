using Newtonsoft.Json;
using System;

namespace DYXDSDK.Response
{
    /// <summary>
    /// 换货商品信息
    /// </summary>
    public class ExchangeSkuInfo
    {
        /// <summary>
        /// 换货商品抖音ID
        /// </summary>
        [JsonProperty("sku_id")]
        public String sku_id { get; set; } 
        /// <summary>
        /// 换货商品编码
        /// </summary>
        [JsonProperty("code")]
        public String code { get; set; } 
        /// <summary>
        /// 换货商品数量
        /// </summary>
        [JsonProperty("num")]
        public long num { get; set; } 
        /// <summary>
        /// 商家商品ID
        /// </summary>
        [JsonProperty("out_sku_id")]
        public String out_sku_id { get; set; } 
        /// <summary>
        /// 商家仓库ID
        /// </summary>
        [JsonProperty("out_warehouse_id")]
        public String out_warehouse_id { get; set; } 
        /// <summary>
        /// 供应商ID
        /// </summary>
        [JsonProperty("supplier_id")]
        public String supplier_id { get; set; } 
        /// <summary>
        /// 商品图片
        /// </summary>
        [JsonProperty("url")]
        public String url { get; set; } 
        /// <summary>
        /// 商品名称
        /// </summary>
        [JsonProperty("name")]
        public String name { get; set; } 
        /// <summary>
        /// 商品价格
        /// </summary>
        [JsonProperty("price")]
        public String price { get; set; } 
        /// <summary>
        /// 商品规格描述
        /// </summary>
        [JsonProperty("spec_desc")]
        public String spec_desc { get; set; } 
    }
}
