using System.Web;
using Newtonsoft.Json;

namespace KSSDK.Response
{
    /// <summary>
    /// 服务规则
    /// </summary>
    public class ServiceRuleNewDTO
    {
		/// <summary>
		/// 退款规则
		/// </summary>
		[JsonProperty("refundRule")]
		public  string RefundRule{ get; set; }
		/// <summary>
		/// 发货时间的当天计算
		/// </summary>
		[JsonProperty("theDayOfDeliverGoodsTime")]
		public  string theDayOfDeliverGoodsTime{ get; set; }
		/// <summary>
		/// 承诺发货时间
		/// </summary>
		[JsonProperty("promiseDeliveryTime")]
		public  string PromiseDeliveryTime{ get; set; }
		/// <summary>
		/// 服务承诺
		/// </summary>
		[JsonProperty("servicePromise")]
		public  OpenApiServicePromise servicePromise{ get; set; }
    }
}
