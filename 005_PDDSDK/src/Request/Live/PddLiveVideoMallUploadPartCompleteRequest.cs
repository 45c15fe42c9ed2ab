/*
 * Sends the completion notice for a chunked live-video upload by POST, with upload_sign as its
 * only parameter. It follows the init and part-upload requests for the same file.
 */
using PDDSDK.Response.Live;
using System.Collections.Generic;

namespace PDDSDK.Request.Live
{
    /// <summary>
    /// 【多多直播】[商家开发接口]视频分片上传完成通知doc
    /// https://mo.pinduoduo.com/docs/1b5dc2d157d0af5c2be2bab534605e7f
    /// </summary>
    public class PddLiveVideoMallUploadPartCompleteRequest : IPDDRequest<PddLiveVideoMallUploadPartCompleteResponse>
    {
        /// <summary>
        /// 文件上传签名，需要和上传文件时候的签名保持一致
        /// </summary>
        public string Upload_sign { get; set; }

        public string GetApiName()
        {
            return "pdd.live.video.mall.upload.part.complete";
        }

        public string GetMethod()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {
            return new PDDDictionary
            {
                { "upload_sign", Upload_sign},
            };
        }
    }
}
