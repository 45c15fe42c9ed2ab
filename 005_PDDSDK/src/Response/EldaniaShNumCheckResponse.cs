/*
 * Maps a goods quota-check JSON reply onto the total count, the remaining counts, and the package
 * ID and name, the same shape as the screenshot quota reply minus its whitelist flags.
 */
namespace PDDSDK.Response
{
    using Newtonsoft.Json;

    /// <summary>
    /// The vession keys are spelled as the reply sends them; absent numeric keys deserialize to
    /// zero.
    /// </summary>
    public class EldaniaShNumCheckResponse : PDDResponse
    {
        /// <summary>
        /// 商品總數
        /// </summary>
        [JsonProperty("totalCount")]
        public int TotalCount { get; set; }

        /// <summary>
        /// 商品剩餘次數
        /// </summary>
        [JsonProperty("remainingNumber")]
        public int RemainingNumber { get; set; }

        /// <summary>
        /// 直屬商家商品剩餘次數
        /// </summary>
        [JsonProperty("remainingAllNumber")]
        public int RemainingAllNumber { get; set; }

        /// <summary>
        /// 套餐ID
        /// </summary>
        [JsonProperty("vession")]
        public int Vession { get; set; }

        /// <summary>
        /// 套餐名稱
        /// </summary>
        [JsonProperty("vessionName")]
        public string VessionName { get; set; }
    }
}
