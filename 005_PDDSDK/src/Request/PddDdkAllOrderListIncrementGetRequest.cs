/*
 * Describes an incremental query for promotion orders over a window of update times. The class
 * supplies a fixed API name and the POST method. It copies four string properties into the request
 * parameters without checking them. Its generic argument links it to
 * PddDdkAllOrderListIncrementGetResponse.
 */
using System.Collections.Generic;
using PDDSDK.Response;

namespace PDDSDK.Request
{
    /// <summary>
    /// 拼多多接口：推广订单增量查询。
    /// </summary>
    public class PddDdkAllOrderListIncrementGetRequest : IPDDRequest<PddDdkAllOrderListIncrementGetResponse>
    {
        /// <summary>
        /// 起始更新时间，
        /// </summary>
        public string StartUpdateTime { get; set; }

        /// <summary>
        /// 截止时间，限制 1小时内数据更新，例如：查询范围为，2020-10-19 20:00:00-21:00:00；
        /// </summary>
        public string EndUpdateTime { get; set; }

        /// <summary>
        /// 页数
        /// </summary>
        public string page { get; set; }

        /// <summary>
        /// 拉取条数
        /// </summary>
        public string pageSize { get; set; }

        /// <summary>
        /// API name that selects the incremental order list query.
        /// </summary>
        public string GetApiName()
        {
            return "pdd.ddk.all.order.list.increment.get";
        }

        /// <summary>
        /// Every call to this API is sent as POST.
        /// </summary>
        public string GetMethod()
        {
            return "POST";
        }

        /// <summary>
        /// All four values are strings and are sent without any parsing or range check. The keys
        /// are sent exactly as written, so page and pageSize stay lower camel case while the time
        /// keys start with a capital letter.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            //添加协议级请求参数
            return new PDDDictionary(){
                { "StartUpdateTime",this.StartUpdateTime},
                { "EndUpdateTime",this.EndUpdateTime},
                { "page",this.page},
                { "pageSize",this.pageSize}
            };
        }
    }
}
