/*
 * Queries pdd.refund.status.check for a list of orders, passing the order numbers and the
 * distribution flag as plain strings.
 */
using PDDSDK.Response;
using System.Collections.Generic;

namespace PDDSDK.Request
{
    public class PddRefundStatusCheckRequest : IPDDRequest<PddRefundStatusCheckResponse>
    {

        /// <summary>
        /// 订单号列表
        /// </summary>
        public string orderSNs { get; set; }

        /// <summary>
        /// 查询分销订单传1，否则传0
        /// </summary>
        public string type { get; set; }

        public string GetApiName()
        {
            return "pdd.refund.status.check";
        }

        public string GetMethod() { return "upload"; }

        /// <summary>
        /// Sends orderSNs and type.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            // Both values go out unchanged. orderSNs is one string holding the whole list, and
            // type is "1" for distribution orders and "0" otherwise, per its summary.
            return new PDDDictionary() {
              { "orderSNs", this.orderSNs },
              { "type", this.type }
           };
        }
    }
}
