/*
 * Describes the live image upload call. It holds the image as raw bytes in ImageFile and names the
 * POST API, while the parameter dictionary it builds has no entries, so ImageFile is not turned
 * into a field there.
 */
using PDDSDK.Response.Live;
using System.Collections.Generic;

namespace PDDSDK.Request.Live
{
    /// <summary>
    /// 【多多直播】[商家开发接口]直播图片上传
    /// https://mo.pinduoduo.com/docs/9fba6046a34c8fbf45b6de196fcb0301
    /// </summary>
    public class PddLiveImgMallUploadRequest : IPDDRequest<PddLiveImgMallUploadResponse>
    {
        /// <summary>
        /// 图片源文件内容
        /// https://mo.pinduoduo.com/docs/2d8752cf4a38dfe96e90ead029fa38e1
        /// </summary>
        public byte[] ImageFile { get; set; }

        public string GetApiName()
        {
            return "pdd.live.img.mall.upload";
        }

        public string GetMethod()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {
            return new PDDDictionary
            {
            };
        }
    }
}
