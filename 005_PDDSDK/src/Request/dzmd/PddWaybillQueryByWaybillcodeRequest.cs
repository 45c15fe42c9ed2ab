/*
 * Describes a POST call to pdd.pdd.waybill.query.by.waybillcode that sends one value, Param_list,
 * under the key param_list.
 */
using System.Collections.Generic;
namespace PDDSDK.Request.dzmd
{
    /// <summary>
    ///  拼多多运单查询(根据运单号查询）
    /// 
    /// <para>
    /// 业务分类：订单物流->订单（订单和物流）
    /// </para>
    /// </summary>
	public class PddWaybillQueryByWaybillcodeRequest : IPDDRequest<Response.dzmd.PddWaybillQueryByWaybillcodeResponse>
    {
        /// <summary>
        /// param_list
        /// </summary>
        public string Param_list { get; set; }

        /// <summary>
        /// 接口名称
        /// <para>实际的值：pdd.pdd.waybill.query.by.waybillcode</para>
        /// </summary>
        public string GetApiName()
        {
            return "pdd.pdd.waybill.query.by.waybillcode";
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

			// Param_list is a single string, so the caller must serialize any list of waybill
			// codes into it; this method adds no formatting or checks of its own.
			parameters.Add("param_list", this.Param_list);

            return parameters;
        }

    }
}
