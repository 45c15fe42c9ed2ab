/*
 * Downloads scraped product images, reshapes them for the shop platform, uploads them through the
 * PDD SDK and records the returned URLs as ItemImg entries. HandleItemImgs filters and reorders
 * the carousel list from CatchEntity by the CatchSetEntity switches, then passes it to
 * DownAndHandleLunboImgPaths, which fetches the distinct URLs in parallel and gathers the results.
 * HandleItemHtmls does the same for detail images, and falls back to the carousel sources when no
 * detail image survives. The single-image handlers download into CatchSetEntity.ImgPath, resize or
 * split with ImageUtil, upload through one of the two PddUpload overloads and delete their
 * temporary files. HandleAllImgs replaces any local paths left on item, property and SKU images
 * with uploaded URLs, sharing one cache so each local path is uploaded once, and PropertySearch
 * pages through a property-value search until an exact match appears.
 */
using CatchUtil.Entity;
using HtmlAgilityPack;
using Newtonsoft.Json;
using PDDSDK.Request;
using PDDSDK.Response;
using garnoro.common;
using garnoro.entity;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace garnoro.service
{
    public partial class ItemListMainService
    {
        /// <summary>
        /// 处理轮播图
        /// </summary>
        /// <param name="catchEntity"></param>
        /// <param name="setInfo"></param>
        /// <returns></returns>
        private IList<ItemImg> HandleItemImgs(CatchEntity catchEntity, CatchSetEntity setInfo, int shopId)
        {
            // Carousel entries get Type 1 and ImgIndex values counted from 1; the method returns
            // an empty list rather than null when nothing survives.
            IList<ItemImg> itemImgList = new List<ItemImg>();
            // The source list is read here and replaced, not modified, by Distinct and the
            // only-first branch; the remove, shuffle and reorder steps work on that replacement.
            IList<string> tempList = catchEntity.imgList;
            int imgIndex = 1;
            // Empty or null input skips every ordering rule and falls through to return an empty
            // list.
            if (tempList != null && tempList.Count > 0)
            {
                //先去重
                tempList = tempList.Distinct().ToList();
                //最后再处理图片顺序
                if (setInfo.CkbOnlySaveFirstLunbo)
                {
                    //只取第一张轮播
                    string tempPath = tempList[0];
                    // A new list is built so the later steps see exactly one path, and the delete,
                    // shuffle and main-image settings are ignored in this mode.
                    tempList = new List<string>();
                    tempList.Add(tempPath);
                }
                else
                {
                    //去除第一张
                    if (tempList.Count > 0 && setInfo.CkbIsDelFirstLunbo)
                    {
                        // Each removal re-checks the count, so a one-image list that has lost its
                        // first entry is not trimmed again at the end.
                        tempList.RemoveAt(0);
                    }
                    //去除末尾张
                    if (tempList.Count > 0 && setInfo.CkbIsDelEndLunbo)
                    {
                        tempList.RemoveAt(tempList.Count - 1);
                    }
                    //打乱顺序
                    if (setInfo.CkbUpSetLunboIndex && tempList.Count > 0)
                    {
                        // Shuffling happens before the main-image move, so a chosen main image is
                        // picked from the shuffled order, not the scraped order.
                        tempList.Shuffle();
                    }
                    //处理主图
                    int setindex = CommonUtil.DataConvert.ToInt(setInfo.ZhutuIndex);
                    // The strict "< Count" test means an index equal to the list length, or 0 and
                    // below, leaves the order unchanged.
                    if (setindex > 0 && setindex < tempList.Count)
                    {
                        string tempPath = tempList[setindex - 1];
                        // After Distinct each path occurs once, so Remove takes out exactly the
                        // entry just read.
                        tempList.Remove(tempPath);
                        tempList.Insert(0, tempPath);
                    }
                }
            }
            if (tempList != null && tempList.Count > 0)
            {
                // Type 0 selects carousel handling in the parallel downloader; only successfully
                // uploaded paths come back.
                IList<string> imgPathList = DownAndHandleLunboImgPaths(tempList, 0, shopId, setInfo, true);
                if (imgPathList != null && imgPathList.Count > 0)
                {
                    foreach (string imgPath in imgPathList)
                    {
                        ItemImg itemImg = new ItemImg();
                        itemImg.ImgPath = imgPath;
                        itemImg.Type = 1;
                        itemImg.ImgIndex = imgIndex;
                        itemImgList.Add(itemImg);
                        imgIndex++;
                        // imgIndex is 10 right after the ninth image is added, so at most nine
                        // uploaded carousel images are kept here.
                        if (imgIndex >= 10)
                        {
                            break;
                        }
                    }
                }
            }
            // Padding runs only when at least one image uploaded, so an empty result is never
            // filled with copies.
            if (itemImgList.Count > 0 && itemImgList.Count < 10 && setInfo.CkbAddlunboTo10)
            {
                // tempLgIndex walks the growing list from the start; because Count grows by one
                // each pass, it never reaches the reset and the copies repeat the original order.
                int tempLgIndex = 0;
                while (itemImgList.Count < 10)
                {
                    // Trace with three images A, B, C (imgIndex 4): copies are taken from
                    // positions 0 to 6, so the list becomes A, B, C, A, B, C, A, B, C, A with
                    // ImgIndex 1 to 10.
                    tempLgIndex = tempLgIndex >= itemImgList.Count - 1 ? 0 : tempLgIndex;
                    ItemImg itemImg = new ItemImg();
                    itemImg.ImgPath = itemImgList[tempLgIndex].ImgPath;
                    itemImg.Type = 1;
                    itemImg.ImgIndex = imgIndex;
                    itemImgList.Add(itemImg);
                    imgIndex++;
                    tempLgIndex++;
                }
            }
            // Callers receive entries whose ImgPath is the uploaded URL from the per-image
            // handler.
            return itemImgList;
        }

        /// <summary>
        /// 多线程处理轮播图
        /// </summary>
        /// <param name="imgPaths"></param>
        /// <param name="type">0轮播图 1详情图</param>
        /// <returns></returns>
        private IList<string> DownAndHandleLunboImgPaths(IList<string> imgPaths, int type, int shopId, CatchSetEntity catchSetEntity, bool isHuancun = true)
        {
            // Any exception is logged and swallowed, so callers always get a list, empty when the
            // parallel step fails before collection.
            IList<string> result = new List<string>();
            try
            {
                // The dictionary both removes duplicate URLs and holds each URL's upload results
                // until all downloads finish.
                Dictionary<string, IList<string>> dicImg = new Dictionary<string, IList<string>>();
                foreach (string imgPath in imgPaths)
                {
                    string tempPath = imgPath;
                    if (tempPath.StartsWith("//"))
                    {
                        tempPath = "http:" + tempPath;
                    }
                    if (!dicImg.ContainsKey(tempPath))
                    {
                        dicImg.Add(tempPath, null);
                    }
                }
                // imageDownloadParallelism is a field of this class and bounds how many downloads
                // and uploads run at once.
                ParallelOptions options = new ParallelOptions
                {
                    MaxDegreeOfParallelism = imageDownloadParallelism
                };
                // Keys are copied into a list first, because the loop body writes into dicImg and
                // a live key collection cannot be enumerated while it changes.
                Parallel.ForEach(dicImg.Keys.ToList(), options, (item) =>
                {
                    IList<string> picNames = DownAndHandleLunboImgPath(item, type, shopId, catchSetEntity, isHuancun);
                    // Dictionary is not safe for concurrent writes, so every worker takes the same
                    // lock before storing its result.
                    lock (dicImg)
                    {
                        dicImg[item] = picNames;
                    }
                });
                // Results are collected only after Parallel.ForEach returns, by walking the keys
                // rather than in completion order; one source URL may add several paths.
                foreach (string key in dicImg.Keys)
                {
                    if (dicImg[key] != null && dicImg[key].Count > 0)
                    {
                        foreach (string path in dicImg[key])
                        {
                            result.Add(path);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failing worker surfaces here as an AggregateException, and result is still
                // empty because collection has not started.
                CommonUtil.Log.WriteLog("多线程处理图片出错，", ex);
            }
            return result;
        }

        /// <summary>
        /// 处理轮播图
        /// </summary>
        /// <param name="imgPath"></param>
        /// <param name="shopId"></param>
        /// <param name="catchSetEntity"></param>
        /// <returns></returns>
        private string DownAndHandleLunboImgPath(string imgPath, int shopId, CatchSetEntity catchSetEntity)
        {
            // An empty string is the failure value the callers test for.
            string result = "";
            // A timestamp to the millisecond plus ten random characters keeps names apart when
            // several downloads run in parallel.
            string tempImgName = DateTime.Now.ToString("yyyyMMddHHmmssFFF") + "-lunbo-" + CommUtil.MakePassword(10) + ".jpg";
            try
            {
                string thumlPath = string.Empty; string lunboPath = string.Empty;
                // The file is saved under the configured ImgPath folder; the two numbers are
                // passed to the download helper as they stand.
                string savePath = ImageUtil.DownLoadPicture(imgPath, catchSetEntity.ImgPath + "\\" + tempImgName, 3000, 5000);
                // The resized copy sits beside the download with "lunbo" added before the
                // extension, so both can be deleted later.
                string lunbotemp = savePath.Replace(".jpg", "") + "lunbo.jpg";
                lunboPath = lunbotemp;
                // A null image, for a failed download or unreadable file, skips resizing and
                // upload, so the method returns an empty string after cleanup.
                System.Drawing.Image tempImg = ImageUtil.GetImgByStream(savePath);
                if (tempImg != null)
                {
                    int tmpNewImgWitdh = 0;
                    string handerType = string.Empty;
                    int tmpImgWitdh = tempImg.Width;
                    int tmpImgHight = tempImg.Height;
                    bool b = false; //是否直接使用图片
                    // Non-square images are padded or scaled onto a square canvas whose side is
                    // the longer edge.
                    if (tmpImgWitdh != tmpImgHight)
                    {
                        // Both edges below 480 force a 480 side, for example 300x200 becomes a
                        // 480x480 target.
                        if (tmpImgWitdh < 480 && tmpImgHight < 480)
                        {
                            tmpNewImgWitdh = 480;
                        }
                        else
                        {
                            // Otherwise the longer edge wins: 800x600 gives an 800 side.
                            tmpNewImgWitdh = tmpImgWitdh > tmpImgHight ? tmpImgWitdh : tmpImgHight;
                        }
                        // "W" marks a wider image and "H" a taller one, telling the thumbnail
                        // helper which edge leads.
                        handerType = tmpImgWitdh > tmpImgHight ? "W" : "H";
                        // A 3:4 portrait such as 750x1000 (750*4 == 1000*3) is uploaded as
                        // downloaded, without resizing.
                        if (tmpImgWitdh * 4 == tmpImgHight * 3)
                        {
                            b = true;
                        }
                    }
                    else
                    {
                        // Square images smaller than 480 are scaled up to 480x480; square images
                        // of 480 or more are uploaded directly.
                        if (tmpImgWitdh < 480 && tmpImgHight < 480)
                        {
                            tmpNewImgWitdh = 480;
                        }
                        else
                        {
                            tmpNewImgWitdh = tmpImgWitdh;
                            b = true;
                        }
                        handerType = "W";
                    }
                    // The 2500 cap overrides the direct-use choice, so a 3000x3000 image is
                    // resized to 2500x2500 instead.
                    if (tmpNewImgWitdh > 2500)
                    {
                        b = false;
                        tmpNewImgWitdh = 2500;
                    }
                    if (b)
                    {
                        // The downloaded image is uploaded from memory and disposed afterwards.
                        result = PddUpload(tempImg, shopId);
                        ClearImg(tempImg);
                    }
                    else
                    {
                        // The original is disposed before the resize step, which rereads the image
                        // from savePath.
                        ClearImg(tempImg);
                        // Width and height are both tmpNewImgWitdh, so the output is always
                        // square.
                        System.Drawing.Image lunboImg = ImageUtil.MakeThumbnailNew(savePath, lunboPath, tmpNewImgWitdh, tmpNewImgWitdh, 1048576, handerType);
                        if (lunboImg != null)
                        {
                            result = PddUpload(lunboImg, shopId);
                            ClearImg(lunboImg);
                        }
                    }
                }
                // Temporary files are deleted even when the upload failed; a failed delete is
                // logged and does not change the result.
                try
                {
                    if (File.Exists(savePath))
                    {
                        File.Delete(savePath);
                    }
                    if (File.Exists(thumlPath))
                    {
                        File.Delete(thumlPath);
                    }
                    if (File.Exists(lunboPath))
                    {
                        File.Delete(lunboPath);
                    }
                    if (File.Exists(tempImgName))
                    {
                        File.Delete(tempImgName);
                    }
                }
                catch (Exception ex)
                {
                    CommonUtil.Log.WriteLog("删除原轮播图出错" + ex);
                }
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog("下载处理轮播图失败，" + ex);
            }
            // The uploaded URL, or an empty string when download, decode or upload failed.
            return result;
        }

        /// <summary>
        /// 处理详情图 一处横向滚动的问题
        /// </summary>
        /// <param name="imgPath"></param>
        /// <param name="shopId"></param>
        /// <param name="catchSetEntity"></param>
        /// <returns></returns>
        private IList<string> DownAndHandleXiangqingImgPath(string imgPath, int shopId, CatchSetEntity catchSetEntity)
        {
            // Returns null for filtered, failed or fully unuploadable images, and a list of
            // uploaded URLs otherwise.
            try
            {
                IList<string> finalList = new List<string>();
                // Same timestamp-plus-random naming as the carousel handler, so parallel downloads
                // do not collide.
                string tempImgName = DateTime.Now.ToString("yyyyMMddHHmmssFFF") + "-xingqing-" + CommUtil.MakePassword(10) + ".jpg";
                string savePath = ImageUtil.DownLoadPicture(imgPath, catchSetEntity.ImgPath + "\\" + tempImgName, 3000, 5000);
                System.Drawing.Image tempImg = ImageUtil.GetImgByStream(savePath);
                if (tempImg != null)
                {
                    // These two settings act as minimum sizes: an image narrower or shorter than a
                    // configured value is dropped.
                    int tempMaxWdith = CommonUtil.DataConvert.ToInt(catchSetEntity.MaxImgWidthPx);
                    int tempMaxHeight = CommonUtil.DataConvert.ToInt(catchSetEntity.MaxImgHeightPx);
                    // A setting of 0 disables its own test, since no width or height is below 0.
                    if (tempMaxWdith > 0 || tempMaxHeight > 0)
                    {
                        // With MaxImgWidthPx 750, a 600-pixel-wide image is disposed, its file
                        // removed, and null returned.
                        if (tempImg.Width < tempMaxWdith || tempImg.Height < tempMaxHeight)
                        {
                            try
                            {
                                ClearImg(tempImg);
                                if (File.Exists(savePath))
                                {
                                    File.Delete(savePath);
                                }
                            }
                            catch (Exception ex)
                            {
                                CommonUtil.Log.WriteLog("删除图片出错" + ex);
                            }
                            // Returning null here tells the caller the image was filtered out, not
                            // that it failed.
                            return null;
                        }
                    }
                    // Widths outside 480 to 1200 are rescaled to exactly 1200 wide with the aspect
                    // ratio kept.
                    if (tempImg.Width < 480 || tempImg.Width > 1200)
                    {
                        // The resized file replaces ".jpg" with "0.jpg" so it does not overwrite
                        // the download.
                        string middlePath = savePath.Replace(".jpg", "0.jpg");
                        // Integer arithmetic: a 400x800 image gets height 1200*800/400 = 2400, and
                        // 1500x3000 also becomes 1200x2400.
                        System.Drawing.Image tempImg1 = ImageUtil.MakeThumbnailNew(savePath, middlePath, 1200, 1200 * tempImg.Height / tempImg.Width, 1048576, "W");
                        if (tempImg1 != null)
                        {
                            ClearImg(tempImg);
                            tempImg = tempImg1;
                        }
                        try
                        {
                            if (File.Exists(savePath))
                            {
                                File.Delete(savePath);
                            }
                        }
                        catch (Exception ex)
                        {
                            CommonUtil.Log.WriteLog("删除图片出错" + ex);
                        }
                        // Later steps switch to the resized file only if it was written.
                        if (File.Exists(middlePath))
                        {
                            savePath = middlePath;
                        }
                    }
                    // Only images at least 1500 tall with a width in range are cut into segments;
                    // shorter ones are uploaded whole.
                    if (tempImg.Height >= 1500 && tempImg.Width >= 480 && tempImg.Width <= 1200) //1500以上需要处理成每一段的图片
                    {
                        int llll = 0;
                        string savename1 = savePath.Replace(".jpg", "xiangqingfenge.jpg");
                        // The helper writes several files derived from savename1 and returns their
                        // paths; the out value is not used afterwards.
                        IList<string> imglist = ImageUtil.PDDCatchCompressJpeg(savePath, savename1, tempImg.Width, 1400, 2097152, out llll, 0);
                        foreach (string item in imglist)
                        {
                            finalList.Add(item);
                        }
                        ClearImg(tempImg);
                        try
                        {
                            if (File.Exists(savePath))
                            {
                                File.Delete(savePath);
                            }
                            if (File.Exists(tempImgName))
                            {
                                File.Delete(tempImgName);
                            }
                        }
                        catch (Exception ex)
                        {
                            CommonUtil.Log.WriteLog("删除图片出错" + ex);
                        }
                    }
                    else
                    {
                        // Images below 1500 high upload as one piece from the current savePath.
                        finalList.Add(savePath);
                    }
                    ClearImg(tempImg);
                }
                // Each piece uploads in order; a local file is deleted only after its own upload
                // succeeds, and failed pieces are left out of the result.
                if (finalList != null && finalList.Count > 0)
                {
                    IList<string> result = new List<string>();
                    foreach (string item in finalList)
                    {
                        string tempPath = PddUpload(item, shopId);
                        if (!string.IsNullOrEmpty(tempPath))
                        {
                            try
                            {
                                if (File.Exists(item))
                                {
                                    File.Delete(item);
                                }
                            }
                            catch (Exception ex)
                            {
                                CommonUtil.Log.WriteLog("删除图片出错" + ex);
                            }
                            result.Add(tempPath);
                        }
                    }
                    // An empty list here means every piece failed to upload.
                    return result;
                }
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog("保存详情图失败，" + ex);
            }
            // Reached after an exception or when the image could not be read.
            return null;
        }

        /// <summary>
        /// 获取图片地址
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public string GetImgUrl(string url)
        {
            // Delegates directly to the CatchUtil helper of the same name.
            return CatchUtil.GetPddImgUrl.GetImgUrl(url);
        }

        /// <summary>
        /// 保存图片地址
        /// </summary>
        /// <param name="url"></param>
        /// <param name="newUrl"></param>
        public void UpdateImgUrl(string url, string newUrl)
        {
            // Delegates directly to the CatchUtil helper of the same name.
            CatchUtil.GetPddImgUrl.UpdateImgUrl(url, newUrl);
        }
        
        /// <summary>
        /// 拼多多图片上传
        /// </summary>
        /// <param name="img"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        private string PddUpload(System.Drawing.Image img, int shopId)
        {
            // Every failure path, including exceptions, ends in an empty string.
            try
            {
                pddGoodsPictureUploadRequest pddGoodsPictureUploadRequest = new pddGoodsPictureUploadRequest();
                // The first attempt sends the image as a base64 JPEG data URI.
                pddGoodsPictureUploadRequest.image = "data:image/jpeg;base64," + ImageUtil.ImgToBase64StringNew(img);
                pddGoodsPictureUploadResponse temp = APIUtil.pddGoodsPictureUpload(pddGoodsPictureUploadRequest, shopId);
                // A non-empty URL in UploadResult is success.
                if (temp != null && temp.UploadResult != null && !string.IsNullOrEmpty(temp.UploadResult.url))
                {
                    return temp.UploadResult.url;
                }
                else if (temp == null || (temp.errorResponse != null && temp.errorResponse.error_msg.Contains("公共参数错误") && temp.errorResponse.error_msg.Contains("type")))
                {
                    // The fallback upload is tried only for a null response or an error message
                    // containing both "公共参数错误" and "type"; other errors return an empty string
                    // without a retry.
                    byte[] imgbytes = ImageUtil.ImgToBytes(img);
                    if (imgbytes != null && imgbytes.Length > 0)
                    {
                        // The second attempt sends raw bytes through the generic GetResponse call
                        // instead of a data URI.
                        PddGoodsImgUploadResponse tempUploadResponse = APIUtil.GetResponse<PddGoodsImgUploadResponse>(new PddGoodsImgUploadRequest() { ImageFile = imgbytes }, shopId, true);
                        if (tempUploadResponse != null && tempUploadResponse.Response != null && !string.IsNullOrEmpty(tempUploadResponse.Response.Url))
                        {
                            return tempUploadResponse.Response.Url;
                        }
                        else
                        {
                            // The log records the API error message when one exists and a generic
                            // text otherwise.
                            CommonUtil.Log.WriteLog(tempUploadResponse != null && tempUploadResponse.errorResponse != null ? "上传图片出错," + tempUploadResponse.errorResponse.error_msg : "接口异常");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog("上传图片出错，" + ex);
            }
            // Empty string signals failure to callers, which test with string.IsNullOrEmpty.
            return "";
        }

        /// <summary>
        /// 拼多多图片上传
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        private string PddUpload(string filePath, int shopId)
        {
            try
            {
                // Same two-step upload as the Image overload, reading from a file path instead of
                // an in-memory image.
                pddGoodsPictureUploadRequest pddGoodsPictureUploadRequest = new pddGoodsPictureUploadRequest();
                // The whole file is base64-encoded from disk for the first attempt.
                pddGoodsPictureUploadRequest.image = "data:image/jpeg;base64," + ImageUtil.ImgToBase64String(filePath);
                pddGoodsPictureUploadResponse temp = APIUtil.pddGoodsPictureUpload(pddGoodsPictureUploadRequest, shopId);
                if (temp != null && temp.UploadResult != null && !string.IsNullOrEmpty(temp.UploadResult.url))
                {
                    return temp.UploadResult.url;
                }
                else if (temp == null || (temp.errorResponse != null && temp.errorResponse.error_msg.Contains("公共参数错误") && temp.errorResponse.error_msg.Contains("type")))
                {
                    // The fallback reads the file's bytes again for the byte-upload request.
                    byte[] imgbytes = ImageUtil.GetFilebytes(filePath);
                    if (imgbytes != null && imgbytes.Length > 0)
                    {
                        PddGoodsImgUploadResponse tempUploadResponse = APIUtil.GetResponse<PddGoodsImgUploadResponse>(new PddGoodsImgUploadRequest() { ImageFile = imgbytes }, shopId, true);
                        if (tempUploadResponse != null && tempUploadResponse.Response != null && !string.IsNullOrEmpty(tempUploadResponse.Response.Url))
                        {
                            return tempUploadResponse.Response.Url;
                        }
                        else
                        {
                            CommonUtil.Log.WriteLog(tempUploadResponse != null && tempUploadResponse.errorResponse != null ? "上传图片出错," + tempUploadResponse.errorResponse.error_msg : "接口异常");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog("上传图片出错，" + ex);
            }
            return "";
        }

        /// <summary>
        /// 处理所有图片
        /// </summary>
        /// <param name="itemImgs"></param>
        /// <param name="showSkuList"></param>
        /// <returns></returns>
        private string HandleAllImgs(IList<ItemImg> itemImgs, IList<ItemPropertyInfo> itemPropertyInfos, IList<ItemSkuInfo> showSkuList, int shopId, out IList<ItemImg> newItemImgs)
        {
            // An empty message means item images existed; it does not mean every upload succeeded.
            string resutlMsg = string.Empty;
            // Maps a local path to its uploaded URL across all three lists, so a file used by an
            // item, a property and a SKU uploads only once.
            Dictionary<string, string> dicImgPath = new Dictionary<string, string>();
            newItemImgs = new List<ItemImg>();
            if (itemImgs != null && itemImgs.Count > 0)
            {
                foreach (ItemImg item in itemImgs)
                {
                    // Paths that already start with "http" are treated as uploaded and kept
                    // unchanged.
                    if (item.ImgPath.StartsWith("http"))
                    {
                        newItemImgs.Add(item);
                    }
                    else
                    {
                        // A repeated local path reuses the URL from the first upload.
                        if (dicImgPath.ContainsKey(item.ImgPath))
                        {
                            item.ImgPath = dicImgPath[item.ImgPath];
                            newItemImgs.Add(item);
                        }
                        else
                        {
                            // Uploads happen one by one on the calling thread.
                            string tempPath = PddUpload(item.ImgPath, shopId);
                            if (!string.IsNullOrEmpty(tempPath))
                            {
                                dicImgPath.Add(item.ImgPath, tempPath);
                                item.ImgPath = tempPath;
                                newItemImgs.Add(item);
                            }
                            else
                            {
                                // A failed item image is blanked and left out of newItemImgs, so
                                // it drops from the output list.
                                item.ImgPath = "";
                            }
                        }
                    }
                }
                // Reassigning the local parameter makes the SKU fallback below read the uploaded
                // list rather than the original.
                itemImgs = newItemImgs;
            }
            else
            {
                // Item images missing produce this message, but property and SKU images are still
                // processed.
                resutlMsg = "该商品未查找到对应图片";
            }
            // Property images stay in their list; a failed upload only blanks Imgurl.
            if (itemPropertyInfos != null && itemPropertyInfos.Count > 0)
            {
                foreach (ItemPropertyInfo item in itemPropertyInfos)
                {
                    // Null, empty or already remote property URLs are skipped.
                    if (!string.IsNullOrEmpty(item.Imgurl) && !item.Imgurl.StartsWith("http"))
                    {
                        if (dicImgPath.ContainsKey(item.Imgurl))
                        {
                            item.Imgurl = dicImgPath[item.Imgurl];
                        }
                        else
                        {
                            string tempPath = PddUpload(item.Imgurl, shopId);
                            if (!string.IsNullOrEmpty(tempPath))
                            {
                                dicImgPath.Add(item.Imgurl, tempPath);
                                item.Imgurl = tempPath;
                            }
                            else
                            {
                                item.Imgurl = "";
                            }
                        }
                    }
                }
            }
            // SKU thumbnails use the same cache and upload path.
            if (showSkuList != null && showSkuList.Count > 0)
            {
                foreach (ItemSkuInfo item in showSkuList)
                {
                    if (!string.IsNullOrEmpty(item.Thumb_url) && !item.Thumb_url.StartsWith("http"))
                    {
                        if (dicImgPath.ContainsKey(item.Thumb_url))
                        {
                            item.Thumb_url = dicImgPath[item.Thumb_url];
                        }
                        else
                        {
                            // On failure the thumbnail falls back to the first uploaded item
                            // image, else the first property image, else the first SKU's own
                            // thumbnail.
                            string tempPath = PddUpload(item.Thumb_url, shopId);
                            if (!string.IsNullOrEmpty(tempPath))
                            {
                                dicImgPath.Add(item.Thumb_url, tempPath);
                                item.Thumb_url = tempPath;
                            }
                            else
                            {
                                //添加个兜底的
                                item.Thumb_url = itemImgs != null && itemImgs.Count > 0 ? itemImgs[0].ImgPath : (itemPropertyInfos != null && itemPropertyInfos.Count > 0 ? itemPropertyInfos[0].Imgurl : showSkuList[0].Thumb_url);
                            }
                        }
                    }
                }
            }
            return resutlMsg;
        }

        /// <summary>
        /// 处理详情
        /// </summary>
        /// <param name="catchEntity"></param>
        /// <param name="itemImgs"></param>
        /// <param name="catchSetEntity"></param>
        /// <returns></returns>
        private IList<ItemImg> HandleItemHtmls(CatchEntity catchEntity, IList<ItemImg> itemImgs, CatchSetEntity catchSetEntity, int shopId)
        {
            // Detail images get Type 2 and ImgIndex values in steps of 5.
            IList<ItemImg> tempItemImgs = new List<ItemImg>();
            // The first detail image gets 5, the next 10, and so on.
            int imgIndex = 0;
            IList<string> tempList = catchEntity.goodsContentImgList;
            IList<string> tempResult = new List<string>();
            // When the detail list is null or empty, processing goes straight to the carousel
            // fallback below.
            if (tempList != null && tempList.Count > 0)
            {
                int tempXQItemNum = tempList.Count;
                IList<string> newXQList = new List<string>();
                // Both trim counts come from settings and convert to int; 0 means no trimming at
                // that end.
                int xqStart = CommonUtil.DataConvert.ToInt(catchSetEntity.DelXQImgNum);
                int xqEnd = CommonUtil.DataConvert.ToInt(catchSetEntity.DelXQImgEndNum);
                int xqNum = 0;
                //是否取详情前几个
                if (catchSetEntity.useXiangqingNum && CommonUtil.DataConvert.ToInt(catchSetEntity.XiangqingNum) > 0)
                {
                    // xqNum stays 0, meaning no limit, unless the switch is on and the count is
                    // positive.
                    xqNum = CommonUtil.DataConvert.ToInt(catchSetEntity.XiangqingNum);
                }
                // The loop keeps only the detail images inside a window. For example, with 10
                // images, DelXQImgNum=2 and DelXQImgEndNum=3, i runs from 2 to 6. A value of 0 or
                // less for the end count means no trimming at the end.
                for (int i = 0; i < tempXQItemNum; i++)
                {
                    if (i > xqStart - 1)
                    {
                        if (i < tempXQItemNum - xqEnd || xqEnd <= 0)
                        {
                            // The first-detail switch tests position 0, and the last-detail switch
                            // tests the final position.
                            if (i == 0 && catchSetEntity.CkbIsDelFirstXiangqing) continue;
                            if (i == tempXQItemNum - 1 && catchSetEntity.CkbIsDelEndXiangqing) continue;
                            // When a count is set, the loop stops once that many images are kept. The
                            // uploaded results are capped again below because one source can split
                            // into several pieces.
                            if (xqNum > 0 && newXQList.Count >= xqNum)
                            {
                                break;
                            }
                            newXQList.Add(tempList[i]);
                        }
                    }
                }
                // Type 1 selects detail handling in the parallel downloader.
                tempResult = DownAndHandleLunboImgPaths(newXQList, 1, shopId, catchSetEntity);
                if (tempResult != null && tempResult.Count > 0)
                {
                    int tempIndex = 1;
                    foreach (string item in tempResult)
                    {
                        // With XiangqingNum 3, if the first source splits into four pieces, only
                        // the first three uploaded paths are kept.
                        if (xqNum > 0 && tempIndex > xqNum)
                        {
                            break;
                        }
                        imgIndex = imgIndex + 5;
                        ItemImg itemImg = new ItemImg();
                        itemImg.ImgPath = item;
                        itemImg.Type = 2;
                        itemImg.ImgIndex = imgIndex;
                        tempItemImgs.Add(itemImg);
                        tempIndex++;
                    }
                }
            }
            // When no detail image survives, the carousel sources are used as detail images
            // instead.
            if (tempItemImgs == null || tempItemImgs.Count <= 0)
            {
                if (catchEntity.imgList != null && catchEntity.imgList.Count > 0)
                {
                    // The fallback passes false as the last argument, trims nothing and has no
                    // count limit.
                    tempResult = DownAndHandleLunboImgPaths(catchEntity.imgList, 1, shopId, catchSetEntity, false);
                    if (tempResult != null && tempResult.Count > 0)
                    {
                        foreach (string item in tempResult)
                        {
                            imgIndex = imgIndex + 5;
                            ItemImg itemImg = new ItemImg();
                            itemImg.ImgPath = item;
                            itemImg.Type = 2;
                            itemImg.ImgIndex = imgIndex;
                            tempItemImgs.Add(itemImg);
                        }
                    }
                }
            }
            return tempItemImgs;
        }

        /// <summary>
        /// Disposes an image and logs any failure; setting the parameter to null does not clear the
        /// caller's reference, so callers must not use the image afterwards.
        /// </summary>
        private void ClearImg(System.Drawing.Image img)
        {
            try
            {
                if (img != null)
                {
                    img.Dispose();
                    img = null;
                }
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog("释放图片失败，" + ex);
            }
        }

        /// <summary>
        /// 属性搜索
        /// </summary>
        /// <param name="catId"></param>
        /// <param name="templateId"></param>
        /// <param name="searchValue"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public string PropertySearch(string catId, string templateId, string searchValue, int shopId)
        {
            // An empty string is returned when no value matches exactly.
            string vid = string.Empty;
            bool b = true;
            pddGoodsTemplatePropertyValueSearchRequest pddGoodsTemplatePropertyValueSearchRequest = new pddGoodsTemplatePropertyValueSearchRequest();
            pddGoodsTemplatePropertyValueSearchRequest.cat_id = catId;
            pddGoodsTemplatePropertyValueSearchRequest.template_pid = templateId;
            pddGoodsTemplatePropertyValueSearchRequest.value = searchValue;
            // Results are fetched 20 values per page.
            pddGoodsTemplatePropertyValueSearchRequest.page_size = "20";
            int pageNum = 1;
            // Paging continues until an exact match is found or a page comes back null or empty;
            // there is no other page limit.
            while (b)
            {
                pddGoodsTemplatePropertyValueSearchRequest.page_num = CommonUtil.DataConvert.ToString(pageNum);
                pddGoodsTemplatePropertyValueSearchResponse pddGoodsTemplatePropertyValueSearchResponse = APIUtil.pddGoodsTemplatePropertyValueSearch(pddGoodsTemplatePropertyValueSearchRequest, shopId);
                // The page number advances before the response is checked, so the next pass asks
                // for the following page.
                pageNum++;
                if (pddGoodsTemplatePropertyValueSearchResponse != null && pddGoodsTemplatePropertyValueSearchResponse.Response != null && pddGoodsTemplatePropertyValueSearchResponse.Response.List != null && pddGoodsTemplatePropertyValueSearchResponse.Response.List.Count > 0)
                {
                    foreach (PropValSearchValue tempValue in pddGoodsTemplatePropertyValueSearchResponse.Response.List)
                    {
                        // Only an exact, case-sensitive string match counts; partial matches in
                        // the search results are ignored.
                        if (tempValue.value == searchValue)
                        {
                            vid = tempValue.vid;
                            b = false;
                            break;
                        }
                    }
                }
                else
                {
                    // A null or empty page ends the search with no match found.
                    break;
                }
            }
            return vid;
        }
    }
}
