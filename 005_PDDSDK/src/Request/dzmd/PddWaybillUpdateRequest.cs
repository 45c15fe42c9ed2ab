/*
 * Describes a POST call to pdd.pdd.waybill.update in which the whole update payload travels as one
 * string property, read into a new PDDDictionary on each GetParameters call.
 */
using System.Collections.Generic;
namespace PDDSDK.Request.dzmd
{
    /// <summary>
    /// 拼多多电子面单-修改
    /// 
    /// <para>
    /// 业务分类：订单物流->云打印
    /// </para>
    /// </summary>
	public class PddWaybillUpdateRequest : IPDDRequest<Response.dzmd.PddWaybillUpdateResponse>
    {
        /// <summary>
        /// param_waybill_cloud_print_update_request
        /// </summary>
        public string Param_waybill_cloud_print_update_request { get; set; }

        /// <summary>
        /// 接口名称
        /// <para>实际的值：pdd.pdd.waybill.update</para>
        /// </summary>
        public string GetApiName()
        {
            return "pdd.pdd.waybill.update";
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

			// The property name differs from the key only in the case of its first letter;
			// renaming the property leaves the request unchanged, while editing this string
			// changes what is sent.
			parameters.Add("param_waybill_cloud_print_update_request", this.Param_waybill_cloud_print_update_request);

            return parameters;
        }

    }
}
