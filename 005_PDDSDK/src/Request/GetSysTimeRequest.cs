/*
 * Describes the pdd.sys.time.get call for the SDK's request interface: a GET with an empty
 * parameter set, whose reply is typed as GetSysTimeResponse.
 */
using PDDSDK.Response;
using System.Collections.Generic;

namespace PDDSDK.Request
{
    public class GetSysTimeRequest : IPDDRequest<GetSysTimeResponse>
    {
        #region IPDDRequest<GetSysTimeResponse> 成员

        public string GetApiName()
        {
            return "pdd.sys.time.get";
        }

        public string GetMethod()
        {
            return "GET";
        }

        public IDictionary<string, string> GetParameters()
        {
            return new PDDDictionary();
        }

        #endregion
    }
}
