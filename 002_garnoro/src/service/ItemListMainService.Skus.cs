/*
 * Prepares scraped product variants for listing. Two image helpers download a picture, scale it
 * onto a square of at least 480 pixels, pass it to PddUpload and delete the local copies once an
 * upload URL comes back. SaveSku builds the ItemSkuInfo list from the scraped SKUs and the grouped
 * property lists. It applies the stock rule from the settings, prices each SKU through GetPrice
 * and GetSinglePrice, and can then take SKUs off sale when their team price lies outside a band
 * derived from priceRange. The item passed in is updated in place with its team and single price
 * range and a market price, and the settings object can be changed in place too.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using garnoro.entity;
using System.IO;
using System.Drawing;
using System.Collections;
using System.Net.Http;
using CatchUtil.Entity;
using CatchUtil;
using CommonUtil;

namespace garnoro.service
{
    public partial class ItemListMainService
    {
        /// <summary>
        /// 单个sku图片处理
        /// </summary>
        /// <param name="img"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string DeclareData(string img, int shopId, CatchSetEntity catchSetEntity)
        {
            // Stays empty unless PddUpload returns a value, so a failure before or during the
            // upload makes the method return an empty string.
            string url = "";
            try
            {
                string fileName = DateTime.Now.ToString("yyyyMMddHHmmssFFF") + "-sku-" + CommUtil.MakePassword(10) + ".jpg";
                // The path returned here, not fileName, is what later steps resize, upload and
                // delete. If nothing was saved, the resize block is skipped, but PddUpload is
                // still called with this value.
                string fileNewName = ImageUtil.DownLoadPicture(img, catchSetEntity.ImgPath + "\\" + fileName, 3000, 5000);

                #region 处理图片的大小
                if (File.Exists(fileNewName))
                {
                    string newFileName = fileNewName;
                    // Replace acts on every ".jpg" in the whole path, so a.jpg becomes asku.jpg in
                    // the same folder; a folder name containing ".jpg" would change too.
                    string newFileName1 = newFileName.Replace(".jpg", "sku.jpg");
                    Image ori_Img = ImageUtil.GetImgByStream(newFileName);
                    if (ori_Img != null)
                    {

                        int targetImgWidthHeight = 0;
                        string whereReferToImg = string.Empty;

                        int sourceImgWidth = ori_Img.Width;
                        int sourceImgHeight = ori_Img.Height;
                        // Square side, worked: 300x200 gives 480 and "W"; 1200x800 gives 1200 and
                        // "W"; 600x900 gives 900 and "H"; 500x500 gives 500 and "W".
                        // whereReferToImg names the longer side, or W for a square.
                        if (sourceImgWidth != sourceImgHeight)
                        {
                            //宽高不是相同参照长边设置，小于480的按最少480设置
                            if (sourceImgWidth < 480 && sourceImgHeight < 480)
                            {
                                targetImgWidthHeight = 480;
                            }
                            else
                            {
                                targetImgWidthHeight = sourceImgWidth > sourceImgHeight ? sourceImgWidth : sourceImgHeight;//只有目标图为正方形时，才能保证宽度不变
                            }
                            whereReferToImg = sourceImgWidth > sourceImgHeight ? "W" : "H";

                        }
                        else
                        {
                            //小于480的按最少480设置
                            if (sourceImgWidth < 480 && sourceImgHeight < 480)
                            {
                                targetImgWidthHeight = 480;
                            }
                            else
                            {
                                targetImgWidthHeight = sourceImgWidth;
                            }
                            whereReferToImg = "W";//只有目标图为正方形时，才能保证宽度不变
                        }

                        //限制目标图大小
                        if (targetImgWidthHeight >= 2000)
                        {
                            // Caps the side, so a 2500x1000 picture gets 2000 while 300x200 stays
                            // at 480; ConvertImgUrl has no such cap.
                            targetImgWidthHeight = 2000;
                        }

                        Image img1 = ImageUtil.MakeThumbnailNew(newFileName, newFileName1, targetImgWidthHeight, targetImgWidthHeight, 1024 * 1024, whereReferToImg);
                        // Only when MakeThumbnailNew returns an image and the resized file exists
                        // does the upload switch to the resized file; otherwise the original
                        // download is uploaded unchanged.
                        if (img1 != null && File.Exists(newFileName1))
                        {
                            fileNewName = newFileName1;
                            try
                            {
                                // Both images are disposed before the original file is deleted,
                                // and a failure in this cleanup is logged without stopping the
                                // upload.
                                ori_Img.Dispose();
                                ori_Img = null;
                                img1.Dispose();
                                img1 = null;

                                if (File.Exists(newFileName))
                                {
                                    File.Delete(newFileName);
                                }
                            }
                            catch (Exception ex)
                            {
                                CommonUtil.Log.WriteLog(ex);
                            }
                        }
                    }
                }
                #endregion

                // Uploads whichever local path survived the resize step; an empty result leaves
                // every local file in place.
                url = PddUpload(fileNewName, shopId);

                //上传过图片才能删除本地图片
                if (!string.IsNullOrEmpty(url))
                {
                    try
                    {
                        if (File.Exists(fileNewName))
                        {
                            File.Delete(fileNewName);
                        }
                        // fileName is the bare generated name without ImgPath, so this check is
                        // resolved against the process working directory.
                        if (File.Exists(fileName))
                        {
                            File.Delete(fileName);
                        }
                    }
                    catch (Exception ex)
                    {
                        CommonUtil.Log.WriteLog(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches everything and returns url as it stood, which is empty unless the
                // exception came after a successful upload.
                CommonUtil.Log.WriteLog("处理sku图出错，" + ex);
            }
            return url;
        }

        /// <summary>
        /// 处理规格主图
        /// </summary>
        /// <param name="propertyInfo"></param>
        /// <param name="catchEntity"></param>
        /// <param name="propertyIndex"></param>
        /// <param name="catchSetEntity"></param>
        /// <param name="catchCommonEntity"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ItemPropertyInfo ConvertImgUrl(ItemPropertyInfo propertyInfo, CatchEntity catchEntity, string propertyIndex, CatchSetEntity catchSetEntity,
            CatchCommonEntity catchCommonEntity)
        {
            string fileName = DateTime.Now.ToString("yyyyMMddHHmmssFFF") + CommUtil.MakePassword(6) + ".jpg";
            // Imgurl first holds the local download path, then the resized path, and becomes a
            // remote URL only when PddUpload succeeds, so on failure the caller gets a local path
            // back. No try block surrounds the download, resize or upload, so their exceptions
            // reach the caller.
            propertyInfo.Imgurl = ImageUtil.DownLoadPicture(catchEntity.PropertyPicDic[propertyIndex], catchSetEntity.ImgPath + "\\" + fileName, 3000, 5000);
            if (System.IO.File.Exists(propertyInfo.Imgurl))
            {
                string newFileName = propertyInfo.Imgurl;
                string newFileName1 = newFileName.Replace(".jpg", "sku.jpg");
                System.Drawing.Image img2 = ImageUtil.GetImgByStream(newFileName);
                if (img2 != null)
                {
                    int toImgShort = 0;
                    string whereReferToImg = string.Empty;

                    int sourceImgWidth = img2.Width;
                    int sourceImgHeight = img2.Height;
                    // Same square-size rule as DeclareData (480 minimum, longer side otherwise)
                    // but with no 2000 cap, so a 3000x1000 picture gets a 3000 square.
                    if (sourceImgWidth != sourceImgHeight)
                    {
                        //宽高不是相同参照长边设置，小于480的按最少480设置
                        if (sourceImgWidth < 480 && sourceImgHeight < 480)
                        {
                            toImgShort = 480;
                        }
                        else
                        {
                            toImgShort = sourceImgWidth > sourceImgHeight ? sourceImgWidth : sourceImgHeight;//只有目标图为正方形时，才能保证宽度不变
                        }
                        whereReferToImg = sourceImgWidth > sourceImgHeight ? "W" : "H";
                    }
                    else
                    {
                        //小于480的按最少480设置
                        if (sourceImgWidth < 480 && sourceImgHeight < 480)
                        {
                            toImgShort = 480;
                        }
                        else
                        {
                            toImgShort = sourceImgWidth;
                        }
                        whereReferToImg = "W";//只有目标图为正方形时，才能保证宽度不变
                    }

                    System.Drawing.Image img22 = ImageUtil.MakeThumbnailNew(newFileName, newFileName1, toImgShort, toImgShort, 1024 * 1024, whereReferToImg);
                    if (img22 != null && System.IO.File.Exists(newFileName1))
                    {
                        propertyInfo.Imgurl = newFileName1;
                        try
                        {
                            img2.Dispose();
                            img2 = null;
                            img22.Dispose();
                            img22 = null;

                            if (System.IO.File.Exists(newFileName))
                            {
                                System.IO.File.Delete(newFileName);
                            }
                        }
                        catch (Exception ex)
                        {
                            CommonUtil.Log.WriteLog(ex);
                        }
                    }
                }
            }
            string uploadOssPath = PddUpload(propertyInfo.Imgurl, catchCommonEntity.ShopId);
            // The local file is deleted only after a successful upload; a failed delete is logged
            // and the URL is still assigned.
            if (!string.IsNullOrEmpty(uploadOssPath))
            {
                try
                {
                    if (System.IO.File.Exists(propertyInfo.Imgurl))
                    {
                        System.IO.File.Delete(propertyInfo.Imgurl);
                    }
                }
                catch (Exception ex)
                {
                    CommonUtil.Log.WriteLog(ex);
                }
                propertyInfo.Imgurl = uploadOssPath;
            }
            // Returns the same propertyInfo instance it was given, changed in place.
            return propertyInfo;
        }

        /// <summary>
        /// 处理sku
        /// </summary>
        /// <param name="catchEntity"></param>
        /// <param name="catchSetEntity"></param>
        /// <param name="propertyList"></param>
        /// <param name="priceRange"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IList<ItemSkuInfo> SaveSku(CatchEntity catchEntity, CatchSetEntity catchSetEntity, List<IList<ItemPropertyInfo>> propertyList, decimal priceRange
            , CatchInfo catchInfo, CatchCommonEntity commonEntity, Item item, IList<ItemImg> itemImgs)
        {
            // sourceMaxPrice becomes the highest scraped SKU price and is passed to every GetPrice
            // call; minPrice becomes the lowest and picks the one SKU that gets the low-SKU
            // markup.
            decimal sourceMaxPrice = 0;
            decimal sourceMinPrice = 0;
            decimal minSalePrice = 0;
            decimal minPrice = 0;

            // Local copy of KeepLowSku, so turning it off below when all prices match leaves the
            // settings untouched.
            bool keepLowSKUResult = catchSetEntity.KeepLowSku;

            IList<ItemSkuInfo> itemSkuList = new List<ItemSkuInfo>();//处理后的sku集合
            IList<CatchSku> skuList = catchEntity.skuList;//采集到的sku集合
            //给sku默认图,以主图默认第一张为sku图
            string defaultImgUrl = "";
            // The first main image is the fallback thumbnail for the single-spec SKU and for any
            // combination without its own image.
            if (itemImgs != null && itemImgs.Count > 0)
            {
                defaultImgUrl = itemImgs[0].ImgPath;
            }

            #region  获取规格属性信息
            // Flattens every property group into one lookup keyed by Property_index; when two
            // entries share an index, the later one wins.
            Dictionary<string, ItemPropertyInfo> proDic = new Dictionary<string, ItemPropertyInfo>();
            if (propertyList != null)
            {
                foreach (IList<ItemPropertyInfo> kk in propertyList)
                {
                    foreach (ItemPropertyInfo propertyinfo in kk)
                    {
                        proDic[propertyinfo.Property_index] = propertyinfo;
                    }

                }
            }
            #endregion

            #region 获取sku价格信息
            // Each pass keeps the highest variant price seen so far in
            // sourceMaxPrice.
            if (skuList != null)
            {
                foreach (CatchSku cs in skuList)
                {
                    // minSalePrice only holds the current price here and sourceMinPrice the
                    // previous one. Because a previous price never exceeds the running maximum,
                    // Math.Max leaves the maximum unchanged; prices 30, 50, 40 give 30, 50, 50.
                    minSalePrice = cs.Price;
                    if (minSalePrice > sourceMaxPrice)
                    {
                        sourceMaxPrice = minSalePrice;
                    }
                    else
                    {
                        sourceMaxPrice = Math.Max(sourceMaxPrice, sourceMinPrice);
                    }
                    sourceMinPrice = minSalePrice;
                }
            }
            if (keepLowSKUResult)
            {
                List<decimal> priceAfter = new List<decimal>();
                foreach (CatchSku cs in catchEntity.skuList)
                {
                    // Zero means no minimum yet, so a SKU priced 0 is replaced by the next price:
                    // prices 20, 0, 15 end with minPrice 15.
                    if (minPrice > cs.Price || minPrice == 0)
                        minPrice = cs.Price;
                    priceAfter.Add(cs.Price);
                }
                // With two or more SKUs that share one price, e.g. 10, 10, 10, the sorted first
                // and last match and the markup is turned off; a single SKU keeps it on.
                if (priceAfter.Count > 1)
                {
                    priceAfter.Sort();
                    if (priceAfter[0] == priceAfter[priceAfter.Count - 1])
                    {
                        keepLowSKUResult = false;
                    }
                }
            }
            #endregion

            #region 单规格产品
            // An empty propertyList means one SKU for the whole product, built from catchEntity's
            // own price, stock and outer code.
            if (propertyList.Count <= 0)
            {
                // Replaces the scraped maximum, so GetPrice gets the product price both as the
                // price and as the reference maximum.
                sourceMaxPrice = catchEntity.price;

                ItemSkuInfo itemSku = new ItemSkuInfo();
                itemSku.Propertyids = "";
                // Stock rule: AllSet replaces the count, MoreSet replaces it only above
                // KucunMoreNum, and LessSet only below KucunLessNum. With MoreSet, threshold 100
                // and replacement 50, a stock of 300 becomes 50 and a stock of 80 stays 80.
                string kucun = catchEntity.Num.ToString();
                if (catchSetEntity.KucunSet != "NoSet")
                {
                    if (catchSetEntity.KucunSet == "AllSet")
                    {
                        kucun = catchSetEntity.KucunAllSetNum;
                    }
                    else if (catchSetEntity.KucunSet == "MoreSet")
                    {
                        if (DataConvert.ToInt(kucun) > DataConvert.ToInt(catchSetEntity.KucunMoreNum))
                        {
                            kucun = catchSetEntity.KucunMoreSetNum;
                        }
                    }
                    else if (catchSetEntity.KucunSet == "LessSet")
                    {
                        if (DataConvert.ToInt(kucun) < DataConvert.ToInt(catchSetEntity.KucunLessNum))
                        {
                            kucun = catchSetEntity.KucunLessSetNum;
                        }
                    }
                }
                itemSku.Quantity = DataConvert.ToInt(kucun);
                //计算sku组团价及单买价
                itemSku.Multi_price = DataConvert.ToDecimal(GetPrice(DataConvert.ToDouble(catchEntity.price), DataConvert.ToDouble(sourceMaxPrice), catchSetEntity, catchEntity, catchInfo, commonEntity, "", ""));
                itemSku.Single_price = DataConvert.ToDecimal(GetSinglePrice(DataConvert.ToDouble(itemSku.Multi_price), catchSetEntity));
                itemSku.Out_sku_sn = catchEntity.outerId;
                // A quantity of zero or less puts the SKU off sale.
                itemSku.Is_onsale = itemSku.Quantity <= 0 ? 0 : 1;
                itemSku.Limit_quantity = "999999";
                itemSku.Thumb_url = defaultImgUrl;
                // OldPrice keeps the scraped price beside the computed ones.
                itemSku.OldPrice = DataConvert.ToDecimal(catchEntity.price);
                //是否清空商家编码
                if (catchSetEntity.CkbEmptySkuOuterCode)
                {
                    itemSku.Out_sku_sn = "";
                }
                itemSkuList.Add(itemSku);
                // With one SKU, the minimum and maximum of each price pair are the same value.
                item.MinTeamPrice = itemSku.Multi_price.ToString();
                item.MaxTeamPrice = itemSku.Multi_price.ToString();
                item.MinSinglePrice = itemSku.Single_price.ToString();
                item.MaxSinglePrice = itemSku.Single_price.ToString();
                item.Market_price = GetMarketPrice(DataConvert.ToDouble(item.MaxTeamPrice), DataConvert.ToDouble(item.MaxSinglePrice), catchSetEntity);
            }
            #endregion

            #region 多规格产品
            else
            {
                List<double> minTeamPriceList = new List<double>();
                List<double> minSinglePriceList = new List<double>();
                // BuildSkuPropertyCombinations fills list3 from proDic and the property groups,
                // starting at group 0 with empty accumulators; each entry carries the ids, price,
                // stock, image and codes of one combination.
                List<GetSkuEntity> list3 = new List<GetSkuEntity>();
                //找到PDD第三排规格属性可能存在的情况
                BuildSkuPropertyCombinations(proDic, propertyList, 0, list3, "", "", "", "", catchEntity);

                //处理skus，保存图片和重新组合SKU
                List<string> savedImgUrl = new List<string>();
                // Makes sure that only the first combination priced at minPrice gets the LowSKU
                // multiplier and addend, even when several combinations share that lowest price.
                bool isKeepLowSkuResult = false;
                foreach (GetSkuEntity getSkuEntity in list3)
                {
                    string DataIds = getSkuEntity.DataIds;
                    // The same price is read as a double for GetPrice and as a decimal for
                    // OldPrice.
                    double skuSalePrice = DataConvert.ToDouble(getSkuEntity.Price);
                    decimal sourceCurrentSkuPrice = DataConvert.ToDecimal(getSkuEntity.Price);
                    string skuStock = getSkuEntity.Quantity;
                    string skuImg = getSkuEntity.ThumbUrl;
                    string specId = getSkuEntity.skuid;
                    string skuCode = getSkuEntity.skuCode;

                    if (string.IsNullOrEmpty(skuImg))
                    {
                        skuImg = defaultImgUrl;
                    }
                    //负责sku图片
                    if (savedImgUrl.Contains(skuImg) == false && skuImg.IndexOf("pddpic") < 0)
                    {
                        //处理sku图到新的文件夹（source+currentTime）
                        string fileName = DateTime.Now.ToString("yyyyMMddHHmmssFFF") + CommUtil.MakePassword(6) + ".jpg";
                        // Each distinct image is downloaded once per call, and URLs containing
                        // "pddpic" are skipped. Only the first SKU with a given image can get a
                        // resized path; later SKUs sharing it keep the URL as it came. Nothing is
                        // uploaded here, so Thumb_url holds either the source URL or a resized
                        // local path.
                        string fileNewName = ImageUtil.DownLoadPicture(skuImg, catchSetEntity.ImgPath + "\\" + fileName, 3000, 5000);

                        System.Drawing.Image image = ImageUtil.GetImg(fileNewName);
                        if (image != null)
                        {
                            savedImgUrl.Add(skuImg);
                            // Only pictures with a side under 480 are resized, to a 480 square on
                            // width: 600x400 gets the local resized file, while 800x600 keeps its
                            // source URL.
                            if ((image.Height < 480) || (image.Width < 480))
                            {
                                //处理sku图到新的文件夹（source+sourceTime）
                                string newFileName1 = fileNewName.Replace(".jpg", "") + "sku.jpg";
                                // Removes ".jpg" and appends "sku.jpg", so x.jpg becomes xsku.jpg.
                                image = ImageUtil.MakeThumbnailNew(fileNewName, newFileName1, 480, 480, 1024 * 1024, "W");
                                if (image != null)
                                {
                                    skuImg = newFileName1;
                                }
                            }
                        }
                    }

                    //处理sku库存
                    if (catchSetEntity.KucunSet != "NoSet")
                    {
                        // Same stock rule as the single-spec branch, applied to each combination's
                        // stock text.
                        if (catchSetEntity.KucunSet == "AllSet")
                        {
                            skuStock = catchSetEntity.KucunAllSetNum;
                        }
                        else if (catchSetEntity.KucunSet == "MoreSet")
                        {
                            if (DataConvert.ToInt(skuStock) > DataConvert.ToInt(catchSetEntity.KucunMoreNum))
                            {
                                skuStock = catchSetEntity.KucunMoreSetNum;
                            }
                        }
                        else if (catchSetEntity.KucunSet == "LessSet")
                        {
                            if (DataConvert.ToInt(skuStock) < DataConvert.ToInt(catchSetEntity.KucunLessNum))
                            {
                                skuStock = catchSetEntity.KucunLessSetNum;
                            }
                        }
                    }

                    ItemSkuInfo itemSku = new ItemSkuInfo();
                    itemSku.Propertyids = DataIds;
                    itemSku.Quantity = DataConvert.ToInt(skuStock);
                    //设置sku组合价格
                    if (keepLowSKUResult && minPrice == DataConvert.ToDecimal(skuSalePrice) && isKeepLowSkuResult == false)
                    {
                        // Reached only while the flag is on, for the first combination whose price
                        // equals minPrice after conversion from double to decimal.
                        string lowSKUMultipliedBy = catchSetEntity.LowSKUMultipliedBy;
                        string lowSKUAddBy = catchSetEntity.LowSKUAddBy;
                        itemSku.Multi_price = DataConvert.ToDecimal(GetPrice(skuSalePrice, DataConvert.ToDouble(sourceMaxPrice), catchSetEntity, catchEntity, catchInfo, commonEntity, lowSKUMultipliedBy, lowSKUAddBy));
                        // This switch comes from the user config's CatchSet section, not from
                        // catchSetEntity; when it is true, the low SKU's stock becomes
                        // txbLowSkuNum.
                        if (DataConvert.ToBoolean(ConfigUtil.GetUserConfig("CatchSet", "ckbUpdateLowSkuNum")))
                        {
                            itemSku.Quantity = DataConvert.ToInt(catchSetEntity.txbLowSkuNum);
                        }
                        isKeepLowSkuResult = true;
                    }
                    else
                    {
                        itemSku.Multi_price = DataConvert.ToDecimal(GetPrice(skuSalePrice, DataConvert.ToDouble(sourceMaxPrice), catchSetEntity, catchEntity, catchInfo, commonEntity, "", ""));
                    }
                    itemSku.Single_price = DataConvert.ToDecimal(GetSinglePrice(DataConvert.ToDouble(itemSku.Multi_price), catchSetEntity));
                    itemSku.OldPrice = sourceCurrentSkuPrice;
                    // The outer code falls back from the scraped SKU code to the spec id to the
                    // product outer id; the empty-code setting below overrides all three.
                    itemSku.Out_sku_sn = !string.IsNullOrEmpty(skuCode) ? skuCode : !string.IsNullOrEmpty(specId) ? specId : catchEntity.outerId;
                    //是否清空商家编码
                    if (catchSetEntity.CkbEmptySkuOuterCode)
                    {
                        itemSku.Out_sku_sn = "";
                    }
                    itemSku.Is_onsale = itemSku.Quantity <= 0 ? 0 : 1;
                    itemSku.Limit_quantity = "999999";
                    itemSku.Thumb_url = skuImg;
                    itemSkuList.Add(itemSku);
                    //这里会影响主图价格区间
                    minTeamPriceList.Add(DataConvert.ToDouble(itemSku.Multi_price));
                    minSinglePriceList.Add(DataConvert.ToDouble(itemSku.Single_price));
                }

                //获取最低价格和最高价格
                minTeamPriceList.Sort();
                // After sorting, the first and last entries give the item's minimum and maximum
                // team and single prices.
                minSinglePriceList.Sort();
                if (minTeamPriceList != null && minTeamPriceList.Count > 0)
                {
                    item.MinTeamPrice = minTeamPriceList[0].ToString();
                    item.MaxTeamPrice = minTeamPriceList[minTeamPriceList.Count - 1].ToString();
                }
                if (minSinglePriceList != null && minSinglePriceList.Count > 0)
                {
                    item.MinSinglePrice = minSinglePriceList[0].ToString();
                    item.MaxSinglePrice = minSinglePriceList[minSinglePriceList.Count - 1].ToString();
                }
                // The market price is derived from the maximum team and single prices.
                item.Market_price = GetMarketPrice(DataConvert.ToDouble(item.MaxTeamPrice), DataConvert.ToDouble(item.MaxSinglePrice), catchSetEntity);
            }
            #endregion

            #region sku上下架价格操作
            List<double> minTeamPriceList001 = new List<double>();
            List<double> minSinglePriceList001 = new List<double>();
            // The band divides the top team price by priceRange for a lower bound and multiplies
            // the bottom team price by it for an upper bound. Team prices 20 to 90 with priceRange
            // 3 give bounds 30 and 60.
            if (catchSetEntity.SkuMultiple != "NotSet")
            {
                decimal currentMaxPrice = 0;
                // When priceRange is 0, both bounds stay 0, so no SKU with a non-negative price is
                // under the lower bound and the OffSaleHighSku branch is not taken.
                decimal currentMinPrice = 0;
                //处理系统价格参考
                if (priceRange != 0)
                {
                    currentMaxPrice = (DataConvert.ToDecimal(item.MaxTeamPrice)) / priceRange;

                    // A fraction below a cent moves the bound up to the next whole cent as ToInt
                    // yields it; PriceSet then truncates.
                    if ((currentMaxPrice * 100 - DataConvert.ToInt(currentMaxPrice * 100)) > 0)
                    {
                        currentMaxPrice = DataConvert.ToDecimal(DataConvert.ToInt(currentMaxPrice * 100) + 1) / 100;
                    }
                    currentMinPrice = (DataConvert.ToDecimal(item.MinTeamPrice)) * priceRange;
                    if (catchSetEntity.PriceSet == "Fen")
                    {
                        // Truncation to cents, tenths or whole units: 12.57 stays 12.57 under Fen,
                        // becomes 12.5 under Jiao and 12 under Yuan.
                        currentMaxPrice = Math.Truncate(currentMaxPrice * 100) / 100;
                    }
                    else if (catchSetEntity.PriceSet == "Jiao")
                    {
                        currentMaxPrice = Math.Truncate(currentMaxPrice * 10) / 10;
                    }
                    else if (catchSetEntity.PriceSet == "Yuan")
                    {
                        currentMaxPrice = Math.Truncate(currentMaxPrice);
                    }
                }

                // The settings object itself is changed, so the caller's catchSetEntity keeps
                // OffSaleLowSku after this returns, and the SKUs go through the off-sale branch
                // below.
                if (catchSetEntity.SkuMultipleSetType == "AddLowSku")
                {
                    catchSetEntity.SkuMultipleSetType = "OffSaleLowSku";
                }
                if (catchSetEntity.SkuMultipleSetType == "AddLowSku")
                {
                    foreach (ItemSkuInfo sku in itemSkuList)
                    {
                        if (DataConvert.ToDecimal(sku.Multi_price) < currentMaxPrice)
                        {
                            sku.Multi_price = currentMaxPrice;
                            if (DataConvert.ToDecimal(sku.Single_price) <= DataConvert.ToDecimal(sku.Multi_price) + 1)
                            {
                                sku.Single_price = DataConvert.ToDecimal(sku.Multi_price) + 1;
                            }
                        }
                        minTeamPriceList001.Add(DataConvert.ToDouble(sku.Multi_price));
                        minSinglePriceList001.Add(DataConvert.ToDouble(sku.Single_price));
                    }
                }
                else if (catchSetEntity.SkuMultipleSetType == "OffSaleLowSku")
                {
                    // With the bound 30 from the example, a SKU at 25 goes off sale, but its
                    // prices still enter the lists, so the item range still starts at 25.
                    foreach (ItemSkuInfo sku in itemSkuList)
                    {
                        if (DataConvert.ToDecimal(sku.Multi_price) < currentMaxPrice)
                        {
                            sku.Is_onsale = 0;
                        }
                        minTeamPriceList001.Add(DataConvert.ToDouble(sku.Multi_price));
                        minSinglePriceList001.Add(DataConvert.ToDouble(sku.Single_price));
                    }
                }
                else if (catchSetEntity.SkuMultipleSetType == "OffSaleHighSku" && priceRange > 0)
                {
                    // With the upper bound 60, a SKU at 75 goes off sale; this branch also needs
                    // priceRange above 0.
                    foreach (ItemSkuInfo sku in itemSkuList)
                    {
                        if (DataConvert.ToDecimal(sku.Multi_price) > currentMinPrice)
                        {
                            sku.Is_onsale = 0;
                        }
                        minTeamPriceList001.Add(DataConvert.ToDouble(sku.Multi_price));
                        minSinglePriceList001.Add(DataConvert.ToDouble(sku.Single_price));
                    }
                }
            }
            // These lists stay empty when SkuMultiple is NotSet or no branch matched, which leaves
            // the prices set earlier; the market price is not recomputed from the new range.
            if (minTeamPriceList001 != null && minTeamPriceList001.Count > 0)
            {
                minTeamPriceList001.Sort();
                item.MinTeamPrice = minTeamPriceList001[0].ToString();
                item.MaxTeamPrice = minTeamPriceList001[minTeamPriceList001.Count - 1].ToString();
            }
            if (minSinglePriceList001 != null && minSinglePriceList001.Count > 0)
            {
                minSinglePriceList001.Sort();
                item.MinSinglePrice = minSinglePriceList001[0].ToString();
                item.MaxSinglePrice = minSinglePriceList001[minSinglePriceList001.Count - 1].ToString();
            }
            #endregion
            return itemSkuList;
        }
    }
}
