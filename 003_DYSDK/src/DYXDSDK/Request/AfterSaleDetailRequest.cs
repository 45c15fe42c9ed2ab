/*
 * Builds the POST call for the after-sale detail API. GetApiName and GetMethod return fixed
 * values, and GetParameters sends only after_sale_id, under a key of the same name.
 */
using System.Collections.Generic;
using DYXDSDK.Request;
using DYXDSDK.Common;
using DYXDSDK.Response;

namespace DYXDSDK.Request
{
    public class AfterSaleDetailRequest : IDYRequest<AfterSaleDetailResponse>
    {
        public string after_sale_id { get; set; }

        public string GetApiName()
        {
            return "drmyf.pop.afterSales.detail.get";
        }

        public string GetMethod()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {
            return new DYDictionary
            {
                { "after_sale_id", after_sale_id }
            };
        }
    }
}
