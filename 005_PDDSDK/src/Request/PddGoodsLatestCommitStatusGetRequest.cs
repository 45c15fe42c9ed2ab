/*
 * Builds a GET request for pdd.goods.latest.commit.status.get that passes goods_id_list as a
 * single string, with the reply typed as PddGoodsLatestCommitStatusGetResponse.
 */
using PDDSDK.Response;
using System.Collections.Generic;

namespace PDDSDK.Request
{
    public class PddGoodsLatestCommitStatusGetRequest : IPDDRequest<PddGoodsLatestCommitStatusGetResponse>
    {
        /// <summary>
        /// 商品ID
        /// </summary>
        public string goods_id_list { get; set; }

        public string GetApiName()
        {
            return "pdd.goods.latest.commit.status.get";
        }

        public string GetMethod()
        {
            return "GET";
        }

        public IDictionary<string, string> GetParameters()
        {
            // Any list formatting, such as separators between ids, must already be inside
            // goods_id_list, because the value is passed as given.
            return new PDDDictionary() { { "goods_id_list", goods_id_list } };
        }
    }
}
