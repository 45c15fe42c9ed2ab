/*
 * Defines data classes that Newtonsoft.Json fills from response JSON: a postal address made of
 * District levels, a SKU order line with its spec list, and logistics info that groups product
 * lines and added services. Each property is bound to the JSON key named in its JsonProperty
 * attribute, not to its C# name, so renaming a property keeps the mapping while editing the key
 * string breaks it. Keys missing from the JSON leave strings, objects and lists null and numbers
 * 0. SkuSpecs is shared by SkuOrder.Spec and ProductInfo.sku_specs.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DYXDSDK.Response
{
    /// <summary>
    /// Address split into province, city, town and street District levels plus one detail string.
    /// </summary>
    public class PostAddr
    {
        [JsonProperty("province")]
        public District province { get; set; }
        [JsonProperty("city")]
        public District city { get; set; }
        [JsonProperty("town")]
        public District town { get; set; }
        /// <summary>
        /// The JSON "street" key fills CancestreetlReason, so code reading the street level must
        /// use this property name.
        /// </summary>
        [JsonProperty("street")]
        public District CancestreetlReason { get; set; }
        /// <summary>
        /// Stored exactly as received; nothing in these classes decodes it.
        /// </summary>
        [JsonProperty("encrypt_detail")]
        public string encrypt_detail { get; set; }
    }

    /// <summary>
    /// One address level as a name and id pair, with the id kept as a string.
    /// </summary>
    public class District
    {
        [JsonProperty("name")]
        public string name { get; set; }
        [JsonProperty("id")]
        public string id { get; set; }
    }

    /// <summary>
    /// Product_id and Sku_id are long here, while ProductInfo carries the same keys as strings; a
    /// JSON value that does not fit the declared numeric type makes deserialization fail.
    /// </summary>
    public class SkuOrder
    {
        /// <summary>
        /// 发货单号
        /// </summary>
        [JsonProperty("order_id")]
        public string Order_Id { get; set; }

        /// <summary>
        /// 主订单order_id
        /// </summary>
        [JsonProperty("parent_order_id")]
        public string Parent_order_id { get; set; }

        /// <summary>
        /// 发货单状态
        /// </summary>
        [JsonProperty("order_status")]
        public int Order_Status { get; set; }

        /// <summary>
        /// 商品ID
        /// </summary>
        [JsonProperty("product_id")]
        public long Product_id { get; set; }

        /// <summary>
        /// SKUID
        /// </summary>
        [JsonProperty("sku_id")]
        public long Sku_id { get; set; }

        /// <summary>
        /// 商品外部编码
        /// </summary>
        [JsonProperty("out_product_id")]
        public string Out_product_id { get; set; }

        /// <summary>
        /// 发货数量
        /// </summary>
        [JsonProperty("item_num")]
        public int Item_num { get; set; }

        /// <summary>
        /// 售卖金额
        /// </summary>
        [JsonProperty("origin_amount")]
        public int Origin_amount { get; set; }

        /// <summary>
        /// 流拉码
        /// </summary>
        [JsonProperty("code")]
        public string Code { get; set; }

        /// <summary>
        /// 商品主图
        /// </summary>
        [JsonProperty("product_pic")]
        public string Product_pic { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        [JsonProperty("product_name")]
        public string Product_name { get; set; }

        /// <summary>
        /// sku规格列表
        /// </summary>
        [JsonProperty("spec")]
        public IList<SkuSpecs> Spec { get; set; }
    }

    /// <summary>
    /// Shipment record whose product_info and added_services lists stay null when their keys are
    /// absent, so callers should check before iterating.
    /// </summary>
    public class OrderLogisticsInfo
    {
        [JsonProperty("tracking_no")]
        public string tracking_no { get; set; }
        [JsonProperty("company")]
        public string company { get; set; }
        [JsonProperty("ship_time")]
        public string ship_time { get; set; }
        [JsonProperty("delivery_id")]
        public string delivery_id { get; set; }
        [JsonProperty("company_name")]
        public string company_name { get; set; }
        [JsonProperty("product_info")]
        public List<ProductInfo> product_info { get; set; }
        [JsonProperty("added_services")]
        public List<AddedServices> added_services { get; set; }
    }

    /// <summary>
    /// Every id and the price are strings here, and only product_count is numeric.
    /// </summary>
    public class ProductInfo
    {
        [JsonProperty("product_name")]
        public string product_name { get; set; }
        [JsonProperty("price")]
        public string price { get; set; }
        [JsonProperty("outer_sku_id")]
        public string outer_sku_id { get; set; }
        [JsonProperty("sku_id")]
        public string sku_id { get; set; }
        [JsonProperty("sku_specs")]
        public List<SkuSpecs> sku_specs { get; set; }
        [JsonProperty("product_count")]
        public int product_count { get; set; }
        [JsonProperty("product_id")]
        public string product_id { get; set; }
        [JsonProperty("sku_order_id")]
        public string sku_order_id { get; set; }
        [JsonProperty("product_id_str")]
        public string product_id_str { get; set; }
    }

    /// <summary>
    /// Name and value pair for one specification, used by both SkuOrder.Spec and
    /// ProductInfo.sku_specs.
    /// </summary>
    public class SkuSpecs
    {
        [JsonProperty("name")]
        public string name { get; set; }
        [JsonProperty("value")]
        public string value { get; set; }
    }

    /// <summary>
    /// Each added service is held as four plain strings with no parsing of the url or help_doc
    /// values.
    /// </summary>
    public class AddedServices
    {
        [JsonProperty("key")]
        public string key { get; set; }
        [JsonProperty("text")]
        public string text { get; set; }
        [JsonProperty("help_doc")]
        public string help_doc { get; set; }
        [JsonProperty("url")]
        public string url { get; set; }
    }
}
