/*
 * Describes the pdd.refund.address.list.get call, which sends no business parameters.
 * GetParameters returns a new empty PDDDictionary, and the reply is read as
 * PddRefundAddressListGetResponse.
 */
using System.Collections.Generic;
using PDDSDK.Response;

namespace PDDSDK.Request
{
    public class PddRefundAddressListGetRequest : IPDDRequest<PddRefundAddressListGetResponse>
    {
        #region IPDDRequest Members
        public string GetApiName()
        {
            return "pdd.refund.address.list.get";
        }

        public string GetMethod()
        {
            return "1";
        }

        public IDictionary<string, string> GetParameters()
        {
            return new PDDDictionary();
        }
        #endregion
    }
}
