/*
 * Describes the pdd.mall.cps.protocol.status.query call, which needs no business parameters.
 * GetParameters returns a new empty PDDDictionary, and GetMethod returns the fixed string "1".
 */
using System.Collections.Generic;
using PDDSDK.Response;

namespace PDDSDK.Request
{
    public class pddMallCpsProtocolStatusQueryRequest : IPDDRequest<pddMallCpsProtocolStatusQueryResponse>
    {
        #region IPDDRequest Members
        public string GetApiName()
        {
            return "pdd.mall.cps.protocol.status.query";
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
