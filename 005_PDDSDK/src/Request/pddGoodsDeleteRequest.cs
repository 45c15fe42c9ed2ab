/*
 * Describes a pdd.goods.delete call sent by POST and typed to pddGoodsDeleteResponse.
 */
using System.Collections.Generic;
using PDDSDK.Response;

namespace PDDSDK.Request
{
    /// <summary>
    ///拼多多调用接口请求api
    /// pdd.goods.delete
    /// </summary>
    public class pddGoodsDeleteRequest : IPDDRequest<pddGoodsDeleteResponse>
    {
        /// <summary>
        /// goods_ids is one string, not a list; whatever the caller puts here is sent as the single
        /// goods_ids value, without splitting or checks.
        /// </summary>
        public string goods_ids { get; set; }
        public string GetApiName()
        {
            return "pdd.goods.delete";
        }

        public string GetMethod()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {
            return new PDDDictionary
            {
                { "goods_ids", goods_ids }
            };
        }
    }
}
