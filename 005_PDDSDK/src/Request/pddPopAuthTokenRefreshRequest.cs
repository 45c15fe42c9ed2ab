/*
 * Describes a single-parameter API call. The caller sets refresh_token, and GetParameters sends it
 * under lookup key 17500; the name and method are taken from the lookup.
 */
using System.Collections.Generic;
using PDDSDK.Response;
using static i6fGGru264tNxfOi35.VY7avSQbi8lPaaxRRT;
namespace PDDSDK.Request
{
	public class pddPopAuthTokenRefreshRequest: IPDDRequest<PddPopAuthTokenRefreshResponse>
	{
        public string refresh_token { get; set; }

        public pddPopAuthTokenRefreshRequest()
        {
            zXtF3qnzdj96T();
        }

        public string GetApiName()
        {
            return Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(17444);
        }

        public string GetMethod()
        {
            return Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(1846);
        }

        public IDictionary<string, string> GetParameters()
        {
            // The token is passed through as is; nothing here checks it for null or empty.
            return new PDDDictionary { { Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(17500), refresh_token } };
        }
    }
}
