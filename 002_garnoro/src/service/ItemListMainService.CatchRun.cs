/*
 * Turns pasted text into a list of URLs, trims grouped item properties down to a count, and runs a
 * batch fetch of product pages from several sites with a progress bar and a closing summary. Catch
 * is the entry point: it resets the shared counters and the progress bar, then calls CatchItem on
 * the same thread. CatchItem sends Taobao-enum and SysId 3 items to capped background tasks and
 * fetches the other SysId values one at a time through site getters and SaveItemInfo. While the
 * run is going, the shared counters and catchStopMessage decide the final message. SaveTask stores
 * per-item settings as JSON, and SyncCatchItem reads them back before fetching and saving one
 * item.
 */
namespace garnoro.service
{
    using garnoro;
    using garnoro.entity;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    public partial class ItemListMainService
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<string> GetUrlList(string urlStr)
        {
            List<string> list = new List<string>();
            if (!string.IsNullOrEmpty(urlStr))
            {
                string[] strArray = urlStr.Split(new string[] { ",", " ", "\n", "https://", "http://" }, StringSplitOptions.None);
                if ((strArray == null) || (strArray.Length == 0))
                {
                    return null;
                }
                for (int i = 0; i < strArray.Length; i++)
                {
                    string url = strArray[i].Trim();
                    if (!string.IsNullOrEmpty(url))
                    {
                        url = url.Replace(" ", "");
                        // The scheme strings were separators, so no piece can still contain one.
                        // This prefix is therefore added to every piece, and an https link comes
                        // back as http.
                        if (!url.Contains("http://") && !url.Contains("https://"))
                        {
                            url = "http://" + url;
                        }
                        // The pattern is not anchored, so Match succeeds when any part of the
                        // prefixed piece fits it. The Regex is built again for each piece.
                        Regex regex = new Regex(@"((([A-Za-z]{3,9}:(?:\/\/)?)(?:[-;:&=\+\$,\w]+@)?[A-Za-z0-9.-]+|(?:www.|[-;:&=\+\$,\w]+@)[A-Za-z0-9.-]+)((?:\/[\+~%\/.\w-_]*)?\??(?:[-\+=&;%@.\w_]*)#?(?:[\w]*))?)");
                        if (regex.Match(url).Success)
                        {
                            list.Add(url);
                        }
                    }
                }
            }
            return list;
        }


        /// <summary>
        /// Groups the entries by Property_name, keeping input order inside each group, then hands
        /// the dictionary to Recursion, which trims the groups in place. If the total is already at
        /// or below numLimit, nothing is removed. A null Property_name throws from ContainsKey.
        /// Groups emptied by trimming keep their key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Dictionary<string, IList<ItemPropertyInfo>> RecursionProperty(IList<ItemPropertyInfo> itemProperties, int numLimit)
        {
            Dictionary<string, IList<ItemPropertyInfo>> dictionary;

            dictionary = new Dictionary<string, IList<ItemPropertyInfo>>();

            foreach (ItemPropertyInfo info in itemProperties)
            {
                if (dictionary.ContainsKey(info.Property_name))
                {
                    dictionary[info.Property_name].Add(info);
                }
                else
                {
                    IList<ItemPropertyInfo> list2 = new List<ItemPropertyInfo>();
                    list2.Add(info);
                    dictionary.Add(info.Property_name, list2);
                }
            }
            Recursion(dictionary, numLimit, "");
            return dictionary;
        }

