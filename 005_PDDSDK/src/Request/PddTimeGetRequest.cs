/*
 * Describes the pdd.time.get call, which has no parameters. GetParameters returns an empty
 * PDDDictionary, and the reply is read as PddTimeGetResponse.
 */
using System.Collections.Generic;
using PDDSDK.Response;

namespace PDDSDK.Request
{
    public class PddTimeGetRequest : IPDDRequest<PddTimeGetResponse>
    {
        #region IPDDRequest Members
        public string GetApiName()
        {
            return "pdd.time.get";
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
