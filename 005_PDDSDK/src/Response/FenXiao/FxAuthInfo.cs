/*
 * Plain data holder whose properties Newtonsoft.Json fills from the JSON keys named in each
 * JsonProperty attribute, so the wire names can differ from the C# names.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response.FenXiao
{
    public class FxAuthInfo
    {
        #region Property
        /// <summary>
        /// shopId and userid are read as 64-bit numbers, so values past the int range still fit.
        /// </summary>
        [JsonProperty("shopId")]
        public long ShopId { get; set; }
        [JsonProperty("userid")]
        public long Userid { get; set; }
        [JsonProperty("loginId")]
        public string Loginid { get; set; }
        [JsonProperty("memberid")]
        public string Memberid { get; set; }
        [JsonProperty("memo")]
        public string Memo { get; set; }
        [JsonProperty("buyrate")]
        public int Buyrate { get; set; }
        [JsonProperty("icon")]
        public string Icon { get; set; }

        #endregion Property
    }
}
