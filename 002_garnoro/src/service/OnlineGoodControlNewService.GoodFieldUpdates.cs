/*
 * Runs the bulk edits that the online goods screen applies to listed goods: stock quantity,
 * product code, category properties and description, each through the goods API that APIUtil
 * wraps. UpdateGoodQuantity works on a single good and returns an accumulated error string. The
 * other three methods loop over a list of goods and start one Task.Run per good, with at most
 * MaxTaskCount tasks running at once, and they tally results with Interlocked counters. Each bulk
 * method opens the progress bar on onlineGoodControl before its loop and closes it after
 * Task.WhenAll. It then writes the collected exception messages to the log as one entry and shows
 * a MessageBox summary. UpdateGoodProperty also resets the shared catRuleDic field and builds the
 * property values sent with each edit.
 */
using CommonUtil;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PDDSDK.Entity;
using PDDSDK.Request;
using PDDSDK.Response;
using PDDSDK.Service;
using garnoro.entity;
using garnoro.utilcatch;
using garnoro.util;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using RedBookSDK;
using RedBookSDK.Entity;
using garnoro.view.Online;

namespace garnoro.service
{
    public partial class OnlineGoodControlNewService
    {
        /// <summary>
        /// Changes the stock of one good and returns an error text, where an empty string means no
        /// failure was recorded. With no outerId it reads the good's details and updates every SKU
        /// by sku_id, one after another. With an outerId it first tries a single update keyed by
        /// outer_id. Only when the platform rejects that update with a message containing "数量不得大于"
        /// does it re-read the details and update the matching SKUs in parallel, five at a time.
        /// Each failed SKU call appends its platform message, or a default text, followed by "；",
        /// so two failures "A" and "B" give "A；B；".
        /// </summary>
        private async Task<string> UpdateGoodQuantity(string outerId, int quantity, int updateType, SpyhGood good)
        {
            // Collects failure text across every SKU call. Each branch either leaves it empty or
            // appends to it, except the detail-failure branches and the catch block, which
            // overwrite it.
            string errorMsg = string.Empty;
            try
            {
                // A null or empty outerId means the update has to be done per SKU. The SKU ids
                // then come from a fresh detail fetch, not from the SpyhGood object.
                if (string.IsNullOrEmpty(outerId))
                {
                    PddGoodsDetailGetResponse pddGoodsDetailGetResponse = GoodsDetailGet(good.GoodsId, good.ShopId);
                    // Only a null response or a null Response body is reported as a detail
                    // failure. An empty or null sku_list skips the whole block, so errorMsg stays
                    // empty and no message is pushed.
                    if (pddGoodsDetailGetResponse != null && pddGoodsDetailGetResponse.Response != null)
                    {
                        if (pddGoodsDetailGetResponse.Response.sku_list != null && pddGoodsDetailGetResponse.Response.sku_list.Count > 0)
                        {
                            bool hasFail = false;
                            // The first successful SKU update clears this flag and nothing sets it
                            // back, so one success among many failures is enough to skip the push
                            // below.
                            bool isAllFail = true;
                            // The enumerator is driven by hand and disposed in the finally block,
                            // which matches what a foreach does. An exception thrown inside the
                            // loop still reaches the outer catch, after disposal.
                            IEnumerator<PddGoodResponseSkus> enumerator = pddGoodsDetailGetResponse.Response.sku_list.GetEnumerator();
                            try
                            {
                                while (enumerator.MoveNext())
                                {
                                    PddGoodResponseSkus sku = enumerator.Current;
                                    // By default each SKU gets the caller's quantity unchanged.
                                    // Only an update_type of 2 combined with a negative quantity
                                    // is adjusted per SKU.
                                    int updateQuantity = quantity;
                                    if (updateType == 2 && quantity < 0)
                                    {
                                        // A decrease larger than the SKU's current stock is capped
                                        // at that stock. With sku.quantity 3 and quantity -5, the
                                        // sum 3 + -5 = -2 is below zero, so the request sends -3.
                                        // With sku.quantity 10 the sum is 5, so the original -5 is
                                        // sent.
                                        updateQuantity = DataConvert.ToInt(sku.quantity) + quantity;
                                        if (updateQuantity < 0)
                                        {
                                            updateQuantity = -DataConvert.ToInt(sku.quantity);
                                        }
                                        else
                                        {
                                            updateQuantity = quantity;
                                        }
                                    }
                                    // Each SKU is addressed by sku_id and goods_id in the shop
                                    // given by good.ShopId. The call blocks until the response
                                    // arrives, so SKUs are handled strictly one at a time on this
                                    // path.
                                    pddGoodsQuantityUpdateResponse pddGoodsQuantityUpdateResponse = APIUtil.GetPddGoodsQuantityUpdate(new pddGoodsQuantityUpdateRequest
                                    {
                                        quantity = updateQuantity,
                                        sku_id = DataConvert.ToLong(sku.sku_id),
                                        update_type = updateType,
                                        goods_id = DataConvert.ToLong(good.GoodsId)
                                    }, good.ShopId);
                                    // A call counts as a success only with a non-null response, a
                                    // non-null open_api_response and a true isSuccess. Anything
                                    // else counts as a failure for this SKU.
                                    if (pddGoodsQuantityUpdateResponse != null && pddGoodsQuantityUpdateResponse.open_api_response != null && pddGoodsQuantityUpdateResponse.open_api_response.isSuccess)
                                    {
                                        isAllFail = false;
                                    }
                                    else
                                    {
                                        // Uses the platform's error_msg when an errorResponse is
                                        // present and a fixed default text otherwise. Every entry
                                        // ends with "；" so that several entries can be told apart
                                        // in the returned string.
                                        errorMsg = errorMsg + ((pddGoodsQuantityUpdateResponse != null && pddGoodsQuantityUpdateResponse.errorResponse != null) ? pddGoodsQuantityUpdateResponse.errorResponse.error_msg : "修改商品部分库存失败") + "；";
                                    }
                                }
                            }
                            finally
                            {
                                // The enumerator is disposed whether the loop ends normally or
                                // through an exception.
                                if (enumerator != null)
                                {
                                    enumerator.Dispose();
                                }
                            }
                            if (hasFail)
                            {
                                errorMsg = (string.IsNullOrEmpty(errorMsg) ? "修改商品部分库存失败" : errorMsg);
                            }
                            // EldaniaSpyhMsgPush is called only when no SKU update succeeded. It is
                            // also called when the SKU list yielded no updates at all, because
                            // isAllFail starts as true.
                            if (isAllFail)
                            {
                                // Only the good id and shop id are passed on. The error text
                                // gathered so far is not part of the push.
                                EldaniaSpyhMsgPush(good.GoodsId, good.ShopId);
                            }
                        }
                    }
                    else
                    {
                        // A failed detail fetch sets the whole message, because no SKU update has
                        // been attempted on this path yet.
                        errorMsg = "获取详情失败";
                    }
                }
                else
                {
                    // A single request targets SKUs by outer_id instead of sku_id. The quantity is
                    // sent exactly as given, without the per-SKU capping that the detail-based
                    // paths apply.
                    pddGoodsQuantityUpdateResponse pddGoodsQuantityUpdateResponse2 = APIUtil.GetPddGoodsQuantityUpdate(new pddGoodsQuantityUpdateRequest
                    {
                        quantity = quantity,
                        outer_id = outerId,
                        update_type = updateType,
                        goods_id = DataConvert.ToLong(good.GoodsId)
                    }, good.ShopId);
                    // A null response, a null open_api_response or a false isSuccess counts as
                    // failure. On success nothing is written, and the method returns the empty
                    // errorMsg.
                    if (pddGoodsQuantityUpdateResponse2 == null || pddGoodsQuantityUpdateResponse2.open_api_response == null || !pddGoodsQuantityUpdateResponse2.open_api_response.isSuccess)
                    {
                        // Only a rejection whose error_msg contains "数量不得大于" switches to the
                        // per-SKU fallback. Every other failure is recorded directly by the else
                        // branch further down.
                        if (pddGoodsQuantityUpdateResponse2 != null && pddGoodsQuantityUpdateResponse2.errorResponse != null && pddGoodsQuantityUpdateResponse2.errorResponse.error_msg.IndexOf("数量不得大于") >= 0)
                        {
                            PddGoodsDetailGetResponse detailResponse = GoodsDetailGet(good.GoodsId, good.ShopId);
                            // In this fallback a missing detail response gets its own message,
                            // different from the one used when outerId is empty.
                            if (detailResponse == null || detailResponse.Response == null)
                            {
                                errorMsg = "sku过多，获取详情失败";
                            }
                            else if (detailResponse.Response.sku_list != null && detailResponse.Response.sku_list.Count > 0)
                            {
                                bool hasFail = false;
                                bool isAllFail = true;
                                // Only SKUs whose outer_id equals the requested outerId are
                                // updated, so SKUs of the same good that carry other codes keep
                                // their stock. If none match, the list is empty, no task starts,
                                // and isAllFail stays true.
                                List<PddGoodResponseSkus> skuList = detailResponse.Response.sku_list.Where((PddGoodResponseSkus o) => o.outer_id == outerId).ToList();
                                if (skuList != null)
                                {
                                    // Holds the SKU tasks that may still be running. Its Count is
                                    // checked before each new task, which is what limits how many
                                    // run at once.
                                    IList<Task> taskList = new List<Task>();
                                    foreach (PddGoodResponseSkus sku in skuList)
                                    {
                                        // Limits the calls to five at a time. With twelve matching
                                        // SKUs, the sixth task starts only after one of the first
                                        // five ends, and each later SKU waits for a free slot the
                                        // same way.
                                        if (taskList.Count >= 5)
                                        {
                                            Task finished = await Task.WhenAny(taskList);
                                            // Removing the finished task frees its slot for the
                                            // next SKU.
                                            taskList.Remove(finished);
                                        }
                                        // The delegate captures this iteration's sku, which is a
                                        // fresh variable for each foreach iteration, together with
                                        // quantity, updateType and good. It shares errorMsg and
                                        // isAllFail with the other SKU tasks.
                                        Task task = Task.Run(delegate
                                        {
                                            int updateQuantity = quantity;
                                            if (updateType == 2 && quantity < 0)
                                            {
                                                // Same capping rule as the sequential branch. A
                                                // decrease of -5 on a SKU holding 2 gives 2 + -5 =
                                                // -3, which is below zero, so -2 is sent.
                                                updateQuantity = DataConvert.ToInt(sku.quantity) + quantity;
                                                if (updateQuantity < 0)
                                                {
                                                    updateQuantity = -DataConvert.ToInt(sku.quantity);
                                                }
                                                else
                                                {
                                                    updateQuantity = quantity;
                                                }
                                            }
                                            // Each task makes one blocking API call by sku_id on a
                                            // thread-pool thread.
                                            pddGoodsQuantityUpdateResponse skuUpdateResponse = APIUtil.GetPddGoodsQuantityUpdate(new pddGoodsQuantityUpdateRequest
                                            {
                                                quantity = updateQuantity,
                                                sku_id = DataConvert.ToLong(sku.sku_id),
                                                update_type = updateType,
                                                goods_id = DataConvert.ToLong(good.GoodsId)
                                            }, good.ShopId);
                                            if (skuUpdateResponse != null && skuUpdateResponse.open_api_response != null && skuUpdateResponse.open_api_response.isSuccess)
                                            {
                                                isAllFail = false;
                                            }
                                            else
                                            {
                                                // Failure entries are appended in the order the
                                                // tasks finish, so the message order need not follow
                                                // the order of sku_list.
                                                errorMsg = errorMsg + ((skuUpdateResponse != null && skuUpdateResponse.errorResponse != null) ? skuUpdateResponse.errorResponse.error_msg : "修改商品部分库存失败") + "；";
                                            }
                                        });
                                        taskList.Add(task);
                                    }
                                    if (taskList.Count > 0)
                                    {
                                        // Waits for the tasks still in flight before the flags are
                                        // read. If any task threw, WhenAll rethrows, and the outer
                                        // catch replaces errorMsg with "软件异常".
                                        await Task.WhenAll(taskList.ToArray());
                                    }
                                }
                                if (hasFail)
                                {
                                    errorMsg = (string.IsNullOrEmpty(errorMsg) ? "修改商品部分库存失败" : errorMsg);
                                }
                                // As in the path without an outerId, the push happens when no
                                // matching SKU update succeeded, and that includes the case where
                                // no SKU matched outerId.
                                if (isAllFail)
                                {
                                    EldaniaSpyhMsgPush(good.GoodsId, good.ShopId);
                                }
                            }
                        }
                        else
                        {
                            // A failure of the outer_id call without the quantity message is
                            // recorded with the platform message or the default text, and no
                            // per-SKU retry follows.
                            errorMsg = errorMsg + ((pddGoodsQuantityUpdateResponse2 != null && pddGoodsQuantityUpdateResponse2.errorResponse != null) ? pddGoodsQuantityUpdateResponse2.errorResponse.error_msg : "修改商品部分库存失败") + "；";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the detail fetch, the API helper or the awaited tasks is
                // logged together with the good id.
                Log.WriteLog(good.GoodsId + "：修改商品库存失败，", ex);
                // The generic text replaces any failure messages gathered before the exception
                // rather than being appended to them.
                errorMsg = "软件异常";
            }
            // An empty result means no failure was recorded. That also covers a good whose detail
            // returned no SKUs.
            return errorMsg;
        }

        /// <summary>
        /// Writes new product codes for a batch of goods. Each good, together with the whole
        /// dictionary mapping good ids to codes, is handed to EditGoodCode on a worker thread. A
        /// good counts as a success only when EditGoodCode returns true. A false result or an
        /// exception counts as a failure, and only exceptions add a line to the combined error log.
        /// The summary MessageBox appears only after every task has ended.
        /// </summary>
        private async Task UpdateGoodCode(Dictionary<string, string> goodsidAndNewCodeDic, IList<SpyhGood> goods)
        {
            // The summary uses the list size as its total. Each task increments exactly one of
            // successCount and failCount, so the two add up to this total once all tasks have
            // ended.
            int totalCount = goods.Count;
            int currentCount = 0;
            int successCount = 0;
            int failCount = 0;
            // The progress bar is set up with the total before any task starts and is closed only
            // after all tasks have ended.
            onlineGoodControl.InitProgressBarView(totalCount);
            // ConcurrentBag lets worker tasks add messages without a lock. Its enumeration order
            // is not insertion order, so the joined log text may list the goods in any order.
            ConcurrentBag<string> errMsgList = new ConcurrentBag<string>();
            IList<Task> taskList = new List<Task>();
            using (IEnumerator<SpyhGood> enumerator = goods.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    SpyhGood good = enumerator.Current;
                    // Once MaxTaskCount tasks are in the list, the loop waits for any one of them
                    // to finish before starting the next. This caps how many EditGoodCode calls
                    // run at the same time.
                    if (taskList.Count >= MaxTaskCount)
                    {
                        Task value = await Task.WhenAny(taskList);
                        taskList.Remove(value);
                    }
                    // good is declared inside the while body, so each task captures its own good
                    // and not the loop's latest one.
                    Task task = Task.Run(delegate
                    {
                        try
                        {
                            if (EditGoodCode(good, goodsidAndNewCodeDic))
                            {
                                // Interlocked keeps the counter exact when several tasks finish at
                                // the same moment.
                                Interlocked.Increment(ref successCount);
                                // Returning here skips the failure increment below. Every other
                                // path through the delegate reaches that increment.
                                return;
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.WriteLog(good.GoodsId + "：修改商品编码失败，", ex);
                            // Only the exception message is kept for the combined log entry. The
                            // full exception goes to the per-good log line above.
                            errMsgList.Add("商品" + good.GoodsId + ",原因：" + ex.Message);
                        }
                        // Reached both when EditGoodCode returns false and after a caught
                        // exception.
                        Interlocked.Increment(ref failCount);
                    });
                    taskList.Add(task);
                }
            }
            if (taskList.Count > 0)
            {
                // The counters and errMsgList are read only after every remaining task has
                // completed.
                await Task.WhenAll(taskList);
            }
            onlineGoodControl.CloseProgressBar();
            if (errMsgList.Count > 0)
            {
                // The collected messages are joined, one per line, into a single log entry.
                Log.WriteLog("批量修改商品编码失败，原因：" + string.Join(Environment.NewLine, errMsgList));
            }
            // The pointer to the log is appended only when exceptions were collected. Failures
            // caused by a false EditGoodCode result show up in the counts without that pointer.
            MessageBox.Show($"批量修改商品编码完成，总共{totalCount}条商品，其中成功{successCount}条，失败{failCount}条" + ((errMsgList.Count > 0) ? "，失败原因请查看左下角日志" : ""));
        }

        /// <summary>
        /// Rewrites category properties for a batch of goods. For each good it loads the
        /// submit-form rules of the good's category and keeps the fields with tpl 0. It then fills
        /// a string array with one "field:item-id" entry per field position: first the fields tied
        /// to "适用对象", then the fields chosen by prop_pid and the good's promotion_type. Next it
        /// builds the description JSON and sends either a plain edit or a template edit, depending
        /// on YszAnnouncementDetail. Goods whose rules cannot be read, or whose rules have no tpl-0
        /// field, count as failures without a log message.
        /// </summary>
        private async Task UpdateGoodProperty(Dictionary<string, string> propNameAndValueDic, IList<SpyhGood> goods)
        {
            int totalCount = goods.Count;
            int currentCount = 0;
            int successCount = 0;
            int failCount = 0;
            onlineGoodControl.InitProgressBarView(totalCount);
            // catRuleDic is a field of the class and is replaced with an empty dictionary at the
            // start of each run.
            catRuleDic = new Dictionary<int, GetGoodsCatRuleResponse>();
            ConcurrentBag<string> errMsgList = new ConcurrentBag<string>();
            IList<Task> taskList = new List<Task>();
            using (IEnumerator<SpyhGood> enumerator = goods.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    SpyhGood good = enumerator.Current;
                    if (taskList.Count >= MaxTaskCount)
                    {
                        Task value = await Task.WhenAny(taskList);
                        taskList.Remove(value);
                    }
                    Task task = Task.Run(delegate
                    {
                        try
                        {
                            // Each task builds its own APIUtil from the good's ShopId, so goods
                            // from different shops in one batch are each sent through their own
                            // shop's instance.
                            APIUtil aPIUtil = new APIUtil(good.ShopId);
                            // Reads the submit-form rules for the good's CatId. A null response, a
                            // null body or a null submit_forms skips straight to the failure
                            // increment at the end of the delegate.
                            GoodCatRuleGetResponse actRuleGetResponse = aPIUtil.GetActRuleGetResponse(good.CatId);
                            if (actRuleGetResponse != null && actRuleGetResponse.Response != null && actRuleGetResponse.Response.submit_forms != null)
                            {
                                // submitProps is a deferred LINQ query, so each Count(), ToList()
                                // and nested query below runs the tpl == 0 filter over
                                // submit_forms again. The order of the filtered fields defines the
                                // positions in propertyValues.
                                IEnumerable<SkuCatSubmitProp> submitProps = from o in actRuleGetResponse.Response.submit_forms
                                                                            where o.tpl == 0
                                                                            select o;
                                // A category with no tpl-0 field skips the whole edit and is
                                // counted as a failure at the end of the delegate.
                                if (submitProps != null && submitProps.Count() > 0)
                                {
                                    // Holds one slot per tpl-0 field, and slots that no rule below
                                    // fills stay null. For example, with four such fields where
                                    // only the second and fourth receive values, the array is
                                    // [null, "f2:i2", null, "f4:i4"].
                                    string[] propertyValues = new string[submitProps.Count()];
                                    // Finds the first field whose field_name contains "适用对象_id".
                                    // All of the "适用对象" logic below runs only when this field
                                    // exists. The branches repeat the same query, so
                                    // skuCatSubmitProp2, skuCatSubmitProp3 and the later ones of
                                    // that form resolve to this same field.
                                    SkuCatSubmitProp skuCatSubmitProp = (from o in submitProps
                                                                         where o.field_name.IndexOf("适用对象_id") >= 0
                                                                         select o).FirstOrDefault();
                                    // flag stays true unless a default lookup finds a field
                                    // offering "男士", "男", "女士" or "女". At the end it decides
                                    // whether the _id field's own slot holds its field_id or an
                                    // empty string.
                                    bool flag = true;
                                    if (skuCatSubmitProp != null)
                                    {
                                        // Collects the "男士" item values offered by fields whose
                                        // name contains "适用对象" but not "适用对象_id". Whether any
                                        // exist decides between the "男士" branch and the "女士"/"女"
                                        // branch at the bottom.
                                        IEnumerable<SkuCatSubmitItemValue> source = from o in submitProps
                                                                                    where o.field_name.IndexOf("适用对象") >= 0 && o.field_name.IndexOf("适用对象_id") < 0
                                                                                    from v in o.item_values
                                                                                    where v.val == "男士"
                                                                                    select v;
                                        if (source.Count() > 0)
                                        {
                                            // Looks up the good's current "适用对象" property. If it
                                            // is present, its vid is matched against the collected
                                            // item ids below; if not, the "适用人群" property is tried
                                            // instead.
                                            PddGoodResponseProperty pddGoodResponseProperty = (from p in good.PddGoodResponse.properties
                                                                                               where p.name == "适用对象"
                                                                                               select p).FirstOrDefault();
                                            if (pddGoodResponseProperty != null)
                                            {
                                                // flag2 stays true only if no collected item yields
                                                // a value from either the good's "适用对象" property or
                                                // its "使用人群" property. In that case the default
                                                // lookup after the loop runs.
                                                bool flag2 = true;
                                                using (IEnumerator<SkuCatSubmitItemValue> enumerator2 = source.GetEnumerator())
                                                {
                                                    while (enumerator2.MoveNext())
                                                    {
                                                        SkuCatSubmitItemValue current2 = enumerator2.Current;
                                                        // The good's property value is used only when its
                                                        // vid equals this item's id. Otherwise text is
                                                        // empty, and the "使用人群" property is tried for this
                                                        // item.
                                                        string text = ((pddGoodResponseProperty.vid == current2.id) ? pddGoodResponseProperty.value : "");
                                                        if (!string.IsNullOrEmpty(text))
                                                        {
                                                            flag2 = false;
                                                            SkuCatSubmitProp skuCatSubmitProp2 = (from o in submitProps
                                                                                                  where o.field_name.IndexOf("适用对象_id") >= 0
                                                                                                  select o).FirstOrDefault();
                                                            if (skuCatSubmitProp2 == null)
                                                            {
                                                                continue;
                                                            }
                                                            // The target slot is the position of the _id field's
                                                            // name within skuCatSubmitProp.properties.
                                                            int num = skuCatSubmitProp.properties.FindIndex((SkuCatSubmitProp o) => o.field_name == skuCatSubmitProp2.field_name);
                                                            // The value may hold several comma-separated
                                                            // entries. Each entry found among the _id field's
                                                            // item values overwrites the same slot, so the last
                                                            // match wins. With text "A,B" where both entries
                                                            // match, the slot ends as "A,B:" followed by the id
                                                            // of B.
                                                            string[] array2 = text.Split(new char[1] { ',' });
                                                            for (int i = 0; i < array2.Count(); i++)
                                                            {
                                                                SkuCatSubmitItemValue skuCatSubmitItemValue = (from o in skuCatSubmitProp2.item_values
                                                                                                               where o.val == array2[i]
                                                                                                               select o).FirstOrDefault();
                                                                if (skuCatSubmitItemValue != null)
                                                                {
                                                                    // The stored string keeps the whole original text
                                                                    // before the colon, not only the entry that matched.
                                                                    propertyValues[num] = text + ":" + skuCatSubmitItemValue.id;
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // For an item whose id does not match, the good's
                                                            // "使用人群" property, if present, supplies the value
                                                            // instead and also clears flag2.
                                                            PddGoodResponseProperty pddGoodResponseProperty2 = (from p in good.PddGoodResponse.properties
                                                                                                                where p.name == "使用人群"
                                                                                                                select p).FirstOrDefault();
                                                            if (pddGoodResponseProperty2 != null)
                                                            {
                                                                flag2 = false;
                                                                SkuCatSubmitProp skuCatSubmitProp3 = (from o in submitProps
                                                                                                      where o.field_name.IndexOf("适用对象_id") >= 0
                                                                                                      select o).FirstOrDefault();
                                                                if (skuCatSubmitProp3 != null)
                                                                {
                                                                    int num2 = skuCatSubmitProp.properties.FindIndex((SkuCatSubmitProp o) => o.field_name == skuCatSubmitProp3.field_name);
                                                                    // The same split-and-overwrite rule as above,
                                                                    // applied to the "使用人群" value, so the last matching
                                                                    // entry decides the id.
                                                                    string[] array3 = pddGoodResponseProperty2.value.Split(new char[1] { ',' });
                                                                    for (int j = 0; j < array3.Count(); j++)
                                                                    {
                                                                        SkuCatSubmitItemValue skuCatSubmitItemValue2 = (from o in skuCatSubmitProp3.item_values
                                                                                                                        where o.val == array3[j]
                                                                                                                        select o).FirstOrDefault();
                                                                        if (skuCatSubmitItemValue2 != null)
                                                                        {
                                                                            propertyValues[num2] = pddGoodResponseProperty2.value + ":" + skuCatSubmitItemValue2.id;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                // Neither property produced a value, so a default is
                                                // written. The first field offering "男士" is
                                                // preferred, then the first offering "男". Either
                                                // match clears flag, which later blanks the _id
                                                // field's own slot.
                                                if (flag2)
                                                {
                                                    SkuCatSubmitProp skuCatSubmitProp4 = (from o in submitProps
                                                                                          where o.item_values.Any((SkuCatSubmitItemValue x) => x.val == "男士")
                                                                                          select o).FirstOrDefault();
                                                    if (skuCatSubmitProp4 != null)
                                                    {
                                                        flag = false;
                                                        SkuCatSubmitProp skuCatSubmitProp5 = (from o in submitProps
                                                                                              where o.field_name.IndexOf("适用对象_id") >= 0
                                                                                              select o).FirstOrDefault();
                                                        if (skuCatSubmitProp5 != null)
                                                        {
                                                            int num3 = skuCatSubmitProp.properties.FindIndex((SkuCatSubmitProp o) => o.field_name == skuCatSubmitProp5.field_name);
                                                            SkuCatSubmitItemValue skuCatSubmitItemValue3 = (from o in skuCatSubmitProp5.item_values
                                                                                                            where o.val == "男"
                                                                                                            select o).FirstOrDefault();
                                                            if (skuCatSubmitItemValue3 != null)
                                                            {
                                                                // The entry pairs the field_id of the field that
                                                                // offered "男士" with the id of the "男" item in the
                                                                // _id field.
                                                                propertyValues[num3] = skuCatSubmitProp4.field_id + ":" + skuCatSubmitItemValue3.id;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        SkuCatSubmitProp skuCatSubmitProp6 = (from o in submitProps
                                                                                              where o.item_values.Any((SkuCatSubmitItemValue x) => x.val == "男")
                                                                                              select o).FirstOrDefault();
                                                        if (skuCatSubmitProp6 != null)
                                                        {
                                                            flag = false;
                                                            SkuCatSubmitProp skuCatSubmitProp7 = (from o in submitProps
                                                                                                  where o.field_name.IndexOf("适用对象_id") >= 0
                                                                                                  select o).FirstOrDefault();
                                                            if (skuCatSubmitProp7 != null)
                                                            {
                                                                // In this branch the slot position is taken from the
                                                                // properties of the field offering "男", not from
                                                                // skuCatSubmitProp.
                                                                int num4 = skuCatSubmitProp6.properties.FindIndex((SkuCatSubmitProp o) => o.field_name == skuCatSubmitProp7.field_name);
                                                                SkuCatSubmitItemValue skuCatSubmitItemValue4 = (from o in skuCatSubmitProp7.item_values
                                                                                                                where o.val == "男"
                                                                                                                select o).FirstOrDefault();
                                                                if (skuCatSubmitItemValue4 != null)
                                                                {
                                                                    propertyValues[num4] = skuCatSubmitProp6.field_id + ":" + skuCatSubmitItemValue4.id;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // With no "适用对象" property on the good, its "适用人群"
                                                // property is matched instead, by comparing item
                                                // text rather than ids.
                                                PddGoodResponseProperty pddGoodResponseProperty3 = (from p in good.PddGoodResponse.properties
                                                                                                    where p.name == "适用人群"
                                                                                                    select p).FirstOrDefault();
                                                if (pddGoodResponseProperty3 != null)
                                                {
                                                    bool flag3 = true;
                                                    using (IEnumerator<SkuCatSubmitItemValue> enumerator3 = source.GetEnumerator())
                                                    {
                                                        while (enumerator3.MoveNext())
                                                        {
                                                            SkuCatSubmitItemValue current3 = enumerator3.Current;
                                                            // On a match, the item's submit_value, not the
                                                            // good's value, becomes the text that is split and
                                                            // stored.
                                                            string text2 = ((current3.val == pddGoodResponseProperty3.value) ? current3.submit_value : "");
                                                            if (!string.IsNullOrEmpty(text2))
                                                            {
                                                                flag3 = false;
                                                                SkuCatSubmitProp skuCatSubmitProp8 = (from o in submitProps
                                                                                                      where o.field_name.IndexOf("适用对象_id") >= 0
                                                                                                      select o).FirstOrDefault();
                                                                if (skuCatSubmitProp8 == null)
                                                                {
                                                                    continue;
                                                                }
                                                                int index = skuCatSubmitProp.properties.FindIndex((SkuCatSubmitProp o) => o.field_name == skuCatSubmitProp8.field_name);
                                                                string[] array4 = text2.Split(new char[1] { ',' });
                                                                for (int k = 0; k < array4.Count(); k++)
                                                                {
                                                                    SkuCatSubmitItemValue skuCatSubmitItemValue5 = (from o in skuCatSubmitProp8.item_values
                                                                                                                    where o.val == array4[k]
                                                                                                                    select o).FirstOrDefault();
                                                                    if (skuCatSubmitItemValue5 != null)
                                                                    {
                                                                        propertyValues[index] = text2 + ":" + skuCatSubmitItemValue5.id;
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // As in the branch above, the good's "使用人群" property
                                                                // is the per-item fallback and clears flag3 when
                                                                // present.
                                                                PddGoodResponseProperty pddGoodResponseProperty4 = (from p in good.PddGoodResponse.properties
                                                                                                                    where p.name == "使用人群"
                                                                                                                    select p).FirstOrDefault();
                                                                if (pddGoodResponseProperty4 != null)
                                                                {
                                                                    flag3 = false;
                                                                    SkuCatSubmitProp skuCatSubmitProp9 = (from o in submitProps
                                                                                                          where o.field_name.IndexOf("适用对象_id") >= 0
                                                                                                          select o).FirstOrDefault();
                                                                    if (skuCatSubmitProp9 != null)
                                                                    {
                                                                        int num5 = skuCatSubmitProp.properties.FindIndex((SkuCatSubmitProp o) => o.field_name == skuCatSubmitProp9.field_name);
                                                                        string[] array5 = pddGoodResponseProperty4.value.Split(new char[1] { ',' });
                                                                        for (int l = 0; l < array5.Count(); l++)
                                                                        {
                                                                            SkuCatSubmitItemValue skuCatSubmitItemValue6 = (from o in skuCatSubmitProp9.item_values
                                                                                                                            where o.val == array5[l]
                                                                                                                            select o).FirstOrDefault();
                                                                            if (skuCatSubmitItemValue6 != null)
                                                                            {
                                                                                propertyValues[num5] = pddGoodResponseProperty4.value + ":" + skuCatSubmitItemValue6.id;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // Same default as for flag2: a field offering "男士"
                                                    // is preferred, then one offering "男".
                                                    if (flag3)
                                                    {
                                                        SkuCatSubmitProp skuCatSubmitProp10 = (from o in submitProps
                                                                                               where o.item_values.Any((SkuCatSubmitItemValue x) => x.val == "男士")
                                                                                               select o).FirstOrDefault();
                                                        if (skuCatSubmitProp10 != null)
                                                        {
                                                            flag = false;
                                                            SkuCatSubmitProp skuCatSubmitProp11 = (from o in submitProps
                                                                                                   where o.field_name.IndexOf("适用对象_id") >= 0
                                                                                                   select o).FirstOrDefault();
                                                            if (skuCatSubmitProp11 != null)
                                                            {
                                                                int num6 = skuCatSubmitProp.properties.FindIndex((SkuCatSubmitProp o) => o.field_name == skuCatSubmitProp11.field_name);
                                                                SkuCatSubmitItemValue skuCatSubmitItemValue7 = (from o in skuCatSubmitProp11.item_values
                                                                                                                where o.val == "男"
                                                                                                                select o).FirstOrDefault();
                                                                if (skuCatSubmitItemValue7 != null)
                                                                {
                                                                    propertyValues[num6] = skuCatSubmitProp10.field_id + ":" + skuCatSubmitItemValue7.id;
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            SkuCatSubmitProp skuCatSubmitProp12 = (from o in submitProps
                                                                                                   where o.item_values.Any((SkuCatSubmitItemValue x) => x.val == "男")
                                                                                                   select o).FirstOrDefault();
                                                            if (skuCatSubmitProp12 != null)
                                                            {
                                                                flag = false;
                                                                SkuCatSubmitProp skuCatSubmitProp13 = (from o in submitProps
                                                                                                       where o.field_name.IndexOf("适用对象_id") >= 0
                                                                                                       select o).FirstOrDefault();
                                                                if (skuCatSubmitProp13 != null)
                                                                {
                                                                    int num7 = skuCatSubmitProp12.properties.FindIndex((SkuCatSubmitProp o) => o.field_name == skuCatSubmitProp13.field_name);
                                                                    SkuCatSubmitItemValue skuCatSubmitItemValue8 = (from o in skuCatSubmitProp13.item_values
                                                                                                                    where o.val == "男"
                                                                                                                    select o).FirstOrDefault();
                                                                    if (skuCatSubmitItemValue8 != null)
                                                                    {
                                                                        propertyValues[num7] = skuCatSubmitProp12.field_id + ":" + skuCatSubmitItemValue8.id;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // The good has neither "适用对象" nor "适用人群", so the
                                                    // "男士"/"男" default is written directly.
                                                    SkuCatSubmitProp skuCatSubmitProp14 = (from o in submitProps
                                                                                           where o.item_values.Any((SkuCatSubmitItemValue x) => x.val == "男士")
                                                                                           select o).FirstOrDefault();
                                                    if (skuCatSubmitProp14 != null)
                                                    {
                                                        flag = false;
                                                        SkuCatSubmitProp skuCatSubmitProp15 = (from o in submitProps
                                                                                               where o.field_name.IndexOf("适用对象_id") >= 0
                                                                                               select o).FirstOrDefault();
                                                        if (skuCatSubmitProp15 != null)
                                                        {
                                                            int num8 = skuCatSubmitProp.properties.FindIndex((SkuCatSubmitProp o) => o.field_name == skuCatSubmitProp15.field_name);
                                                            SkuCatSubmitItemValue skuCatSubmitItemValue9 = (from o in skuCatSubmitProp15.item_values
                                                                                                            where o.val == "男"
                                                                                                            select o).FirstOrDefault();
                                                            if (skuCatSubmitItemValue9 != null)
                                                            {
                                                                propertyValues[num8] = skuCatSubmitProp14.field_id + ":" + skuCatSubmitItemValue9.id;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        SkuCatSubmitProp skuCatSubmitProp16 = (from o in submitProps
                                                                                               where o.item_values.Any((SkuCatSubmitItemValue x) => x.val == "男")
                                                                                               select o).FirstOrDefault();
                                                        if (skuCatSubmitProp16 != null)
                                                        {
                                                            flag = false;
                                                            SkuCatSubmitProp skuCatSubmitProp17 = (from o in submitProps
                                                                                                   where o.field_name.IndexOf("适用对象_id") >= 0
                                                                                                   select o).FirstOrDefault();
                                                            if (skuCatSubmitProp17 != null)
                                                            {
                                                                int num9 = skuCatSubmitProp16.properties.FindIndex((SkuCatSubmitProp o) => o.field_name == skuCatSubmitProp17.field_name);
                                                                SkuCatSubmitItemValue skuCatSubmitItemValue10 = (from o in skuCatSubmitProp17.item_values
                                                                                                                 where o.val == "男"
                                                                                                                 select o).FirstOrDefault();
                                                                if (skuCatSubmitItemValue10 != null)
                                                                {
                                                                    propertyValues[num9] = skuCatSubmitProp16.field_id + ":" + skuCatSubmitItemValue10.id;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // No field offered "男士", so the default comes from the
                                            // first field offering "女士" or, failing that, "女". It
                                            // is paired with the id of the "女" item in the _id
                                            // field.
                                            SkuCatSubmitProp skuCatSubmitProp18 = (from o in submitProps
                                                                                   where o.item_values.Any((SkuCatSubmitItemValue x) => x.val == "女士")
                                                                                   select o).FirstOrDefault();
                                            if (skuCatSubmitProp18 != null)
                                            {
                                                flag = false;
                                                SkuCatSubmitProp skuCatSubmitProp19 = (from o in submitProps
                                                                                       where o.field_name.IndexOf("适用对象_id") >= 0
                                                                                       select o).FirstOrDefault();
                                                if (skuCatSubmitProp19 != null)
                                                {
                                                    int num10 = skuCatSubmitProp.properties.FindIndex((SkuCatSubmitProp o) => o.field_name == skuCatSubmitProp19.field_name);
                                                    SkuCatSubmitItemValue skuCatSubmitItemValue11 = (from o in skuCatSubmitProp19.item_values
                                                                                                     where o.val == "女"
                                                                                                     select o).FirstOrDefault();
                                                    if (skuCatSubmitItemValue11 != null)
                                                    {
                                                        propertyValues[num10] = skuCatSubmitProp18.field_id + ":" + skuCatSubmitItemValue11.id;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                SkuCatSubmitProp skuCatSubmitProp20 = (from o in submitProps
                                                                                       where o.item_values.Any((SkuCatSubmitItemValue x) => x.val == "女")
                                                                                       select o).FirstOrDefault();
                                                if (skuCatSubmitProp20 != null)
                                                {
                                                    flag = false;
                                                    SkuCatSubmitProp skuCatSubmitProp21 = (from o in submitProps
                                                                                           where o.field_name.IndexOf("适用对象_id") >= 0
                                                                                           select o).FirstOrDefault();
                                                    if (skuCatSubmitProp21 != null)
                                                    {
                                                        int num11 = skuCatSubmitProp20.properties.FindIndex((SkuCatSubmitProp o) => o.field_name == skuCatSubmitProp21.field_name);
                                                        SkuCatSubmitItemValue skuCatSubmitItemValue12 = (from o in skuCatSubmitProp21.item_values
                                                                                                         where o.val == "女"
                                                                                                         select o).FirstOrDefault();
                                                        if (skuCatSubmitItemValue12 != null)
                                                        {
                                                            propertyValues[num11] = skuCatSubmitProp20.field_id + ":" + skuCatSubmitItemValue12.id;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // Written after the "适用对象" rules, so it replaces whatever
                                        // they stored at the _id field's position in submitProps.
                                        // The slot gets the field_id when no default lookup
                                        // cleared flag, and an empty string otherwise.
                                        if (skuCatSubmitProp != null)
                                        {
                                            propertyValues[submitProps.ToList().FindIndex((SkuCatSubmitProp o) => o.field_name == skuCatSubmitProp.field_name)] = (flag ? skuCatSubmitProp.field_id : "");
                                        }
                                    }
                                    // Second pass over every tpl-0 field, filling a few fields by
                                    // prop_pid and the good's promotion_type. Fields with any
                                    // other prop_pid keep what the first pass left, or null.
                                    foreach (SkuCatSubmitProp submitProp in submitProps)
                                    {
                                        int propPid = submitProp.prop_pid;
                                        if (propPid != 20006)
                                        {
                                            if (propPid != 905)
                                            {
                                                // prop_pid 242 gets its first item only when
                                                // promotion_type is not 3. An empty item_values list
                                                // makes the [0] index throw, and the catch then
                                                // counts the good as a failure.
                                                if (propPid == 242 && good.PddGoodResponse.promotion_type != 3)
                                                {
                                                    propertyValues[submitProps.ToList().FindIndex((SkuCatSubmitProp o) => o.field_name == submitProp.field_name)] = submitProp.field_id + ":" + submitProp.item_values[0].id;
                                                }
                                            }
                                            else if (good.PddGoodResponse.promotion_type == 3)
                                            {
                                                // prop_pid 905 is the opposite case: it gets its
                                                // first item only when promotion_type is 3.
                                                propertyValues[submitProps.ToList().FindIndex((SkuCatSubmitProp o) => o.field_name == submitProp.field_name)] = submitProp.field_id + ":" + submitProp.item_values[0].id;
                                            }
                                        }
                                        else
                                        {
                                            // For prop_pid 20006 the item is chosen by its text:
                                            // "秒杀" when promotion_type is 3 and "否" otherwise. If
                                            // that item is absent, the slot keeps whatever it
                                            // already held.
                                            int num12 = submitProps.ToList().FindIndex((SkuCatSubmitProp o) => o.field_name == submitProp.field_name);
                                            if (good.PddGoodResponse.promotion_type == 3)
                                            {
                                                SkuCatSubmitItemValue skuCatSubmitItemValue13 = submitProp.item_values.Find((SkuCatSubmitItemValue x) => x.val == "秒杀");
                                                if (skuCatSubmitItemValue13 != null)
                                                {
                                                    propertyValues[num12] = submitProp.field_id + ":" + skuCatSubmitItemValue13.id;
                                                }
                                            }
                                            else
                                            {
                                                SkuCatSubmitItemValue skuCatSubmitItemValue14 = submitProp.item_values.Find((SkuCatSubmitItemValue x) => x.val == "否");
                                                if (skuCatSubmitItemValue14 != null)
                                                {
                                                    propertyValues[num12] = submitProp.field_id + ":" + skuCatSubmitItemValue14.id;
                                                }
                                            }
                                        }
                                    }
                                    // jArray stays empty on the plain path when no company matches
                                    // or when the category text is empty.
                                    JArray jArray = new JArray();
                                    // An empty YszAnnouncementDetail selects the plain edit below.
                                    // Otherwise the template edit further down is used.
                                    if (string.IsNullOrEmpty(good.YszAnnouncementDetail))
                                    {
                                        // The category text is looked up from the name of the
                                        // good's goodType and its CatId.
                                        string goodsDesc = old_code_mapping.GetCateroryCode(_001_SQLite.GetGoodTypeName(good.goodType), -1, new List<int>(), good.CatId);
                                        // The company is found through the good's creator: the
                                        // user name gives an employee id, the employee id gives an
                                        // org name, and the org name is matched against each
                                        // company's Code.
                                        string empId = ServiceUtil.GetEmpIdByUserName(good.CreateUserName);
                                        List<SysBizCompanyEntity> companyList = ServiceUtil.GetCompanyList();
                                        string orgName = ServiceUtil.GetOrgName(empId);
                                        SysBizCompanyEntity sysBizCompanyEntity = companyList.Where((SysBizCompanyEntity x) => x.Code == orgName).FirstOrDefault();
                                        // When no company matches, goodsDesc is sent as the bare
                                        // category text, which may be empty.
                                        if (sysBizCompanyEntity != null)
                                        {
                                            if (string.IsNullOrEmpty(goodsDesc))
                                            {
                                                // When the category yields no description text, the
                                                // company's default head/tail content is used alone.
                                                goodsDesc = sysBizCompanyEntity.DefaultHeadTail;
                                            }
                                            else
                                            {
                                                // Builds a two-element JSON array: an object whose
                                                // "text" is the category text, then the company's
                                                // DefaultHeadTail as a plain string element, as in
                                                // [{"text":"X"},"Y"].
                                                JObject jObject = new JObject();
                                                jObject["text"] = goodsDesc;
                                                jArray.Add(jObject);
                                                jArray.Add(sysBizCompanyEntity.DefaultHeadTail);
                                                goodsDesc = jArray.ToString();
                                            }
                                        }
                                        // Uses this task's APIUtil instance, so the edit is sent
                                        // for the good's own shop.
                                        APIUtil pDDApi = aPIUtil;
                                        // Most fields are copied from values loaded with the good,
                                        // and second_hand is fixed at 0. out_brand_trademark_key
                                        // drops the last eight characters of trademarkKey, so a
                                        // key shorter than eight characters makes Substring throw.
                                        // long.Parse throws on a non-numeric GoodsId. Either
                                        // exception ends in the catch and counts the good as a
                                        // failure.
                                        goodsEditRequest goodsEditRequest = new goodsEditRequest
                                        {
                                            goods_name = good.goods_name,
                                            category_id = good.CatId,
                                            goods_desc = goodsDesc,
                                            goods_main_new_on_sale = DataConvert.ToInt(good.goods_main_new_on_sale),
                                            second_hand = 0,
                                            cost_template_id = good.cost_template_id,
                                            carousel_gallery_list = good.oriCarouselGalleryList,
                                            goods_desc_v2_arr = good.oriDescVideoObjArray,
                                            out_goods_sign = good.out_goods_sign,
                                            carousel_video_gallery_list = good.oriCarouselVideoGalleryList,
                                            carousel_video_gallery_dto = good.oriCarouselVideoGalleryDto,
                                            goods_id = DataConvert.ToLong(good.GoodsId),
                                            skus = good.sku,
                                            brand_id = good.oriBrandId,
                                            out_brand_trademark_key = good.trademarkKey.Substring(0, good.trademarkKey.Length - 8),
                                            external_out_goods_id = good.out_goods_sign,
                                            external_goods_id = long.Parse(good.GoodsId),
                                            outer_id = good.outer_id
                                        };
                                        PddGoodsAddResponse pddGoodsAddResponse = pDDApi.GoodEdit(goodsEditRequest);
                                        // The boolean from SuccessToPsError decides which counter
                                        // is incremented. This path never adds to errMsgList.
                                        if (pDDApi.SuccessToPsError(pddGoodsAddResponse))
                                        {
                                            Interlocked.Increment(ref successCount);
                                        }
                                        else
                                        {
                                            Interlocked.Increment(ref failCount);
                                        }
                                        // Returning here skips the failure increment at the end of
                                        // the delegate, so each good is counted once.
                                        return;
                                    }
                                    // On the template path the category text comes from
                                    // YszgoodType instead of goodType.
                                    string templateDesc = old_code_mapping.GetCateroryCode(_001_SQLite.GetGoodTypeName(good.YszgoodType), -1, new List<int>(), good.CatId);
                                    // The text object is added only when the category text is
                                    // non-empty, so the description is either [{"text":...},
                                    // detail] or just [detail].
                                    if (!string.IsNullOrEmpty(templateDesc))
                                    {
                                        JObject jObject2 = new JObject();
                                        jObject2["text"] = templateDesc;
                                        jArray.Add(jObject2);
                                    }
                                    jArray.Add(good.YszAnnouncementDetail);
                                    // This request sends the filled propertyValues array as
                                    // property_value_infos, with the description set to the
                                    // serialized jArray.
                                    if (aPIUtil.SuccessToPsError(aPIUtil.GoodEditTemplate(new goodsEditRequest
                                    {
                                        goods_name = good.goods_name,
                                        category_id = good.CatId,
                                        goods_desc = jArray.ToString(),
                                        goods_main_new_on_sale = DataConvert.ToInt(good.goods_main_new_on_sale),
                                        second_hand = 0,
                                        cost_template_id = good.cost_template_id,
                                        carousel_gallery_list = good.oriCarouselGalleryList,
                                        goods_desc_v2_arr = good.oriDescVideoObjArray,
                                        out_goods_sign = good.out_goods_sign,
                                        property_value_infos = propertyValues,
                                        carousel_video_gallery_list = good.oriCarouselVideoGalleryList,
                                        carousel_video_gallery_dto = good.oriCarouselVideoGalleryDto,
                                        goods_id = DataConvert.ToLong(good.GoodsId),
                                        skus = good.sku,
                                        out_brand_trademark_key = good.trademarkKey.Substring(0, good.trademarkKey.Length - 8),
                                        external_out_goods_id = good.out_goods_sign,
                                        external_goods_id = long.Parse(good.GoodsId),
                                        outer_id = good.outer_id
                                    })))
                                    {
                                        // Counts the good as a success only when SuccessToPsError
                                        // accepts the template edit's response.
                                        Interlocked.Increment(ref successCount);
                                    }
                                    else
                                    {
                                        Interlocked.Increment(ref failCount);
                                    }
                                    // As on the plain path, returning here prevents the trailing
                                    // failure increment.
                                    return;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any exception from the rule lookup, the slot filling or the edit
                            // call lands here. It is logged per good and its message is also
                            // collected for the combined log entry.
                            Log.WriteLog(good.GoodsId + "：修改商品属性失败，", ex);
                            errMsgList.Add("商品" + good.GoodsId + ",原因：" + ex.Message);
                        }
                        // Reached after a caught exception and when the rules or the tpl-0 fields
                        // are missing. The missing-rule cases leave no entry in errMsgList.
                        Interlocked.Increment(ref failCount);
                    });
                    taskList.Add(task);
                }
            }
            if (taskList.Count > 0)
            {
                // The counters hold their final values only after every remaining task has ended.
                await Task.WhenAll(taskList);
            }
            onlineGoodControl.CloseProgressBar();
            if (errMsgList.Count > 0)
            {
                Log.WriteLog("批量修改商品属性失败，原因：" + string.Join(Environment.NewLine, errMsgList));
            }
            // Same summary format as the code update. The pointer to the log appears only when
            // exceptions were collected.
            MessageBox.Show($"批量修改商品属性完成，总共{totalCount}条商品，其中成功{successCount}条，失败{failCount}条" + ((errMsgList.Count > 0) ? "，失败原因请查看左下角日志" : ""));
        }

        /// <summary>
        /// Applies one new description text to every good in the list through EditGoodDesc. It uses
        /// the same throttled task pattern, counters and summary as the code update. A false return
        /// from EditGoodDesc counts as a failure without a log line. An exception is logged with
        /// the good id, and its message is collected for the combined log entry.
        /// </summary>
        private async Task UpdateGoodDesc(string newDesc, IList<SpyhGood> goods)
        {
            int totalCount = goods.Count;
            int currentCount = 0;
            int successCount = 0;
            int failCount = 0;
            // The progress bar is sized to the number of goods before any task starts.
            onlineGoodControl.InitProgressBarView(totalCount);
            ConcurrentBag<string> errMsgList = new ConcurrentBag<string>();
            IList<Task> taskList = new List<Task>();
            using (IEnumerator<SpyhGood> enumerator = goods.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    SpyhGood good = enumerator.Current;
                    // Waits for a free slot whenever MaxTaskCount description edits are already
                    // running.
                    if (taskList.Count >= MaxTaskCount)
                    {
                        Task value = await Task.WhenAny(taskList);
                        taskList.Remove(value);
                    }
                    // Each task captures its own good and the shared newDesc, so every good
                    // receives the same text.
                    Task task = Task.Run(delegate
                    {
                        try
                        {
                            // Only a true result counts as a success, and it returns before the
                            // failure increment.
                            if (EditGoodDesc(good, newDesc))
                            {
                                Interlocked.Increment(ref successCount);
                                return;
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.WriteLog(good.GoodsId + "：修改商品描述失败，", ex);
                            errMsgList.Add("商品" + good.GoodsId + ",原因：" + ex.Message);
                        }
                        // Reached when EditGoodDesc returns false or after a caught exception, so
                        // each good increments exactly one counter.
                        Interlocked.Increment(ref failCount);
                    });
                    taskList.Add(task);
                }
            }
            if (taskList.Count > 0)
            {
                // All remaining tasks must end before the progress bar closes and the counters are
                // read.
                await Task.WhenAll(taskList);
            }
            onlineGoodControl.CloseProgressBar();
            if (errMsgList.Count > 0)
            {
                // The messages collected from all failed goods are written as a single log entry,
                // one per line.
                Log.WriteLog("批量修改商品描述失败，原因：" + string.Join(Environment.NewLine, errMsgList));
            }
            // The totals use the list size, and the pointer to the log appears only when
            // exceptions were collected.
            MessageBox.Show($"批量修改商品描述完成，总共{totalCount}条商品，其中成功{successCount}条，失败{failCount}条" + ((errMsgList.Count > 0) ? "，失败原因请查看左下角日志" : ""));
        }
    }
}
