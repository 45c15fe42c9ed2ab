/*
 * Plain data shapes that Newtonsoft.Json fills when it reads a paged list of after-sale records.
 * AfterSaleListData is the outer page: it holds a list of Items, and each Items pairs one
 * AftersaleInfo with an Orderinfo. There is no logic or validation here, and no state is shared.
 * Deserialization matches each property to the JSON key named in its attribute, so the C# names
 * can change freely but the attribute strings cannot.
 */
using System.Collections.Generic;

namespace DYXDSDK.Response
{
    /// <summary>
    /// One page of results. Nothing checks that the list length agrees with size or total, so
    /// callers should not assume it does.
    /// </summary>
    public class AfterSaleListData    {
        
        
        
        /// <summary>
        /// No initializer is given, so if the key is missing or null this stays null. Check it
        /// before iterating.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("items")]
        public  System.Collections.Generic.List<Items>   Items
        {
            get;
            set;
        }
        
        /// <summary>
        /// If the key is absent this stays false, which a paging loop would read as the last page.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("has_more")]
        public  bool   has_more
        {
            get;
            set;
        }
        
        /// <summary>
        /// Every long field in these classes defaults to 0 when its key is absent, so a missing
        /// value looks the same as a real 0.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("total")]
        public  long   total
        {
            get;
            set;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("page")]
        public  long   page
        {
            get;
            set;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("size")]
        public  long   size
        {
            get;
            set;
        }
    }
    /// <summary>
    /// One list entry. Either half can be null if the response leaves out its key.
    /// </summary>
    public class Items    {
        
        
        
        /// <summary>
        /// Holds the after-sale details for this entry. Null when the key is absent.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("aftersale_info")]
        public  AftersaleInfo   aftersale_info
        {
            get;
            set;
        }
        
        /// <summary>
        /// Holds the order that this entry belongs to. Null when the key is absent.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("order_info")]
        public  Orderinfo   order_info
        {
            get;
            set;
        }
    }


    /// <summary>
    /// A flat record for one after-sale case. Most codes, amounts and times are kept as raw
    /// integers, with no mapping to enums, decimals or DateTime.
    /// </summary>
    public class AftersaleInfo    {
        
        
        
        /// <summary>
        /// The identifiers are strings, so their values are kept exactly as sent and never parsed
        /// as numbers.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("aftersale_id")]
        public  string   aftersale_id
        {
            get;
            set;
        }
        
        /// <summary>
        /// These type and status codes are plain numbers. Any meaning given to them has to come
        /// from code outside this class.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("aftersale_order_type")]
        public  long   aftersale_order_type
        {
            get;
            set;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("aftersale_type")]
        public  long   aftersale_type
        {
            get;
            set;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("aftersale_status")]
        public  long   aftersale_status
        {
            get;
            set;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("related_id")]
        public  string   related_id
        {
            get;
            set;
        }
        
        /// <summary>
        /// These times are stored as raw longs. Converting them to dates is left to the caller.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("apply_time")]
        public  long   apply_time
        {
            get;
            set;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("update_time")]
        public  long   update_time
        {
            get;
            set;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("status_deadline")]
        public  long   status_deadline
        {
            get;
            set;
        }
        
        /// <summary>
        /// The amounts are whole integers with no fractional part, so any change of unit happens
        /// elsewhere.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("refund_amount")]
        public  long   refund_amount
        {
            get;
            set;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("refund_post_amount")]
        public  long   refund_post_amount
        {
            get;
            set;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("aftersale_num")]
        public  long   aftersale_num
        {
            get;
            set;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("part_type")]
        public  long   part_type
        {
            get;
            set;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("aftersale_refund_type")]
        public  long   aftersale_refund_type
        {
            get;
            set;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("refund_type")]
        public  long   refund_type
        {
            get;
            set;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("arbitrate_status")]
        public  long   arbitrate_status
        {
            get;
            set;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("create_time")]
        public  long   create_time
        {
            get;
            set;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("refund_tax_amount")]
        public  long   refund_tax_amount
        {
            get;
            set;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("left_urge_sms_count")]
        public  long   left_urge_sms_count
        {
            get;
            set;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("return_logistics_code")]
        public  string   return_logistics_code
        {
            get;
            set;
        }
        
        /// <summary>
        /// The numeric code is paired with two free-text strings, and either string may be null.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("risk_decision_code")]
        public  long   risk_decision_code
        {
            get;
            set;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("risk_decision_reason")]
        public  string   risk_decision_reason
        {
            get;
            set;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("risk_decision_description")]
        public  string   risk_decision_description
        {
            get;
            set;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("return_promotion_amount")]
        public  long   return_promotion_amount
        {
            get;
            set;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("refund_status")]
        public  long   refund_status
        {
            get;
            set;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("arbitrate_blame")]
        public  long   arbitrate_blame
        {
            get;
            set;
        }
        
        /// <summary>
        /// A nested object that stays null when the key is absent.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("exchange_sku_info")]
        public  ExchangeskuInfo   exchange_sku_info
        {
            get;
            set;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("return_logistics_company_name")]
        public  string   return_logistics_company_name
        {
            get;
            set;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("exchange_logistics_company_name")]
        public  string   exchange_logistics_company_name
        {
            get;
            set;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("remark")]
        public  string   remark
        {
            get;
            set;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("got_pkg")]
        public  long   got_pkg
        {
            get;
            set;
        }
        
        /// <summary>
        /// Like Items, this list is null rather than empty when the key is missing.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("order_logistics")]
        public  System.Collections.Generic.List<Orderlogistics>   order_logistics
        {
            get;
            set;
        }
        
        /// <summary>
        /// Declared as long rather than bool, so the JSON is expected to send a number here.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("is_agree_refuse_sign")]
        public long is_agree_refuse_sign
        {
            get;
            set;
        }
    }
}
