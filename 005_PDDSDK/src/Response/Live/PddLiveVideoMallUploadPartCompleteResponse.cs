/*
 * Reply when a chunked video upload is completed. The nested object under the response key holds
 * only the video ID, read as a string from video_id.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response.Live
{
    /// <summary>
    /// 分片上传结束
    /// </summary>
    public class PddLiveVideoMallUploadPartCompleteResponse : PDDResponse
    {
        [JsonProperty("response")]
        public LiveVideoMallUploadPartCompleteResponse Response { get; set; }
    }

    public class LiveVideoMallUploadPartCompleteResponse
    {
        /// <summary>
        /// 视频ID
        /// </summary>
        [JsonProperty("video_id")]
        public string Video_Id { get; set; }
    }
}
