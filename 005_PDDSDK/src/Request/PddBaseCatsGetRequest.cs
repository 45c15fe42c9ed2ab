/*
 * Builds a GET request for pdd.base.cats.get whose only parameter is catId, with the reply typed
 * as PddBaseCatsGetResponse.
 */
using PDDSDK.Response;
using System.Collections.Generic;

namespace PDDSDK.Request
{
    public class PddBaseCatsGetRequest : IPDDRequest<PddBaseCatsGetResponse>
    {
        /// <summary>
        /// 叶子类目Id，如果有该字段，则返回叶子类目属性以及滞销建议数据；如果没有该字段，则返回指定类目的下级类目
        /// </summary>
        public long catId { get; set; }

        public string GetApiName()
        {
            return "pdd.base.cats.get";
        }

        public string GetMethod()
        {
            return "GET";
        }

        public IDictionary<string, string> GetParameters()
        {
            // catId is always sent, so an unset property goes out as 0 because a long defaults to
            // zero.
            return new PDDDictionary() { { "catId", catId } };
        }
    }
}
