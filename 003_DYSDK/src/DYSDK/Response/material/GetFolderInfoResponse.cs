/*
 * Binds the reply's "data" property to a GetFolderInfoData property of the same name.
 */
using DYXDSDK.Common;
using Newtonsoft.Json;

namespace DYSDK.Response.material
{
    public class GetFolderInfoResponse : DYResponse
    {
        [JsonProperty("data")]
        public GetFolderInfoData GetFolderInfoData { get; set; }
    }
}
