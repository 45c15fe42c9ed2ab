using Newtonsoft.Json;

namespace KSSDK.Response.Promotion
{
    /// <summary>
    /// One row of coupon statistics, used both for a single day and for a period total. Every
    /// value, counts and rates included, arrives as a string, so callers must parse it before doing
    /// arithmetic. The used rate is used count over received count; for example 30 used of 120
    /// received gives 0.25. The order discount rate is total discount over total paid, and the
    /// discount total is deduplicated first.
    /// </summary>
    public class StatisticItemData
    {
        /// <summary>
        /// 对应日期
        /// 
        /// @olindex 1
        /// </summary>
        [JsonProperty("date")]
        public string date { get; set; }
        /// <summary>
        /// 优惠券发行数
        /// 
        /// @olindex 2
        /// </summary>
        [JsonProperty("couponCirculation")]
        public string couponCirculation { get; set; }
        /// <summary>
        /// 优惠券领取数
        /// 
        /// @olindex 3
        /// </summary>
        [JsonProperty("couponReceiveNum")]
        public string couponReceiveNum { get; set; }
        /// <summary>
        /// 使用优惠下单支付金额
        /// 
        /// @olindex 4
        /// </summary>
        [JsonProperty("usedCouponOrderPayAmt")]
        public string usedCouponOrderPayAmt { get; set; }
        /// <summary>
        /// 优惠券领取人数
        /// 
        /// @olindex 5
        /// </summary>
        [JsonProperty("couponReceiveUserCnt")]
        public string couponReceiveUserCnt { get; set; }
        /// <summary>
        /// 已核销优惠券数
        /// 
        /// @olindex 6
        /// </summary>
        [JsonProperty("couponUsedNum")]
        public string couponUsedNum { get; set; }
        /// <summary>
        /// 领券用户下单人数
        /// 
        /// @olindex 7
        /// </summary>
        [JsonProperty("couponUsedUserCnt")]
        public string couponUsedUserCnt { get; set; }
        /// <summary>
        /// 优惠券核销率(核销优惠券数/领取优惠券数)
        /// 
        /// @olindex 8
        /// </summary>
        [JsonProperty("couponUsedRate")]
        public string couponUsedRate { get; set; }
        /// <summary>
        /// 订单优惠率(优惠总金额/支付总金额)，注意优惠总金额需要去重
        /// 
        /// @olindex 9
        /// </summary>
        [JsonProperty("orderUseCouponRate")]
        public string orderUseCouponRate { get; set; }
        /// <summary>
        /// 优惠总金额
        /// 
        /// @olindex 10
        /// </summary>
        [JsonProperty("usedCouponAmt")]
        public string usedCouponAmt { get; set; }
        /// <summary>
        /// 使用优惠订单支付金额（含优惠折扣金额）
        /// 
        /// @olindex 11
        /// </summary>
        [JsonProperty("usedCouponOrderRealPayAmt")]
        public string usedCouponOrderRealPayAmt { get; set; }
    }
}
