/*
 * Describes the pdd.goods.spec.get call, which looks up specs for the single category id held in
 * cat_id.
 */
using System.Collections.Generic;
using PDDSDK.Response;

namespace PDDSDK.Request
{
    public class pddGoodsSpecGetRequest : IPDDRequest<pddGoodsSpecGetResponse>
    {
        /// <summary>
        /// 叶子类目Id 
        /// </summary>
        public string cat_id { get; set; }

        #region IPDDRequest Members
        public string GetApiName()
        {
            return "pdd.goods.spec.get";
        }

        public string GetMethod()
        {
            return "1";
        }

        public IDictionary<string, string> GetParameters()
        {
            PDDDictionary parameters = new PDDDictionary();
            // The property name matches the wire key cat_id, so the value goes out under the same
            // name with no conversion.
            parameters.Add("cat_id", this.cat_id);
            return parameters;
        }
        #endregion
    }
}
