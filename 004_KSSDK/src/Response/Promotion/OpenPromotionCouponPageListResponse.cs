using Newtonsoft.Json;
using System.Collections.Generic;

namespace KSSDK.Response.Promotion
{
    /// <summary>
    /// Paged coupon list; the items and the total count come wrapped in "data".
    /// </summary>
    public class OpenPromotionCouponPageListResponse : KSSDK.Common.KSResponse
    {
        /// <summary>
        /// data
        /// </summary>
        [JsonProperty("data")]
        public PromotionCouponPageListData data { get; set; }
    }

    /// <summary>
    /// totalCount is a string, so callers must parse it before doing any paging arithmetic.
    /// </summary>
    public class PromotionCouponPageListData
    {

        /// <summary>
        /// 红包列表
        /// </summary>
        [JsonProperty("marketingOpenCoupon")]
        public IList<marketingOpenCouponData> marketingOpenCoupon { get; set; }

        /// <summary>
        /// 红包列表总数
        /// </summary>  
        [JsonProperty("totalCount")]
        public string totalCount { get; set; }

    }

    /// <summary>
    /// Every scalar here is a string, including the millisecond timestamps and amounts, so callers
    /// parse them; itemId is the only typed list.
    /// </summary>
    public class marketingOpenCouponData
    {
        /// <summary>
        /// 红包有效期开始时间，view_change = 0：固定时间 ,view_change = 1：领取生效时间，毫秒级Unix时间戳
        /// </summary>  
        [JsonProperty("validStartTime")]
        public string validStartTime { get; set; }

        /// <summary>
        /// 红包有效期时间长度，单位天
        /// </summary>
        [JsonProperty("fixedValidityTime")]
        public string fixedValidityTime { get; set; }

        /// <summary>
        /// 优惠券有效期类型，0：固定时间 ,1：领取生效时间
        /// </summary>  
        [JsonProperty("validityType")]
        public string validityType { get; set; }

        /// <summary>
        /// 创建时间 毫秒级Unix时间戳
        /// </summary>  
        [JsonProperty("createTime")]
        public string createTime { get; set; }

        /// <summary>
        /// 红包可见商品列表，红包有多少个可用商品比如有100多个，只会返回前100个商品ID，该字段与couponTargetType强相关，如果选择“部分商品可用”，会返回指定的商品Id，如果选择“全部商品可用”，不会返回可用商品id
        /// </summary>  
        [JsonProperty("itemId")]
        public IList<long> itemId { get; set; }

        /// <summary>
        /// 红包可领取开始时间 毫秒级Unix时间戳
        /// </summary>  
        [JsonProperty("receiveStartTime")]
        public string receiveStartTime { get; set; }

        /// <summary>
        /// 领取选项：总量减去已领取数量
        /// </summary>  
        [JsonProperty("receivePerLimit")]
        public string receivePerLimit { get; set; }

        /// <summary>
        /// 使用门槛
        /// </summary>
        [JsonProperty("threshold")]
        public string threshold { get; set; }

        /// <summary>
        /// 发放库存
        /// </summary>
        [JsonProperty("totalStock")]
        public string totalStock { get; set; }

        /// <summary>
        /// 优惠券可用类型 0：全部商品 ,1： 部分商品
        /// </summary>  
        [JsonProperty("couponTargetType")]
        public string couponTargetType { get; set; }

        /// <summary>
        /// 红包可领取结束时间 毫秒级Unix时间戳
        /// </summary>  
        [JsonProperty("receiveEndTime")]
        public string receiveEndTime { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>  
        [JsonProperty("updateTime")]
        public string updateTime { get; set; }

        /// <summary>
        /// 红包ID
        /// </summary>  
        [JsonProperty("couponId")]
        public string couponId { get; set; }

        /// <summary>
        /// 名称
        /// </summary>  
        [JsonProperty("name")]
        public string name { get; set; }

        /// <summary>
        /// 营销业务线：
        /// 小店 = 25073
        /// 营销自定义 = 29980
        /// 短剧互动 = 29981
        /// </summary>  
        [JsonProperty("businessLine")]
        public string businessLine { get; set; }

        /// <summary>
        /// 红包有效期结束时间，view_change = 0：固定时间 ,view_change = 1：领取生效时间 毫秒级Unix时间戳
        /// </summary>  
        [JsonProperty("validEndTime")]
        public string validEndTime { get; set; }

        /// <summary>
        /// 减免金额
        /// </summary>  
        [JsonProperty("reduceAmount")]
        public string reduceAmount { get; set; }

        /// <summary>
        /// 可领取渠道：1 = 卖家自领
        /// </summary>  
        [JsonProperty("receiveChannel")]
        public string receiveChannel { get; set; }

        /// <summary>
        /// 红包活动状态 beforeReceiveStart(0, “未开始”), onReceive(1, “进行中”), finished(2, “结束”);
        /// </summary>
        [JsonProperty("status")]
        public string status { get; set; }
    }
}
