/*
 * Describes a single-parameter API call. The caller's code value is sent under lookup key 17432,
 * and the API name and method are read from the JQPKxAbtTS lookup.
 */
using System.Collections.Generic;
using PDDSDK.Response;
using static i6fGGru264tNxfOi35.VY7avSQbi8lPaaxRRT;
namespace PDDSDK.Request
{
	public class PddPopAuthTokenCreateRequest : IPDDRequest<PddPopAuthTokenCreateResponse>
    {
        public string code { get; set; }

        public PddPopAuthTokenCreateRequest()
        {
            zXtF3qnzdj96T();
        }

        public string GetApiName()
        {
            return Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(17378);
        }

        public string GetMethod()
        {
            return Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(1846);
        }

        public IDictionary<string, string> GetParameters()
        {
            // code is added as given, with no null or empty check.
            return new PDDDictionary{ { Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(17432), code }};
        }
    }
}
