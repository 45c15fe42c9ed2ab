/*
 * Deserializes the server-time reply. The time_get_response object becomes a TimeResponse that
 * carries the time and request id as strings, so callers must parse the time themselves.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    public class PddTimeGetResponse : PDDResponse
    {
        /// <summary>
        /// 获取sandbox的时间
        /// </summary>
        [JsonProperty("time_get_response")]
        public TimeResponse Response { get; set; }

    }

    public class TimeResponse
    {
        /// <summary>
        /// 时间格式：2019-09-21 19:45:12
        /// </summary>
        [JsonProperty("time")]
        public string Time { get; set; }

        /// <summary>
        /// 请求ID
        /// </summary>
        [JsonProperty("request_id")]
        public string RequestId { get; set; }
    }
}
