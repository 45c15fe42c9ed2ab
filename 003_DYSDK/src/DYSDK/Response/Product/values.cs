/*
 * One value under a specs entry. is_leaf and status are ints, so a JSON null or non-numeric text
 * in either makes deserialization throw, while a missing key leaves 0.
 */
using DYXDSDK.Common;
using Newtonsoft.Json;
using DYSDK.Response.Product;

namespace DYSDK.Response.Product
{
    public class values
    {
        [JsonProperty("id")]
        public string id { get; set; }

        [JsonProperty("spec_id")]
        public string spec_id { get; set; }

        [JsonProperty("name")]
        public string name { get; set; }

        [JsonProperty("pid")]
        public string pid { get; set; }

        [JsonProperty("is_leaf")]
        public int is_leaf { get; set; }

        [JsonProperty("status")]
        public int status { get; set; }
    }
}
