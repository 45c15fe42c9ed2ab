/*
 * Starts a chunked live-video upload by sending the file's media type by POST as content_type. The
 * part-upload and completion requests come after it.
 */
using PDDSDK.Response.Live;
using System.Collections.Generic;

namespace PDDSDK.Request.Live
{
    /// <summary>
    /// 【多多直播】[商家开发接口]分片上传视频文件初始化
    /// https://mo.pinduoduo.com/docs/7cebbc56064e4c5008ab4a6c8201b314
    /// </summary>
    public class PddLiveVideoMallUploadPartInitRequest : IPDDRequest<PddLiveVideoMallUploadPartInitResponse>
    {
        /// <summary>
        /// 文件类型 多媒体格式类型 例如 video/example
        /// https://mo.pinduoduo.com/docs/a2a97f9fa44f2d59dec85b52d7c9c401
        /// </summary>
        public string Content_Type { get; set; }

        public string GetApiName()
        {
            return "pdd.live.video.mall.upload.part.init";
        }

        public string GetMethod()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {
            // Content_Type is passed as given, and the code does not check that it looks like a
            // media type.
            return new PDDDictionary
            {
                { "content_type", Content_Type},
            };
        }
    }
}
