/*
 * Describes a POST call to pdd.fds.waybill.get whose one parameter, param_fds_waybill_get_request,
 * holds the complete request for obtaining waybill numbers.
 */
using System.Collections.Generic;
namespace PDDSDK.Request.fds
{
    /// <summary>
    ///  物流服务商获取运单号
    /// </summary>
	public class FdsWaybillGetRequest : IPDDRequest<Response.fds.FdsWaybillGetResponse>
    {
        /// <summary>
        /// 获取运单号请求参数
        /// </summary>
        public string param_fds_waybill_get_request { get; set; }

        /// <summary>
        /// 接口名称
        /// <para>实际的值：pdd.fds.waybill.get</para>
        /// </summary>
        public string GetApiName()
        {
            return "pdd.fds.waybill.get";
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

			// The value goes in as plain text, so GetParameters cannot check its content; whatever
			// the caller set is what gets added.
			parameters.Add("param_fds_waybill_get_request", this.param_fds_waybill_get_request);

            return parameters;
        }

    }
}
