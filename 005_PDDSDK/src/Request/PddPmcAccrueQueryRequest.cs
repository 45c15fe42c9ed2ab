/*
 * Describes the pdd.pmc.accrue.query call, which takes no business parameters. GetParameters
 * returns a new empty PDDDictionary on each call, and GetMethod returns the fixed string "1".
 */
using System.Collections.Generic;
using PDDSDK.Response;

namespace PDDSDK.Request
{
    public class PddPmcAccrueQueryRequest : IPDDRequest<PddPmcAccrueQueryResponse>
    {
        #region IPDDRequest Members
        public string GetApiName()
        {
            return "pdd.pmc.accrue.query";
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
