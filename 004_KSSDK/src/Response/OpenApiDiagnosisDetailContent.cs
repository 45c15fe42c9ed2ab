/*
 * Holds a title and content string pair that Newtonsoft.Json fills from JSON.
 */
using Newtonsoft.Json;

namespace KSSDK.Response
{
    public class OpenApiDiagnosisDetailContent
    {
        [JsonProperty("title")]
        public string title { get; set; }

        [JsonProperty("content")]
        public string content { get; set; }
    }
}
