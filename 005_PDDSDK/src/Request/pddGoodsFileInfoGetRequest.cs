/*
 * Describes a pdd.goods.file.info.get call sent by POST and typed to pddGoodsFileInfoGetResponse.
 */
using System.Collections.Generic;
using PDDSDK.Response;

namespace PDDSDK.Request
{
    /// <summary>
    ///拼多多调用接口请求api
    /// pdd.goods.file.info.get
    /// </summary>
    public class pddGoodsFileInfoGetRequest : IPDDRequest<pddGoodsFileInfoGetResponse>
    {
        /// <summary>
        /// url_list is a single string passed through unchanged as the url_list parameter; any list
        /// format inside it is left to the caller.
        /// </summary>
        public string url_list { get; set; }
        public string GetApiName()
        {
            return "pdd.goods.file.info.get";
        }

        public string GetMethod()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {
            return new PDDDictionary
            {
                { "url_list", url_list }
            };
        }

    }
}