        /// <summary>
        /// Each call removes one entry from the front of a group, then recurses until the total
        /// across all groups equals numLimit. The current key's group loses an entry when it is
        /// larger than all other groups combined, or when no other key exists. Otherwise lastname,
        /// the last other key with entries in enumeration order, loses one. With limit 2, A(3) and B(1) become
        /// A(2) and B(1), then A(1) and B(1).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Recursion(Dictionary<string, IList<ItemPropertyInfo>> dic, int numLimit, string lastname)
        {
            int num = 0;
            int count;
            string str3 = string.Empty;

            // Only the first key in enumeration order ever acts. Its iteration either returns, or
            // removes one entry and recurses. When that call returns, the total already equals
            // numLimit, so the next key returns at once. Call depth grows by one for each entry
            // removed.
            foreach (string str in dic.Keys)
            {
                // count is recomputed as the total across all groups, so it is the same figure in
                // every iteration of the outer loop.
                count = 0;
                foreach (string str2 in dic.Keys)
                {
                    count += dic[str2].Count;
                    if ((str != str2) && (dic[str2].Count > 0))
                    {
                        // This replaces the passed lastname whenever another key with entries
                        // exists, so the argument only counts when no other key has entries.
                        lastname = str2;
                    }
                }
                num = dic[str].Count;
                str3 = str;
                if (count >= numLimit)
                {
                    if (count == numLimit)
                    {
                        return;
                    }
                    // num3 is the number of entries in all other groups. With limit 3, A(2) and
                    // B(3) give num 2 and num3 3, so B loses one. Then A(2) and B(2) give 2, which
                    // is not above 2, so B loses again, leaving a total of 3.
                    int num3 = count - num;
                    if ((num > num3) || string.IsNullOrEmpty(lastname))
                    {
                        dic[str].RemoveAt(0);
                    }
                    else
                    {
                        dic[lastname].RemoveAt(0);
                    }
                    // The current key is passed down as lastname. It only matters in the next call
                    // if no other key has entries there.
                    Recursion(dic, numLimit, str3);
                }
            }
        }


        /// <summary>
        /// The counters and the progress bar are reset before CatchItem, which runs on this thread
        /// and waits for its queued tasks before returning. So the bar is closed and the message
        /// shown only once the whole batch is over. isTask and setEntity travel unchanged inside
        /// StartCatchEntity.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Catch(IList<CatchInfo> catchInfoList, CatchCommonEntity commonEntity, bool isTask, CatchSetEntity setEntity)
        {
            this.catchTotalCount = catchInfoList.Count;
            this.TmpDefaultDisplayBar.InitProgressBarView(this.catchTotalCount);
            this.catchSavedCount = 0;
            this.catchCurrentIndex = 0;
            this.catchFailedCount = 0;
            this.catchCategoryFailedCount = 0;
            this.catchKeywordFilteredCount = 0;
            StartCatchEntity obj2 = new StartCatchEntity();
            obj2.CatchInfoList = catchInfoList;
            obj2.CommonEntity = commonEntity;
            obj2.IsTask = isTask;
            obj2.CatchSetEntity = setEntity;
            this.CatchItem(obj2);
            this.TmpDefaultDisplayBar.CloseProgressBar();
            // Plain success is shown when nothing was counted as failed or when catchSavedCount
            // reached the item count. Otherwise the failed figure is the item count minus
            // catchSavedCount.
            if ((this.catchFailedCount == 0) || (this.catchSavedCount == this.catchTotalCount))
            {
                MessageBox.Show("抓取成功！");
            }
            else
            {
                // str collects the bracketed detail: category-match failures and keyword-filtered
                // items, each added only when its count is above zero.
                string str = "";
                if (this.catchCategoryFailedCount > 0)
                {
                    str = str + this.catchCategoryFailedCount.ToString() + "条商品自动匹配类目失败，";
                }
                if (this.catchKeywordFilteredCount > 0)
                {
                    str = str + this.catchKeywordFilteredCount.ToString() + "条商品被过滤";
                }
                // Trim drops the full-width comma left when only the category part was added. With
                // 2 category failures and 0 filtered, the detail ends without a trailing comma.
                str = str.Trim(new char[] { '，' });
                // A non-empty catchStopMessage is appended on its own line under the counts.
                if (!string.IsNullOrEmpty(this.catchStopMessage))
                {
                    if (string.IsNullOrEmpty(str))
                    {
                        MessageBox.Show("抓取完成！其中" + this.catchSavedCount.ToString() + "条抓取成功," + (this.catchTotalCount - this.catchSavedCount).ToString() + "条抓取失败" + Environment.NewLine + this.catchStopMessage);
                    }
                    else
                    {
                        MessageBox.Show("抓取完成！其中" + this.catchSavedCount.ToString() + "条抓取成功," + (this.catchTotalCount - this.catchSavedCount).ToString() + "条抓取失败(包括" + str + ")" + Environment.NewLine + this.catchStopMessage);
                    }
                }
                else if (string.IsNullOrEmpty(str))
                {
                    MessageBox.Show("抓取完成！其中" + this.catchSavedCount.ToString() + "条抓取成功," + (this.catchTotalCount - this.catchSavedCount).ToString() + "条抓取失败");
                }
                else
                {
                    MessageBox.Show("抓取完成！其中" + this.catchSavedCount.ToString() + "条抓取成功," + (this.catchTotalCount - this.catchSavedCount).ToString() + "条抓取失败(包括" + str + ")");
                }
            }
        }

