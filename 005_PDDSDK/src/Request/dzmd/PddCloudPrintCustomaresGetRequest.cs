/*
 * Describes a POST call to pdd.pdd.cloudPrint.customares.get whose only parameter is the numeric
 * template_id property, read when GetParameters runs.
 */
using System.Collections.Generic;
namespace PDDSDK.Request.dzmd
{
    /// <summary>
    /// 拼多多商家获取云打印-自定义模版内容
    /// 
    /// <para>
    /// 业务分类：订单物流->云打印
    /// </para>
    /// </summary>
	public class PddCloudPrintCustomaresGetRequest : IPDDRequest<Response.dzmd.PddCloudPrintCustomaresGetResponse>
    {
        /// <summary>
        /// template_id
        /// </summary>
        public long template_id { get; set; }

        /// <summary>
        /// 接口名称
        /// <para>实际的值：pdd.pdd.cloudPrint.customares.get</para>
        /// </summary>
        public string GetApiName()
        {
            return "pdd.pdd.cloudPrint.customares.get";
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

			// The long is cast to object because it has no implicit conversion to string, so the
			// compiler picks a PDDDictionary Add overload that takes object; an unset template_id
			// still holds the default 0.
			parameters.Add("template_id", (object)this.template_id);

            return parameters;
        }

    }
}
