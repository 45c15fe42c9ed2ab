/*
 * Wraps the coupon statistic query, which takes a coupon ID and a business line, both as strings.
 * It exposes them as form parameters under the same key names, in a string map and in an object
 * map.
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
    ///优惠券基本数据
    ///</summary>
    public class OpenPromotionCouponStatisticRequest : IKSRequest<OpenPromotionCouponStatisticResponse>
    {
        /// <summary>
        /// 优惠券ID
        /// <summary>
        public string couponId { get; set; }

        public string businessLine { get; set; }


        public string GetApiName()
        {
            return "kwai.openPromotionCouponStatistic";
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
        /// Both maps must carry the same keys. Here couponId is a string, while the stock add
        /// request sends its coupon ID as a long.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            KSDictionary parameters = new KSDictionary();
            parameters.Add("couponId", this.couponId);
            parameters.Add("businessLine", this.businessLine);
            return parameters;
        }

        public IDictionary<string, object> GetParametersForObj()
        {
            IDictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("couponId", this.couponId);
            parameters.Add("businessLine", this.businessLine);
            return parameters;
        }
    }
}
