/*
 * Calls pdd.companies.get by POST with no parameters of its own, so GetParameters returns a new,
 * empty PDDDictionary rather than null.
 */
using PDDSDK.Response;
using System.Collections.Generic;

namespace PDDSDK.Request
{
    public class PddCompaniesGetRequest:IPDDRequest<PddCompaniesGetResponse>
    {
        public string GetApiName()
        {
            return "pdd.companies.get";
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
