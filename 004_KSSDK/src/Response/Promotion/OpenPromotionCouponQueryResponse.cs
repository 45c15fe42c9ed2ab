/*
 * Response model reusing marketingOpenCouponData, the page-list item shape, as its single "data"
 * payload.
 */
using Newtonsoft.Json;

namespace KSSDK.Response.Promotion
{
    public class OpenPromotionCouponQueryResponse : KSSDK.Common.KSResponse
    {
        /// <summary>
        /// data
        /// </summary>
        [JsonProperty("data")]
        public marketingOpenCouponData data { get; set; }
    }
}
