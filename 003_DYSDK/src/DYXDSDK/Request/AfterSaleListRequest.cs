/*
 * Describes a paged after-sale query. The public properties hold the filters, sort and paging
 * values. GetApiName and GetMethod return fixed identifiers for the call, and GetParameters copies
 * every property into a DYDictionary under a key spelled exactly like the property. The IDYRequest
 * type argument pairs this request with AfterSaleListResponse as its result type. Nothing is
 * checked or defaulted here, so callers set the properties before calling GetParameters.
 */
using DYXDSDK;
using DYXDSDK.Common;
using DYXDSDK.Response;

using System.Collections.Generic;

namespace DYXDSDK.Request
{
    public class AfterSaleListRequest : DYXDSDK.Common.IDYRequest<DYXDSDK.Response.AfterSaleListResponse>
	{
		public string order_id { get; set; }
		public long aftersale_type { get; set; }
		public long aftersale_status { get; set; }
		public long reason { get; set; }
		public long logistics_status { get; set; }
		public long pay_type { get; set; }
		public long refund_type { get; set; }
		public string arbitrate_status { get; set; }
		public string order_flag { get; set; }
		public long start_time { get; set; }
		public long end_time { get; set; }
		public long amount_start { get; set; }
		public long amount_end { get; set; }
		public long risk_flag { get; set; }
		public string order_by { get; set; }
		/// <summary>
		/// If page and size are never assigned, they stay at the long default of 0 and are still
		/// handed to the parameter dictionary as 0.
		/// </summary>
		public long page { get; set; }
		public long size { get; set; }
		public string aftersale_id { get; set; }
		public string standard_aftersale_status { get; set; }
		public bool need_special_type { get; set; }
		public long update_start_time { get; set; }
		public long update_end_time { get; set; }
		public string order_logistics_tracking_no { get; set; }
		public string order_logistics_state { get; set; }
		public string agree_refuse_sign { get; set; }

        public string GetApiName()
        {
               return "afterSale.queryAfterSalePage";
        }

        public string GetMethod()
        {
               // This is the same name that GetApiName returns, with one more leading dotted
               // segment in front.
               return "altodouyindecrypt.afterSale.queryAfterSalePage";
        }

        public IDictionary<string, string> GetParameters()
        {
// All twenty-five properties are added unconditionally, so an unset property still produces an
// entry: long fields as 0, need_special_type as false, and string fields as null, whatever
// DYDictionary then does with them.
var paraDic = new DYDictionary();
			paraDic.Add("order_id", this.order_id); 
 			paraDic.Add("aftersale_type", this.aftersale_type); 
 			paraDic.Add("aftersale_status", this.aftersale_status); 
 			paraDic.Add("reason", this.reason); 
 			paraDic.Add("logistics_status", this.logistics_status); 
 			paraDic.Add("pay_type", this.pay_type); 
 			paraDic.Add("refund_type", this.refund_type); 
 			paraDic.Add("arbitrate_status", this.arbitrate_status); 
 			paraDic.Add("order_flag", this.order_flag); 
 			paraDic.Add("start_time", this.start_time); 
 			paraDic.Add("end_time", this.end_time); 
 			paraDic.Add("amount_start", this.amount_start); 
 			paraDic.Add("amount_end", this.amount_end); 
 			paraDic.Add("risk_flag", this.risk_flag); 
 			paraDic.Add("order_by", this.order_by); 
 			paraDic.Add("page", this.page); 
 			paraDic.Add("size", this.size); 
 			paraDic.Add("aftersale_id", this.aftersale_id); 
 			paraDic.Add("standard_aftersale_status", this.standard_aftersale_status); 
 			paraDic.Add("need_special_type", this.need_special_type); 
 			paraDic.Add("update_start_time", this.update_start_time); 
 			paraDic.Add("update_end_time", this.update_end_time); 
 			paraDic.Add("order_logistics_tracking_no", this.order_logistics_tracking_no); 
 			paraDic.Add("order_logistics_state", this.order_logistics_state); 
 			paraDic.Add("agree_refuse_sign", this.agree_refuse_sign); 
 			return paraDic;
        }
	}
}
