/*
 * Response model carrying one string, the coupon configuration id, bound from the JSON key
 * coupon_config_id.
 */
using Newtonsoft.Json;

namespace KSSDK.Response.Promotion
{
    public class OpenPromotionCouponDeleteResponse : KSSDK.Common.KSResponse
    {
        /// <summary>
        /// 	红包 配置ID
        /// </summary>
        [JsonProperty("coupon_config_id")]
        public string coupon_config_id { get; set; }
    }
}
