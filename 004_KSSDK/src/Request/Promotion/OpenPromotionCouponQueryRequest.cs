/*
 * Wraps the coupon detail lookup, passing one coupon id under the API name
 * kuaishou.open.promotion.coupon.query.
 */
using KSSDK.Common;
using KSSDK.Response.Promotion;
using System.Collections.Generic;

namespace KSSDK.Request.Promotion
{
    /// <summary>
    /// 卖家优惠券详情
    /// </summary>
    public class OpenPromotionCouponQueryRequest : IKSRequest<OpenPromotionCouponQueryResponse>
    {
        /// <summary>
        /// Here couponId is a string, unlike the long used by the delete and over requests, so it
        /// can be null. GetParametersForObj then stores a null value, and neither builder validates
        /// it.
        /// </summary>
        public string couponId { get; set; }
        public string GetApiName()
        {
            return "kuaishou.open.promotion.coupon.query";
        }
		
		public string GetMethod()
		{
			return "GET";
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
