/*
 * Describes a pdd.goods.cats.get call sent by POST and typed to pddGoodsCatsGetResponse.
 * GetParameters builds a fresh PDDDictionary on every call holding parent_cat_id as the caller set
 * it, so a later change to the property shows up in the next map.
 */
using System.Collections.Generic;
using PDDSDK.Response;

namespace PDDSDK.Request
{
    /// <summary>
    ///拼多多调用接口请求api
    /// pdd.goods.cats.get
    /// </summary>
    public class pddGoodsCatsGetRequest : IPDDRequest<pddGoodsCatsGetResponse>
    {
        public string parent_cat_id { get; set; }
        public string GetApiName()
        {
            return "pdd.goods.cats.get";
        }

        public string GetMethod()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {
            return new PDDDictionary
            {
                { "parent_cat_id", parent_cat_id }
            };
        }

    }
}
