/*
 * Carries the boolean isRepeat flag read from a goods duplicate-check JSON reply.
 */
namespace PDDSDK.Response
{
    using Newtonsoft.Json;

    public class EldaniaCheckGoodsResponse: PDDResponse
    {
        /// <summary>
        /// 商品是否重复
        /// </summary>
        [JsonProperty("isRepeat")]
        public bool IsRepeat { get; set; }
    }
}
