/*
 * Describes a POST call to pdd.fds.order.list.get, the batch counterpart of the single order get,
 * with one string parameter for the whole batch query.
 */
using System.Collections.Generic;
namespace PDDSDK.Request.fds
{
    /// <summary>
    ///  批量获取物流服务商运单
    /// </summary>
	public class FdsOrderListGetRequest : IPDDRequest<Response.fds.FdsOrderListGetResponse>
    {
        /// <summary>
        /// params_fds_order_list_get_request
        /// </summary>
        public string param_fds_order_list_get_request { get; set; }

        /// <summary>
        /// 接口名称
        /// <para>实际的值：pdd.fds.order.list.get</para>
        /// </summary>
        public string GetApiName()
        {
            return "pdd.fds.order.list.get";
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

			// A new PDDDictionary is built on each call with just this one entry, so the caller
			// must pack all batch criteria into param_fds_order_list_get_request.
			parameters.Add("param_fds_order_list_get_request", this.param_fds_order_list_get_request);

            return parameters;
        }

    }
}
