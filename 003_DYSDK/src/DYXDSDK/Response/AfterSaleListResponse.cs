/*
 * Describes an after-sale list reply as classes that Newtonsoft.Json fills from JSON, with each
 * property bound to a snake_case key by its JsonProperty attribute. The reply type extends
 * DYResponse and carries its payload under the "data" key. Order details nest in layers: OrderInfo
 * holds a list of SkuOrderInfos, and each of those holds lists of tags, spec pairs, insurance tags
 * and given items. None of these types has logic or shared state, so the one rule to keep is that
 * the attribute names match the keys sent. A key missing from the JSON leaves a long at 0 and a
 * string or list at null.
 */
using DYXDSDK.Common;
using System.Collections.Generic;

namespace DYXDSDK.Response
{
    /// <summary>
    /// 售后商家备注数据模型
    /// </summary>
    public class AfterSaleShopRemarks
    {
        /// <summary>
        /// 订单ID
        /// </summary>
        [Newtonsoft.Json.JsonProperty("order_id")]
        public long order_id { get; set; }

        /// <summary>
        /// 售后单ID
        /// </summary>
        [Newtonsoft.Json.JsonProperty("after_sale_id")]
        public long after_sale_id { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [Newtonsoft.Json.JsonProperty("remark")]
        public string remark { get; set; }


        /// <summary>
        /// 创建时间
        /// </summary>
        [Newtonsoft.Json.JsonProperty("create_time")]
        public long create_time { get; set; }


        /// <summary>
        /// 备注操作人
        /// </summary>
        [Newtonsoft.Json.JsonProperty("operator")]
        public string operatorer { get; set; }
    }

    /// <summary>
    /// 价格保护数据模型
    /// </summary>
    public class PriceProtectionDetail
    {

    }


    /// <summary>
    /// Groups the SKU lines of one shop order under that order's ID.
    /// </summary>
    public class OrderInfo
    {
        /// <summary>
        /// The order ID is read as a string, unlike the long IDs in the other models here. Code
        /// that joins it to those IDs must convert between the two types.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("shop_order_id")]
        public string shop_order_id { get; set; }

        /// <summary>
        /// SKU列表
        /// </summary>
        [Newtonsoft.Json.JsonProperty("sku_order_infos")]
        public List<SkuOrderInfos> sku_order_infos { get; set; }
    }

    /// <summary>
    /// One SKU line within an order. All money fields (pay_amount, post_amount, tax_amount,
    /// item_sum_amount, sku_pay_amount, promotion_amount) are held as whole numbers in long, in
    /// whatever unit the JSON sends. is_oversea_order is also a number rather than a bool, so
    /// callers compare it to a value instead of testing it as true or false. The four list
    /// properties stay null when their key is absent, so check them for null before iterating.
    /// </summary>
    public class SkuOrderInfos
    { /// <summary>
      /// 子订单ID
      /// </summary>
        [Newtonsoft.Json.JsonProperty("sku_order_id")]
        public long sku_order_id { get; set; }

        /// <summary>
        /// 订单状态
        /// </summary>
        [Newtonsoft.Json.JsonProperty("order_status")]
        public long order_status { get; set; }

        /// <summary>
        /// 应付金额
        /// </summary>
        [Newtonsoft.Json.JsonProperty("pay_amount")]
        public long pay_amount { get; set; }


        /// <summary>
        /// 运费
        /// </summary>
        [Newtonsoft.Json.JsonProperty("post_amount")]
        public long post_amount { get; set; }

        /// <summary>
        /// 付款件数
        /// </summary>
        [Newtonsoft.Json.JsonProperty("item_quantity")]
        public long item_quantity { get; set; }


        /// <summary>
        /// 创建时间
        /// </summary>
        [Newtonsoft.Json.JsonProperty("create_time")]
        public long create_time { get; set; }

        /// <summary>
        /// 跨境缴纳税费金额
        /// </summary>
        [Newtonsoft.Json.JsonProperty("tax_amount")]
        public long tax_amount { get; set; }

        /// <summary>
        /// 是否跨境订单
        /// </summary>
        [Newtonsoft.Json.JsonProperty("is_oversea_order")]
        public long is_oversea_order { get; set; }

        /// <summary>
        /// 商品标题
        /// </summary>
        [Newtonsoft.Json.JsonProperty("product_name")]
        public string product_name { get; set; }

        /// <summary>
        /// 抖音商品ID
        /// </summary>
        [Newtonsoft.Json.JsonProperty("product_id")]
        public long product_id { get; set; }

        /// <summary>
        /// 商品图片
        /// </summary>
        [Newtonsoft.Json.JsonProperty("product_image")]
        public string product_image { get; set; }

        /// <summary>
        /// 显示标记
        /// </summary>
        [Newtonsoft.Json.JsonProperty("tags")]
        public List<Tags> tags { get; set; }

