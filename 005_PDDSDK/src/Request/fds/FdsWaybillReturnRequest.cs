/*
 * Describes a POST call to pdd.fds.waybill.return for handing back waybill numbers that have not
 * been picked up, with the request body carried as one string.
 */
using System.Collections.Generic;
namespace PDDSDK.Request.fds
{
    /// <summary>
    ///  物流服务商返回未揽件运单号
    /// </summary>
	public class FdsWaybillReturnRequest : IPDDRequest<Response.fds.FdsWaybillReturnResponse>
    {
        /// <summary>
        /// 返回未揽件运单号请求参数
        /// </summary>
        public string param_fds_waybill_return_request { get; set; }

        /// <summary>
        /// 接口名称
        /// <para>实际的值：pdd.fds.waybill.return</para>
        /// </summary>
        public string GetApiName()
        {
            return "pdd.fds.waybill.return";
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

			// A new PDDDictionary is made on each call, so changing the property between calls
			// changes the next result but not a dictionary already returned.
			parameters.Add("param_fds_waybill_return_request", this.param_fds_waybill_return_request);

            return parameters;
        }

    }
}
