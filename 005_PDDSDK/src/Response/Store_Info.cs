/*
 * Maps three JSON keys for a store onto string properties, all filled by Newtonsoft.Json during
 * deserialization.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    public class Store_Info
    {
        [JsonProperty("store_id")]
        public string Store_Id { get; set; }
        [JsonProperty("store_name")]
        public string Store_Name { get; set; }
        [JsonProperty("store_number")]
        public string Store_Number { get; set; }
    }
}
