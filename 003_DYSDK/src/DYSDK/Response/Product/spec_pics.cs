/*
 * Pairs a specification value ID with its picture URL, both as strings, mapped from JSON by
 * Newtonsoft.Json.
 */
using Newtonsoft.Json;

namespace DYSDK.Response.Product
{
    public class spec_pics
    {
        /// <summary>
        /// 规格ID
        /// </summary>
        [JsonProperty("spec_detail_id")]
        public string spec_detail_id { get; set; }


        /// <summary>
        /// 图片url
        /// </summary>
        [JsonProperty("pic")]
        public string pic { get; set; }
    }
}
