/*
 * Describes a POST call to pdd.fds.waybill.cancel that carries the cancel request as one string
 * under pdd_fds_waybill_cancel_request.
 */
using System.Collections.Generic;
namespace PDDSDK.Request.fds
{
    /// <summary>
    ///  物流服务商取消运单
    /// </summary>
	public class FdsWaybillCancelRequest : IPDDRequest<Response.fds.FdsWaybillCancelResponse>
    {
        /// <summary>
        /// 取消运单请求参数
        /// </summary>
        public string pdd_fds_waybill_cancel_request { get; set; }

        /// <summary>
        /// 接口名称
        /// <para>实际的值：pdd.fds.waybill.cancel</para>
        /// </summary>
        public string GetApiName()
        {
            return "pdd.fds.waybill.cancel";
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

			// This key starts with pdd_ rather than the param_ prefix used by the sibling fds
			// requests, and the property carries the same name, so both are copied exactly as they
			// stand.
			parameters.Add("pdd_fds_waybill_cancel_request", this.pdd_fds_waybill_cancel_request);

            return parameters;
        }

    }
}
