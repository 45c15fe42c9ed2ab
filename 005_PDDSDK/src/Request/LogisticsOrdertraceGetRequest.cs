/*
 * Carries a courier code, waybill number and cache flag for logistics.ordertrace.get, and the
 * sender reads the API name, POST method and parameter map through IPDDRequest, typed to
 * LogisticsOrderTraceGetResposne.
 */
using System.Collections.Generic;
using PDDSDK.Response;
namespace PDDSDK.Request
{
    public class LogisticsOrdertraceGetRequest:IPDDRequest<LogisticsOrderTraceGetResposne>
    {
        /// <summary>
        /// 快递公司编码
        /// </summary>
        public string CompanyCode { get; set; }
        /// <summary>
        /// 快递单号
        /// </summary>
        public string MailNo { get; set; }
        /// <summary>
        /// 是否缓存数据 1:是 0:否,默认为0
        /// </summary>
        public bool Cache { get; set; }
        public string GetApiName()
        {
            return "logistics.ordertrace.get";
        }

        public string GetMethod()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {
            // Cache is a bool, so its entry goes through a PDDDictionary Add overload that takes a
            // bool, and the text actually sent is decided there.
            return new PDDDictionary()
            {
                {"CompanyCode",CompanyCode},
                {"MailNo",MailNo},
                {"Cache",Cache}
            };
        }
    }
}
