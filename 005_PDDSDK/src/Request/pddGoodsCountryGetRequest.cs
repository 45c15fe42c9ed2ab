/*
 * Describes a pdd.goods.country.get call sent by POST and typed to pddGoodsCountryGetResponse.
 */
using System.Collections.Generic;
using PDDSDK.Response;

namespace PDDSDK.Request
{
    /// <summary>
    ///拼多多调用接口请求api
    /// pdd.goods.country.get
    /// </summary>
    public class pddGoodsCountryGetRequest : IPDDRequest<pddGoodsCountryGetResponse>
    {
        public string GetApiName()
        {
            return "pdd.goods.country.get";
        }

        public string GetMethod()
        {
            return "POST";
        }

        /// <summary>
        /// The call takes no arguments, so each call returns a new empty PDDDictionary rather than
        /// null.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            return new PDDDictionary
            {
            };
        }
    }
}
