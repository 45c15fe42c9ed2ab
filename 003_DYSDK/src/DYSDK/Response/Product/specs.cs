/*
 * One spec node read from JSON, with its own id, a parent pid and a child values list. Unlike in
 * values, is_leaf here is a string, so the reply's value is kept as text.
 */
using System.Collections.Generic;
using DYXDSDK.Common;
using Newtonsoft.Json;
using DYSDK.Response.Product;

namespace DYSDK.Response.Product
{
    public class specs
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
        public string is_leaf { get; set; }

        [JsonProperty("values")]
        public List<values> values { get; set; }
    }
}
