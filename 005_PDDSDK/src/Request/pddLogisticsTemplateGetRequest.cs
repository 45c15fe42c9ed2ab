/*
 * Pages through logistics templates via pdd.logistics.template.get, posting the page number, page
 * size and delivery-status filter.
 */
using PDDSDK.Response;
using System.Collections.Generic;

namespace PDDSDK.Request
{
    public class pddLogisticsTemplateGetRequest : IPDDRequest<pddLogisticsTemplateGetResponse>
    {
        /// <summary>
        /// 页码, 默认1
        /// </summary>
        public int page { get; set; }
        /// <summary>
        /// 页面大小,默认10,最大20
        /// </summary>
        public int page_size { get; set; }
        /// <summary>
        /// 物流模板运达情况,1:超期未达,取值范围[0-2],0:全部
        /// </summary>
        public int goods_status { get; set; }
        public string GetApiName()
        {
            return "pdd.logistics.template.get";
        }

        public string GetMethod()
        {
            return "POST";
        }
        public IDictionary<string, string> GetParameters()
        {
            // The three ints go through a PDDDictionary Add overload for int; because an unset int
            // is 0, page and page_size are passed as 0, not as the defaults noted above, unless
            // the caller sets them.
            return new PDDDictionary()
            {
                {"page",page},
                {"page_size",page_size},
                 {"goods_status",goods_status}
            };
        }
    }
}
