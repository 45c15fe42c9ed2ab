/*
 * Describes a POST query to pdd.goods.get.relation that looks up relations for one ordinary goods
 * id, which is carried as a string.
 */
using PDDSDK.Response;
using System.Collections.Generic;

namespace PDDSDK.Request.Goods
{
    /// <summary>
    /// 商品关系查询接口
    /// https://mo.pinduoduo.com/docs/9f4f8faf8fd7cf0818d4f12b93efa48e
    /// </summary>
    public class GoodsGetRelationRequest : IPDDRequest<GoodsGetRelationResponse>
    {
        /// <summary>
        /// 拼多多普通商品id
        /// https://mo.pinduoduo.com/docs/daac1f06fdf1503d7a5325cccd4382b9
        /// </summary>
        public string pdd_goods_id { get; set; }

        public string GetApiName()
        {
            return "pdd.goods.get.relation";
        }

        public string GetMethod()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {
            // A null pdd_goods_id is still added as an entry, because nothing here checks that it
            // was set.
            return new PDDDictionary
            {
                { "pdd_goods_id", pdd_goods_id},
            };
        }
    }
}
