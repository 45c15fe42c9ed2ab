/*
 * Binds a JSON name/value pair, with the value read as an integer.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    public class Order_Tag
    {
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("value")]
        public int Value { get; set; }
    }
}
