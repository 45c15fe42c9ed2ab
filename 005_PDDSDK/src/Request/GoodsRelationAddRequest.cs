/*
 * Describes a POST call to pdd.goods.relation.add whose response type is GoodsRelationAddResponse.
 * All seven inputs are strings, including the prices and postage, so the caller formats any
 * numbers before assigning them. GetParameters copies the inputs into a new PDDDictionary on each
 * call.
 */
using System.Collections.Generic;
using PDDSDK.Response;

namespace PDDSDK.Request
{
    public class GoodsRelationAddRequest : IPDDRequest<GoodsRelationAddResponse>
    {
        public string GoodsId { get; set; }

        public string outer_goods_id { get; set; }

        public string outer_detail_url { get; set; }

        /// <summary>
        /// The low and high prices are separate strings, and nothing here checks that the low one
        /// is not above the high one.
        /// </summary>
        public string outer_low_goods_price { get; set; }

        public string outer_high_goods_price { get; set; }

        public string postage { get; set; }

        public string source_type { get; set; }

        public string GetApiName()
        {
            return "pdd.goods.relation.add";
        }

        public string GetMethod()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {
            // Only GoodsId is renamed, to goods_id; every other key already matches its property
            // name.
            return new PDDDictionary
            {
                {
                    "goods_id",
                    GoodsId
                },
                {
                    "outer_goods_id",
                    outer_goods_id
                },
                {
                    "outer_detail_url",
                    outer_detail_url
                },
                {
                    "outer_low_goods_price",
                    outer_low_goods_price
                },
                {
                    "outer_high_goods_price",
                    outer_high_goods_price
                },
                {
                    "postage",
                    postage
                },
                {
                    "source_type",
                    source_type
                }
            };
        }
    }
}
