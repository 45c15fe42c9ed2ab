/*
 * Reply to initialising a chunked video upload. The nested object under the response key holds
 * only the upload signature, read as a string from upload_sign.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response.Live
{
    /// <summary>
    /// 视频分片上传初始化
    /// </summary>
    public class PddLiveVideoMallUploadPartInitResponse : PDDResponse
    {
        [JsonProperty("response")]
        public LiveVideoMallUploadPartInitResponse Response { get; set; }
    }

    public class LiveVideoMallUploadPartInitResponse
    {
        /// <summary>
        /// 上传签名
        /// </summary>
        [JsonProperty("upload_sign")]
        public string Upload_Sign { get; set; }
    }
}
