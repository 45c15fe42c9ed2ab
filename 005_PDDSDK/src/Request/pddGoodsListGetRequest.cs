/*
 * Builds a GET request for pdd.goods.list.get, a paged goods listing filtered by ids, sale state,
 * name and freight template, with an optional creation-time window. GetParameters adds every
 * string and paging field unconditionally. It adds each date bound only when that bound passes a
 * two-part check that it is both set and recent.
 */
using CommonUtil;
using PDDSDK.Response;
using PDDSDK.Util;
using System;
using System.Collections.Generic;

namespace PDDSDK.Request
{
    public class pddGoodsListGetRequest : IPDDRequest<pddGoodsListGetResponse>
    {
        public string outer_id { get; set; }

        public string is_onsale { get; set; }

        public string goods_name { get; set; }

        /// <summary>
        /// 每页数量
        /// </summary>
        public int page_size { get; set; }

        /// <summary>
        /// 页码
        /// </summary>
        public int page { get; set; }

        /// <summary>
        /// 商家外部编码
        /// </summary>
        public string outer_goods_id { get; set; }

        /// <summary>
        /// 运费模板ID
        /// </summary>
        public string cost_template_id { get; set; }

        /// <summary>
        /// 创建时间结束时间
        /// </summary>
        public DateTime created_at_end { get; set; }

        /// <summary>
        /// 创建时间起始时间
        /// </summary>
        public DateTime created_at_from { get; set; }

        public string GetApiName()
        {
            return "pdd.goods.list.get";
        }

        public string GetMethod()
        {
            return "GET";
        }

        public IDictionary<string, string> GetParameters()
        {
            PDDDictionary parameters = new PDDDictionary();

            parameters.Add("outer_id", this.outer_id);
            parameters.Add("is_onsale", this.is_onsale);
            parameters.Add("goods_name", this.goods_name);
            // page_size and page are ints and are always sent, so unset values go out as 0.
            parameters.Add("page_size", this.page_size);
            parameters.Add("page", this.page);
            parameters.Add("outer_goods_id", this.outer_goods_id);
            parameters.Add("cost_template_id", this.cost_template_id);
            // The formatted-string test rejects a default DateTime, and the second test also
            // requires a date later than DataConvert.ToDateTime("2000-01-01"). A date equal to
            // that value is skipped because the comparison is strict.
            if (this.created_at_from.ToString("yyyy-MM-dd HH:mm:ss") != "0001-01-01 00:00:00" && this.created_at_from > DataConvert.ToDateTime("2000-01-01"))
            {
                parameters.Add("created_at_from", PDDUtil.ConvertDateTimeInt(this.created_at_from));
            }
            // Uses the same rule as created_at_from, so either bound can be sent without the
            // other.
            if (this.created_at_end.ToString("yyyy-MM-dd HH:mm:ss") != "0001-01-01 00:00:00" && this.created_at_end > DataConvert.ToDateTime("2000-01-01"))
            {
                parameters.Add("created_at_end", PDDUtil.ConvertDateTimeInt(this.created_at_end));
            }
            return parameters;
        }
    }
}
