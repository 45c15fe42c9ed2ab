using System;
using System.Net;

namespace garnoro.service
{
    public static partial class APIUtil
    {
        /// <summary>
        /// Uploads one picture to the shop's PDD image space and returns its url ("" on failure).
        /// pic is the picture as base64 data ("data:image/...;base64,..." or bare) or, as the catch
        /// keeps spec pictures, its web address, which is fetched first.
        /// </summary>
        public static string UploadPicFromBase64(int shopId, string pic)
        {
            try
            {
                if (string.IsNullOrEmpty(pic))
                {
                    return "";
                }
                string image = pic;
                if (pic.StartsWith("//") || pic.StartsWith("http://") || pic.StartsWith("https://"))
                {
                    using (WebClient client = new WebClient())
                    {
                        image = Convert.ToBase64String(client.DownloadData(pic.StartsWith("//") ? "https:" + pic : pic));
                    }
                }
                if (!image.StartsWith("data:"))
                {
                    image = "data:image/jpeg;base64," + image;
                }
                PDDSDK.Response.pddGoodsPictureUploadResponse response = pddGoodsPictureUpload(new PDDSDK.Request.pddGoodsPictureUploadRequest { image = image }, shopId);
                if (response != null && response.UploadResult != null && !string.IsNullOrEmpty(response.UploadResult.url))
                {
                    return response.UploadResult.url;
                }
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog("上传图片出错，", ex);
            }
            return "";
        }
    }
}
