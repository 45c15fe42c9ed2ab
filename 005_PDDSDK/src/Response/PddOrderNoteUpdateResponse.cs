/*
 * The note update reply nests its result under the response key, which carries a success flag plus
 * the error code and message.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    /// <summary>
    /// 订单备注
    /// </summary>
    public class PddOrderNoteUpdateResponse : PDDResponse
    {
        [JsonProperty("response")]
        public NoteResponse Response { get; set; }
    }

    public class NoteResponse
    {
        [JsonProperty("success")]
        public bool Success { get; set; }
        /// <summary>
        /// The error code is held as a string, not a number.
        /// </summary>
        [JsonProperty("error_code")]
        public string Error_code { get; set; }
        [JsonProperty("error_msg")]
        public string Error_msg { get; set; }

    }
}
