/*
 * Describes a POST call to pdd.pdd.waybill.get whose single parameter is the whole apply request,
 * held as one string in Param_waybill_cloud_print_apply_new_request rather than as separate typed
 * fields.
 */
using System.Collections.Generic;
namespace PDDSDK.Request.dzmd
{
    /// <summary>
    ///  拼多多电子面单-获取
    /// 
    /// <para>
    /// 业务分类：订单物流->云打印
    /// </para>
    /// </summary>
	public class PddWaybillGetRequest : IPDDRequest<Response.dzmd.PddWaybillGetResponse>
    {
        /// <summary>
        /// param_waybill_cloud_print_apply_new_request
        /// </summary>
        public string Param_waybill_cloud_print_apply_new_request { get; set; }

        /// <summary>
        /// 接口名称
        /// <para>实际的值：pdd.pdd.waybill.get</para>
        /// </summary>
        public string GetApiName()
        {
            return "pdd.pdd.waybill.get";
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

			// The property is forwarded as it is under this key, so any structure inside it must
			// already be encoded by the caller before GetParameters is called.
			parameters.Add("param_waybill_cloud_print_apply_new_request", this.Param_waybill_cloud_print_apply_new_request);

            return parameters;
        }

    }
}