        /// <summary>
        /// Items with SysId 1 or 3 run as background tasks, at most num at a time. Other platforms
        /// are fetched one after another on this thread. Each failure, exceptions included, adds
        /// one to catchFailedCount.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CatchItem(object obj)
        {
            // catchStopMessage is cleared at the start of each run. While it stays empty,
            // Taobao-enum and SysId 3 items keep being queued.
            this.catchStopMessage = "";
            List<Task> list = new List<Task>();
            DateTime now = DateTime.Now;
            try
            {
                // obj must be a StartCatchEntity and its list a List<CatchInfo>. Otherwise a null
                // reference is raised inside this try, one failure is counted and no item is
                // fetched.
                StartCatchEntity entity = obj as StartCatchEntity;
                IList<CatchInfo> catchInfoList = entity.CatchInfoList;
                CatchCommonEntity commonEntity = entity.CommonEntity;
                CatchSetEntity catchSetEntity = entity.CatchSetEntity;
                // The configured ThreadCount is used only when it is from 1 to 5. Any other value
                // keeps the default of 5.
                int num = 5;
                int num2 = CommonUtil.DataConvert.ToInt(ConfigUtil.GetUserConfig("CatchSet", "ThreadCount"));
                if ((num2 > 0) && (num2 <= 5))
                {
                    num = CommonUtil.DataConvert.ToInt(num2);
                }
                bool flag = false;
                // flag is also handed to each Taobao task as IsGaoji.
                if ((catchInfoList as List<CatchInfo>).FindIndex(p => p.SysId == (int)CatchSysidEnum.淘宝 || p.SysId == 3) > -1 && commonEntity.Vession > 1)
                {
                    flag = true;
                }
                // Unless some item is a Taobao or 1688 link and Vession is above 1, the cap is forced to 3,
                // overriding the configured value.
                if (!flag)
                {
                    num = 3;
                }
                foreach (CatchInfo info2 in catchInfoList)
                {
                    try
                    {

                        // The text shows catchCurrentIndex + 1 of catchTotalCount, so it moves
                        // only when the index is advanced at the bottom of the loop.
                        this.TmpDefaultDisplayBar.RunProgressBar(this.catchCurrentIndex, "共" + this.catchTotalCount.ToString() + "条,正在抓取第" + (this.catchCurrentIndex + 1).ToString() + "条");

                        if (info2.SysId == (int)CatchSysidEnum.淘宝)
                        {
                            if (num < 1)
                            {
                                num = 1;
                            }
                            if (string.IsNullOrEmpty(this.catchStopMessage))
                            {
                                CatchTbEntity obj3 = new CatchTbEntity();
                                obj3.CatchInfo = info2;
                                obj3.CommonEntity = commonEntity;
                                obj3.IsGaoji = flag;
                                obj3.CatchSetEntity = catchSetEntity;
                                // Waits for a free slot by pruning the finished tasks from the list. DoEvents
                                // keeps the form's messages pumping because this loop runs on the
                                // caller's thread, and the 50 ms sleep keeps it from spinning.
                                while (list.Count >= num)
                                {
                                    list = list.FindAll(t => !t.IsCompleted);
                                    System.Windows.Forms.Application.DoEvents();
                                    System.Threading.Thread.Sleep(50);
                                }
                                Task item = Task.Factory.StartNew(new Action<object>(this.CatchTaobaoItem), obj3);
                                list.Add(item);


                                // continue skips the catchCurrentIndex increment at the bottom of the
                                // loop, so queued items do not advance it here.
                                continue;
                            }
                            // Once catchStopMessage is set, running tasks are awaited, every remaining
                            // item is counted as failed and the batch stops. With 10 items and
                            // catchCurrentIndex at 4, catchFailedCount grows by 7.
                            if ((list != null) && (list.Count > 0))
                            {
                                // Task.WaitAll blocks this thread, without pumping form messages,
                                // until the queued fetches finish, so their results are in before
                                // the remaining items are written off.
                                Task.WaitAll(list.ToArray());
                            }
                            this.catchFailedCount += ((this.catchTotalCount - this.catchCurrentIndex) + 1);
                            // Setting the index to the total and filling the bar marks the batch
                            // as finished before the loop is left.
                            this.catchCurrentIndex = this.catchTotalCount;
                            this.TmpDefaultDisplayBar.RunProgressBar(this.catchTotalCount, "共" + this.catchTotalCount.ToString() + "条,正在抓取第" + this.catchTotalCount.ToString() + "条");
                            break;
                        }
                        // Same queue-or-stop flow as the branch above, but with Catch1688Item as
                        // the worker and no IsGaoji.
                        if (info2.SysId == 3)
                        {
                            if (num < 1)
                            {
                                num = 1;
                            }
                            if (string.IsNullOrEmpty(this.catchStopMessage))
                            {
                                CatchTbEntity obj4 = new CatchTbEntity();
                                obj4.CatchInfo = info2;
                                obj4.CommonEntity = commonEntity;
                                obj4.CatchSetEntity = catchSetEntity;
                                while (list.Count >= num)
                                {
                                    list = list.FindAll(t => !t.IsCompleted);
                                    System.Windows.Forms.Application.DoEvents();
                                    System.Threading.Thread.Sleep(50);
                                }
                                Task task2 = Task.Factory.StartNew(new Action<object>(this.Catch1688Item), obj4);
                                list.Add(task2);
                            
                                continue;
                            }
                            if ((list != null) && (list.Count > 0))
                            {
                                Task.WaitAll(list.ToArray());
                            }
                            this.catchFailedCount += ((this.catchTotalCount - this.catchCurrentIndex) + 1);
                            this.catchCurrentIndex = this.catchTotalCount;
                            this.TmpDefaultDisplayBar.RunProgressBar(this.catchTotalCount, "共" + this.catchTotalCount.ToString() + "条,正在抓取第" + this.catchTotalCount.ToString() + "条");
                            break;
                        }

                        // The other SysId values are fetched synchronously by site-specific
                        // getters. An unmatched SysId leaves the result null, which is counted as
                        // a failure below.
                        CatchUtil.Entity.CatchEntity itemCatchResult = null;
                        if (info2.SysId == (int)CatchSysidEnum.京东)
                        {
                            itemCatchResult = this.GetJDEntity(info2);
                        }
                        else if (info2.SysId == (int)CatchSysidEnum.微店)
                        {
                            itemCatchResult = this.GetWDEntity(info2);
                        }
                        else if (info2.SysId == (int)CatchSysidEnum.一起做网店)
                        {
                            itemCatchResult = this.Get17ZWDEntity(info2);
                        }
                        else if (info2.SysId == (int)CatchSysidEnum.搜款网)
                        {
                            itemCatchResult = this.GetVVICEntity(info2);
                        }
                        else if (info2.SysId == (int)CatchSysidEnum.网商园)
                        {
                            itemCatchResult = this.GetWSYEntity(info2);
                        }
                        else if (info2.SysId == 10)
                        {
                            itemCatchResult = this.Get517xzEntity(info2);
                        }
                        else if (info2.SysId == 11)
                        {
                            itemCatchResult = this.GetDYEntity(info2);
                        }

                        // A result counts only when it has a non-empty goodsName. Anything else is
                        // logged with its URL and counted once as failed.
                        if ((itemCatchResult != null) && !string.IsNullOrEmpty(itemCatchResult.goodsName))
                        {
                            SaveItemInfo(itemCatchResult, commonEntity, info2, catchSetEntity);
                        }
                        else
                        {
                            CommonUtil.Log.WriteLog("抓取失败：" + info2.Url);
                            this.catchFailedCount++;
                        }
                        // Elapsed minutes are measured from the start of CatchItem. The count
                        // logged is catchTotalCount, not the number done so far.
                        CommonUtil.Log.WriteLog("当前抓取数量：" + this.catchTotalCount.ToString() + ",总耗时：" + CommonUtil.DataConvert.ToDecimal((DateTime.Now - now).TotalMinutes, 2).ToString() + " 分钟");
                    }
                    catch (Exception exception)
                    {
                        CommonUtil.Log.WriteLog("抓取出错，出错链接" + info2.Url);
                        CommonUtil.Log.WriteLog("抓取出错:" + exception);
                        this.catchFailedCount++;
                    }
                    // Reached after success, failure or a caught exception, so each synchronous
                    // item advances the index once.
                    this.catchCurrentIndex++;
                }
            }
            catch (Exception exception2)
            {
                CommonUtil.Log.WriteLog("抓取商品失败，" + exception2);
                this.catchFailedCount++;
            }
            finally
            {
                // Because this wait is in finally, CatchItem does not return, even after an outer
                // error or a break, until every task still in the list has completed.
                if ((list != null) && (list.Count > 0))
                {
                    Task.WaitAll(list.ToArray());
                }
                CommonUtil.Log.WriteLog("当前抓取数量：" + this.catchTotalCount.ToString() + ",总耗时：" + CommonUtil.DataConvert.ToDecimal((DateTime.Now - now).TotalMinutes, 2).ToString() + " 分钟");
            }
        }

   

