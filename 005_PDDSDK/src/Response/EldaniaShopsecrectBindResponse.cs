/*
 * Maps a reply whose JSON success flag is read into the boolean Success property.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    public class EldaniaShopsecrectBindResponse : PDDResponse
    {
        /// <summary>
        /// 成功或失败的信息
        /// </summary>
        [JsonProperty("success")]
        public bool Success { set; get; }
    }
}
