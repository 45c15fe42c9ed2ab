/*
 * Binds a JSON name/value pair, keeping the value as a string.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    public class Service_Fee_Detail
    {
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("value")]
        public string Value { get; set; }
    }
}
