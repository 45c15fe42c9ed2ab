using KSSDK.Common;
using Newtonsoft.Json;

namespace KSSDK.Response.Promotion
{
    /**
     * 商家投放新人礼券
     */
    public class OpenPromotionShopNewbieCreateResponse : KSResponse
    {
        /// <summary>
        /// 优惠券公共配置
        /// 
        /// @olindex 2
        /// </summary>
        [JsonProperty("data")]
        public CreateShopNewbieCouponResponseParam data { get; set; }
    }
}
