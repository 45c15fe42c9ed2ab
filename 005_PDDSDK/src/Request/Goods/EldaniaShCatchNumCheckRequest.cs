/*
 * Wraps the goods listing-count check for one mall as a POST request whose only parameter is the
 * mall id.
 */
using PDDSDK.Response;
using PDDSDK.Response.Eldania;
using System.Collections.Generic;

namespace PDDSDK.Request.Goods
{
    /// <summary>
    /// 【多多客户端】商品上架数量检查
    /// https://mo.pinduoduo.com/docs/f9f5d7bd9d73d77a0754638a27c74c9e
    /// </summary>
    public class EldaniaShCatchNumCheckRequest : IPDDRequest<EldaniaShCatchNumCheckResponse>
    {
        /// <summary>
        /// 最长21位
        /// https://mo.pinduoduo.com/docs/a9ecf3d77dd109e73edfd7683f7da277
        /// </summary>
        public long mallid { get; set; }

        public string GetApiName()
        {
            return "pdd.eldania.sh.catch.num.check";
        }

        public string GetMethod()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {
            // The property is spelled mallid but goes out under the key mall_id. A mall id left
            // unset stays 0 and is still added rather than left out.
            return new PDDDictionary
            {
                { "mall_id", mallid},
            };
        }
    }
}
