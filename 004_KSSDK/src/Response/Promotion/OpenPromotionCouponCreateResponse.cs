/*
 * Response model exposing the new coupon's configuration id, read from the JSON key
 * coupon_config_id.
 */
using Newtonsoft.Json;

namespace KSSDK.Response.Promotion
{
    public class OpenPromotionCouponCreateResponse : KSSDK.Common.KSResponse
    {
        /// <summary>
        /// 创建成功后的红包 配置ID
        /// </summary>
        [JsonProperty("coupon_config_id")]
        public string coupon_config_id { get; set; }
    }
}
