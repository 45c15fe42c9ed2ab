/*
 * Holds the filters and paging for the goods commit list call: check status, goods id, page number
 * and page size. All four are kept as strings and sent by POST under keys that match the property
 * names.
 */
using PDDSDK.Response.Goods;
using System.Collections.Generic;

namespace PDDSDK.Request.Goods
{
    /// <summary>
    /// 【多多客户端】多多商品列表接口v2
    /// https://mo.pinduoduo.com/docs/970fc58c402eb5cb920906e6ce30a4fb
    /// </summary>
    public class pddGoodsCommitListGetRequest : IPDDRequest<pddGoodsCommitListGetResponse>
    {
        /// <summary>
        /// 审核状态：0未审核，1待审核，2已通过，3未通过，
        /// https://mo.pinduoduo.com/docs/270d94fcc76bac876f59db0cc9988adb
        /// </summary>
        public string check_status { get; set; }

        /// <summary>
        /// 商品Id
        /// https://mo.pinduoduo.com/docs/f6be0ba0719ed3ab3a417097987c81eb
        /// </summary>
        public string goods_id { get; set; }

        /// <summary>
        /// 当前页码, 默认第1页*
        /// https://mo.pinduoduo.com/docs/8b678152211d30e47516ec08734c8b7b
        /// </summary>
        public string page { get; set; }

        /// <summary>
        /// 每页商品数，默认20个*
        /// https://mo.pinduoduo.com/docs/c378be0d281fe7d591039363bfe2ad76
        /// </summary>
        public string page_size { get; set; }

        public string GetApiName()
        {
            return "pdd.goods.commit.list.get";
        }

        public string GetMethod()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {
            // Every value is added whether or not it was set, so an unset filter reaches
            // PDDDictionary as null. For example, check_status = "2" with page = "2" asks for the
            // second page of commits in the status that check_status lists as 2.
            return new PDDDictionary
            {
                { "check_status", check_status},
                { "goods_id", goods_id},
                { "page", page},
                { "page_size", page_size},
            };
        }
    }
}
