/*
 * Carries one chunk of a live-video upload: the chunk's bytes, its part number and the upload sign
 * that links it to the other calls of the same upload. GetParameters adds only the sign and the
 * part number to the dictionary. FileByte is held on the object but not added there.
 */
using PDDSDK.Response.Live;
using System.Collections.Generic;

namespace PDDSDK.Request.Live
{
    /// <summary>
    /// 【多多直播】[商家开发接口]分片上传视频文件
    /// https://mo.pinduoduo.com/docs/6c4684b05d05020eec06a8c79de54074
    /// </summary>
    public class PddLiveVideoMallUploadPartRequest : IPDDRequest<PddLiveVideoMallUploadPartResponse>
    {
        /// <summary>
        /// 视频分片文件
        /// https://mo.pinduoduo.com/docs/cd38b2d0e580f4afe64042f59bade1b1
        /// </summary>
        public byte[] FileByte { get; set; }

        /// <summary>
        /// 文件片数
        /// https://mo.pinduoduo.com/docs/8e1eb9a982d5eef2ec383dd619484a88
        /// </summary>
        public string Part_num { get; set; }

        /// <summary>
        /// 文件上传签名，需要和上传文件时候的签名保持一致
        /// https://mo.pinduoduo.com/docs/62189fbc71cb181b6fbd48449bb266e9
        /// </summary>
        public string Upload_sign { get; set; }

        public string GetApiName()
        {
            return "pdd.live.video.mall.upload.part";
        }

        public string GetMethod()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {
            // Part_num is a string, so a part number goes in as text such as "1", with no numeric
            // check here.
            return new PDDDictionary
            {
                { "upload_sign", Upload_sign},
                { "part_num", Part_num},
            };
        }
    }
}
