/*
 * Describes the pdd.mall.info.bonded.warehouse.get call, which needs no business parameters.
 * GetParameters returns a new empty PDDDictionary, and GetMethod returns the fixed string "1".
 */
using System.Collections.Generic;
using PDDSDK.Response;

namespace PDDSDK.Request
{
    public class pddMallInfoBondedWarehouseGetRequest : IPDDRequest<pddMallInfoBondedWarehouseGetResponse>
    {
        #region IPDDRequest Members
        public string GetApiName()
        {
            return "pdd.mall.info.bonded.warehouse.get";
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
