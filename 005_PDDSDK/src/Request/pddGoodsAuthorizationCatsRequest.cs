/*
 * Describes a call to pdd.goods.authorization.cats.get. The class implements IPDDRequest with
 * pddGoodsAuthorizationCatsResponse as its response type, and its three methods give the API name,
 * the POST verb and a parameter map holding only parent_cat_id.
 */
using System.Collections.Generic;
using PDDSDK.Response;

namespace PDDSDK.Request
{
    /// <summary>
    ///拼多多调用接口请求api
    /// pdd.goods.authorization.cats.get
    /// </summary>
    public class pddGoodsAuthorizationCatsRequest : IPDDRequest<pddGoodsAuthorizationCatsResponse>
    {
        public string parent_cat_id { get; set; }
        public string GetApiName()
        {
            return "pdd.goods.authorization.cats.get";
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