        /// <summary>
        /// Strips special characters from the name, content, property values, SKU specs, SKU
        /// property values and image-map keys. A non-empty list from the service replaces the two
        /// built-in symbols. goodsName must not be null. Any exception is logged and catchEntity is returned
        /// as far as it was cleaned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private CatchUtil.Entity.CatchEntity StripSpecialCharacters(CatchUtil.Entity.CatchEntity catchEntity)
        {
            IList<string> list;
         
            list = new List<string>();
            list.Add("★");
            list.Add("♥");
            try
            {
                // The list is requested on every call, so each cleaned entity costs one request.
                // If the request throws, the catch skips cleaning entirely and the entity comes
                // back unchanged.
                PDDSDK.Response.EldaniaGetSpecialCharactersInfoResponse re = APIUtil.EldaniaGetSpecialCharactersInfo(new PDDSDK.Request.EldaniaGetSpecialCharactersInfoRequest());
                if (re != null && re.SpecialCharactersList != null && re.SpecialCharactersList.Count > 0)
                {
                    list = re.SpecialCharactersList;
                }
                // Each symbol is removed from every field before the next symbol is applied.
                foreach (string spe in list)
                {
                    catchEntity.goodsName = catchEntity.goodsName.Replace(spe, "");
                    if (!string.IsNullOrEmpty(catchEntity.goodsContent))
                    {
                        catchEntity.goodsContent = catchEntity.goodsContent.Replace(spe, "");
                    }
                    if (catchEntity.propList != null)
                    {
                        foreach (CatchUtil.Entity.CatchProp cp in catchEntity.propList)
                        {
                            // A null Value here, or a null Specs below, throws. The catch then
                            // ends cleaning at that point, and the remaining symbols are not
                            // applied.
                            cp.Value = cp.Value.Replace(spe, "");
                        }
                    }
                    if (catchEntity.skuList != null)
                    {
                        foreach (CatchUtil.Entity.CatchSku cs in catchEntity.skuList)
                        {
                            cs.Specs = cs.Specs.Replace(spe, "");
                        }
                    }
                    if (catchEntity.SkuPropertyDic != null)
                    {
                        foreach (string p in catchEntity.SkuPropertyDic.Keys)
                        {
                            // Elements are replaced in place through the list indexer. The
                            // dictionary's keys stay untouched, so enumerating Keys remains valid.
                            for (int i = catchEntity.SkuPropertyDic[p].Count - 1; i > -1; i--)
                            {
                                catchEntity.SkuPropertyDic[p][i] = catchEntity.SkuPropertyDic[p][i].Replace(spe, "");
                            }
                        }
                    }
                    // A fresh dictionary is built for each symbol because keys cannot be renamed
                    // in place. Keys that become equal collapse into one and keep the value of the
                    // key met later: "红★" and "红" both become "红".
                    Dictionary<string, string> dic = new Dictionary<string, string>();
                    if (catchEntity.PropertyPicDic != null)
                    {
                        foreach (string p in catchEntity.PropertyPicDic.Keys)
                        {

                            dic[p.Replace(spe, "")] = catchEntity.PropertyPicDic[p];
                        }
                        // Assigned only after the key loop ends, so the dictionary being
                        // enumerated is not swapped during the loop.
                        catchEntity.PropertyPicDic = dic;
                    }
                }
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog(ex);
            }
            return catchEntity;
        }

