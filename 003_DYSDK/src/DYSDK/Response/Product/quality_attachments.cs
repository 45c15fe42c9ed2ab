/*
 * One file attached to a quality entry, holding its media type and URL, both kept as strings.
 */
using DYXDSDK.Common;
using Newtonsoft.Json;
using DYSDK.Response.Product;

namespace DYSDK.Response.Product
{
    public class quality_attachments
    {
        [JsonProperty("media_type")]
        public string media_type { get; set; }

        [JsonProperty("url")]
        public string url { get; set; }
    }
}
