/*
 * Describes a pdd.goods.cps.unit.query call sent by POST and typed to
 * pddGoodsCpsUnitQueryResponse. GetParameters sends the caller's goods_id string under the
 * goods_id key in a new PDDDictionary built on each call.
 */
using System.Collections.Generic;
using PDDSDK.Response;

namespace PDDSDK.Request
{
    /// <summary>
    ///拼多多调用接口请求api
    /// pdd.goods.cps.unit.query
    /// </summary>
    public class pddGoodsCpsUnitQueryRequest : IPDDRequest<pddGoodsCpsUnitQueryResponse>
    {
        public string goods_id { get; set; }
        public string GetApiName()
        {
            return "pdd.goods.cps.unit.query";
        }

        public string GetMethod()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {
            return new PDDDictionary
            {
                { "goods_id", goods_id }
            };
        }

    }
}
