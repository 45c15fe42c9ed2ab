/*
 * Fetches product data from several source sites and stores it as a local item with SKUs,
 * properties and images. Each Catch*Item method takes its input as an object and casts it to
 * CatchTbEntity. It then picks the capture settings: those stored on the item task when IsTask is
 * set and the task is found, otherwise the entity's own. It gets a CatchEntity from a Get*Entity
 * fetcher that retries or falls back, and hands the result to SaveItemInfo. SaveItemInfoNew
 * filters configured keywords out of a fetched entity, builds images, properties and SKUs, and
 * saves them through the item services. Failures are logged and counted in the shared
 * catchFailedCount and catchCategoryFailedCount fields rather than thrown.
 */
using CatchUtil;
using CatchUtil.Entity;
using Common;
using CommonControl;
using GetShopUrlUtil;
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using PDDSDK.Response;
using garnoro.common;
using garnoro.entity;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace garnoro.service
{
    public partial class ItemListMainService
    {
        /// <summary>
        /// Returns an empty string when the item is saved and a non-empty message otherwise.
        /// Keyword rejection and the two early checks after SaveItem return before anything is
        /// written through GetItemService. Property and SKU failures, and image-handling failures,
        /// are only logged, so the item can still be saved with partial data. Any other exception
        /// becomes the generic failure message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string SaveItemInfoNew(CatchEntity catchEntity, CatchCommonEntity commonEntity, CatchInfo catchInfo, CatchSetEntity catchSetEntity)
        {
            // Collects the pieces built below (ItemInfo, Skus, Properties). They are serialized
            // and saved only at the end.
            ItemInfoEntity itemEntity = new ItemInfoEntity();
            try
            {
                // Later steps use the entity that StripSpecialCharacters returns, not the one
                // passed in.
                catchEntity = StripSpecialCharacters(catchEntity);
                string keyWords = GetKeyWords();
                // Filtering runs whenever the list is not empty, so a setting with a single
                // keyword and no comma is also used. Empty entries from doubled or
                // trailing commas are skipped below.
                if (!string.IsNullOrEmpty(keyWords))
                {
                    // Example: "red,,blue," splits into "red", "", "blue" and "". The two empty
                    // entries are skipped by the check below.
                    string[] keys = keyWords.Split(',');
                    // When true, each matched keyword is stripped and processing continues. When
                    // false, the first match anywhere rejects the whole item with a field-specific
                    // message.
                    bool isReplaceAllKeyWord = catchSetEntity.RemoveAndCatchValue;
                    string[] array = keys;
                    foreach (string key in array)
                    {
                        if (string.IsNullOrEmpty(key))
                        {
                            continue;
                        }
                        // Contains and Replace are ordinal and case-sensitive, so "Red" does not
                        // match the keyword "red".
                        if (catchEntity.goodsName.Contains(key))
                        {
                            if (isReplaceAllKeyWord)
                            {
                                catchEntity.goodsName = catchEntity.goodsName.Replace(key, "");
                            }
                            else
                            {
                                CommonUtil.Log.WriteLog("商品名称包含关键词<" + key + ">，已被过滤,onlinekey：" + catchEntity.onlinekey);
                                return "过滤商品名称关键词出错";
                            }
                        }
                        // goodsContent may be null or empty, so it is checked first. An empty
                        // description cannot contain a non-empty keyword anyway.
                        if (!string.IsNullOrEmpty(catchEntity.goodsContent) && catchEntity.goodsContent.Contains(key))
                        {
                            if (isReplaceAllKeyWord)
                            {
                                catchEntity.goodsContent = catchEntity.goodsContent.Replace(key, "");
                            }
                            else
                            {
                                CommonUtil.Log.WriteLog("商品详情包含关键词<" + key + ">，已被过滤,onlinekey：" + catchEntity.onlinekey);
                                return "过滤商品详情关键词出错";
                            }
                        }
                        if (catchEntity.propList != null)
                        {
                            foreach (CatchProp prop in catchEntity.propList)
                            {
                                // A match in either the name or the value counts. In replace mode
                                // both strings are passed to Replace, which leaves the one without
                                // the keyword unchanged.
                                if (prop.Name.Contains(key) || prop.Value.Contains(key))
                                {
                                    if (isReplaceAllKeyWord)
                                    {
                                        prop.Name = prop.Name.Replace(key, "");
                                        prop.Value = prop.Value.Replace(key, "");
                                    }
                                    else
                                    {
                                        CommonUtil.Log.WriteLog("商品属性包含关键词<" + key + ">，已被过滤,onlinekey：" + catchEntity.onlinekey);
                                        return "过滤商品属性关键词出错";
                                    }
                                }
                            }
                        }
                        if (catchEntity.SkuPropertyDic != null)
                        {
                            foreach (string text in catchEntity.SkuPropertyDic.Keys)
                            {
                                // Runs backwards so that RemoveAt(i) shifts only entries that have
                                // already been visited. Example: for [S, key, M], i=2 keeps M, i=1
                                // removes key, and i=0 still sees S.
                                for (int i = catchEntity.SkuPropertyDic[text].Count - 1; i > -1; i--)
                                {
                                    // A value equal to the keyword is removed from the list
                                    // entirely. A value that only contains it, checked next, keeps
                                    // its remaining text instead.
                                    if (catchEntity.SkuPropertyDic[text][i] == key)
                                    {
                                        if (isReplaceAllKeyWord)
                                        {
                                            catchEntity.SkuPropertyDic[text].RemoveAt(i);
                                            // Skips the Contains check, because index i now holds
                                            // the entry that followed the removed one, and that
                                            // entry has already been checked.
                                            continue;
                                        }
                                        CommonUtil.Log.WriteLog("商品属性包含关键词" + key + "，已被过滤,onlinekey：" + catchEntity.onlinekey);
                                        return "过滤商品规格属性关键词出错";
                                    }
                                    if (catchEntity.SkuPropertyDic[text][i].Contains(key))
                                    {
                                        if (isReplaceAllKeyWord)
                                        {
                                            catchEntity.SkuPropertyDic[text][i] = catchEntity.SkuPropertyDic[text][i].Replace(key, "");
                                        }
                                        else
                                        {
                                            CommonUtil.Log.WriteLog("商品属性包含关键词<" + key + ">，已被过滤,onlinekey：" + catchEntity.onlinekey);
                                            return "过滤商品规格属性关键词出错";
                                        }
                                    }
                                }
                            }
                            // Because this block sits inside the SkuPropertyDic null check, SKU
                            // specs and property pictures are filtered only when SkuPropertyDic is
                            // present.
                            if (catchEntity.skuList != null)
                            {
                                foreach (CatchSku cSku in catchEntity.skuList)
                                {
                                    if (cSku.Specs.Contains(key))
                                    {
                                        if (isReplaceAllKeyWord)
                                        {
                                            cSku.Specs = cSku.Specs.Replace(key, "");
                                        }
                                        else
                                        {
                                            CommonUtil.Log.WriteLog("商品属性包含关键词<" + key + ">，已被过滤,onlinekey：" + catchEntity.onlinekey);
                                            return "过滤商品规格属性关键词出错";
                                        }
                                    }
                                }
                            }
                            // Dictionary keys cannot be renamed in place, so a new dictionary is
                            // built with the cleaned keys and then replaces PropertyPicDic. If two
                            // keys become equal after stripping, the later one's picture
                            // overwrites the earlier one. Example: keys "redX" and "red" with
                            // keyword "X" both become "red".
                            Dictionary<string, string> dic = new Dictionary<string, string>();
                            foreach (string key2 in catchEntity.PropertyPicDic.Keys)
                            {
                                string t = key2;
                                if (t.Contains(key))
                                {
                                    if (isReplaceAllKeyWord)
                                    {
                                        t = t.Replace(key, "");
                                    }
                                    else
                                    {
                                        CommonUtil.Log.WriteLog("商品属性包含关键词<" + key + ">，已被过滤,onlinekey：" + catchEntity.onlinekey);
                                        return "过滤商品规格属性关键词出错";
                                    }
                                }
                                dic[t] = catchEntity.PropertyPicDic[key2];
                            }
                            catchEntity.PropertyPicDic = dic;
                        }
                    }
                }
                // Defaults used when SaveItem yields no category rule or no SKU rule: a price
                // range ratio of 0 and a spec limit of 0.
                decimal NoGoodsPriceRangeRatio = 0m;
                int SpecNumLimit = 0;
                GetCatRuleResponse rule = null;
                string s = "";
                // SaveItem returns the base item info and reports, through its out parameters, the
                // category rule and a status string that is compared below.
                itemEntity.ItemInfo = SaveItem(catchEntity, commonEntity, catchInfo, catchSetEntity, out rule, out s);
                // A failed category match is counted both as a category failure and as a general
                // capture failure.
                if (s == "商品自动匹配类目失败")
                {
                    catchCategoryFailedCount++;
                    catchFailedCount++;
                    return "商品自动匹配类目失败";
                }
                if (itemEntity.ItemInfo == null)
                {
                    return "保存基础信息失败，抓取失败";
                }
                if (rule != null && rule.GoodsSkuRule != null)
                {
                    // The rule's values pass through DataConvert before they are used as the SKU
                    // price ratio and the spec count limit.
                    NoGoodsPriceRangeRatio = CommonUtil.DataConvert.ToDecimal(rule.GoodsSkuRule.PriceRangeRatio);
                    SpecNumLimit = CommonUtil.DataConvert.ToInt(rule.GoodsSkuRule.SpecNumLimit);
                }
                IList<ItemImg> imgs = null;
                IList<ItemImg> propertyPics = null;
                // SaveItemImg fills the general image list and the property picture list for this
                // shop.
                SaveItemImg(catchEntity, commonEntity.ShopId, out imgs, out propertyPics, catchSetEntity);
                // Union appends the property pictures after the general images and drops any item
                // equal to an earlier one.
                imgs = imgs.Union(propertyPics).ToList();
                // The first image of Type 0 becomes the item's main image. When there is none, the
                // Image_url that SaveItem set is kept.
                ItemImg imgMainByType = imgs.FirstOrDefault((ItemImg P) => P.Type == 0);
                if (imgMainByType != null)
                {
                    itemEntity.ItemInfo.Image_url = imgMainByType.ImgPath;
                }
                string catid = itemEntity.ItemInfo.CatId;
                // The value "NotSet" turns off the spec-splitting step below, whatever the spec
                // count.
                string skuRuleLimit = catchSetEntity.SkuNumLimitSet;
                IList<ItemPropertyInfo> resultProperties = null;
                IList<ItemPropertyInfo> properties = null;
                Dictionary<string, IList<ItemPropertyInfo>> dicNoRuleProperties = new Dictionary<string, IList<ItemPropertyInfo>>();
                List<IList<ItemPropertyInfo>> listNoRuleProperties = new List<IList<ItemPropertyInfo>>();
                bool isSpecDroup = false;
                // Failures here are only logged. listNoRuleProperties can then be empty or
                // incomplete, and resultProperties can stay null.
                try
                {
                    properties = GetItemProperty(catchEntity, commonEntity, itemEntity.ItemInfo.GoodsName, catid, catchSetEntity);
                    IList<ItemPropertyInfo> specProperties = GetSpecProperty(catchEntity, commonEntity, catchSetEntity, catid, out isSpecDroup, itemEntity.ItemInfo.FirstCname, rule);
                    // Splitting happens only when there are more spec properties than the rule
                    // allows. Example: with no rule, SpecNumLimit is 0, so any non-empty spec list
                    // with a setting other than "NotSet" goes through RecursionProperty with limit
                    // 0.
                    if (specProperties.Count > SpecNumLimit && skuRuleLimit != "NotSet")
                    {
                        IList<ItemPropertyInfo> resultProperties2 = new List<ItemPropertyInfo>();
                        // RecursionProperty returns groups of properties, and these are flattened
                        // back into one list in key enumeration order.
                        Dictionary<string, IList<ItemPropertyInfo>> dicProperty = RecursionProperty(specProperties, SpecNumLimit);
                        foreach (string key3 in dicProperty.Keys)
                        {
                            foreach (ItemPropertyInfo property in dicProperty[key3])
                            {
                                resultProperties2.Add(property);
                            }
                        }
                        resultProperties = resultProperties2;
                    }
                    else
                    {
                        resultProperties = specProperties;
                    }
                    // Groups the spec properties by Property_name, one list per name. This grouped
                    // form is what SaveSku receives.
                    foreach (ItemPropertyInfo property2 in resultProperties)
                    {
                        Thread.Sleep(1);
                        if (dicNoRuleProperties.Keys.Contains(property2.Property_name))
                        {
                            dicNoRuleProperties[property2.Property_name].Add(property2);
                            continue;
                        }
                        IList<ItemPropertyInfo> pList = new List<ItemPropertyInfo>();
                        pList.Add(property2);
                        dicNoRuleProperties.Add(property2.Property_name, pList);
                    }
                    foreach (string key2 in dicNoRuleProperties.Keys)
                    {
                        listNoRuleProperties.Add(dicNoRuleProperties[key2]);
                    }
                }
                catch (Exception ex)
                {
                    CommonUtil.Log.WriteLog(ex);
                }
                try
                {
                    // The SKUs are built from the grouped spec properties, the rule's price range
                    // ratio and the merged image list.
                    itemEntity.Skus = SaveSku(catchEntity, catchSetEntity, listNoRuleProperties, NoGoodsPriceRangeRatio, catchInfo, commonEntity, itemEntity.ItemInfo, imgs);
                    foreach (ItemPropertyInfo resultProperty in resultProperties)
                    {
                        // The maximum length of a spec value is 18 when GetSpecProperty reported
                        // isSpecDroup. Otherwise it is the SpecNum setting converted with ToInt.
                        int length = 30;
                        if (isSpecDroup)
                        {
                            length = 18;
                        }
                        else
                        {
                            length = CommonUtil.DataConvert.ToInt(catchSetEntity.SpecNum);
                        }
                        // Only values longer than the limit are shortened, and they are shortened
                        // through SubString with the capture settings.
                        if (resultProperty.Property_value.Length > length)
                        {
                            resultProperty.Property_value = SubString(catchSetEntity, resultProperty.Property_value, length);
                        }
                    }
                    // The ordinary item properties are appended after the spec properties, so
                    // itemEntity.Properties holds both kinds in one list.
                    if (properties != null && properties.Count > 0)
                    {
                        foreach (ItemPropertyInfo property3 in properties)
                        {
                            Thread.Sleep(1);
                            resultProperties.Add(property3);
                        }
                    }
                    itemEntity.Properties = resultProperties;
                }
                catch (Exception ex2)
                {
                    CommonUtil.Log.WriteLog("处理sku出错:" + ex2);
                }
                IList<ItemImg> imgsNew = null;
                try
                {
                    // HandleAllImgs returns a message to log and the processed image list. The
                    // list replaces imgs only when the call does not throw; otherwise the earlier
                    // merged list is used.
                    string ss = HandleAllImgs(imgs, itemEntity.Properties, itemEntity.Skus, commonEntity.ShopId, out imgsNew);
                    if (!string.IsNullOrEmpty(ss))
                    {
                        CommonUtil.Log.WriteLog(ss);
                    }
                    imgs = imgsNew;
                }
                catch (Exception ex3)
                {
                    CommonUtil.Log.WriteLog("上传图片出错:" + ex3);
                }
                IList<string> DetailImgs = new List<string>();
                IList<string> SliderImgs = new List<string>();
                // Type 1 images go to the carousel and Type 2 images to the detail gallery. Type 0
                // and any other type, as well as entries with empty paths, are left out.
                foreach (ItemImg img in imgs)
                {
                    if (img.Type == 1)
                    {
                        if (!string.IsNullOrEmpty(img.ImgPath))
                        {
                            SliderImgs.Add(img.ImgPath);
                        }
                    }
                    else if (img.Type == 2 && !string.IsNullOrEmpty(img.ImgPath))
                    {
                        DetailImgs.Add(img.ImgPath);
                    }
                }
                // Both galleries are stored as JSON arrays of paths. An empty list is serialized
                // as "[]".
                itemEntity.ItemInfo.Detail_gallery = JsonConvert.SerializeObject(DetailImgs);
                itemEntity.ItemInfo.Carousel_gallery = JsonConvert.SerializeObject(SliderImgs);
                // The item is saved first because its Id is needed to store the SKUs and
                // properties.
                garnoro.entity.Item item = GetItemService().SaveItem(itemEntity.ItemInfo);
                // If the SKU or property step failed, these fields can still be null, and they are
                // then serialized as "null".
                string itemSku = JsonConvert.SerializeObject(itemEntity.Skus);
                string itemProperties = JsonConvert.SerializeObject(itemEntity.Properties);
                SaveItemSkuAndProperty(commonEntity.ShopId, item.Id, itemSku, itemProperties);
                // Only for this source site, and only when task processing is enabled, is the
                // matching task (looked up by ProductId) marked as successful.
                if (catchInfo.SysId == (int)CatchSysidEnum.淘宝 && catchSetEntity.IsStartTask)
                {
                    ItemTask itemTask = GetItemTaskService().GetItemTask(catchInfo.ProductId);
                    if (itemTask != null)
                    {
                        itemTask.IsSucess = true;
                        GetItemTaskService().SaveItemTask(itemTask);
                    }
                }
            }
            catch (Exception ex4)
            {
                CommonUtil.Log.WriteLog("保存商品信息失败，" + ex4);
                // Any uncaught exception from the steps above, including a failure inside the save
                // calls, ends here as a generic failure message.
                return "保存商品信息失败，抓取失败";
            }
            return "";
        }

        /// <summary>
        /// Handles one product from the first site: it resolves the settings, fetches through the
        /// API path and saves. Every failure path logs an entry and increments catchFailedCount.
        /// The elapsed time is logged even when the capture fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CatchTaobaoItem(object o)
        {
            DateTime startTime = DateTime.Now;
            CatchTbEntity entity = o as CatchTbEntity;
            try
            {
                if (entity != null)
                {
                    CatchInfo catchInfo = entity.CatchInfo;
                    CatchEntity catchEntity = null;
                    CatchCommonEntity catchCommonEntity = null;
                    CatchSetEntity catchSetEntity = entity.CatchSetEntity;
                    if (entity.IsTask)
                    {
                        // Settings stored as JSON on the item task take precedence when IsTask is
                        // set. The entity's CommonEntity is used when there is no task or the JSON
                        // deserializes to null.
                        ItemTask itemTask = GetItemTaskService().GetItemTask(catchInfo.ProductId);
                        if (itemTask != null)
                        {
                            catchCommonEntity = JsonConvert.DeserializeObject<CatchCommonEntity>(itemTask.CatchSetData);
                        }
                    }
                    if (catchCommonEntity == null)
                    {
                        catchCommonEntity = entity.CommonEntity;
                    }
                    // catchEntity has not been assigned yet, so this fetch always runs.
                    if (catchEntity == null || string.IsNullOrEmpty(catchEntity.goodsName))
                    {
                        catchEntity = GetTaobaoEntityByApi(catchInfo);
                    }
                    if (catchEntity != null && !string.IsNullOrEmpty(catchEntity.goodsName))
                    {
                        // The return value of SaveItemInfo is not checked here.
                        SaveItemInfo(catchEntity, catchCommonEntity, catchInfo, catchSetEntity);
                    }
                    else
                    {
                        CommonUtil.Log.WriteLog("抓取失败：" + catchInfo.Url);
                        catchFailedCount++;
                    }
                }
                else
                {
                    CommonUtil.Log.WriteLog("抓取淘宝失败");
                    catchFailedCount++;
                }
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog("抓取淘宝失败，" + ex);
                catchFailedCount++;
            }
            // The product id in the timing log is blank when the input was not a CatchTbEntity or
            // had no CatchInfo.
            string productId = (entity != null && entity.CatchInfo != null) ? entity.CatchInfo.ProductId : "";
            CommonUtil.Log.WriteLog(productId + "耗时：" + (DateTime.Now - startTime).TotalSeconds + " 秒");
        }

        /// <summary>
        /// Tries several fetch paths in turn and stops at the first entity with a non-empty
        /// goodsName. Order: the web fetch; then the API directly if the API was switched on within
        /// the last 10 minutes; then CatchTaobao.Catch and a second web fetch. Inside the login
        /// lock, it uses the API if a login happened within 10 minutes and the cookie file exists;
        /// otherwise it logs in, waits 3 seconds and retries Catch, the web fetch and the API.
        /// Exceptions are logged, and whatever was fetched so far is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private CatchEntity GetTaobaoEntity(CatchInfo catchInfo)
        {
            CatchEntity catchEntity = null;
            try
            {
                catchEntity = CatchTaobaoByWeb.CatchTaobaoEntity(catchInfo.ProductId);
                if (catchEntity == null || string.IsNullOrEmpty(catchEntity.goodsName))
                {
                    DateTime dateTime = CommonUtil.DataConvert.ToDateTime(ConfigUtil.GetUserConfig("USENumFourAPI", "Time"));
                    // Example: if the stored time is 10:00, a call at 10:05 goes straight to the
                    // API, while a call at 10:12 tries the other paths first.
                    if (DateTime.Now < dateTime.AddMinutes(10.0))
                    {
                        return CatchTaobaoByApi(catchInfo.ProductId, catchInfo.Mallid);
                    }
                    catchEntity = CatchTaobao.Catch(catchInfo.ProductId, CatchSetEntityUtil.GetCatchSetEntity().useTBPCPrice);
                    if (catchEntity == null || string.IsNullOrEmpty(catchEntity.goodsName))
                    {
                        catchEntity = CatchTaobaoByWeb.CatchTaobaoEntity(catchInfo.ProductId);
                    }
                    if (catchEntity != null && !string.IsNullOrEmpty(catchEntity.goodsName))
                    {
                        return catchEntity;
                    }
                    // Serializes the login check and the login itself, so concurrent fetches that
                    // all failed do not each log in at once.
                    lock (taobaoLoginLock)
                    {
                        DateTime dateTime2 = CommonUtil.DataConvert.ToDateTime(ConfigUtil.GetUserConfig("LoginTB", "Time"));
                        string val = CommonUtil.AppConfig.CurrentDomainDirectory + "\\tbcookie.txt";
                        if (DateTime.Now < dateTime2.AddMinutes(10.0) && File.Exists(val))
                        {
                            // Recording this time makes other fetches within the next 10 minutes
                            // skip directly to the API at the earlier check.
                            ConfigUtil.SaveUserConfig("USENumFourAPI", "Time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                            return CatchTaobaoByApi(catchInfo.ProductId, catchInfo.Mallid);
                        }
                        CatchTaobao.LoginTBWeb();
                        ConfigUtil.SaveUserConfig("LoginTB", "Time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        // A fixed 3-second wait after logging in, before the page fetch is
                        // retried.
                        Thread.Sleep(3000);
                        catchEntity = CatchTaobao.Catch(catchInfo.ProductId, CatchSetEntityUtil.GetCatchSetEntity().useTBPCPrice);
                        if (catchEntity == null || string.IsNullOrEmpty(catchEntity.goodsName))
                        {
                            catchEntity = CatchTaobaoByWeb.CatchTaobaoEntity(catchInfo.ProductId);
                        }
                        if (catchEntity == null || string.IsNullOrEmpty(catchEntity.goodsName))
                        {
                            catchEntity = CatchTaobaoByApi(catchInfo.ProductId, catchInfo.Mallid);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog("抓取失败" + catchInfo.ProductId + ex);
            }
            return catchEntity;
        }
        /// <summary>
        /// Uses only the API path. Any exception is logged and turns into a null result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private CatchEntity GetTaobaoEntityByApi(CatchInfo catchInfo)
        {
            CatchEntity catchEntity = null;
            try
            {
                catchEntity = CatchTaobaoByApi(catchInfo.ProductId, catchInfo.Mallid);
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog(ex);
            }
            return catchEntity;
        }

        /// <summary>
        /// Calls itself again while the result is null, has no name or has a zero price, up to
        /// count 5. With the default count of 0 that makes at most six calls, 50 ms apart, with
        /// pending window messages processed between them. After the last attempt the result is
        /// returned as it is, even if it is null or incomplete. The isHas3C setting is read again
        /// on each attempt.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private CatchEntity CatchTaobaoByApi(string productId, string mallid, int count = 0)
        {
            CatchEntity result = null;

            bool isHas3C = CommonUtil.DataConvert.ToBoolean(ConfigUtil.GetUserConfig("isHas3C", "has3C"));
            result = CatchTaobaoBySXK.CatchTaobaoEntityBySXK(productId, 4, mallid, isHas3C);
            if (result == null || string.IsNullOrEmpty(result.goodsName) || CommonUtil.DataConvert.ToDouble(result.price) == 0.0)
            {
                if (count < 5)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                    count++;
                    return CatchTaobaoByApi(productId, mallid, count);
                }
            }
            return result;
        }

        /// <summary>
        /// Handles one product from the second site in the same way as CatchTaobaoItem, using
        /// Get1688Entity as the fetcher.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Catch1688Item(object o)
        {
            DateTime startTime = DateTime.Now;
            CatchTbEntity entity = o as CatchTbEntity;
            try
            {
                if (entity != null)
                {
                    CatchInfo catchInfo = entity.CatchInfo;
                    CatchEntity catchEntity = null;
                    CatchCommonEntity catchCommonEntity = null;
                    CatchSetEntity catchSetEntity = entity.CatchSetEntity;
                    if (entity.IsTask)
                    {
                        ItemTask itemTask = GetItemTaskService().GetItemTask(catchInfo.ProductId);
                        if (itemTask != null)
                        {
                            catchCommonEntity = JsonConvert.DeserializeObject<CatchCommonEntity>(itemTask.CatchSetData);
                        }
                    }
                    if (catchCommonEntity == null)
                    {
                        catchCommonEntity = entity.CommonEntity;
                    }
                    // catchEntity is still null at this point, so Get1688Entity is always called.
                    if (catchEntity == null || string.IsNullOrEmpty(catchEntity.goodsName))
                    {
                        catchEntity = Get1688Entity(catchInfo);

                    }
                    if (catchEntity != null && !string.IsNullOrEmpty(catchEntity.goodsName))
                    {
                        SaveItemInfo(catchEntity, catchCommonEntity, catchInfo, catchSetEntity);
                    }
                    else
                    {
                        CommonUtil.Log.WriteLog("抓取失败：" + catchInfo.Url);
                        catchFailedCount++;
                    }
                }
                else
                {
                    CommonUtil.Log.WriteLog("抓取1688失败");
                    catchFailedCount++;
                }
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog("抓取1688失败，" + ex);
                catchFailedCount++;
            }
            // The elapsed time is logged after success and failure alike.
            string productId = (entity != null && entity.CatchInfo != null) ? entity.CatchInfo.ProductId : "";
            CommonUtil.Log.WriteLog(productId + "耗时：" + (DateTime.Now - startTime).TotalSeconds + " 秒");
        }
        /// <summary>
        /// Fetches once, then refetches every 500 ms until the entity has a goodsName, for at most
        /// 10 further calls. The last result is returned even if it is null or has no name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private CatchEntity GetJDEntity(CatchInfo catchInfo)
        {
            int i = 0;
            CatchEntity catchEntity = CatchJD.Catch(catchInfo.ProductId);
            while (i < 10)
            {
                if (catchEntity != null)
                {
                    if (!string.IsNullOrEmpty(catchEntity.goodsName))
                    {
                        break;
                    }
                }
                catchEntity = CatchJD.Catch(catchInfo.ProductId);
                Application.DoEvents();
                Thread.Sleep(500);
                i++;
            }
            return catchEntity;
        }

        /// <summary>
        /// Here an entity is accepted only when it has a positive price and non-empty goodsContent;
        /// goodsName is not checked. Fallback order: the API call with 4, Get1688EntityV2, then the
        /// phone fetcher. The phone result is returned without validation, and if the phone fetcher
        /// throws, the first API call is repeated. Exceptions from the first two calls are not
        /// caught here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private CatchEntity Get1688Entity(CatchInfo catchInfo)
        {
            CatchEntity catchEntity = Catch1688.Catch1688EntityByAPISXK(catchInfo.ProductId, 4, catchInfo.Mallid);
            if (catchEntity == null || catchEntity.price <= 0.0m || string.IsNullOrEmpty(catchEntity.goodsContent))
            {
                catchEntity = Catch1688.Get1688EntityV2(catchInfo.ProductId, true);
                if (catchEntity == null || catchEntity.price <= 0.0m || string.IsNullOrEmpty(catchEntity.goodsContent))
                {
                    try
                    {
                        catchEntity = CatchUtil.Catch1688ByPhone.Get1688Entity(catchInfo.ProductId);
                    }
                    catch (Exception)
                    {
                        catchEntity = Catch1688.Catch1688EntityByAPISXK(catchInfo.ProductId, 4, catchInfo.Mallid);
                    }
                }
            }
            return catchEntity;
        }

        /// <summary>
        /// Passes the flag on to the progress display bar.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetProgressBarTopMost(bool topMost)
        {
            TmpDefaultDisplayBar.SetProgressBarTopMost(topMost);
        }
        /// <summary>
        /// Same retry pattern as GetJDEntity: one fetch plus up to 10 refetches, 500 ms apart,
        /// until goodsName is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private CatchEntity GetWDEntity(CatchInfo catchInfo)
        {
            int i = 0;
            CatchEntity catchEntity = CatchWD.GetWDEntity(catchInfo.ProductId);
            while (i < 10)
            {
                if (catchEntity != null)
                {
                    if (!string.IsNullOrEmpty(catchEntity.goodsName))
                    {
                        break;
                    }
                }
                catchEntity = CatchWD.GetWDEntity(catchInfo.ProductId);
                Application.DoEvents();
                Thread.Sleep(500);
                i++;
            }
            return catchEntity;
        }

        /// <summary>
        /// Same retry pattern, but the fetcher is keyed by the page Url instead of ProductId.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private CatchEntity Get17ZWDEntity(CatchInfo catchInfo)
        {
            int i = 0;
            CatchEntity catchEntity = Catch17ZWD.Get17ZWDEntity(catchInfo.Url);
            while (i < 10)
            {
                if (catchEntity != null)
                {
                    if (!string.IsNullOrEmpty(catchEntity.goodsName))
                    {
                        break;
                    }
                }
                catchEntity = Catch17ZWD.Get17ZWDEntity(catchInfo.Url);
                Application.DoEvents();
                Thread.Sleep(500);
                i++;
            }
            return catchEntity;
        }
        /// <summary>
        /// Same retry pattern, using GetVVICEntity02 with the ProductId.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private CatchEntity GetVVICEntity(CatchInfo catchInfo)
        {
            int i = 0;
            CatchEntity catchEntity = CatchVVIC.GetVVICEntity02(catchInfo.ProductId);
            while (i < 10)
            {
                if (catchEntity != null)
                {
                    if (!string.IsNullOrEmpty(catchEntity.goodsName))
                    {
                        break;
                    }
                }
                catchEntity = CatchVVIC.GetVVICEntity02(catchInfo.ProductId);
                Application.DoEvents();
                Thread.Sleep(500);
                i++;
            }
            return catchEntity;
        }

        /// <summary>
        /// Same retry pattern as the other fetchers: at most 11 calls before the last result is
        /// returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private CatchEntity GetWSYEntity(CatchInfo catchInfo)
        {
            int i = 0;
            CatchEntity catchEntity = CatchWSY.GetWSYEntity(catchInfo.ProductId);
            while (i < 10)
            {
                if (catchEntity != null)
                {
                    if (!string.IsNullOrEmpty(catchEntity.goodsName))
                    {
                        break;
                    }
                }
                catchEntity = CatchWSY.GetWSYEntity(catchInfo.ProductId);
                Application.DoEvents();
                Thread.Sleep(500);
                i++;
            }
            return catchEntity;
        }

        /// <summary>
        /// Same retry pattern as the other fetchers, keyed by ProductId.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private CatchEntity Get517xzEntity(CatchInfo catchInfo)
        {
            int i = 0;
            CatchEntity catchEntity = Catch517xz.Get517xzEntity(catchInfo.ProductId);
            while (i < 10)
            {
                if (catchEntity != null)
                {
                    if (!string.IsNullOrEmpty(catchEntity.goodsName))
                    {
                        break;
                    }
                }
                catchEntity = Catch517xz.Get517xzEntity(catchInfo.ProductId);
                Application.DoEvents();
                Thread.Sleep(500);
                i++;
            }
            return catchEntity;
        }
        /// <summary>
        /// Makes up to 11 fetches, then 3 more whose exceptions are logged instead of propagated,
        /// then falls back to the SXK fetch with 4 and the mall id. Exceptions from the first loop
        /// are not caught here. Example: if every ordinary fetch returns an entity without a name,
        /// GetDYEntity is called 14 times before the fallback runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private CatchEntity GetDYEntity(CatchInfo catchInfo)
        {
            int i = 0;
            CatchEntity catchEntity = CatchDY.GetDYEntity(catchInfo.ProductId);
            while (i < 10)
            {
                if (catchEntity != null)
                {
                    if (!string.IsNullOrEmpty(catchEntity.goodsName))
                    {
                        break;
                    }
                }
                catchEntity = CatchDY.GetDYEntity(catchInfo.ProductId);
                Application.DoEvents();
                Thread.Sleep(500);
                i++;
            }
            // Resets the counter so the second loop gets its own three attempts.
            i = 0;
            try
            {
                while (i < 3)
                {
                    if (catchEntity != null)
                    {
                        if (!string.IsNullOrEmpty(catchEntity.goodsName))
                        {
                            break;
                        }
                    }
                    catchEntity = CatchDY.GetDYEntity(catchInfo.ProductId);
                    Application.DoEvents();
                    Thread.Sleep(500);
                    i++;
                }
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog("DY错误" + ex);
            }
            //获取失败
            if (catchEntity == null || string.IsNullOrEmpty(catchEntity.goodsName))
            {
                // Reached when neither loop produced a named entity, including the case where the
                // second loop threw before it succeeded.
                catchEntity = CatchDYBySXK.CatchDyEntityBySXK(catchInfo.ProductId, 4, catchInfo.Mallid);
            }
            return catchEntity;
        }
    }
}
