/*
 * Describes a pdd.goods.cps.mall.unit.create call sent by POST and typed to
 * pddGoodsCpsMallUnitCreateResponse, carrying two string values set by the caller.
 */
using System.Collections.Generic;
using PDDSDK.Response;

namespace PDDSDK.Request
{
    /// <summary>
    ///拼多多调用接口请求api
    /// pdd.goods.cps.mall.unit.create
    /// </summary>
    public class pddGoodsCpsMallUnitCreateRequest : IPDDRequest<pddGoodsCpsMallUnitCreateResponse>
    {
        public string rate { get; set; }
        public string erp_code { get; set; }
        public string GetApiName()
        {
            return "pdd.goods.cps.mall.unit.create";
        }

        public string GetMethod()
        {
            return "POST";
        }

        /// <summary>
        /// Both rate and erp_code go into the map as given, as strings, with no parsing or range
        /// checks here; the key names are what the API receives.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            return new PDDDictionary
            {
                { "rate", rate },
                { "erp_code",erp_code }
            };
        }
    }
}
