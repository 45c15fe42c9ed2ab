/*
 * Deserializes a recycle-bin move reply: its "data" object fills a payload with the success ids,
 * kept as one string, and a failure map.
 */
using DYXDSDK.Common;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DYSDK.Response.material
{
    public class MoveFolderToRecycleBinResponse : DYResponse
    {
        [JsonProperty(PropertyName = "data")]
        public MoveFolderToRecycleBinData MoveFolderToRecycleBinData { get; set; }
    }
    public class MoveFolderToRecycleBinData
    {
      [JsonProperty(PropertyName = "success_ids")]
        public string SuccessIds { get; set; }

        /// <summary>
        /// Each JSON key must parse as an int, or deserialization fails.
        /// </summary>
        [JsonProperty(PropertyName = "failed_map")]
        public Dictionary<int,string> FailedMap { get; set; }
    }
}
