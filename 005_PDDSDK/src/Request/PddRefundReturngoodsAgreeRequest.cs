/*
 * Wraps a merchant's approval of a return for pdd.refund.returngoods.agree. The caller fills a
 * RefundReturngoodsAgreeRequest, and GetParameters turns it into one JSON string sent under the
 * key "request".
 */
using PDDSDK.Response;
using Newtonsoft.Json;
using System.Collections.Generic;
using PDDSDK.Util;

namespace PDDSDK.Request
{
    public class PddRefundReturngoodsAgreeRequest : IPDDRequest<PddRefundReturngoodsAgreeResponse>
    {
        /// <summary>
        /// 商家同意退货请求参数
        /// </summary>
        public RefundReturngoodsAgreeRequest Request { get; set; }

        public string GetApiName()
        {
            return "pdd.refund.returngoods.agree";
        }

        public string GetMethod() { return "upload"; }

        public IDictionary<string, string> GetParameters()
        {
            // With default serializer settings, Json.NET writes the keys named in the JsonProperty
            // attributes and keeps null strings as JSON null. An object with only the id set to 1
            // becomes
            // {"after_sales_id":1,"operate_desc":null,"order_sn":null,"return_address_id":null}.
            return new PDDDictionary() {
                { "request",JsonConvert.SerializeObject(this.Request) }
           };
        }
    }

    /// <summary>
    /// 商家同意退货请求参数
    /// </summary>
    public class RefundReturngoodsAgreeRequest
    {
        /// <summary>
        /// 售后单号
        /// </summary>
        [JsonProperty("after_sales_id")]
        public long After_Sales_Id { get; set; }

        /// <summary>
        /// 审核备注
        /// </summary>
        [JsonProperty("operate_desc")]
        public string Operate_Desc { get; set; }

        /// <summary>
        /// 订单号
        /// </summary>
        [JsonProperty("order_sn")]
        public string Order_Sn { get; set; }

        /// <summary>
        /// 售后退货地址id
        /// </summary>
        [JsonProperty("return_address_id")]
        public string Return_Address_Id { get; set; }
    }
}
