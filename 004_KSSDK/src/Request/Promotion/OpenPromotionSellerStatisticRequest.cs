/*
 * Carries the seller statistic query, whose four string parameters are a time window, a business
 * line and a coupon target. They are passed into two new maps under keys equal to the property
 * names. Nothing is parsed or range-checked here, so a start time that is not before the end time,
 * or one not in the stated format, is passed on unchanged.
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
    ///查询商家指定时间内总支付补贴、符合结算时间支付补贴用户数、符合结算时间支付金额
    ///</summary>
    public class OpenPromotionSellerStatisticRequest : IKSRequest<OpenPromotionSellerStatisticResponse>
    {
        /// <summary>
        /// 开始时间，yyyy-MM-dd HH:mm:ss 格式。查询条件包括开始时间，如：2021-08-01 00:00:00
        /// <summary>
        public string startTime { get; set; }

        /// <summary>
        /// 截止时间，yyyy-MM-dd HH:mm:ss 格式。查询条件不包括截止时间，如：2021-08-02 00:00:00
        /// <summary>
        public string endTime { get; set; }

        /// <summary>
        /// Unset strings such as businessLine stay null and are still added as keys.
        /// </summary>
        public string businessLine { get; set; }

        public string couponTarget { get; set; }


        public string GetApiName()
        {
            return "kwai.openPromotionSellerStatistic";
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
            parameters.Add("startTime", this.startTime);
            parameters.Add("endTime", this.endTime);
            parameters.Add("businessLine", this.businessLine);
            parameters.Add("couponTarget", this.couponTarget);
            return parameters;
        }

        /// <summary>
        /// The keys and their order match GetParameters, so adding a parameter means adding it to
        /// both methods.
        /// </summary>
        public IDictionary<string, object> GetParametersForObj()
        {
            IDictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("startTime", this.startTime);
            parameters.Add("endTime", this.endTime);
            parameters.Add("businessLine", this.businessLine);
            parameters.Add("couponTarget", this.couponTarget);
            return parameters;
        }
    }
}
