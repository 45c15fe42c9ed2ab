/*
 * Uploads a product video to Pinduoduo for one shop, then reports the resulting video url and id
 * to the Eldania service together with the item and shop identifiers. The video bytes come from a
 * local file when the path exists; otherwise they are downloaded through DownloadFileToBytes,
 * which blocks on DownloadFileAsync. UploadVideo reports its outcome as a returned string,
 * "success" or an error text, rather than by throwing for service errors.
 */
using PDDSDK.Request;
using garnoro.common;
using PDDSDK.Request.Eldania;
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using PDDSDK.Response;

namespace garnoro.service
{
    public class VideoUploadService
    {
        private ShopService _shopService;

        ShopService shopService
        {
            get
            {
                if (_shopService == null)
                {
                    _shopService = new ShopService();
                }
                return _shopService;
            }
            set { _shopService = value; }
        }

        /// <summary>
        /// 上传视频到拼多多并同步视频信息
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public object UploadVideo(params object[] param)
        {
            // Arguments are positional: video path or URL, item id, item code, shop id. Passing
            // fewer than four throws an IndexOutOfRangeException.
            string videoPath = CommonUtil.DataConvert.ToString(param[0]);
            string itemId = CommonUtil.DataConvert.ToString(param[1]);
            string itemCode = CommonUtil.DataConvert.ToString(param[2]);
            int shopId = CommonUtil.DataConvert.ToInt(param[3]);
            var shop = shopService.GetShopById(shopId);
            byte[] fileBytes=null;
            pddGoodsVideoUploadRequest request = new pddGoodsVideoUploadRequest();
            // Any value that is not an existing local file is treated as a URL and downloaded.
            if (File.Exists(videoPath))
            {
                fileBytes = System.IO.File.ReadAllBytes(videoPath);
            }
            else
            {
                fileBytes = DownloadFileToBytes(videoPath);
            }
            // The file name is "商品id_" plus the item id and a suffix from
            // PDDToPDDServiceNew.MakePassword(2).
            request.fileName = "商品id_" + itemId+"_"+ PDDToPDDServiceNew.MakePassword(2);
            request.fileBytes = fileBytes;
            // The bytes are null when the download failed, so nothing is uploaded in that case.
            if (request.fileBytes != null)
            {
                var response = APIUtil.pddGoodsVideoUpload(request, shopId);
                if (response != null && response.Response != null)
                {
                    var sxkRequest = new EldaniaUploadVedioRequest()
                    {
                        GoodId = CommonUtil.DataConvert.ToLong(itemId),
                        GoodName = itemCode,
                        VedioUrl = response.Response.url,
                        VedioId = response.Response.id,
                        MallId = CommonUtil.DataConvert.ToLong(shop.ShopCode)
                    };
                    var sxkResponse= APIUtil.EldaniaUploadVedio(sxkRequest);
                    // Only a non-null error response counts as failure. A null Eldania response
                    // still returns "success".
                    if (sxkResponse!=null&& sxkResponse.errorResponse!=null)
                    {
                        CommonUtil.Log.WriteLog(sxkResponse.errorResponse.error_msg);
                        return sxkResponse.errorResponse.error_msg;
                    }
                    return "success";
                }
                else
                {
                    if (response == null)
                    {
                        CommonUtil.Log.WriteLog("上传视频返回结果为空");
                        return "上传视频返回结果为空";
                    }
                    else if (response != null && response.errorResponse != null)
                    {
                        CommonUtil.Log.WriteLog(response.errorResponse.error_msg);
                        return response.errorResponse.error_msg;
                    }
                }
            }
            else
            {
                CommonUtil.Log.WriteLog("读取视频文件为空");
                return "读取视频文件为空";
            }
            // Reached when the upload response is non-null but has neither a Response nor an
            // errorResponse; the result is then an empty string.
            return "";
        }

        /// <summary>
        /// 下载商品视频
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public byte[] DownloadFileToBytes(string url)
        {
            try
            {
                Task<byte[]> task = DownloadFileAsync(url);
                // Wait blocks the calling thread until the download ends. DownloadFileAsync
                // already catches its own errors and returns null, so this catch mostly handles
                // failures in waiting itself.
                task.Wait();
                return task.Result;
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog("获取视频失败，" + ex);
                return null;
            }
            
        }

        private async Task<byte[]> DownloadFileAsync(string url)
        {
            byte[] bytes;
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        // The whole response body is copied into memory before ToArray, so a large
                        // video is held in memory twice for a moment.
                        await (await client.GetStreamAsync(url)).CopyToAsync(ms);
                        bytes = ms.ToArray();
                    }
                }
                return bytes;
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog(ex);
                return null;
            }
        }
    }
}
