/*
 * Describes the order.searchList call: public properties hold the filters, and GetParameters turns
 * them into a DYDictionary of string pairs sent by POST. Numbers and booleans go through
 * DYDictionary's object overload and strings through its string overload, so empty strings never
 * appear. Some numeric filters are sent even when zero, others only when positive, and the paging
 * values are clamped before sending.
 */
using DYXDSDK.Common;
using DYXDSDK.Response;
using System.Collections.Generic;
namespace DYXDSDK.Request{
    /// <summary>
    /// API: order.searchList request
    /// </summary>
    public class OrderSearchListRequest : IDYRequest<OrderSearchListResponse> {
        /// <summary>
        /// product
        /// </summary>
        public string product {get; set;}
        /// <summary>
        /// b_type
        /// </summary>
        public long b_type {get; set;}
        /// <summary>
        /// after_sale_status_desc
        /// </summary>
        public string after_sale_status_desc {get; set;}
        /// <summary>
        /// tracking_no
        /// </summary>
        public string tracking_no {get; set;}
        /// <summary>
        /// presell_type
        /// </summary>
        public long presell_type {get; set;}
        /// <summary>
        /// order_type
        /// </summary>
        public long order_type {get; set;}
        /// <summary>
        /// create_time_start
        /// </summary>
        public long create_time_start {get; set;}
        /// <summary>
        /// create_time_end
        /// </summary>
        public long create_time_end {get; set;}
        /// <summary>
        /// abnormal_order
        /// </summary>
        public long abnormal_order {get; set;}
        /// <summary>
        /// trade_type
        /// </summary>
        public long trade_type {get; set;}
        /// <summary>
        /// combine_status
        /// </summary>
        public string combine_status {get; set;}
        /// <summary>
        /// update_time_start
        /// </summary>
        public long update_time_start {get; set;}
        /// <summary>
        /// update_time_end
        /// </summary>
        public long update_time_end {get; set;}
        /// <summary>
        /// size
        /// </summary>
        public long size {get; set;}
        /// <summary>
        /// page
        /// </summary>
        public long page {get; set;}
        /// <summary>
        /// order_by
        /// </summary>
        public string order_by {get; set;}
        /// <summary>
        /// order_asc
        /// </summary>
        public bool order_asc {get; set;}
        /// <summary>
        /// get the apiName
        /// </summary>
        /// <returns></returns>
        public string GetApiName(){
            return "order.searchList";
        }
        /// <summary>
        /// get the http method
        /// </summary>
        /// <returns>POST/GET</returns>
        public string GetMethod(){        
            return "POST";            
        }
        /// <summary>
        /// get the request parameters
        /// </summary>
        public IDictionary<string, string> GetParameters() {
            // Every Add lands in DYDictionary, so null or empty text is dropped here as well, and
            // each key is added at most once.
            var parameters = new DYDictionary();
            if (!string.IsNullOrEmpty(this.product) ) {
                parameters.Add("product", this.product);
            }
            // b_type, order_type and trade_type test >= 0, so their default of 0 is still sent as
            // "0". Only a negative value leaves them out.
            if (this.b_type >= 0) {
                parameters.Add("b_type", this.b_type);
            }
            if (!string.IsNullOrEmpty(this.after_sale_status_desc) ) {
                parameters.Add("after_sale_status_desc", this.after_sale_status_desc);
            }
            if (!string.IsNullOrEmpty(this.tracking_no) ) {
                parameters.Add("tracking_no", this.tracking_no);
            }
            // Here the test is > 0, so an unset 0 is left out, unlike b_type above.
            if (this.presell_type > 0) {
                parameters.Add("presell_type", this.presell_type);
            }
            if (this.order_type >= 0) {
                parameters.Add("order_type", this.order_type);
            }
            // Each time bound is checked on its own, so setting only create_time_start sends no
            // create_time_end.
            if (this.create_time_start > 0) {
                parameters.Add("create_time_start", this.create_time_start);
            }
            if (this.create_time_end > 0) {
                parameters.Add("create_time_end", this.create_time_end);
            }
            if (this.abnormal_order > 0) {
                parameters.Add("abnormal_order", this.abnormal_order);
            }
            if (this.trade_type >= 0) {
                parameters.Add("trade_type", this.trade_type);
            }
            if (this.update_time_start > 0) {
                parameters.Add("update_time_start", this.update_time_start);
            }
            if (this.update_time_end > 0) {
                parameters.Add("update_time_end", this.update_time_end);
            }
            // Size is always sent and kept within 1..100: 0 or 150 becomes 100, while 50 stays 50.
            parameters.Add("size", (this.size <= 0 || this.size > 100) ? 100 : this.size);
            // A negative page becomes 0, so page is always sent; for example, -3 goes out as "0".
            parameters.Add("page", (this.page < 0) ? 0 : this.page);
            // Passed unconditionally, but a null or empty order_by is still dropped by the string
            // overload of Add.
            parameters.Add("order_by", 	this.order_by);
            // Goes through the object overload and is always present as "true" or "false", with
            // false as the default.
            parameters.Add("order_asc", this.order_asc);
            if (!string.IsNullOrEmpty(this.combine_status) ) {
                parameters.Add("combine_status", this.combine_status);
            }
            return parameters;
        }
    }
}
