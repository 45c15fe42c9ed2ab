/*
 * Maps a screenshot quota-check JSON reply onto typed fields: the total count, the remaining
 * counts for the caller and for its directly affiliated merchants, the package ID and name, and
 * two whitelist flags.
 */
namespace PDDSDK.Response
{
    using Newtonsoft.Json;

    /// <summary>
    /// Each JsonProperty key must match the reply's key, including the vession spelling; a missing
    /// key leaves the int or bool at its default of zero or false.
    /// </summary>
    public class EldaniaShCatchNumCheckResponse : PDDResponse
    {
        /// <summary>
        /// 截圖總數
        /// </summary>
        [JsonProperty("totalCount")]
        public int TotalCount { get; set; }

        /// <summary>
        /// 截圖剩餘次數
        /// </summary>
        [JsonProperty("remainingNumber")]
        public int RemainingNumber { get; set; }

        /// <summary>
        /// 直屬商家截圖剩餘次數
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

        /// <summary>
        /// 是否白名單
        /// </summary>
        [JsonProperty("isWhite")]
        public bool IsWhite { get; set; }

        /// <summary>
        /// 淘宝淘特是否白名单
        /// </summary>
        [JsonProperty("isTaoteWhite")]
        public bool IsTaoteWhite { get; set; }
    }
}
