/*
 * Describes the pdd.mall.info.get call, which takes no business parameters. GetParameters returns
 * a new empty PDDDictionary, and the reply is read as pddMallInfoGetResponse.
 */
using System.Collections.Generic;
using PDDSDK.Response;

namespace PDDSDK.Request
{
    public class pddMallInfoGetRequest : IPDDRequest<pddMallInfoGetResponse>
    {
        #region IPDDRequest Members
        public string GetApiName()
        {
            return "pdd.mall.info.get";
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
