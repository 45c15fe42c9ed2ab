/*
 * Builds the coupon send request by copying its four string properties into a new map on each
 * call, under keys that match their names. It does this once as a KSDictionary string map and once
 * as a plain object map, and it returns the fixed API name and the POST and FORM literals.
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
    ///发放优惠券
    ///</summary>
    public class OpenPromotionCouponSendRequest : IKSRequest<OpenPromotionCouponSendResponse>
    {
        /// <summary>
        /// 优惠券配置ID
        /// <summary>
        public string couponConfigId { get; set; }

        /// <summary>
        /// 外部业务ID
        /// <summary>
        public string outerId { get; set; }

        /// <summary>
        /// 取值枚举：CHENNEL_0：单品；CHENNEL_1：全店（渠道）；CHENNEL_2：多商家支付补贴；CHENNEL_3：线下支付补贴
        /// <summary>
        public string receiveChannel { get; set; }

        /// <summary>
        /// 取值枚举：0：采用发券人时的用户 openId；1：采用拥有者 openId（对应用户描述中的用户 openId）
        /// <summary>
        public string userOpenId { get; set; }


        public string GetApiName()
        {
            return "kwai.openPromotionCouponSend";
        }

        public string GetMethod() 
        {
            return "POST";
        }

        public string GetOrPost() 
        {
            return "FORM";
        }

        public IDictionary<string, string> GetParameters()
        {
            KSDictionary parameters = new KSDictionary();
            parameters.Add("couponConfigId", this.couponConfigId);
            parameters.Add("outerId", this.outerId);
            parameters.Add("receiveChannel", this.receiveChannel);
            parameters.Add("userOpenId", this.userOpenId);
            return parameters;
        }

        /// <summary>
        /// Values go in exactly as set, so receiveChannel and userOpenId are not checked against
        /// the enumerated values listed above, and unset properties are stored as null. Each key is
        /// added once, since Dictionary.Add throws on a repeated key.
        /// </summary>
        public IDictionary<string, object> GetParametersForObj()
        {
            IDictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("couponConfigId", this.couponConfigId);
            parameters.Add("outerId", this.outerId);
            parameters.Add("receiveChannel", this.receiveChannel);
            parameters.Add("userOpenId", this.userOpenId);
            return parameters;
        }
    }
}
