/*
 * Reply to creating a live video upload. The outer class reads the response key into a nested
 * object, which carries an error code, an error message, a success flag and a result holding the
 * new video ID.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response.Live
{
    /// <summary>
    /// 直播创建视频上传
    /// </summary>
    public class PddLiveVideoMallCreateResponse : PDDResponse
    {
        [JsonProperty("response")]
        public LiveVideoMallCreateResponse Response { get; set; }
    }

    /// <summary>
    /// Error details and the success flag live inside this nested object, so check Success here
    /// before relying on Result.
    /// </summary>
    public class LiveVideoMallCreateResponse
    {
        /// <summary>
        /// 错误码
        /// </summary>
        [JsonProperty("error_code")]
        public string Error_Code { get; set; }


        /// <summary>
        /// 错误消息
        /// </summary>
        [JsonProperty("error_msg")]
        public string Error_Msg { get; set; }

        /// <summary>
        /// 返回是否成功
        /// </summary>
        [JsonProperty("success")]
        public bool Success { get; set; }

        /// <summary>
        /// 返回结果
        /// </summary>
        [JsonProperty("result")]
        public LiveVideoMallCreateResult Result { get; set; }
    }

    /// <summary>
    /// Holds the video ID as a string, read from the video_id key.
    /// </summary>
    public class LiveVideoMallCreateResult
    {
        /// <summary>
        /// 视频ID
        /// </summary>
        [JsonProperty("video_id")]
        public string Video_Id { get; set; }
    }
}
