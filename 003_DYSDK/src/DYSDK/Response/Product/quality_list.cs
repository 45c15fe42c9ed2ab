/*
 * One quality entry read from JSON: a key, a display name, and its list of quality_attachments,
 * which stays null when the reply omits that array.
 */
using System.Collections.Generic;
using DYXDSDK.Common;
using Newtonsoft.Json;
using DYSDK.Response.Product;

namespace DYSDK.Response.Product
{
    public class quality_list
    {
        [JsonProperty("quality_key")]
        public string quality_key { get; set; }

        [JsonProperty("quality_name")]
        public string quality_name { get; set; }

        [JsonProperty("quality_attachments")]
        public List<quality_attachments> quality_attachments { get; set; }
    }
}
