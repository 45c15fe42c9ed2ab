/*
 * Describes a POST call to pdd.eldania.goods.add whose response type is pddGoodsAddResponse.
 * GetParameters copies the three properties into a PDDDictionary under keys equal to their names,
 * so set them before calling it.
 */
using System.Collections.Generic;
using PDDSDK.Response;

namespace PDDSDK.Request
{
    public class EldaniaShGoogsAddRequest : IPDDRequest<pddGoodsAddResponse>
    {
        public long mallid { get; set; }

        public string goodsadd { get; set; }

        public string goodsrelation { get; set; }

        public string GetApiName()
        {
            return "pdd.eldania.goods.add";
        }

        public string GetMethod()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {
            // A new dictionary is built on every call, so a later property change shows up in the
            // next call's parameters.
            return new PDDDictionary
            {
                {
                    "mallid",
                    mallid
                },
                {
                    "goodsadd",
                    goodsadd
                },
                {
                    "goodsrelation",
                    goodsrelation
                }
            };
        }
    }
}
