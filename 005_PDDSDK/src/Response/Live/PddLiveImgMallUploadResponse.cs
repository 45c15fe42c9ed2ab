/*
 * Reply to a mall image upload for live use. The nested object under the response key carries only
 * the URL of the uploaded image.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response.Live
{
    public class PddLiveImgMallUploadResponse : PDDResponse
    {
        [JsonProperty("response")]
        public LiveImgMallUploadResponse Response { get; set; }
    }

    public class LiveImgMallUploadResponse
    {
        /// <summary>
        /// 图片链接
        /// </summary>
        [JsonProperty("url")]
        public string Url { get; set; }
    }
}
