/*
 * Builds a GET request for pdd.goods.spu.get from a category id and a key-property string, with
 * the reply typed as pddGoodsSpuGetResponse.
 */
using PDDSDK.Response;
using System.Collections.Generic;

namespace PDDSDK.Request
{
    public class PddGoodsSpuGetRequest : IPDDRequest<pddGoodsSpuGetResponse>
    {
        /// <summary>
        /// 类目id，通过pdd.goods.cats.get获取
        /// </summary>
        public string cat_id { get; set; }

        /// <summary>
        /// 关键属性id-值id数组，关键属性id通过pdd.goods.schema.get获取，关键属性值id可通过pdd.goods.spec.get获取，旧版：pdd.spec.get
        /// </summary>
        public string key_prop { get; set; }

        public string GetApiName()
        {
            return "pdd.goods.spu.get";
        }

        public string GetMethod()
        {
            return "GET";
        }

        public IDictionary<string, string> GetParameters()
        {
            // Both strings are passed unchanged, so key_prop must already hold the id-value array
            // in its final text form; unset properties still add their keys.
            return new PDDDictionary() { { "cat_id", cat_id }, { "key_prop", key_prop } };
        }
    }
}
