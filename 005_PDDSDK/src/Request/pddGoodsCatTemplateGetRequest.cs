/*
 * Describes a pdd.goods.cat.template.get call sent by POST and typed to
 * pddGoodsCatTemplateGetResponse. The caller sets cat_id, and GetParameters copies it into a new
 * PDDDictionary under the same key on each call.
 */
using System.Collections.Generic;
using PDDSDK.Response;

namespace PDDSDK.Request
{
    /// <summary>
    ///拼多多调用接口请求api
    /// pdd.goods.cat.template.get
    /// </summary>
    public class pddGoodsCatTemplateGetRequest : IPDDRequest<pddGoodsCatTemplateGetResponse>
    {
        public string cat_id { get; set; }
        public string GetApiName()
        {
            return "pdd.goods.cat.template.get";
        }

        public string GetMethod()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {
            return new PDDDictionary
            {
                { "cat_id", cat_id }
            };
        }
    }
}
