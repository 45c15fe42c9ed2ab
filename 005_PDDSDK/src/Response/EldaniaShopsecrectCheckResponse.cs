/*
 * Maps a card check reply onto flat properties, each bound by the JSON key in its attribute; the
 * three time keys are parsed into DateTime values.
 */
using Newtonsoft.Json;
using System;

namespace PDDSDK.Response
{
   public class EldaniaShopsecrectCheckResponse:PDDResponse
    {
        /// <summary>
        /// 卡号
        /// </summary>
        [JsonProperty("cardCode")]
        public string CardCode { set; get; }
        [JsonProperty("shopid")]
        public string ShopId { set; get; }
        [JsonProperty("isUse")]
        public bool IsUse { set; get; }
        /// <summary>
        /// DateTime is not nullable, so a time key absent from the reply leaves its property at
        /// DateTime.MinValue.
        /// </summary>
        [JsonProperty("serviceTime")]
        public DateTime ServiceTime { set; get; }
        [JsonProperty("createtTime")]
        public DateTime CreateTime { set; get; }
        [JsonProperty("endTime")]
        public DateTime EndTime { set; get; }
        [JsonProperty("success")]
        public bool Success { set; get; }
    }
}
