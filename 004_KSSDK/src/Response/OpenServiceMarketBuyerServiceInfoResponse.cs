/*
 * Maps a buyer service info reply from JSON into a data object of five string fields, each bound
 * to its key by a Newtonsoft JsonProperty name.
 */
using KSSDK.Common;
using Newtonsoft.Json;

namespace KSSDK.Response
{
    public class OpenServiceMarketBuyerServiceInfoResponse : KSResponse
    {
        [JsonProperty(PropertyName = "data")]
        public BuyerServiceInfo data { get; set; }
    }

    public class BuyerServiceInfo
    {
        /// <summary>
        /// Like every field here this is typed as a string, so any flag or time parsing is left to
        /// the caller.
        /// </summary>
        [JsonProperty(PropertyName = "authorized")]
        public string authorized { get; set; }
        [JsonProperty(PropertyName = "inService")]
        public string inService { get; set; }
        [JsonProperty(PropertyName = "startTime")]
        public string startTime { get; set; }
        [JsonProperty(PropertyName = "endTime")]
        public string endTime { get; set; }
        [JsonProperty(PropertyName = "packageName")]
        public string packageName { get; set; }

    }
}
