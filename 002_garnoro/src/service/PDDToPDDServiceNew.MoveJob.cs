/*
 * Runs one shop-to-shop goods migration as three concurrent loops and returns a text summary of
 * how many goods succeeded or failed per target shop. StartMoveAsync resets the shared run state,
 * resolves the source shop and the worker count, then awaits a loader (only when no goods list is
 * passed), the mover and the saver together. The mover takes goods from goodsQueue under
 * goodsLock, and the saver writes records from pendingItemMoves under itemMoveLock. The
 * isGoodsLoaded, isMoveFinished and CommonData.IsClose flags tell each loop when to stop.
 */
namespace garnoro.service
{
    using CommonUtil;
    using garnoro.common;
    using garnoro.entity;
    using PDDSDK.Core.Util;
    using PDDSDK.Request;
    using PDDSDK.Response;
    using System;
    using System.Collections;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    public partial class PDDToPDDServiceNew
    {
        /// <summary>
        /// Entry point for one run. Every shared field is reset here before any loop task starts,
        /// so a second run on the same instance does not see the previous run's queue, caches or
        /// counters. If the source shop cannot be found, the method returns an error message and no
        /// migration work is started.
        /// </summary>
        private async Task<string> StartMoveAsync(PDDToPDDTaskEntity pDDToPDDTaskEntity, int totalCount, int oldShopId, IList<SpyhGood> goodsidsList = null)
        {
            string str;
            this.isAllTest = pDDToPDDTaskEntity.IsAllTest;
            CommonData.IsClose = false;
            this.goodsQueue = new List<SpyhGood>();
            this.goodsIdList = new List<string>();
            this.handledCount = 0;
            this.taskEntity = pDDToPDDTaskEntity;
            this.totalCount = totalCount;
            this.shopMessages = new Dictionary<int, string>();
            this.shopCache = new Dictionary<int, Shop>();
            this.isOffsale = pDDToPDDTaskEntity.isOffsale;
            List<int> shopids = new List<int>();
            // Only ids that are keys of ToShopIdAndTemplateID get their counters zeroed. The
            // dictionaries themselves are not recreated, so ids from an earlier run stay in them.
            // The summary loop below reads these same keys.
            foreach (int shopid in this.taskEntity.ToShopIdAndTemplateID.Keys)
            {
                this.failCountByShop[shopid] = 0;
                this.successCountByShop[shopid] = 0;
                shopids.Add(shopid);
            }
            // The result summary later indexes shopCache by every target shop id, so these entries
            // must be present by the time the loops finish.
            this.LoadShops(shopids);
            this.progressBar.InitProgressBarView(this.totalCount);
            this.processedCount = 0;
            this.pendingItemMoves = new List<ItemMove>();
            this.isGoodsLoaded = false;
            this.isMoveFinished = false;
            this.notSaveSuccessLog = CommonUtil.DataConvert.ToBoolean(ConfigUtil.GetUserConfig("ItemMove", "NotSaveSucLog"));
            Shop oldShop = null;
            // The cache is checked under oldShopId, but on a miss the shop is fetched and cached
            // under taskEntity.FromShopId.
            if (this.shopCache.ContainsKey(oldShopId))
            {
                oldShop = this.shopCache[oldShopId];
            }
            else
            {
                oldShop = this.GetShopService().GetShopById(this.taskEntity.FromShopId);
                if (oldShop != null)
                {
                    this.shopCache[this.taskEntity.FromShopId] = oldShop;
                }
            }
            // A missing source shop ends the run here with a message, before the thread count or
            // any task is set up.
            if (oldShop == null)
            {
                str = "获取老店铺信息出错，迁移终止";
            }
            else
            {
                int procCount = Environment.ProcessorCount;
                // A configured value of 0 falls back to the processor count with a floor of 5, and
                // every result is then capped at 20. For example, 0 on a 4-core machine gives 5, 0
                // on 8 cores gives 8, and 30 gives 20. Trial runs are forced to 1 afterwards. A
                // negative configured value passes through unchanged, and that is what selects the
                // sequential branch in MoveGoodsAsync.
                this.threadCount = CommonUtil.DataConvert.ToInt(ConfigUtil.GetUserConfig("PddToPdd", "ThreadCount"));
                if (this.threadCount == 0)
                {
                    this.threadCount = procCount;
                    if (this.threadCount < 5)
                    {
                        this.threadCount = 5;
                    }
                }
                if (this.threadCount > 20)
                {
                    this.threadCount = 20;
                }
                if (this.isAllTest)
                {
                    this.threadCount = 1;
                }
                List<Task> tList = new List<Task>();
                Task fromShopTask = null;
                // With no explicit list, the loader fills goodsQueue while the mover is already
                // polling it. With a list, the queue is filled up front and isGoodsLoaded is set
                // immediately, so the mover stops as soon as the list drains.
                if (goodsidsList == null)
                {
                    fromShopTask = this.LoadFromShopGoods(oldShopId, pDDToPDDTaskEntity.IsOnsale);
                    tList.Add(fromShopTask);
                }
                else
                {
                    this.goodsQueue = goodsidsList.ToList<SpyhGood>();
                    this.isGoodsLoaded = true;
                }
                Task itemMoveTask = this.MoveGoodsAsync(oldShopId, oldShop);
                tList.Add(itemMoveTask);
                // The saver runs alongside the mover and drains pendingItemMoves in batches. It
                // only exits after the mover sets isMoveFinished and the list is empty, or when
                // the program is closing.
                Task itemMoveDBTask = this.SaveItemMovesAsync();
                tList.Add(itemMoveDBTask);
                // All three loops must finish before the progress bar is closed and the per-shop
                // counts are read. Otherwise the summary could miss results that are still in
                // flight.
                await Task.WhenAll(tList.ToArray());
                this.progressBar.CloseProgressBar();
                // The summary starts from the requested total, not from the number actually
                // processed. Each target shop then adds one line with its success and failure
                // counts.
                string runResult = "总迁移了" + this.totalCount.ToString() + "个商品，其中\r\n\r\n";
                foreach (int shopid in this.taskEntity.ToShopIdAndTemplateID.Keys)
                {
                    runResult = runResult + this.shopCache[shopid].ShopName + "迁移成功" + this.successCountByShop[shopid].ToString() + "个，失败" + this.failCountByShop[shopid].ToString() + "个\r\n\r\n";
                }
                if (this.isAllTest)
                {
                    runResult = runResult + "非付费版本仅可试用迁移5个商品";
                }
                CommonUtil.Log.WriteLog("迁移结果：" + runResult);
                str = runResult;
            }
            return str;
        }

        /// <summary>
        /// Rebuilds the per-run lookup tables from the settings, the user config and the database.
        /// It then loops, taking up to 200 goods at a time from goodsQueue and migrating them
        /// either one by one or through a bounded set of concurrent tasks. Every exit path sets
        /// isMoveFinished, which the saver depends on to flush its remaining records.
        /// </summary>
        private async Task MoveGoodsAsync(int oldShopId, Shop oldShop)
        {
            // The category-keyed caches are concurrent dictionaries because the parallel branch
            // calls MoveGoods from many Task.Run workers at once.
            this.propertyPresets = new ConcurrentDictionary<int, ItemMovePropertyPreset>();
            this.catRules = new ConcurrentDictionary<int, GetGoodsCatRuleResponse>();
            this.bondedWarehouses = new ConcurrentDictionary<int, pddMallInfoBondedWarehouseGetResponse>();
            this.presetPropertyRules = new Dictionary<string, string>();
            this.replaceKeywords = new Dictionary<string, string>();
            this.specReplaceKeywords = new Dictionary<string, string>();
            this.setting = GetPddToPddSettingUtil.GetPddToPddSetting();
            if ((((this.setting != null) && !string.IsNullOrEmpty(this.setting.ReplaceKeyWords))))
            {
                // The setting holds "key=value" pairs separated by ';'. Entries that do not split
                // into exactly two parts are skipped, as are empty keys, and the first occurrence
                // of a key wins. For example, "a=b;c=;=x;d=e=f;a=z" yields a→b and c→"" only.
                string[] words = this.setting.ReplaceKeyWords.Split(';');
                foreach (string str in words)
                {
                    if ((str.Split('=').Length == 2))
                    {
                        string key = str.Split('=')[0];
                        string value = str.Split('=')[1];
                        if (((!(string.IsNullOrEmpty(key)
                                    || this.replaceKeywords.ContainsKey(key)))))
                        {
                            this.replaceKeywords.Add(key, value);
                        }
                    }
                }
            }
            if ((((this.setting != null) 
                        && !string.IsNullOrEmpty(this.setting.SpecReplaceKeyWords))))
            {
                // Uses the same pair format and first-wins rule as the keyword replacements, but
                // fills the separate table used for spec text.
                string[] words = this.setting.SpecReplaceKeyWords.Split(';');
                foreach (string str in words)
                {
                    if ((str.Split('=').Length == 2))
                    {
                        string key = str.Split('=')[0];
                        string value = str.Split('=')[1];
                        if (((!(string.IsNullOrEmpty(key)
                                    || this.specReplaceKeywords.ContainsKey(key)))))
                        {
                            this.specReplaceKeywords.Add(key, value);
                        }
                    }
                }
            }
            if ((((this.setting != null)
                        && !string.IsNullOrEmpty(this.setting.PassKeywords))))
            {
                // Blank entries from doubled or trailing ';' are dropped. The list is only rebuilt
                // when the setting is non-empty.
                this.passKeywords = new List<string>();
                foreach (string word in this.setting.PassKeywords.Split(';'))
                {
                    if (!string.IsNullOrEmpty(word))
                    {
                        this.passKeywords.Add(word);
                    }
                }
            }
            if ((((this.setting != null) && !string.IsNullOrEmpty(this.setting.PassGoodsid))))
            {
                this.passGoodsIds = new List<string>();
                foreach (string word in this.setting.PassGoodsid.Split(';'))
                {
                    if (!string.IsNullOrEmpty(word))
                    {
                        this.passGoodsIds.Add(word);
                    }
                }
            }
            this.passRequired = CommonUtil.DataConvert.ToBoolean(ConfigUtil.GetUserConfig("PreSet", "PassRequired"));
            this.passHasProperty = CommonUtil.DataConvert.ToBoolean(ConfigUtil.GetUserConfig("PreSet", "PassHasProperty"));
            // Each entry maps a category id to a rule id, written as "catid:ruleID". The separator
            // list is split on the full-width '；' if any is present, otherwise on ';'. Within an
            // entry, a full-width '：' takes precedence over ':'. Later duplicates overwrite
            // earlier ones, so "12:4;12:7" leaves 12→7.
            string presetProperty = ConfigUtil.GetUserConfig("PreSet", "ItemMovePreSetProperty");
            if (!string.IsNullOrEmpty(presetProperty))
            {
                IList<string> rProperty = new List<string>();
                if (presetProperty.Contains("；"))
                {
                    rProperty = presetProperty.Split('；').ToList<string>();
                }
                else
                {
                    rProperty = presetProperty.Split(';').ToList<string>();
                }
                if (((rProperty != null) && (rProperty.Count > 0)))
                {
                    foreach (string r in rProperty)
                    {
                        // An index greater than 0 requires at least one character before the
                        // colon, so entries that start with a colon are ignored.
                        if ((((r.IndexOf(':') > 0) || (r.IndexOf('：') > 0))))
                        {
                            string catid = string.Empty;
                            string ruleID = string.Empty;
                            if (r.Contains("："))
                            {
                                catid = r.Substring(0, r.IndexOf('：'));
                                ruleID = r.Substring((r.IndexOf('：') + 1), ((r.Length - r.IndexOf('：')) - 1));
                            }
                            else
                            {
                                catid = r.Substring(0, r.IndexOf(':'));
                                ruleID = r.Substring((r.IndexOf(':') + 1), ((r.Length - r.IndexOf(':')) - 1));
                            }
                            if (((!(string.IsNullOrEmpty(catid)
                                        || string.IsNullOrEmpty(ruleID)))))
                            {
                                if ((this.presetPropertyRules.ContainsKey(catid) == true))
                                {
                                    this.presetPropertyRules[catid] = ruleID;
                                }
                                else
                                {
                                    this.presetPropertyRules.Add(catid, ruleID);
                                }
                            }
                        }
                    }
                }
            }
            // The database presets go into the concurrent cache keyed by catid. If two presets
            // share a catid, the first one returned is kept.
            foreach (ItemMovePropertyPreset itemMovePropertyPreset in GetDBService().GetAllItemMovePropertyPreset())
            {
                if ((!this.propertyPresets.ContainsKey(itemMovePropertyPreset.catid)))
                {
                    this.propertyPresets.TryAdd(itemMovePropertyPreset.catid, itemMovePropertyPreset);
                }
            }
            Stopwatch stw = Stopwatch.StartNew();
            try
            {
                while ((true))
                {
                    List<SpyhGood> goods = new List<SpyhGood>();
                    // The loop ends only when loading is complete and the queue is empty, or when
                    // the program is closing. While the loader is still running with an empty
                    // queue, the loop keeps polling with a 10 ms pause.
                    if ((((this.isGoodsLoaded
                                && (this.goodsQueue.Count <= 0))
                                || CommonData.IsClose)))
                    {
                        string breakReson = "剩余迁移数量：" + this.goodsQueue.Count.ToString() + "，" + ("关闭原因：" + (CommonData.IsClose ? "软件关闭" : "迁移完成"));
                        CommonUtil.Log.WriteLog(breakReson);
                        break;
                    }
                    lock (this.goodsLock)
                    {
                        if ((((this.goodsQueue != null)
                                    && (this.goodsQueue.Count > 0))))
                        {
                            // When out-of-order mode is on, the whole remaining queue is
                            // reshuffled under the lock before each batch is taken.
                            if (CommonUtil.DataConvert.ToBoolean(CommonUtil.DataConvert.ToBoolean(ConfigUtil.GetUserConfig("ItemMove", "OutOfOrder"))))
                            {
                                this.goodsQueue.Shuffle<SpyhGood>();
                            }
                            // Batches are capped at 200 and removed from the queue while the lock
                            // is held, so the loader can keep appending safely. For example, 450
                            // queued goods are taken as 200, 200 and 50.
                            if ((this.goodsQueue.Count >= 200))
                            {
                                goods = this.goodsQueue.GetRange(0, 200);
                            }
                            else
                            {
                                goods = this.goodsQueue.GetRange(0, this.goodsQueue.Count);
                            }
                            foreach (SpyhGood good in goods)
                            {
                                this.goodsQueue.Remove(good);
                            }
                        }
                    }
                    if (((goods != null
                                && (goods.Count > 0))))
                    {
                        // This branch is reached only with a negative configured thread count.
                        // Goods then run one at a time on this loop, and the progress bar is
                        // updated after each one.
                        if ((this.threadCount <= 0))
                        {
                            int goodindex = 0;
                            foreach (SpyhGood good in goods)
                            {
                                try
                                {
                                    try
                                    {
                                        this.HandleMoveResult(this.MoveGoods(good, oldShop));
                                        this.progressBar.RunProgressBar(this.processedCount, ("共" + this.totalCount.ToString() + "条,正在迁移第" + (this.processedCount + 1).ToString() + "条"));
                                    }
                                    catch (Exception ex)
                                    {
                                        CommonUtil.Log.WriteLog(good.GoodsId + "迁移出错00:" + ex);
                                        CommonUtil.Log.WriteLog(ex);
                                    }
                                }
                                finally
                                {
                                    // The pause between goods is the negated thread count in
                                    // minutes. A count of -2 waits 2 minutes, and no pause follows
                                    // the last good of a batch.
                                    goodindex++;
                                    Interlocked.Increment(ref this.processedCount);
                                    if ((goodindex < goods.Count))
                                    {
                                        await Task.Delay(TimeSpan.FromMinutes(-this.threadCount));
                                    }
                                }
                            }
                        }
                        else
                        {
                            List<Task> tList = new List<Task>();
                            foreach (SpyhGood good in goods)
                            {
                                // Concurrency is bounded by threadCount. Once that many tasks are
                                // running, the loop waits for any one to finish, removes and
                                // disposes it, pauses 5 ms, and re-checks before starting the next
                                // good.
                                while ((tList.Count >= this.threadCount))
                                {
                                    Task tTask = await Task.WhenAny(tList);
                                    tList.Remove(tTask);
                                    try
                                    {
                                        if (tTask != null)
                                        {
                                            tTask.Dispose();
                                            tTask = null;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        CommonUtil.Log.WriteLog("释放任务失败，" + ex);
                                    }
                                    await Task.Delay(TimeSpan.FromMilliseconds(5.0));
                                }
                                // Each good runs on the thread pool. The result is passed to
                                // HandleMoveResult inside the same task, so result handling also
                                // happens concurrently.
                                Task newTask = Task.Run(() => this.HandleMoveResult(this.MoveGoods(good, oldShop)));
                                tList.Add(newTask);
                            }
                            if (((tList.Count > 0)))
                            {
                                // The whole batch must complete before the next batch is taken
                                // from the queue, so a slow good delays the start of the following
                                // 200.
                                await Task.WhenAll(tList);
                                foreach (Task task in tList)
                                {
                                    try
                                    {
                                        if (task != null)
                                        {
                                            task.Dispose();
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        CommonUtil.Log.WriteLog("释放任务失败，" + ex);
                                    }
                                }
                                tList.Clear();
                            }
                            tList = null;
                        }
                    }
                    await Task.Delay(10);
                    goods = null;
                }
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog("迁移出错，" + ex);
            }
            finally
            {
                stw.Stop();
                CommonUtil.Log.WriteLog(("当前商品迁移总数量：" + this.totalCount.ToString()) + (",总耗时：" + CommonUtil.DataConvert.ToDecimal(stw.Elapsed.TotalMinutes, 2).ToString()) + " 分钟");
                // Setting this in finally guarantees that SaveItemMovesAsync eventually sees the
                // move as finished, including after an exception, and flushes its last partial
                // batch.
                this.isMoveFinished = true;
            }
        }

        /// <summary>
        /// Drains pendingItemMoves into the database until the mover is finished and nothing is
        /// left, or until the program closes. On close, records that have not been taken yet are
        /// left unsaved.
        /// </summary>
        private async Task SaveItemMovesAsync()
        {
            try
            {
                while ((true))
                {
                    IList<ItemMove> item1 = new List<ItemMove>();
                    if ((((this.isMoveFinished
                                && (this.pendingItemMoves.Count <= 0))
                                || CommonData.IsClose)))
                    {
                        break;
                    }
                    lock (this.itemMoveLock)
                    {
                        if ((((this.pendingItemMoves != null)
                                    && (this.pendingItemMoves.Count > 0))))
                        {
                            // While the mover is still running, only full batches of 100 are
                            // saved. A smaller remainder waits until isMoveFinished. For example,
                            // 250 pending records during the move are saved as 100 and 100, and
                            // the last 50 are saved once the move ends.
                            if ((this.pendingItemMoves.Count >= 100))
                            {
                                item1 = this.pendingItemMoves.GetRange(0, 100);
                            }
                            else if (this.isMoveFinished)
                            {
                                item1 = this.pendingItemMoves.GetRange(0, this.pendingItemMoves.Count);
                            }
                            foreach (ItemMove im in item1)
                            {
                                this.pendingItemMoves.Remove(im);
                            }
                        }
                    }
                    // A batch whose first save reports failure is written one more time. The
                    // second result is not checked.
                    if ((((item1 != null) && item1.Count > 0) && !this.GetDBService().SaveItemMoveList(item1)))
                    {
                        this.GetDBService().SaveItemMoveList(item1);
                    }
                    // Pumps pending Windows Forms messages between batches, then pauses 10 ms
                    // before polling again.
                    Application.DoEvents();
                    await Task.Delay(10);
                }
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog("保存数据失败，" + ex);
            }
        }
    }
}
