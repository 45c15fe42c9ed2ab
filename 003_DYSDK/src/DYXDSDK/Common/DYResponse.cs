using Newtonsoft.Json;

namespace DYXDSDK.Common
{
    /// <summary>
    /// Base of every reply: the envelope fields shared by all calls plus the raw reply text.
    /// </summary>
    public class DYResponse
    {
        /// <summary>
        /// Raw reply text, set by the client after parsing.
        /// </summary>
        [JsonIgnore]
        public string Body { get; set; }

        /// <summary>
        /// Status code; "10000" means success.
        /// </summary>
        [JsonProperty("code")]
        public string code { get; set; }

        [JsonProperty("msg")]
        public string msg { get; set; }

        [JsonProperty("sub_msg")]
        public string sub_msg { get; set; }

        [JsonProperty("message")]
        public string message { get; set; }
    }
}
