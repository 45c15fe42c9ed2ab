/*
 * Asks pdd.refund.information.get for one after-sales record, identified by its after-sales id and
 * order number, which are sent as flat snake_case parameters.
 */
using PDDSDK.Response;
using System.Collections.Generic;

namespace PDDSDK.Request
{
    public class PddRefundInformationGetRequest : IPDDRequest<PddRefundInformationGetResponse>
    {

        /// <summary>
        /// 售后单号
        /// </summary>
        public long AfterSalesId { get; set; }

        public string OrderSn { get; set; }

        public string GetApiName()
        {
            return "pdd.refund.information.get";
        }

        public string GetMethod() { return "upload"; }

        public IDictionary<string, string> GetParameters()
        {
            // AfterSalesId defaults to 0 and is added even when unset, and OrderSn is passed
            // through without checks.
            return new PDDDictionary() {
                 { "after_sales_id", this.AfterSalesId },
                { "order_sn", this.OrderSn }
           };
        }
    }
}