        /// <summary>
        /// 商品型号
        /// </summary>
        [Newtonsoft.Json.JsonProperty("sku_spec")]
        public List<SkuSpec> sku_spec { get; set; }

        /// <summary>
        /// 商家SKU编码
        /// </summary>
        [Newtonsoft.Json.JsonProperty("shop_sku_code")]
        public string shop_sku_code { get; set; }

        /// <summary>
        /// 抖音SKU编码
        /// </summary>
        [Newtonsoft.Json.JsonProperty("sku_id")]
        public long sku_id { get; set; }

        /// <summary>
        /// 商家后台展示促销之前商品金额
        /// </summary>
        [Newtonsoft.Json.JsonProperty("item_sum_amount")]
        public long item_sum_amount { get; set; }

        /// <summary>
        /// sku应付金额
        /// </summary>
        [Newtonsoft.Json.JsonProperty("sku_pay_amount")]
        public long sku_pay_amount { get; set; }

        /// <summary>
        /// 优惠总金额
        /// </summary>
        [Newtonsoft.Json.JsonProperty("promotion_amount")]
        public long promotion_amount { get; set; }

        /// <summary>
        /// 支付类型
        /// </summary>
        [Newtonsoft.Json.JsonProperty("pay_type")]
        public long pay_type { get; set; }

        /// <summary>
        /// 保险类型列表
        /// </summary>
        [Newtonsoft.Json.JsonProperty("insurance_tags")]
        public List<InsuranceTags> insurance_tags { get; set; }


        /// <summary>
        /// 已退件数
        /// </summary>
        [Newtonsoft.Json.JsonProperty("after_sale_item_count")]
        public long after_sale_item_count { get; set; }

        /// <summary>
        /// 赠送商品列表
        /// </summary>
        [Newtonsoft.Json.JsonProperty("given_sku_details")]
        public List<GivenSkuDetails> given_sku_details { get; set; }
    }

    /// <summary>
    /// A display tag attached to a SKU line, with Chinese and English text plus a link.
    /// InsuranceTags has the same three keys but is a separate type, so a change to one does not
    /// carry over to the other.
    /// </summary>
    public class Tags
    {
        /// <summary>
        /// 名称中文
        /// </summary>
        [Newtonsoft.Json.JsonProperty("tag_detail")]
        public string tag_detail { get; set; }

        /// <summary>
        /// 名称英文
        /// </summary>
        [Newtonsoft.Json.JsonProperty("tag_detail_en")]
        public string tag_detail_en { get; set; }

        /// <summary>
        /// link链接（制定客户端代码平台有权限可用）
        /// </summary>
        [Newtonsoft.Json.JsonProperty("tag_link_url")]
        public string tag_link_url { get; set; }
    }
    /// <summary>
    /// One name/value pair of a SKU's specification. A SKU with several attributes arrives as
    /// several entries in sku_spec, one pair per attribute.
    /// </summary>
    public class SkuSpec
    {

        /// <summary>
        ///名称
        /// </summary>
        [Newtonsoft.Json.JsonProperty("name")]
        public string name { get; set; }
        /// <summary>
        ///属性值
        /// </summary>
        [Newtonsoft.Json.JsonProperty("value")]
        public string value { get; set; }
    }
    /// <summary>
    /// Has the same key set as Tags but is bound to the insurance_tags list. Renaming a key here
    /// does not affect Tags.
    /// </summary>
    public class InsuranceTags
    {
        /// <summary>
        /// 名称中文
        /// </summary>
        [Newtonsoft.Json.JsonProperty("tag_detail")]
        public string tag_detail { get; set; }

        /// <summary>
        /// 名称英文
        /// </summary>
        [Newtonsoft.Json.JsonProperty("tag_detail_en")]
        public string tag_detail_en { get; set; }

        /// <summary>
        /// link链接（制定客户端代码平台有权限可用）
        /// </summary>
        [Newtonsoft.Json.JsonProperty("tag_link_url")]
        public string tag_link_url { get; set; }
    }

    /// <summary>
    /// An item given along with a SKU line. Its sku_order_id is a string, whereas
    /// SkuOrderInfos.sku_order_id is a long, so matching a given item to its SKU line needs a
    /// conversion.
    /// </summary>
    public class GivenSkuDetails
    {
        /// <summary>
        /// 子订单ID
        /// </summary>
        [Newtonsoft.Json.JsonProperty("sku_order_id")]
        public string sku_order_id { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        [Newtonsoft.Json.JsonProperty("product_name")]
        public string product_name { get; set; }
    }

    /// <summary>
    /// The top-level reply type. Fields shared by every reply come from DYResponse, and only the
    /// payload property is declared here.
    /// </summary>
    public class AfterSaleListResponse : DYXDSDK.Common.DYResponse
    {
        /// <summary>
        /// Bound to the "data" key. It stays null when the reply carries no such key, so check it
        /// for null before reading the nested order data.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("data")]
        public AfterSaleListData Data { get; set; }


    }
}
