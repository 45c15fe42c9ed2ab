/*
 * Models the JSON reply to a product-add call for Newtonsoft.Json. ProductAddV2Response adds a
 * data member to DYResponse, which is read into ProductAddV2Data, and that object's sku array
 * becomes a list of SkuData. Every scalar value is a string, so numeric IDs arrive as text, and
 * keys absent from the reply leave their properties null.
 */
using System.Collections.Generic;
using DYXDSDK.Common;
using Newtonsoft.Json;

namespace DYSDK.Response.Product
{
    public class ProductAddV2Response : DYResponse
    {
        /// <summary>
        /// Null when the reply carries no data object, so check it before reading product_id or
        /// sku.
        /// </summary>
        [JsonProperty("data")]
        public ProductAddV2Data Data { get; set; }
    }

    public class ProductAddV2Data
    {
        /// <summary>
        /// 商品ID
        /// </summary>
        [JsonProperty("product_id")]
        public string product_id { get; set; }

        /// <summary>
        /// 商品外部ID，卖家系统唯一ID。不同于outer_product_id，该字段一旦生成将不可编辑。
        /// </summary>
        [JsonProperty("out_product_id")]
        public string out_product_id { get; set; }

        /// <summary>
        /// 商品编码
        /// </summary>
        [JsonProperty("outer_product_id")]
        public string outer_product_id { get; set; }

        /// <summary>
        /// No parsing is done here; the creation time stays as the raw text the service sent.
        /// </summary>
        [JsonProperty("create_time")]
        public string create_time { get; set; }

        /// <summary>
        /// sku列表
        /// </summary>
        [JsonProperty("sku")]
        public List<SkuData> sku { get; set; }
    }

    /// <summary>
    /// One entry of the sku list. spec_detail_id1 to spec_detail_id3 hold three separate spec
    /// detail IDs, each null when the reply omits it.
    /// </summary>
    public class SkuData
    {
        /// <summary>
        /// skuID
        /// </summary>
        [JsonProperty("sku_id")]
        public string sku_id { get; set; }

        /// <summary>
        /// sku外部ID，卖家系统唯一ID。
        /// </summary>
        [JsonProperty("out_sku_id")]
        public string out_sku_id { get; set; }

        /// <summary>
        /// SKU编码
        /// </summary>
        [JsonProperty("outer_sku_id")]
        public string outer_sku_id { get; set; }

        /// <summary>
        /// 商家编码
        /// </summary>
        [JsonProperty("code")]
        public string code { get; set; }

        /// <summary>
        /// 规格详情ID1
        /// </summary>
        [JsonProperty("spec_detail_id1")]
        public string spec_detail_id1 { get; set; }

        /// <summary>
        /// 规格详情ID2
        /// </summary>
        [JsonProperty("spec_detail_id2")]
        public string spec_detail_id2 { get; set; }

        /// <summary>
        /// 规格详情ID3
        /// </summary>
        [JsonProperty("spec_detail_id3")]
        public string spec_detail_id3 { get; set; }
    }
}
