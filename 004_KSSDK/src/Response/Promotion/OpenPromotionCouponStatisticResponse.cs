/*
 * Response model whose single "data" payload deserializes into StatisticItemData through
 * Newtonsoft.Json.
 */
using Newtonsoft.Json;

namespace KSSDK.Response.Promotion
{
    public class OpenPromotionCouponStatisticResponse : KSSDK.Common.KSResponse
    {
        /// <summary>
        /// data
        /// </summary>
        [JsonProperty("data")]
        public StatisticItemData data { get; set; }
    }
}
