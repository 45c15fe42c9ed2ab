/*
 * Describes the pdd.goods.spec.id.get call, which sends a parent spec id and a spec name as two
 * string parameters.
 */
using System.Collections.Generic;
using PDDSDK.Response;

namespace PDDSDK.Request
{
    public class pddGoodsSpecIdGetRequest : IPDDRequest<pddGoodsSpecIdGetResponse>
    {
        /// <summary>
        /// 父规格Id 
        /// </summary>
        public string parent_spec_id { get; set; }

        /// <summary>
        /// 规格名称 
        /// </summary>
        public string spec_name { get; set; }

        #region IPDDRequest Members
        public string GetApiName()
        {
            return "pdd.goods.spec.id.get";
        }

        public string GetMethod()
        {
            return "1";
        }

        public IDictionary<string, string> GetParameters()
        {
            PDDDictionary parameters = new PDDDictionary();
            // Both values are taken straight from string properties, so a numeric id has to be
            // formatted by the caller before it is set.
            parameters.Add("parent_spec_id", this.parent_spec_id);
            parameters.Add("spec_name", this.spec_name);
            return parameters;
        }
        #endregion
    }
}
