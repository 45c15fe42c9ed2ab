/*
 * Deserializes the reply to a goods video upload. The goods_video_upload_response object is read
 * into a nested type that holds the video id, request id, video URL and review status.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    public class pddGoodsVideoUploadResponse : PDDResponse
    {
        /// <summary>
        /// 视频上传响应数据
        /// </summary>
        [JsonProperty("goods_video_upload_response")]
        public goods_video_upload_response Response { get; set; }

    }

    /// <summary>
    /// All four fields, including id and status, are declared as strings, so numeric ids or status
    /// codes arrive as text.
    /// </summary>
    public class goods_video_upload_response
    {
        /// <summary>
        /// 视频id
        /// </summary>
        [JsonProperty("id")]
        public string id { get; set; }

        /// <summary>
        /// 请求id
        /// </summary>
        [JsonProperty("request_id")]
        public string request_id { get; set; }

        /// <summary>
        /// 视频url
        /// </summary>
        [JsonProperty("url")]
        public string url { get; set; }

        /// <summary>
        /// 审核状态
        /// </summary>
        [JsonProperty("status")]
        public string status { get; set; }
    }

}
