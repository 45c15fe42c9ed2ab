using System.Collections.Generic;
namespace PDDSDK.Request.dzmd
{
    /// <summary>
    /// 拼多多电子面单-取消
    /// 
    /// <para>
    /// 业务分类：解决方案->电子面单
    /// </para>
    /// </summary>
	public class PddWaybillCancelRequest : IPDDRequest<Response.dzmd.PddWaybillCancelResponse>
    {
        /// <summary>
        /// 物流公司code
        /// </summary>
        public string WpCode { get; set; }

        /// <summary>
        /// 电子面单号
        /// </summary>
        public string WaybillCode { get; set; }

        /// <summary>
        /// 接口名称
        /// <para>实际的值：pdd.pdd.waybill.cancel</para>
        /// </summary>
        public string GetApiName()
        {
            // The name keeps the doubled "pdd.pdd" prefix used by all the electronic-waybill APIs
            // in this namespace.
            return "pdd.pdd.waybill.cancel";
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

			// Both wp_code and waybill_code are needed to identify the label being cancelled. Each
			// string goes out unchanged, and the two keys must match the API names exactly.
			parameters.Add("wp_code", this.WpCode);
			parameters.Add("waybill_code", this.WaybillCode);

            return parameters;
        }

    }
}
