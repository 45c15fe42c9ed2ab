/*
 * Describes a POST call to pdd.eldania.goods.commit whose response type is
 * GoodsEditGoodsCommitResponse. It matches the add request except that the payload key is
 * goodscommit instead of goodsadd; mallid and goodsrelation are sent the same way.
 */
using System.Collections.Generic;
using PDDSDK.Response;

namespace PDDSDK.Request
{
    public class EldaniaShGoogsCommitRequest : IPDDRequest<GoodsEditGoodsCommitResponse>
    {
        public long mallid { get; set; }

        public string goodscommit { get; set; }

        public string goodsrelation { get; set; }

        public string GetApiName()
        {
            return "pdd.eldania.goods.commit";
        }

        public string GetMethod()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {
            // The keys match the property names exactly, and the values are read when
            // GetParameters runs.
            return new PDDDictionary
            {
                {
                    "mallid",
                    mallid
                },
                {
                    "goodscommit",
                    goodscommit
                },
                {
                    "goodsrelation",
                    goodsrelation
                }
            };
        }
    }
}
