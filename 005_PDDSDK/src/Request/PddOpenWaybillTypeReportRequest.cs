/*
 * Builds the GET request for pdd.open.waybill.type.report, sending the order numbers as a JSON
 * array string and waybill_type as a number. Its summary gives 0 and 1 as the values, but no range
 * check is made here.
 */
using System.Collections.Generic;
using PDDSDK.Response;
using Newtonsoft.Json;

namespace PDDSDK.Request
{
    public class PddOpenWaybillTypeReportRequest : IPDDRequest<PddOpenWaybillTypeReportResponse>
    {
        /// <summary>
        /// 订单列表
        /// </summary>
        public IList<string> order_sn_list { get; set; }

        /// <summary>
        /// 订单号类型 取值 0：非电子面单；1：新电子面单
        /// </summary>
        public int waybill_type { get; set; }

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
            return "pdd.open.waybill.type.report";
        }

        /// <summary>
        /// 获取所有的 key-value 形式的参数
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            PDDDictionary parameters = new PDDDictionary();
            // The list is serialized when GetParameters runs, and a null list is sent as the text
            // null.
            parameters.Add("order_sn_list", JsonConvert.SerializeObject(this.order_sn_list));
            parameters.Add("waybill_type", this.waybill_type);
            return parameters;
        }
    }
}
