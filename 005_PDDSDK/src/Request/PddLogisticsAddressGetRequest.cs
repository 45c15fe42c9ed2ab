/*
 * Requests pdd.logistics.address.get by POST; it takes no input, so GetParameters hands back a
 * new, empty PDDDictionary for the PddLogisticsAddressGetResponse type.
 */
using PDDSDK.Response;
using System.Collections.Generic;

namespace PDDSDK.Request
{
    public class PddLogisticsAddressGetRequest : IPDDRequest<PddLogisticsAddressGetResponse>
    {
        public string GetApiName()
        {
            return "pdd.logistics.address.get";
        }

        public string GetMethod()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {
            return new PDDDictionary();
        }
    }
}
