using Newtonsoft.Json;
using System.Collections.Generic;

namespace DYXDSDK.Response
{
    /// <summary>
    /// One sub-order of an order. Amounts are long values in cents, so 1999 means 19.99, and
    /// keeping them as integers avoids rounding errors. The order_status codes are not contiguous
    /// and not in flow order, with 31 and 32 listed among 15 to 17, so never compare them with
    /// less-than or greater-than; match exact values instead. is_oversea_order is 1 or 0 rather
    /// than a bool. given_sku_order_ids is one comma-separated string, and splitting an empty or
    /// null value gives no real ids. The aftersale_ fields mirror pay, post, tax and item_num for
    /// the refunded part, so net paid is pay_amount minus aftersale_pay_amount, for example 5000
    /// minus 2000 gives 3000 cents. tags and sku_spec may be null when absent.
    /// </summary>
    public class RelatedorderInfo
    {
        /// <summary>
        /// 订单流水号
        ///
        /// 此参数必填
        /// </summary>
        [JsonProperty("sku_order_id")]
        public string sku_order_id { get; set; }
        /// <summary>
        /// 子订单状态
        /// 1 待支付
        /// 4 订单关闭
        /// 5 备货中
        /// 8 已发货
        /// 14 已提交:未参加分账
        /// 15 待采购方发货
        /// 31 已采购方发货
        /// 16 待供应链发货
        /// 32 已供应链发货
        /// 17 　已出库
        /// 28 已入库
        /// 18 无需发货
        /// 22 已交付
        /// 26 　供应商拒单退款中
        /// 27 供应商拒单已退款
        ///
        /// 此参数必填
        /// </summary>
        [JsonProperty("order_status")]
        public long order_status { get; set; }
        /// <summary>
        /// 实付金额，单位：分
        ///
        /// 此参数必填
        /// </summary>
        [JsonProperty("pay_amount")]
        public long pay_amount { get; set; }
        /// <summary>
        /// 运费，单位：分
        ///
        /// 此参数必填
        /// </summary>
        [JsonProperty("post_amount")]
        public long post_amount { get; set; }
        /// <summary>
        /// 货品数量
        ///
        /// 此参数必填
        /// </summary>
        [JsonProperty("item_num")]
        public long item_num { get; set; }
        /// <summary>
        /// 货品税费，单位：分
        ///
        /// 此参数必填
        /// </summary>
        [JsonProperty("tax_amount")]
        public long tax_amount { get; set; }
        /// <summary>
        /// 商家是否为海外购商家 1是 0 否
        ///
        /// 此参数必填
        /// </summary>
        [JsonProperty("is_oversea_order")]
        public long is_oversea_order { get; set; }
        /// <summary>
        /// 商品名称
        ///
        /// 此参数必填
        /// </summary>
        [JsonProperty("product_name")]
        public string product_name { get; set; }
        /// <summary>
        /// 商品ID
        ///
        /// 此参数必填
        /// </summary>
        [JsonProperty("product_id")]
        public long product_id { get; set; }
        /// <summary>
        /// 商品主图
        ///
        /// 此参数必填
        /// </summary>
        [JsonProperty("product_image")]
        public string product_image { get; set; }
        /// <summary>
        /// 标签集合
        ///
        /// 此参数必填
        /// </summary>
        [JsonProperty("tags")]
        public List<Tag> tags { get; set; }
        /// <summary>
        /// 子订单sku
        ///
        /// 此参数必填
        /// </summary>
        [JsonProperty("sku_spec")]
        public SkuSpec sku_spec { get; set; }
        /// <summary>
        /// 商家子订单平台skuID
        ///
        /// 此参数必填
        /// </summary>
        [JsonProperty("shop_sku_code")]
        public string shop_sku_code { get; set; }
        /// <summary>
        /// 物流单号
        ///
        /// 此参数必填
        /// </summary>
        [JsonProperty("logistics_code")]
        public string logistics_code { get; set; }
        /// <summary>
        /// 售后退款金额，单位：分
        ///
        /// 此参数必填
        /// </summary>
        [JsonProperty("aftersale_pay_amount")]
        public long aftersale_pay_amount { get; set; }
        /// <summary>
        /// 售后退款运费金额，单位：分
        ///
        /// 此参数必填
        /// </summary>
        [JsonProperty("aftersale_post_amount")]
        public long aftersale_post_amount { get; set; }
        /// <summary>
        /// 售后退款税费，单位：分
        ///
        /// 此参数必填
        /// </summary>
        [JsonProperty("aftersale_tax_amount")]
        public long aftersale_tax_amount { get; set; }
        /// <summary>
        /// 售后退款数量
        ///
        /// 此参数必填
        /// </summary>
        [JsonProperty("aftersale_item_num")]
        public long aftersale_item_num { get; set; }
        /// <summary>
        /// 促销优惠金额
        ///
        /// 此参数必填
        /// </summary>
        [JsonProperty("promotion_pay_amount")]
        public long promotion_pay_amount { get; set; }
        /// <summary>
        /// 子订单价格
        ///
        /// 此参数必填
        /// </summary>
        [JsonProperty("price")]
        public long price { get; set; }
        /// <summary>
        /// 物流公司
        ///
        /// 此参数必填
        /// </summary>
        [JsonProperty("logistics_company_name")]
        public string logistics_company_name { get; set; }
        /// <summary>
        /// 已收到的子订单id集合，逗号隔开
        ///
        /// 此参数必填
        /// </summary>
        [JsonProperty("given_sku_order_ids")]
        public string given_sku_order_ids { get; set; }
    }
}
