/*
 * Holds one shop order as read from JSON with Newtonsoft.Json. Each property carries a
 * JsonProperty attribute naming its snake_case key, so the JSON names stay tied to the attributes
 * rather than to the C# names. Nested objects and lists are bound into the PostAddr, SkuOrder,
 * OrderLogisticsInfo and PromotionDetail types. The class has no logic of its own, so any check,
 * conversion or calculation over these values has to happen wherever it is consumed.
 */
using System.Collections;
using System.Collections.Generic;
using System.Web;

namespace DYXDSDK.Response
{
    /// <summary>
    /// With no constructor, Newtonsoft creates the object empty and sets only the keys it finds. A
    /// key missing from the JSON leaves an int at 0 and a string, object or list at null, so 0
    /// cannot be told apart from "not sent".
    /// </summary>
    public class ShopOrderDetail
    {
        /// <summary>
        /// Under Newtonsoft's default settings, an explicit JSON null in any non-nullable int
        /// property such as this one throws during deserialization. Making a field int? is the way
        /// to accept null without an error.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("shop_id")]
        public int shop_id { get; set; }
        [Newtonsoft.Json.JsonProperty("shop_name")]
        public string shop_name { get; set; }
        [Newtonsoft.Json.JsonProperty("open_id")]
        public string open_id { get; set; }
        [Newtonsoft.Json.JsonProperty("order_id")]
        public string order_id { get; set; }
        [Newtonsoft.Json.JsonProperty("order_level")]
        public int order_level { get; set; }
        /// <summary>
        /// This code and biz_desc below are stored side by side. Nothing here checks that the text
        /// matches the number. The same holds for the other int/_desc pairs.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("biz")]
        public int biz { get; set; }
        [Newtonsoft.Json.JsonProperty("biz_desc")]
        public string biz_desc { get; set; }
        [Newtonsoft.Json.JsonProperty("order_type")]
        public int order_type { get; set; }
        [Newtonsoft.Json.JsonProperty("order_type_desc")]
        public string order_type_desc { get; set; }
        [Newtonsoft.Json.JsonProperty("trade_type")]
        public int trade_type { get; set; }
        [Newtonsoft.Json.JsonProperty("trade_type_desc")]
        public string trade_type_desc { get; set; }
        [Newtonsoft.Json.JsonProperty("order_status")]
        public int order_status { get; set; }
        [Newtonsoft.Json.JsonProperty("order_status_desc")]
        public string order_status_desc { get; set; }
        [Newtonsoft.Json.JsonProperty("main_status")]
        public int main_status { get; set; }
        [Newtonsoft.Json.JsonProperty("main_status_desc")]
        public string main_status_desc { get; set; }
        /// <summary>
        /// Every time field is kept as the raw JSON string with no parsing. Sorting or comparing
        /// them as strings only gives time order if all values share one fixed-width format.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("pay_time")]
        public string pay_time { get; set; }
        [Newtonsoft.Json.JsonProperty("order_expire_time")]
        public string order_expire_time { get; set; }
        [Newtonsoft.Json.JsonProperty("finish_time")]
        public string finish_time { get; set; }
        [Newtonsoft.Json.JsonProperty("create_time")]
        public string create_time { get; set; }
        [Newtonsoft.Json.JsonProperty("update_time")]
        public string update_time { get; set; }
        [Newtonsoft.Json.JsonProperty("cancel_reason")]
        public string cancel_reason { get; set; }
        [Newtonsoft.Json.JsonProperty("buyer_words")]
        public string buyer_words { get; set; }
        [Newtonsoft.Json.JsonProperty("seller_words")]
        public string seller_words { get; set; }
        [Newtonsoft.Json.JsonProperty("b_type")]
        public int b_type { get; set; }
        [Newtonsoft.Json.JsonProperty("b_type_desc")]
        public string b_type_desc { get; set; }
        [Newtonsoft.Json.JsonProperty("sub_b_type")]
        public int sub_b_type { get; set; }
        [Newtonsoft.Json.JsonProperty("sub_b_type_desc")]
        public string sub_b_type_desc { get; set; }
        [Newtonsoft.Json.JsonProperty("app_id")]
        public string app_id { get; set; }
        [Newtonsoft.Json.JsonProperty("pay_type")]
        public int pay_type { get; set; }
        [Newtonsoft.Json.JsonProperty("channel_payment_no")]
        public string channel_payment_no { get; set; }
        /// <summary>
        /// Amounts are plain 32-bit ints. A JSON number beyond Int32 range makes deserialization
        /// throw, and a fractional one is rounded or rejected by Newtonsoft rather than kept.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("order_amount")]
        public int order_amount { get; set; }
        [Newtonsoft.Json.JsonProperty("pay_amount")]
        public int pay_amount { get; set; }
        [Newtonsoft.Json.JsonProperty("post_amount")]
        public int post_amount { get; set; }
        [Newtonsoft.Json.JsonProperty("post_insurance_amount")]
        public int post_insurance_amount { get; set; }
        [Newtonsoft.Json.JsonProperty("modify_amount")]
        public int modify_amount { get; set; }
        [Newtonsoft.Json.JsonProperty("modify_post_amount")]
        public int modify_post_amount { get; set; }
        [Newtonsoft.Json.JsonProperty("promotion_amount")]
        public int promotion_amount { get; set; }
        [Newtonsoft.Json.JsonProperty("promotion_shop_amount")]
        public int promotion_shop_amount { get; set; }
        [Newtonsoft.Json.JsonProperty("promotion_platform_amount")]
        public int promotion_platform_amount { get; set; }
        [Newtonsoft.Json.JsonProperty("shop_cost_amount")]
        public int shop_cost_amount { get; set; }
        [Newtonsoft.Json.JsonProperty("platform_cost_amount")]
        public int platform_cost_amount { get; set; }
        [Newtonsoft.Json.JsonProperty("promotion_talent_amount")]
        public int promotion_talent_amount { get; set; }
        [Newtonsoft.Json.JsonProperty("promotion_pay_amount")]
        public int promotion_pay_amount { get; set; }
        /// <summary>
        /// These values are stored exactly as received. Nothing in this class decodes or changes
        /// them.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("encrypt_post_tel")]
        public string encrypt_post_tel { get; set; }
        [Newtonsoft.Json.JsonProperty("encrypt_post_receiver")]
        public string encrypt_post_receiver { get; set; }
        /// <summary>
        /// This stays null when the key is absent, so callers must check it before reading address
        /// fields.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("post_addr")]
        public PostAddr post_addr { get; set; }
        [Newtonsoft.Json.JsonProperty("exp_ship_time")]
        public string exp_ship_time { get; set; }
        [Newtonsoft.Json.JsonProperty("ship_time")]
        public string ship_time { get; set; }
        /// <summary>
        /// The JsonProperty name binds the snake_case key even though the property name differs.
        /// Newtonsoft fills the IList interface with a List&lt;SkuOrder&gt; instance.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("sku_order_list")]
        public IList<SkuOrder> Sku_Order_List { get; set; }
        /// <summary>
        /// This is null when the key is absent and empty when the JSON array is empty. Code that
        /// loops over it must handle both cases.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("logistics_info")]
        public List<OrderLogisticsInfo> logistics_info { get; set; }
        [Newtonsoft.Json.JsonProperty("promotion_detail")]
        public PromotionDetail promotion_detail { get; set; }
        [Newtonsoft.Json.JsonProperty("seller_remark_stars")]
        public int seller_remark_stars { get; set; }
        [Newtonsoft.Json.JsonProperty("doudian_open_id")]
        public string doudian_open_id { get; set; }
        /// <summary>
        /// This is deserialized into a fixed-length array. Adding items later means replacing the
        /// array.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("serial_number_list")]
        public string[] serial_number_list { get; set; }
        [Newtonsoft.Json.JsonProperty("promotion_redpack_amount")]
        public int promotion_redpack_amount { get; set; }
        [Newtonsoft.Json.JsonProperty("promotion_redpack_platform_amount")]
        public int promotion_redpack_platform_amount { get; set; }
        [Newtonsoft.Json.JsonProperty("promotion_redpack_talent_amount")]
        public int promotion_redpack_talent_amount { get; set; }
        [Newtonsoft.Json.JsonProperty("appointment_ship_time")]
        public string appointment_ship_time { get; set; }
        /// <summary>
        /// This total is read as sent and is not computed from the individual promotion fields
        /// above. Any sum a caller works out may therefore differ from it.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("total_promotion_amount")]
        public int total_promotion_amount { get; set; }
        [Newtonsoft.Json.JsonProperty("post_origin_amount")]
        public int post_origin_amount { get; set; }
        [Newtonsoft.Json.JsonProperty("post_promotion_amount")]
        public int post_promotion_amount { get; set; }
    }
}
