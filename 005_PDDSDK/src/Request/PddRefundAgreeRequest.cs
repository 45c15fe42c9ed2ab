/*
 * Wraps a merchant refund agreement for pdd.refund.agree. The caller fills a RefundAgreeRequest,
 * and GetParameters serializes it with Json.NET into one JSON string under the key "request"
 * instead of sending its fields as separate parameters.
 */
using PDDSDK.Response;
using Newtonsoft.Json;
using System.Collections.Generic;
using PDDSDK.Util;

namespace PDDSDK.Request
{
    public class PddRefundAgreeRequest : IPDDRequest<PddRefundAgreeResponse>
    {
        /// <summary>
        /// 商家主动退款同意请求参数
        /// </summary>
        public RefundAgreeRequest Request { get; set; }

        public string GetApiName()
        {
            return "pdd.refund.agree";
        }

        public string GetMethod() { return "upload"; }

        public IDictionary<string, string> GetParameters()
        {
            // The JsonProperty names decide the JSON keys, so After_Sales_Id is written as
            // after_sales_id. A null Request serializes to the text "null".
            return new PDDDictionary() {
                { "request",JsonConvert.SerializeObject(this.Request) }
           };
        }
    }

    /// <summary>
    /// 商家主动退款同意请求参数
    /// </summary>
    public class RefundAgreeRequest
    {
        /// <summary>
        /// 售后单号
        /// </summary>
        [JsonProperty("after_sales_id")]
        public long After_Sales_Id { get; set; }

        /// <summary>
        /// 同意退款的额外说明
        /// </summary>
        [JsonProperty("operate_desc")]
        public string Operate_Desc { get; set; }

        /// <summary>
        /// 订单号
        /// </summary>
        [JsonProperty("order_sn")]
        public string Order_Sn { get; set; }
    }
}
