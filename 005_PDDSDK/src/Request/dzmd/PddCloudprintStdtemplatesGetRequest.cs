/*
 * Describes a POST call to pdd.pdd.cloudprint.stdtemplates.get carrying one logistics company
 * code, which GetParameters copies from WpCode into a new PDDDictionary on each call.
 */
using System.Collections.Generic;
namespace PDDSDK.Request.dzmd
{
    /// <summary>
    /// 获取标准模板
    /// 
    /// <para>
    /// 业务分类：订单物流->云打印
    /// </para>
    /// </summary>
	public class PddCloudprintStdtemplatesGetRequest : IPDDRequest<Response.dzmd.PddCloudprintStdtemplatesGetResponse>
    {
        /// <summary>
        /// 物流公司code
        /// </summary>
        public string WpCode { get; set; }

        /// <summary>
        /// 接口名称
        /// <para>实际的值：pdd.pdd.cloudprint.stdtemplates.get</para>
        /// </summary>
        public string GetApiName()
        {
            return "pdd.pdd.cloudprint.stdtemplates.get";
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

			// WpCode is read at call time, so setting it after the request is built but before
			// GetParameters still takes effect.
			parameters.Add("wp_code", this.WpCode);

            return parameters;
        }

    }
}
