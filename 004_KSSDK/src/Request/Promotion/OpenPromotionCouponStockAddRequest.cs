/*
 * Holds the request that adds coupon budget: a coupon ID and an issue count, both long, passed on
 * as form parameters together with the fixed API name.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using Newtonsoft.Json.Linq;

using Newtonsoft.Json;
using KSSDK.Common;
using KSSDK.Response.Promotion;

namespace KSSDK.Request.Promotion
{
    ///<summary>
    ///增加优惠券预算
    ///</summary>
    public class OpenPromotionCouponStockAddRequest : IKSRequest<OpenPromotionCouponStockAddResponse>
    {
        /// <summary>
        /// 优惠券ID
        /// <summary>
        public long couponId { get; set; }

        /// <summary>
        /// 发放张数
        /// <summary>
        public long incrementNum { get; set; }


        public string GetApiName()
        {
            return "kwai.openPromotionCouponStockAdd";
        }

        public string GetMethod() 
        {
            return "POST";
        }

        public string GetOrPost() 
        {
            return "FORM";
        }

        /// <summary>
        /// Both fields are value types, so they are always added, and an unset request sends
        /// couponId 0 and incrementNum 0 rather than leaving the keys out.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            KSDictionary parameters = new KSDictionary();
            parameters.Add("couponId", this.couponId);
            parameters.Add("incrementNum", this.incrementNum);
            return parameters;
        }

        /// <summary>
        /// The object map keeps the values as boxed longs, while the string map leaves their
        /// conversion to KSDictionary.
        /// </summary>
        public IDictionary<string, object> GetParametersForObj()
        {
            IDictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("couponId", this.couponId);
            parameters.Add("incrementNum", this.incrementNum);
            return parameters;
        }
    }
}
