/*
 * Holds the created coupon config id, read as a string from the JSON "couponConfigId" field.
 */
using Newtonsoft.Json;

namespace KSSDK.Response.Promotion
{
    public class CreateShopNewbieCouponResponseParam
    {
        /// <summary>
        /// 优惠券配置id
        /// 
        /// @olindex 1
        /// </summary>
        [JsonProperty("couponConfigId")]
        public string couponConfigId { get; set; }
    }
}
