/*
 * Runs shop-wide batch operations on goods listings through APIUtil and returns a text summary of
 * counts and elapsed time. StartShopModify first gathers the goods with GetAllGoodList. That
 * method asks GetTotal for the listing count and then pages through listings with
 * GetGoodsListByTime, splitting the creation-time range into 7-day and then halved windows
 * whenever one query reports 10000 or more items. BatchOperateGoods then runs one per-goods call
 * for each id (sale status, two-piece discount, unbranded off-sale or presale update) on
 * thread-pool tasks, with no more than twice the processor count in flight. DelCommitItemList
 * deletes drafts the same way with at most ten in flight. One progress bar instance is shared by
 * all of these flows and is initialised and closed around each phase.
 */
using CommonUtil;
using garnoro.common;
using garnoro.entity;
using PDDSDK.Request;
using PDDSDK.Request.Goods;
using PDDSDK.Response;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace garnoro.service
{
    public class BatchEditShopSaleStateService
    {
        /// <summary>
        /// Shared by every flow in the class and updated from worker threads in BatchOperateGoods,
        /// GetGoodsListByTime and DelCommitItemList; each flow calls InitProgressBarView with its
        /// own total before reporting progress.
        /// </summary>
        private EldaniaProgressBar _progressBarView = new EldaniaProgressBar();

        /// <summary>
        /// operateType selects the action in BatchOperateGoods: 0 and 1 both set the sale status to
        /// status, 2 sets the two-piece discount to zhekouValue, 3 takes unbranded goods off sale
        /// and 4 updates presale settings. is_onsale decides which listings are fetched. The
        /// returned text is the count summary followed by the elapsed minutes.
        /// </summary>
        public async Task<string> StartShopModify(int operateType, string is_onsale, int status, int zhekouValue, int shopId)
        {
            var errMsg = "";
            var lastTime = DateTime.Now;
            // The fetch phase opens and closes its own progress bar inside GetAllGoodList before
            // the operate phase below opens another one.
            var goodIdList = await GetAllGoodList(shopId, is_onsale);
            if (goodIdList != null && goodIdList.Count > 0)
            {
                // Repeated entries are removed before counting, so total is the deduplicated count
                // that sizes the progress bar and the batch.
                goodIdList = goodIdList.Distinct().ToList();
            }
            // A null list from GetAllGoodList is treated as zero goods and goes to the else
            // branch.
            var total = goodIdList?.Count ?? 0;
            if (total > 0)
            {
                _progressBarView.InitProgressBarView(total);
                // Ids are converted to long because the per-goods helpers take long ids and turn
                // them back into strings for each request.
                var goodsForEachList = goodIdList.Select(x => CommonUtil.DataConvert.ToLong(x.GoodsId)).ToList();
                // BatchOperateGoods runs on a pool thread; errMsg is assigned inside this closure
                // and is read only after the await, so it holds the batch summary.
                var task = Task.Run(async () =>
                {
                    errMsg = await BatchOperateGoods(goodsForEachList, operateType, is_onsale, status, zhekouValue, shopId);
                });
                await Task.WhenAll(task);
                // This runs after BatchOperateGoods has already closed the bar at the end of its
                // own successful path.
                _progressBarView.CloseProgressBar();
            }
            else
            {
                // When nothing was fetched, the summary is built here with zero counts;
                // operateType 4 or any other value gives an empty operation name.
                var oper = operateType == 0 ? "下架" : operateType == 1 ? "上架" : operateType == 2 ? "修改两件折扣" : operateType == 3 ? "下架无品牌商品" : "";
                errMsg = string.Format("当前操作{0}商品总数量：{1}个，其中成功：{2}个,失败：{3}个", oper, total, 0, 0);
            }
            // The elapsed time covers both fetching and operating, while BatchOperateGoods logs a
            // time that covers only the operate phase.
            errMsg += string.Format("，总耗时：{0}分钟", CommonUtil.DataConvert.ToDecimal((DateTime.Now - lastTime).TotalMinutes, 2));
            CommonUtil.Log.WriteLog("整店操作结果：" + errMsg);
            return errMsg;
        }

        // 根据商品名称 查询所有商品列表
        public async Task<IList<SpyhGood>> GetGoodsByName(int shopId, IList<string> goodsnameList)
        {
            var glist = new List<SpyhGood>();
            // Only listings fetched with is_onsale "1" are searched, so goods outside that filter
            // never match a name.
            var goodIdList = await GetAllGoodList(shopId, "1");
            if (goodIdList != null && goodIdList.Count > 0)
            {
                goodIdList = goodIdList.Distinct().ToList();
            }
            var total = goodIdList?.Count ?? 0;
            if (total > 0)
            {
                // Names must match GoodsName exactly. A name that appears twice in goodsnameList
                // adds its matching goods twice to the result.
                foreach (var name in goodsnameList)
                {
                    var tempList = goodIdList.Where(p => p.GoodsName == name).ToList();
                    if (tempList != null && tempList.Count > 0)
                    {
                        foreach (var item in tempList)
                        {
                            // ShopId is set on the fetched objects themselves, so the returned
                            // items are the same instances that the fetch produced.
                            item.ShopId = shopId;
                            glist.Add(item);
                        }
                    }
                }
            }
            return glist;
        }

        /// <summary>
        /// Returns the success/failure summary. A goods call that throws is logged and counted as
        /// neither success nor failure, because the counters are only touched after the call
        /// returns. An operateType outside 0–4 leaves res false, so it is counted as a failure.
        /// </summary>
        private async Task<string> BatchOperateGoods(IList<long> goodIdList, int operateType, string is_onsale, int status, int zhekouValue, int shopId)
        {
            // 状态(0-下架，1-上架)
            var name = operateType == 0 ? "下架" : operateType == 1 ? "上架" : operateType == 2 ? "修改两件折扣" : operateType == 3 ? "下架无品牌商品" : "";
            var stime = DateTime.Now;
            int successCount = 0;
            int failCount = 0;
            int currentCount = 0;
            int totalNum = 0;
            try
            {
                if (goodIdList != null && goodIdList.Count > 0)
                {
                    // The in-flight limit is twice the logical processor count. For example, 8
                    // processors allow 16 concurrent API calls; after that, each new id waits for
                    // one running task to finish.
                    int corecount = Environment.ProcessorCount;
                    totalNum = goodIdList.Count;
                    var generateTaskList = new List<Task>();
                    foreach (var goodId in goodIdList)
                    {
                        if (generateTaskList.Count >= corecount * 2)
                        {
                            // WhenAny returns the task that completed first; removing only that
                            // task keeps the list at the cap while the rest keep running.
                            var firstTask = await Task.WhenAny(generateTaskList);
                            generateTaskList.Remove(firstTask);
                        }
                        // C# 5 and later capture the foreach variable per iteration, so each task
                        // works on its own goodId.
                        var task = Task.Run(() =>
                        {
                            try
                            {
                                var res = false;
                                switch (operateType)
                                {
                                    // Cases 0 and 1 both pass status through, so the direction of
                                    // the change comes from status and not from operateType.
                                    case 0:
                                        res = SetGoodsSaleStatus(goodId, status, shopId);
                                        break;

                                    case 1:
                                        res = SetGoodsSaleStatus(goodId, status, shopId);
                                        break;

                                    case 2:
                                        res = EditZhekou(goodId, zhekouValue, shopId);
                                        break;

                                    case 3:
                                        res = OffSaleNoBrandGoods(goodId, shopId);
                                        break;

                                    case 4:
                                        res = UpdatePresaleInfo(goodId, shopId);
                                        break;
                                }
                                if (res)
                                {
                                    Interlocked.Increment(ref successCount);
                                }
                                else
                                {
                                    Interlocked.Increment(ref failCount);
                                }

                                // The label names 下架 or 上架 for types 0 and 1 and 处理 for the rest;
                                // the position shown comes from currentCount, which the finally
                                // block advances.
                                _progressBarView.RunProgressBar(currentCount, "共" + goodIdList.Count.ToString() + "条,正在" + (operateType == 0 ? "下架" : operateType == 1 ? "上架" : "处理") + "第" + (currentCount + 1) + "条商品");
                            }
                            catch (Exception ex)
                            {
                                CommonUtil.Log.WriteLog(goodId.ToString() + "：操作" + name + "出错:" + ex);
                            }
                            finally
                            {
                                // This increment sits in finally, so the processed count advances
                                // even when the goods call throws.
                                Interlocked.Increment(ref currentCount);
                            }
                        });
                        generateTaskList.Add(task);
                    }
                    if (generateTaskList.Count > 0)
                    {
                        // Waits for the tasks still running once every id has been queued; the
                        // summary below is only built after all of them finish.
                        await Task.WhenAll(generateTaskList);
                    }
                    _progressBarView.CloseProgressBar();
                }
            }
            catch (Exception ex)
            {
                // Failures outside the per-goods tasks land here, and the summary still reports
                // whatever counts were reached.
                CommonUtil.Log.WriteLog("操作" + name + "出错，" + ex);
            }
            // totalNum stays 0 for a null or empty list, giving a summary of all zeros.
            var errMsg = string.Format("当前操作{0}商品总数量：{1}个，其中成功：{2}个,失败：{3}个", name, totalNum, successCount, failCount);
            CommonUtil.Log.WriteLog(errMsg + string.Format("，总耗时：{0}分钟", CommonUtil.DataConvert.ToDecimal((DateTime.Now - stime).TotalMinutes, 2)));
            return errMsg;
        }

        /// <summary>
        /// Chooses a fetch strategy from GetTotal. Below 10000 it makes one paged query with no
        /// time filter. Otherwise it walks back in 7-day creation windows from now until the
        /// lookback limit is reached, the accumulated count reaches the total, or
        /// CommonData.IsClose is set.
        /// </summary>
        public async Task<IList<SpyhGood>> GetAllGoodList(int shopId, string is_onsale)
        {
            // The lookback in days comes from the ELDANIADate config value when it is positive;
            // otherwise it is 365.
            int intresult = CommonUtil.DataConvert.ToInt(CommonUtil.AppConfig.GetConfigInTime("AppConfig", "Basic", "ELDANIADate"));
            int days = intresult > 0 ? intresult : 365;
            System.Diagnostics.Stopwatch saleGoodsSpan = System.Diagnostics.Stopwatch.StartNew();
            IList<SpyhGood> glist = new List<SpyhGood>();
            try
            {
                var errMsg = "";
                var total = GetTotal(is_onsale, shopId);
                int currentCount = 0;
                _progressBarView.InitProgressBarView(total);
                if (total >= 10000)
                {
                    var nowTime = DateTime.Now;
                    // startTime to beginTime is the current window, first now minus 7 days to now;
                    // after each window both bounds shift back by 7 days.
                    var startTime = nowTime.AddDays(-7);
                    var beginTime = nowTime;
                    var minTime = DateTime.Now.AddDays(-days);
                    while (beginTime > minTime)
                    {
                        if (CommonData.IsClose)
                        {
                            break;
                        }
                        // currentCount is passed by ref so the progress position continues across
                        // windows. A null result means this window alone still reports 10000 or
                        // more goods.
                        var getList = GetGoodsListByTime(total, ref currentCount, startTime, beginTime, shopId, is_onsale);
                        if (getList == null)
                        {
                            // 当前时间段还大于 10000条
                            var all = beginTime - startTime;
                            // The window is split starting with its newer half: a 7-day window
                            // first tries the 3.5 days ending at beginTime.
                            var span = all.TotalDays / 2;
                            var halfTime = beginTime.AddDays(-span);
                            var halfTime2 = beginTime;
                            // Sub-windows move back toward startTime. A null result halves the
                            // span and retries from the same end. A list moves the end to the old
                            // start and keeps the span. For example, if 3.5 days is still too many
                            // it becomes 1.75 days, and after a success the next 1.75 days back
                            // are tried.
                            while (halfTime >= startTime)
                            {
                                var getList2 = GetGoodsListByTime(total, ref currentCount, halfTime, halfTime2, shopId, is_onsale);
                                if (getList2 == null)
                                {
                                    // 当前时间段还大于 10000条
                                    var all2 = halfTime2 - halfTime;
                                    span = all2.TotalDays / 2;
                                    halfTime = halfTime2.AddDays(-span);
                                }
                                else
                                {
                                    halfTime2 = halfTime;
                                    halfTime = halfTime2.AddDays(-span);
                                    // Union skips entries equal to ones already gathered, and
                                    // currentCount is reset to the merged size so progress follows
                                    // merged goods rather than raw page counts.
                                    glist = glist.Union(getList2).ToList();
                                    currentCount = glist.Count;
                                }
                                // DoEvents and a 50 ms delay between queries keep the WinForms
                                // message loop pumping while this runs on the UI flow.
                                Application.DoEvents();
                                await Task.Delay(TimeSpan.FromMilliseconds(50));
                            }
                        }
                        else
                        {
                            glist = glist.Union(getList).ToList();
                            currentCount = glist.Count;
                        }
                        beginTime = startTime;
                        startTime = beginTime.AddDays(-7);
                        if (!string.IsNullOrEmpty(errMsg))
                        {
                            CommonUtil.Log.WriteLog("获取总量错误" + errMsg);
                            break;
                        }
                        // Stops early once the merged count reaches the total that GetTotal
                        // reported at the start.
                        if (currentCount >= total)
                        {
                            break;
                        }
                        Application.DoEvents();
                        await Task.Delay(TimeSpan.FromMilliseconds(50));
                    }
                    // This is logged when the lookback limit ended the walk; goods created before
                    // that limit are not fetched.
                    if (beginTime <= minTime)
                    {
                        CommonUtil.Log.WriteLog(string.Format("店铺商品包含{0}天前的商品", days));
                    }
                }
                else
                {
                    // Passing DateTime.MinValue for both bounds makes GetGoodsListByTime send no
                    // creation-time filter.
                    glist = GetGoodsListByTime(total, ref currentCount, DateTime.MinValue, DateTime.MinValue, shopId, is_onsale);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so the caller gets whatever was gathered
                // before the failure.
                CommonUtil.Log.WriteLog("获取列表出错，" + ex);
            }
            finally
            {
                saleGoodsSpan.Stop();
                _progressBarView.CloseProgressBar();
                CommonUtil.Log.WriteLog(string.Format("获取商品完成，商品数量：{0}，总耗时：{1}分钟", glist != null ? glist.Count : 0, CommonUtil.DataConvert.ToDecimal(saleGoodsSpan.Elapsed.TotalMinutes, 2)));
            }
            return glist;
        }

        /// <summary>
        /// Fetches page 1 to read total_count, returns null when that count is 10000 or more, and
        /// otherwise fetches pages 2..N in parallel with at most five at once. The page count
        /// rounds up: 250 goods gives 250/100 = 2 plus 1 for the remainder 50, so 3 pages, and
        /// pages 2 and 3 go to the parallel loop.
        /// </summary>
        private IList<SpyhGood> GetGoodsListByTime(int totalCount, ref int currentCount, DateTime startTime, DateTime endTime, int shopId, string isonsale)
        {
            // A ref parameter cannot be captured by the parallel lambda, so progress is kept in
            // this local and written back to currentCount at the end.
            var fetchedCount = currentCount;
            // A ConcurrentBag is used because pages add goods from several worker threads at once.
            var goodIdList = new ConcurrentBag<SpyhGood>();
            var req = new pddGoodsListGetRequest();
            req.is_onsale = isonsale;
            req.page_size = 100;
            req.page = 1;
            // A time filter is sent only when both bounds are later than DateTime.MinValue.
            if (startTime > DateTime.MinValue && endTime > DateTime.MinValue)
            {
                req.created_at_from = startTime;
                req.created_at_end = endTime;
            }
            var res = APIUtil.pddGoodsListGet(req, shopId);
            if (res != null && res.Response != null && res.errorResponse == null)
            {
                if (res.Response.total_count >= 10000)
                {
                    return null;
                }
                var total = res.Response.total_count / 100 + (res.Response.total_count % 100 > 0 ? 1 : 0);
                // The dictionary only serves as the set of page numbers to fetch; its values stay
                // null.
                var dic = new ConcurrentDictionary<int, IList<long>>();
                for (int i = 2; i <= total; i++)
                {
                    dic.TryAdd(i, null);
                }
                foreach (var g in res.Response.GoodsList)
                {
                    goodIdList.Add(new SpyhGood { GoodsId = g.goods_id, GoodsName = g.goods_name });
                }
                _progressBarView.RunProgressBar(fetchedCount, "共" + totalCount.ToString() + string.Format("条,正在拉取第{0}条商品", fetchedCount + 1));
                // Interlocked is used because the parallel page workers also add to fetchedCount.
                Interlocked.Add(ref fetchedCount, goodIdList.Count);
                var options = new ParallelOptions()
                {
                    MaxDegreeOfParallelism = 5
                };
                // Parallel.ForEach blocks until every page has finished, so the list returned
                // below is complete apart from failed pages.
                Parallel.ForEach(dic.Keys, options, key =>
               {
                   var par = new pddGoodsListGetRequest();
                   par.is_onsale = isonsale;
                   par.page_size = 100;
                   par.page = key;
                   if (startTime > DateTime.MinValue && endTime > DateTime.MinValue)
                   {
                       par.created_at_from = startTime;
                       par.created_at_end = endTime;
                   }
                   var temp = APIUtil.pddGoodsListGet(par, shopId);
                   if (temp != null && temp.Response != null && temp.errorResponse == null)
                   {
                       foreach (var g in temp.Response.GoodsList)
                       {
                           goodIdList.Add(new SpyhGood { GoodsId = g.goods_id, GoodsName = g.goods_name });
                       }
                       _progressBarView.RunProgressBar(fetchedCount, "共" + totalCount.ToString() + string.Format("条,正在拉取第{0}条商品", fetchedCount + 1));
                       Interlocked.Add(ref fetchedCount, temp.Response.GoodsList.Count);
                   }
                   else
                   {
                       // A failed page is logged and skipped, and its goods are missing from the
                       // result.
                       CommonUtil.Log.WriteLog("拉取商品列表第" + key.ToString() + "页出错：" + (temp != null && temp.errorResponse != null ? temp.errorResponse.error_msg : "返回结果异常"));
                   }
               });
            }
            else
            {
                // When page 1 fails, an empty list is returned rather than null, so callers do not
                // split the window further.
                CommonUtil.Log.WriteLog("拉取商品列表第1页出错：" + (res != null && res.errorResponse != null ? res.errorResponse.error_msg : "返回结果异常"));
            }
            currentCount = fetchedCount;
            return goodIdList.ToList();
        }

        /// <summary>
        /// Keys are goods ids and values are draft commit ids; at most ten deletions run at once,
        /// and the outcome is reported in a MessageBox.
        /// </summary>
        public async Task DelCommitItemList(Dictionary<string, string> idAndCommitIdDic, int shopId)
        {
            var total = idAndCommitIdDic.Count;
            var successCount = 0;
            var failCount = 0;
            var currenIndex = 0;
            _progressBarView.InitProgressBarView(total);
            try
            {
                if (idAndCommitIdDic != null && idAndCommitIdDic.Count > 0)
                {
                    var taskList = new List<Task>();
                    foreach (var goodId in idAndCommitIdDic.Keys)
                    {
                        if (taskList.Count >= 10)
                        {
                            var res = await Task.WhenAny(taskList);
                            taskList.Remove(res);
                        }
                        var task = Task.Run(() =>
                         {
                             _progressBarView.RunProgressBar(currenIndex, "共" + total.ToString() + "条商品需要删除,正在删除第" + (currenIndex + 1).ToString() + "条");
                             // DelCommitItem catches its own exceptions and returns false, so a
                             // failed deletion is counted rather than faulting the task.
                             if (DelCommitItem(goodId, idAndCommitIdDic[goodId], shopId))
                             {
                                 Interlocked.Increment(ref successCount);
                             }
                             else
                             {
                                 Interlocked.Increment(ref failCount);
                             }
                         });
                        taskList.Add(task);
                    }
                    if (taskList.Count > 0)
                    {
                        await Task.WhenAll(taskList);
                    }
                }
                // An empty dictionary leaves failCount at 0, so the success message is shown.
                if (failCount == 0)
                {
                    MessageBox.Show("全店删除草稿成功！");
                }
                else
                {
                    MessageBox.Show(string.Format("全店删除草稿完成，共{0}条商品需要删除，其中删除成功{1}条，失败{2}条！", total,
                        successCount, failCount));
                }
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog("全店删除草稿出错，", ex);
                MessageBox.Show("全店删除草稿出错，请联系客服");
            }
            finally
            {
                _progressBarView.CloseProgressBar();
            }
        }

        /// <summary>
        /// Requests a single item per page only to read total_count; it returns 0 when there is no
        /// response.
        /// </summary>
        private int GetTotal(string isonsale, int shopId)
        {
            var total = 0;
            var getRequest = new pddGoodsListGetRequest
            {
                page = 1,
                page_size = 1,
                is_onsale = isonsale
            };
            var res = APIUtil.pddGoodsListGet(getRequest, shopId);
            if (res != null && res.Response != null)
            {
                total = res.Response.total_count;
            }
            return total;
        }

        /// 批量修改商品销售状态
        /// is_onsale 是否上架（0-下架，1-上架）
        private bool SetGoodsSaleStatus(long goodsId, int is_onsale, int shopId)
        {
            var res = false;
            var result = APIUtil.pddGoodsStatusSet(new pddGoodsStatusSetRequest { goods_id = CommonUtil.DataConvert.ToString(goodsId), is_onsale = CommonUtil.DataConvert.ToString(is_onsale) }, shopId);
            // is_success is lower-cased and compared with "true"; any other value, or a missing
            // response, yields false.
            if (result != null && result.goods_sale_status_set_response != null && result.goods_sale_status_set_response.is_success.ToLower() == "true")
            {
                res = true;
            }
            return res;
        }

        /// 修改两件折扣
        public bool EditZhekou(long goodId, int zhekouValue, int shopId)
        {
            var errMsg = string.Empty;
            var result = APIUtil.pddGoodsInformationUpdate(new pddGoodsInformationUpdateRequest
            {
                goods_id = CommonUtil.DataConvert.ToString(goodId),
                two_pieces_discount = CommonUtil.DataConvert.ToString(zhekouValue)
            }, shopId);
            // Success is judged by a non-empty goods_commit_id. The failure reason is logged here,
            // so BatchOperateGoods only counts the failure.
            if (result != null && result.goods_update_response != null && !string.IsNullOrEmpty(result.goods_update_response.goods_commit_id))
            {
                return true;
            }
            else
            {
                if (result != null && result.errorResponse != null)
                {
                    CommonUtil.Log.WriteLog(goodId.ToString() + "：修改两件折扣失败，" + result.errorResponse.error_msg);
                }
                else
                {
                    CommonUtil.Log.WriteLog(goodId.ToString() + "：修改两件折扣失败，结果异常");
                }
                return false;
            }
        }

        /// 下架无品牌商品
        private bool OffSaleNoBrandGoods(long goodId, int shopId)
        {
            var res = false;
            var detailRes = APIUtil.PddGoodsDetailGet(new PddGoodsDetailGetRequest
            {
                goods_id = CommonUtil.DataConvert.ToString(goodId)
            }, shopId);
            // When the detail call fails, the goods are left on sale and the batch counts a
            // failure.
            if (detailRes == null || detailRes.Response == null || detailRes.Response.goods_property_list == null)
            {
                CommonUtil.Log.WriteLog(goodId.ToString() + "：获取商品详情失败，未下架");
                return false;
            }
            var hasBrand = false;
            if (detailRes != null && detailRes.Response != null && detailRes.Response.goods_property_list != null && detailRes.Response.goods_property_list.Count > 0)
            {
                // A listing counts as branded when any property has ref_pid "310"; when the detail
                // call fails or returns no property list, the listing is left as it is.
                hasBrand = detailRes.Response.goods_property_list.FirstOrDefault(p => p.ref_pid == "310") != null;
            }
            // An empty property list leaves hasBrand false, so such goods are taken off sale.
            if (!hasBrand)
            {
                // The off-sale value "0" is fixed here and does not depend on the status passed to
                // the batch.
                var result = APIUtil.pddGoodsStatusSet(new pddGoodsStatusSetRequest { goods_id = CommonUtil.DataConvert.ToString(goodId), is_onsale = "0" }, shopId);
                if (result != null && result.goods_sale_status_set_response != null && result.goods_sale_status_set_response.is_success.ToLower() == "true")
                {
                    res = true;
                }
            }
            // Branded goods return false and so appear as failures in the batch summary.
            return res;
        }

        /// 拼多多修改发货时间承诺
        private bool UpdatePresaleInfo(long goodId, int shopId)
        {
            // Builds one of three updates from user config. A single presale is used when
            // PresaleValue is "true" and groupPresale is not. A group presale is used when both
            // are "true". Otherwise presale is turned off and shipment_limit_second comes from
            // config.
            var res = false;
            var errMessage = string.Empty;
            try
            {
                // 预售开关
                var presaleSwitch = ConfigUtil.GetUserConfig("Presale", "PresaleValue");
                var groupPresaleSwitch = ConfigUtil.GetUserConfig("groupPresale", "groupPresale");
                var groupPresaleDay = ConfigUtil.GetUserConfig("Presale", "groupPresaleDay");
                // 预售时间
                var presaleTime = CommonUtil.DataConvert.ToDateTime(ConfigUtil.GetUserConfig("Presale", "PresaleTime"));
                if (presaleSwitch == "true" && groupPresaleSwitch != "true")
                {
                    var tomorrow = DateTime.Now;
                    tomorrow = tomorrow.AddDays(1);
                    // endTime is now plus one day minus one second, converted by
                    // ConvertDateTimeInt. The limit adds 172800 seconds (two days) to it, and a
                    // configured presale time earlier than that limit sets errMessage.
                    var endTime = CommonUtil.DataConvert.ToLong(CommonHelper.ConvertDateTimeInt(tomorrow.AddSeconds(-1)));
                    var presaleTime2 = 2 * 24 * 60 * 60;
                    var isPast = endTime + presaleTime2;
                    var presaleTimeInt = CommonUtil.DataConvert.ToLong(CommonHelper.ConvertDateTimeInt(presaleTime));
                    // 预售时间不能小于当前时间+承诺发货时间+1天之和
                    if (presaleTimeInt < isPast)
                    {
                        errMessage = "预售时间不能小于当前时间+承诺发货时间+1天之和";
                    }
                }
                var req = new pddGoodsInformationUpdateRequest();
                req.goods_id = CommonUtil.DataConvert.ToString(goodId);
                if (presaleSwitch == "true" && groupPresaleSwitch != "true")
                {
                    // The detail is fetched to read the goods' current shipment_limit_second for
                    // the cap below.
                    var detailRes = GoodsDetailGet(CommonUtil.DataConvert.ToString(goodId), shopId);
                    if (detailRes != null && detailRes.Response != null)
                    {
                        // The presale time is cut to its date and then set to the last second of
                        // that day; a configured 15:30 becomes 23:59:59 of the same day.
                        var value = CommonUtil.DataConvert.ToDateTime(presaleTime.ToString("yyyy-MM-dd"));
                        value = value.AddDays(1);
                        presaleTime = value.AddSeconds(-1);
                        req.is_pre_sale = "true";
                        req.is_group_pre_sale = "0";
                        req.pre_sale_time = CommonHelper.ConvertDateTimeInt(presaleTime);
                        //设置商品承诺48小时发货 两天预售
                        if (CommonUtil.DataConvert.ToInt(detailRes.Response.shipment_limit_second) > 172800)
                        {
                            req.shipment_limit_second = "172800";
                        }
                        else
                        {
                            req.shipment_limit_second = detailRes.Response.shipment_limit_second;
                        }
                    }
                }
                else if (presaleSwitch == "true" && groupPresaleSwitch == "true")
                {
                    req.is_pre_sale = "false";
                    req.is_group_pre_sale = "1";
                    // In group presale, the groupPresaleDay config string is sent as
                    // shipment_limit_second without conversion.
                    req.shipment_limit_second = groupPresaleDay;
                }
                else
                {
                    req.delivery_one_day = "0";
                    req.is_group_pre_sale = "0";
                    req.is_pre_sale = "false";
                    req.shipment_limit_second = ConfigUtil.GetUserConfig("Presale", "shipment_limit_second");
                }
                var result = APIUtil.pddGoodsInformationUpdate(req, shopId);
                if (result != null && result.goods_update_response != null && !string.IsNullOrEmpty(result.goods_update_response.goods_commit_id))
                {
                    errMessage = "";
                }
                else
                {
                    if (result != null && result.errorResponse != null)
                    {
                        errMessage = result.errorResponse.error_msg;
                    }
                    else
                    {
                        errMessage = "修改预售信息失败";
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception becomes a failure, and its message is logged below with the goods
                // id.
                errMessage = "软件异常" + ex;
            }
            // An empty errMessage is the only success signal, so every failure path above must set
            // it.
            if (string.IsNullOrEmpty(errMessage))
            {
                res = true;
            }
            else
            {
                res = false;
                CommonUtil.Log.WriteLog("商品id" + goodId.ToString() + errMessage);
            }
            return res;
        }

        /// <summary>
        /// A thin wrapper that sends a detail request for one goods id and returns the raw
        /// response, which may be null.
        /// </summary>
        public PddGoodsDetailGetResponse GoodsDetailGet(string goodsId, int shopid)
        {
            var req = new PddGoodsDetailGetRequest();
            req.goods_id = goodsId;
            return APIUtil.PddGoodsDetailGet(req, shopid);
        }

        public bool DelCommitItem(string goodId, string commontId, int shopId)
        {
            try
            {
                string errMessage = "";
                var res = APIUtil.PddDeleteDraftCommit(new PddDeleteDraftCommitRequest
                {
                    goods_id = CommonUtil.DataConvert.ToString(goodId),
                    goods_commit_id = CommonUtil.DataConvert.ToString(commontId)
                }, shopId);
                // Only a true open_api_response counts as success; every other path logs a reason
                // and falls through to return false.
                if (res != null && res.open_api_response)
                {
                    return true;
                }
                else
                {
                    if (res != null && res.errorResponse != null)
                    {
                        errMessage = res.errorResponse.error_msg;
                    }
                    else
                    {
                        errMessage = "删除草稿箱商品出错，返回结果为null";
                    }
                    CommonUtil.Log.WriteLog(errMessage);
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, without the goods id.
                CommonUtil.Log.WriteLog("删除草稿箱商品出错：" + ex.Message);
            }
            return false;
        }
    }
}
