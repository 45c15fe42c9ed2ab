/*
 * Holds one after-sale record as read from a JSON response through Newtonsoft.Json, with each
 * property bound to its key by the JsonProperty attribute rather than by its C# name. Scalars are
 * plain longs and strings, while the post address, return address and exchange item come in as
 * nested PostAddress, ReturnAddress and ExchangeSkuInfo objects. The class has no logic, so every
 * value is exactly what the payload carried.
 */
using Newtonsoft.Json;

namespace DYXDSDK.Response
{
    public class AfterSaleInfo
    {
        /// <summary>
        /// A key absent from the payload leaves a long property at 0 and a string or object
        /// property at null, so a 0 here cannot be told apart from a missing field; a JSON null
        /// sent for a long property makes Newtonsoft throw instead.
        /// </summary>
        [JsonProperty("after_sale_id")]
        public long after_sale_id { get; set; }

        [JsonProperty("after_sale_status")]
        public long after_sale_status { get; set; }

        [JsonProperty("after_sale_status_desc")]
        public string after_sale_status_desc { get; set; }

        [JsonProperty("refund_type")]
        public long refund_type { get; set; }

        [JsonProperty("refund_type_text")]
        public string refund_type_text { get; set; }

        [JsonProperty("refund_status")]
        public long refund_status { get; set; }

        /// <summary>
        /// Amount fields are whole numbers with no conversion applied here; any unit scaling is up
        /// to the caller.
        /// </summary>
        [JsonProperty("refund_total_amount")]
        public long refund_total_amount { get; set; }

        [JsonProperty("refund_post_amount")]
        public long refund_post_amount { get; set; }

        [JsonProperty("refund_promotion_amount")]
        public long refund_promotion_amount { get; set; }

        [JsonProperty("apply_time")]
        public long apply_time { get; set; }

        [JsonProperty("update_time")]
        public long update_time { get; set; }


        [JsonProperty("reason")]
        public string reason { get; set; }

        [JsonProperty("reason_code")]
        public long reason_code { get; set; }

        [JsonProperty("after_sale_type")]
        public long after_sale_type { get; set; }

        [JsonProperty("after_sale_type_text")]
        public string after_sale_type_text { get; set; }

        [JsonProperty("reason_remark")]
        public string reason_remark { get; set; }

        [JsonProperty("after_sale_apply_count")]
        public long after_sale_apply_count { get; set; }

        [JsonProperty("need_return_count")]
        public long need_return_count { get; set; }

        [JsonProperty("deduction_amount")]
        public long deduction_amount { get; set; }

        [JsonProperty("disable_coupon_id")]
        public string disable_coupon_id { get; set; }

        [JsonProperty("platform_discount_return_amount")]
        public long platform_discount_return_amount { get; set; }

        [JsonProperty("platform_discount_return_status")]
        public long platform_discount_return_status { get; set; }

        [JsonProperty("kol_discount_return_amount")]
        public long kol_discount_return_amount { get; set; }

        [JsonProperty("kol_discount_return_status")]
        public long kol_discount_return_status { get; set; }

        /// <summary>
        /// The encrypt_ fields are stored as received; nothing in this class decrypts them.
        /// </summary>
        [JsonProperty("encrypt_post_receiver")]
        public string encrypt_post_receiver { get; set; }

        [JsonProperty("encrypt_post_tel_sec")]
        public string encrypt_post_tel_sec { get; set; }

        [JsonProperty("post_address")]
        public PostAddress post_address { get; set; }


        /// <summary>
        /// Only the attribute string has to match the payload key, so the property can be renamed
        /// freely but the string must stay as it is.
        /// </summary>
        [JsonProperty("risk_decsison_code")]
        public long risk_decsison_code { get; set; }

        [JsonProperty("risk_decsison_reason")]
        public string risk_decsison_reason { get; set; }

        [JsonProperty("risk_decsison_description")]
        public string risk_decsison_description { get; set; }

        [JsonProperty("return_address")]
        public ReturnAddress return_address { get; set; }

        [JsonProperty("real_refund_amount")]
        public long real_refund_amount { get; set; }

        [JsonProperty("got_pkg")]
        public long got_pkg { get; set; }

        [JsonProperty("status_deadline")]
        public long status_deadline { get; set; }

        [JsonProperty("return_address_id")]
        public long return_address_id { get; set; }

        /// <summary>
        /// Null when the payload omits this key or sends null, so readers must check before
        /// dereferencing it.
        /// </summary>
        [JsonProperty("exchange_sku_info")]
        public ExchangeSkuInfo exchange_sku_info { get; set; }

        [JsonProperty("post_discount_return_amount")]
        public long post_discount_return_amount { get; set; }

        [JsonProperty("post_discount_return_status")]
        public long post_discount_return_status { get; set; }
    }
}
