/*
 * Has the same shape as the delete request: it sends one long coupon id, here to the over method.
 * Both GetMethod and GetOrPost return POST.
 */
using KSSDK.Common;
using KSSDK.Response.Promotion;
using System.Collections.Generic;

namespace KSSDK.Request.Promotion
{
    /// <summary>
    /// 卖家优惠券-未开始或进行中可结束
    /// </summary>
    public class OpenPromotionCouponOverRequest : IKSRequest<OpenPromotionCouponOverResponse>
    {
        /// <summary>
        /// couponId defaults to 0 when unset, and both parameter maps include it without condition.
        /// Forgetting to set it therefore still produces a request carrying 0.
        /// </summary>
        public long couponId { get; set; }
        public string GetApiName()
        {
            return "kuaishou.open.promotion.coupon.over";
        }
		
		public string GetMethod()
		{
			return "POST";
		}
		
		public string GetOrPost()
		{
			return "POST";
		}

        public IDictionary<string, string> GetParameters()
        {
            KSDictionary parameters = new KSDictionary();
            parameters.Add("couponId", couponId);
            return parameters;
        }

        public IDictionary<string, object> GetParametersForObj()
        {
            IDictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("couponId", couponId);
            return parameters;
        }
    }
}
