/*
 * Describes a POST call to pdd.fds.order.get with one string parameter that holds the whole
 * order-get request.
 */
using System.Collections.Generic;
namespace PDDSDK.Request.fds
{
    /// <summary>
    ///  获取物流服务商运单
    /// </summary>
	public class FdsOrderGetRequest : IPDDRequest<Response.fds.FdsOrderGetResponse>
    {
        /// <summary>
        /// params_fds_order_get_request
        /// </summary>
        public string param_fds_order_get_request { get; set; }

        /// <summary>
        /// 接口名称
        /// <para>实际的值：pdd.fds.order.get</para>
        /// </summary>
        public string GetApiName()
        {
            return "pdd.fds.order.get";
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

			// The string is added unchanged under this key; GetApiName and GetMethod return
			// constants, so this value is the only part of the request that differs between
			// instances.
			parameters.Add("param_fds_order_get_request", this.param_fds_order_get_request);

            return parameters;
        }

    }
}
