using Newtonsoft.Json;

namespace PDDSDK.Response
{
    /// <summary>
    /// 商品视频结构
    /// </summary>
    public class PddGoodVideoGallery
    {
        /// <summary>
        /// 视频id
        /// </summary>
        [JsonPropertyAttribute("file_id")]
        public long file_id { get; set; }

        /// <summary>
        /// 视频url
        /// </summary>
        [JsonPropertyAttribute("video_url")]
        public string video_url { get; set; }
    }
}
