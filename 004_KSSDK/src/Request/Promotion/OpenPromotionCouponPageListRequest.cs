/*
 * Holds the filter and paging values for listing seller coupons. All four become request
 * parameters with identical keys in both maps, and no value is checked or left out, so unset
 * filters go out as 0.
 */
using KSSDK.Common;
using KSSDK.Response.Promotion;
using System.Collections.Generic;

namespace KSSDK.Request.Promotion
{
    /// <summary>
    /// 查询卖家优惠券列表
    /// </summary>
    public class OpenPromotionCouponPageListRequest : IKSRequest<OpenPromotionCouponPageListResponse>
    {
        public int couponTargetType { get; set; }
        /// <summary>
        /// pageNo and pageSize are plain ints with no range check. An unset pair is sent as 0 and
        /// 0, and nothing here enforces a minimum page number or size.
        /// </summary>
        public int pageNo { get; set; }
        public int sellerCouponStatus { get; set; }
        public int pageSize { get; set; }
        public string GetApiName()
        {
            return "kuaishou.open.promotion.coupon.pageList";
        }
		
		/// <summary>
		/// Unlike the other requests in this namespace, GetMethod returns POST while GetOrPost
		/// returns GET.
		/// </summary>
		public string GetMethod()
		{
			return "POST";
		}
		
		public string GetOrPost()
		{
			return "GET";
		}

        public IDictionary<string, string> GetParameters()
        {
            KSDictionary parameters = new KSDictionary();
            parameters.Add("couponTargetType", couponTargetType);
            parameters.Add("pageNo", pageNo);
            parameters.Add("sellerCouponStatus", sellerCouponStatus);
            parameters.Add("pageSize", pageSize);
            return parameters;
        }

        public IDictionary<string, object> GetParametersForObj()
        {
            IDictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("couponTargetType", couponTargetType);
            parameters.Add("pageNo", pageNo);
            parameters.Add("sellerCouponStatus", sellerCouponStatus);
            parameters.Add("pageSize", pageSize);
            return parameters;
        }
    }
}
