using Newtonsoft.Json;
namespace KSSDK.Response
{
    /// <summary>
    /// 退款单详情响应
    /// </summary>
    public class OrderRefundInfoResponse
    {
        /// <summary>
        /// Refund status arrives as a bare integer code; this model does no mapping to names, so
        /// callers compare raw values.
        /// </summary>
        [JsonProperty("refundId")]
        /// <summary>
        /// 退款单号
        /// </summary>
        public long RefundId { get; set; }
        [JsonProperty("refundStatus")]
        /// <summary>
        /// 退款单状态
        /// </summary>
        public int RefundStatus { get; set; }
    }
}
