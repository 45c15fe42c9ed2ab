/*
 * Reply to uploading one video chunk. The nested object under the response key reports a part
 * count as an int.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response.Live
{
    /// <summary>
    /// 分片上传
    /// </summary>
    public class PddLiveVideoMallUploadPartResponse : PDDResponse
    {
        [JsonProperty("response")]
        public LiveVideoMallUploadPartResponse Response { get; set; }
    }

    /// <summary>
    /// If uploaded_part_num is missing from the JSON, Json.NET leaves Uploaded_Part_Num at 0.
    /// </summary>
    public class LiveVideoMallUploadPartResponse
    {
        /// <summary>
        /// 分片个数
        /// </summary>
        [JsonProperty("uploaded_part_num")]
        public int Uploaded_Part_Num { get; set; }
    }
}
