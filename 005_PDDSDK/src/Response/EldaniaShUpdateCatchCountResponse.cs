/*
 * Reports through the success key whether a screenshot count update succeeded; an absent key reads
 * as false.
 */
namespace PDDSDK.Response
{
    using Newtonsoft.Json;

    public class EldaniaShUpdateCatchCountResponse : PDDResponse
    {
        /// <summary>
        /// 成功標識
        /// </summary>
        [JsonProperty("success")]
        public bool Success { get; set; }
    }
}
