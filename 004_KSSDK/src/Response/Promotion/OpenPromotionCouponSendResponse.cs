/*
 * Response model whose "data" object deserializes into CouponOpenSendResult, a pair of string ids.
 */
using Newtonsoft.Json;

namespace KSSDK.Response.Promotion
{
    public class OpenPromotionCouponSendResponse : KSSDK.Common.KSResponse
    {
        [JsonProperty("data")]
        public CouponOpenSendResult data { get; set; }

    }

    /// <summary>
    /// The length limits in these summaries are documentation only; nothing in this class enforces
    /// them.
    /// </summary>
    public class CouponOpenSendResult
    {
        /// <summary>
        /// 品牌方红包Id，长度限制：64字符
        /// </summary>
        [JsonProperty("voucherId")]
        public string voucherId { get; set; }

        /// <summary>
        /// 唯一外部发奖ID，长度限制：1-64字符
        /// </summary>

        [JsonProperty("outerId")]
        public string outerId { get; set; }
    }
}
