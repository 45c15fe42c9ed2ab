/*
 * Builds a GET request for pdd.goods.spu.search that narrows standard products by category, key
 * properties and a name prefix, with the reply typed as PddGoodsSpuSearchResponse.
 */
using PDDSDK.Response;
using System.Collections.Generic;

namespace PDDSDK.Request
{
    public class PddGoodsSpuSearchRequest : IPDDRequest<PddGoodsSpuSearchResponse>
    {
        /// <summary>
        /// 类目id，通过pdd.goods.cats.get获取
        /// </summary>
        public string cat_id { get; set; }

        /// <summary>
        /// 关键属性id-值id数组，关键属性id通过pdd.goods.schema.get获取，关键属性值id可通过pdd.goods.spec.get获取，旧版：pdd.spec.get
        /// </summary>
        public string key_prop { get; set; }

        /// <summary>
        /// 标准品名称前缀，通过pdd.goods.spu.prefix.search获取
        /// </summary>
        public string spu_name { get; set; }

        public string GetApiName()
        {
            return "pdd.goods.spu.search";
        }

        public string GetMethod()
        {
            return "GET";
        }

        public IDictionary<string, string> GetParameters()
        {
            // All three keys are added on every call, whether or not a property was set, and each
            // value is passed exactly as stored.
            return new PDDDictionary() { { "cat_id", cat_id }, { "key_prop", key_prop }, { "spu_name", spu_name } };
        }
    }
}
