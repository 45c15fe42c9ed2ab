/*
 * Carries the single coupon id for the delete call. It exposes that id to the client under the API
 * name kuaishou.open.promotion.coupon.delete, in either a string map or an object map.
 */
using KSSDK.Common;
using KSSDK.Response.Promotion;
using System.Collections.Generic;

namespace KSSDK.Request.Promotion
{
    /// <summary>
    /// 卖家优惠券-未生效可删除
    /// </summary>
    public class OpenPromotionCouponDeleteRequest : IKSRequest<OpenPromotionCouponDeleteResponse>
    {
        /// <summary>
        /// Being a long, couponId is 0 when unset and is still sent, since neither builder checks
        /// it.
        /// </summary>
        public long couponId { get; set; }
        public string GetApiName()
        {
            return "kuaishou.open.promotion.coupon.delete";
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
