/*
 * Deserialization target for the system time call, holding the returned time as text.
 */
using Newtonsoft.Json;
using PDDSDK;
namespace PDDSDK.Response
{/// <summary>
/// pdd.sys.time.get response
/// </summary>
    public class GetSysTimeResponse : PDDResponse
    {
        [JsonProperty("time")]
        public string Time { get; set; }
    }

}
