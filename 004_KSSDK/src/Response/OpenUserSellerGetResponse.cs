/*
 * Holds a seller user lookup reply whose "data" object Newtonsoft.Json deserializes into
 * UserMessage.
 */
using Newtonsoft.Json;

namespace KSSDK.Response
{
    public class OpenUserSellerGetResponse : KSSDK.Common.KSResponse
    {
        [JsonProperty("data")]
        public UserMessage data { get; set; }
    }

    /// <summary>
    /// These properties carry no JsonProperty attributes, so JSON keys bind to them by property
    /// name.
    /// </summary>
    public class UserMessage
    {
        public string name { get; set; }

        public string sex { get; set; }

        public string head { get; set; }

        public string bigHead { get; set; }

        public string sellerId { get; set; }

        public string openId { get; set; }
    }
}
