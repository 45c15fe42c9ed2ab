/*
 * Deserializes a material recycle-bin move reply, reusing the folder move payload type for "data".
 */
using DYXDSDK.Common;
using Newtonsoft.Json;

namespace DYSDK.Response.material
{
    public class MoveMaterialToRecycleBinResponse : DYResponse
    {
        [JsonProperty(PropertyName ="data")]
        public MoveFolderToRecycleBinData Data { get; set; }
    }
}
