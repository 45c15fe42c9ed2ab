/*
 * Describes a pdd.goods.cps.unit.change call sent by POST and typed to
 * pddGoodsCpsUnitChangeResponse. The caller fills eight string properties, and GetParameters
 * copies each one into a new PDDDictionary under a key of the same name. Adding a field therefore
 * means adding both a property and a matching entry.
 */
using System.Collections.Generic;
using PDDSDK.Response;

namespace PDDSDK.Request
{
    /// <summary>
    ///拼多多调用接口请求api
    /// pdd.goods.cps.unit.change
    /// </summary>
    public class pddGoodsCpsUnitChangeRequest : IPDDRequest<pddGoodsCpsUnitChangeResponse>
    {
        public string goods_id { get; set; }
        public string rate { get; set; }
        public string coupon_id { get; set; }
        public string coupon_start_time { get; set; }
        public string coupon_end_time { get; set; }
        public string discount { get; set; }
        public string init_quantity { get; set; }
        public string remain_quantity { get; set; }
        public string GetApiName()
        {
            return "pdd.goods.cps.unit.change";
        }

        public string GetMethod()
        {
            return "POST";
        }

        /// <summary>
        /// All eight values pass through as strings in one flat map. Unlike the batch create
        /// request, this method does not filter out empty coupon fields, and it does not check or
        /// convert times or quantities.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            return new PDDDictionary
            {
                { "goods_id", goods_id },
                { "rate", rate },
                { "coupon_id", coupon_id },
                { "coupon_start_time", coupon_start_time },
                { "coupon_end_time", coupon_end_time },
                { "discount", discount },
                { "init_quantity", init_quantity },
                { "remain_quantity", remain_quantity }
            };
        }
    }
}