        /// <summary>
        /// Uploads the single character right after the first colon of text, so "ab:cd" sends "c".
        /// With no colon, the first character is sent. An empty string or a colon at the end
        /// throws, and this is logged. An error response is only logged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UploadSpecialCharacter(string text)
        {
            try
            {               
                // A null text throws on IndexOf and is logged by the catch, like the other
                // failures.
                string start = text.Substring(text.IndexOf(":") + 1, 1);
                PDDSDK.Response.EldaniaUpdateSpecialCharactersInfoResponse resultNew = APIUtil.EldaniaUpdateSpecialCharactersInfo(new PDDSDK.Request.EldaniaUpdateSpecialCharactersInfoRequest { word = start});
                if (resultNew != null && resultNew.errorResponse != null)
                {
                    CommonUtil.Log.WriteLog("上传特殊符号出错");
                }
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog(ex);
            }
        }


        /// <summary>
        /// Stores one task for each Taobao-enum item that has none yet under its ProductId. Other
        /// SysId values are skipped, and an existing task keeps its old settings. An exception
        /// stops the loop and is logged, and tasks saved before it stay in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveTask(IList<CatchInfo> catchInfoList, CatchCommonEntity commonEntity)
        {
            try
            {
                foreach (CatchInfo info in catchInfoList)
                {
                    if (info.SysId == (int)CatchSysidEnum.淘宝)
                    {
                        ItemTask itemTask = this.GetItemTaskService().GetItemTask(info.ProductId);
                        if (itemTask == null)
                        {
                            itemTask = new ItemTask();
                            itemTask.OnlineKey = info.ProductId;
                            itemTask.Url = info.Url;
                            // Settings are kept as JSON and read back as CatchCommonEntity by
                            // SyncCatchItem.
                            itemTask.CatchSetData = Newtonsoft.Json.JsonConvert.SerializeObject(commonEntity);
                            this.GetItemTaskService().SaveItemTask(itemTask);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                CommonUtil.Log.WriteLog(exception);
            }
        }

        /// <summary>
        /// When IsTask is set, settings stored with the item's task override catchTbEntity.CommonEntity. If
        /// IsTask is not set, or no task or no settings are found, catchTbEntity.CommonEntity is used. Returns
        /// SaveItemInfoNew's result or a failure message, and exceptions also become that message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        private string SyncCatchItem(CatchTbEntity catchTbEntity)
        {
            try
            {
                if (catchTbEntity != null)
                {
                    CatchInfo catchInfo = catchTbEntity.CatchInfo;
                    CatchUtil.Entity.CatchEntity entity = null;
                    CatchCommonEntity entity2 = null;
                    // setEntity always comes from catchTbEntity, whatever settings the stored task
                    // holds.
                    CatchSetEntity setEntity = catchTbEntity.CatchSetEntity;
                    if (catchTbEntity.IsTask)
                    {
                        ItemTask itemTask = this.GetItemTaskService().GetItemTask(catchInfo.ProductId);
                        if (itemTask != null)
                        {
                            entity2 = Newtonsoft.Json.JsonConvert.DeserializeObject<CatchCommonEntity>(itemTask.CatchSetData);
                        }
                    }
                    if (entity2 == null)
                    {
                        entity2 = catchTbEntity.CommonEntity;
                    }
                    if ((entity == null) || string.IsNullOrEmpty(entity.goodsName))
                    {
                        // The product is fetched by GetCatchEntityBySite using the item's
                        // CatchInfo. A result without goodsName falls through to the failure
                        // message below.
                        entity = this.GetCatchEntityBySite(catchInfo);
                    }
                    if ((entity != null) && !string.IsNullOrEmpty(entity.goodsName))
                    {
                        return this.SaveItemInfoNew(entity, entity2, catchInfo, setEntity);
                    }
                    CommonUtil.Log.WriteLog("抓取失败：" + catchInfo.Url);
                    return "抓取商品失败";
                }
                CommonUtil.Log.WriteLog("抓取1688失败");
                return "抓取商品失败";
            }
            catch (Exception exception)
            {
                CommonUtil.Log.WriteLog("抓取1688失败，" + exception);
                return "抓取商品失败";
            }
        }
    }
}
