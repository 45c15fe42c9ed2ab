/*
 * Describes the pdd.goods.status.set call, which sends a goods id together with an on-sale flag.
 */
using System.Collections.Generic;
using PDDSDK.Response;

namespace PDDSDK.Request
{
    public class pddGoodsStatusSetRequest : IPDDRequest<pddGoodsStatusSetResponse>
    {
        /// <summary>
        /// 商品id 
        /// </summary>
        public string goods_id { get; set; }

        /// <summary>
        /// 下架/上架状态 
        /// </summary>
        public string is_onsale { get; set; }

        #region IPDDRequest Members
        public string GetApiName()
        {
            return "pdd.goods.status.set";
        }

        public string GetMethod()
        {
            return "1";
        }

        public IDictionary<string, string> GetParameters()
        {
            PDDDictionary parameters = new PDDDictionary();
            parameters.Add("goods_id", this.goods_id);
            // is_onsale is a string rather than a bool, so its value is sent exactly as the caller
            // wrote it. No conversion between forms such as true/false or 0/1 happens here.
            parameters.Add("is_onsale", this.is_onsale);
            return parameters;
        }
        #endregion
    }
}
