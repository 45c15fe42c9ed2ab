/*
 * Describes a single-parameter API call. The caller sets Order_Sn, and GetParameters sends it
 * under lookup key 8428; the API name and method also come from the lookup.
 */
using System.Collections.Generic;
using PDDSDK.Response;
using System.Collections;
using static i6fGGru264tNxfOi35.VY7avSQbi8lPaaxRRT;

namespace PDDSDK.Request
{
	public class PddOrderInformationGetRequest : IPDDRequest<PddOrderInformationGetResponse>
    {
        public string Order_Sn { get; set; }

        public PddOrderInformationGetRequest()
        {
            zXtF3qnzdj96T();
        }

        public string GetApiName()
        {
            return Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(17530);
        }

        public string GetMethod()
        {
            return Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(1846);
        }

        public IDictionary<string, string> GetParameters()
        {
            // Order_Sn is put in unchanged, with no check for null or empty.
            return new PDDDictionary{{ Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(8428), Order_Sn }};
        }
    }
}
