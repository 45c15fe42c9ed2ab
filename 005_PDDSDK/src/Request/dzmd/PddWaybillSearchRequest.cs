/*
 * Describes a POST call to pdd.pdd.waybill.search that sends only a logistics company code.
 */
using System.Collections.Generic;
namespace PDDSDK.Request.dzmd
{
    /// <summary>
    ///  拼多多电子面单-查询
    /// 
    /// <para>
    /// 业务分类：订单物流->订单（订单和物流）
    /// </para>
    /// </summary>
	public class PddWaybillSearchRequest : IPDDRequest<Response.dzmd.PddWaybillSearchResponse>
    {
        /// <summary>
        /// 物流公司code
        /// </summary>
        public string WpCode { get; set; }

        /// <summary>
        /// 接口名称
        /// <para>实际的值：pdd.pdd.waybill.search</para>
        /// </summary>
        public string GetApiName()
        {
            return "pdd.pdd.waybill.search";
        }

        /// <summary>
        /// HTTP协议的方法：POST
        /// </summary>
        public string GetMethod()
        {
            return "POST";
        }

        /// <summary>
        /// 参数集合
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            PDDDictionary parameters = new PDDDictionary();

			// Only wp_code is added, so the request carries no other filter; this key, not the
			// property name WpCode, is the name the API receives.
			parameters.Add("wp_code", this.WpCode);

            return parameters;
        }

    }
}
