/*
 * Builds a GET request for pdd.goods.detail.get from a goods id and a mall number, with the reply
 * typed as PddGoodsDetailGetResponse.
 */
using PDDSDK.Response;
using System.Collections.Generic;

namespace PDDSDK.Request
{
    public class PddGoodsDetailGetRequest : IPDDRequest<PddGoodsDetailGetResponse>
    {
        /// <summary>
        /// 商品ID
        /// </summary>
        public string goods_id { get; set; }

        /// <summary>
        /// 商家编号
        /// </summary>
        public string mallid { get; set; }

        public string GetApiName()
        {
            return "pdd.goods.detail.get";
        }

        public string GetMethod()
        {
            return "GET";
        }

        public IDictionary<string, string> GetParameters()
        {
            // Both keys are added on every call, even when a property is still null, and each
            // value is passed as stored.
            return new PDDDictionary() { { "goods_id", goods_id }, { "mallid", mallid } };
        }
    }
}
