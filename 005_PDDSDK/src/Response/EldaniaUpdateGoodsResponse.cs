/*
 * Reports whether a goods update succeeded; an absent success key reads as false.
 */
namespace PDDSDK.Response
{
    using Newtonsoft.Json;

    public class EldaniaUpdateGoodsResponse: PDDResponse
    {
        /// <summary>
        /// 成功标识
        /// </summary>
        [JsonProperty("success")]
        public bool Success { get; set; }
    }
}
