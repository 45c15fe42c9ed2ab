/*
 * Response model whose only added field is the coupon configuration id, bound from
 * coupon_config_id.
 */
using Newtonsoft.Json;

namespace KSSDK.Response.Promotion
{
    public class OpenPromotionCouponOverResponse : KSSDK.Common.KSResponse
    {
        /// <summary>
        ///红包 配置ID
        /// </summary>
        [JsonProperty("coupon_config_id")]
        public string coupon_config_id { get; set; }
    }
}
