/*
 * Builds the GET request for pdd.open.order.channel.report, sending the order numbers as a JSON
 * array string and the channel as a number.
 */
using System.Collections.Generic;
using PDDSDK.Response;
using Newtonsoft.Json;

namespace PDDSDK.Request
{
    public class PddOpenOrderChannelReportRequest : IPDDRequest<PddOpenOrderChannelReportResponse>
    {
        /// <summary>
        /// 订单列表
        /// </summary>
        public IList<string> order_sn_list { get; set; }

        /// <summary>
        /// 订单渠道  8：大健康
        /// </summary>
        public int order_channel { get; set; }

        /// <summary>
        /// 请求方法
        /// </summary>
        public string GetMethod()
        {
            return "GET";
        }

        /// <summary>
        /// 接口名称
        /// </summary>
        public string GetApiName()
        {
            return "pdd.open.order.channel.report";
        }

        /// <summary>
        /// 获取所有的 key-value 形式的参数
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            PDDDictionary parameters = new PDDDictionary();
            // The list is serialized when GetParameters runs. A list ["a","b"] becomes the text
            // ["a","b"], and a null list becomes the JSON literal null rather than being left out.
            parameters.Add("order_sn_list", JsonConvert.SerializeObject(this.order_sn_list));
            parameters.Add("order_channel", this.order_channel);
            return parameters;
        }
    }
}
