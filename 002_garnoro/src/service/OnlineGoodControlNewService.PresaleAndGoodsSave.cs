/*
 * Runs goods work in parallel with a cap on how many tasks are in flight at once. The two public
 * batch methods hand each good to a worker context that shares one batch object, then report its
 * totals through the progress bar, the log and a message box once every task has finished.
 * SyncGoodsAsync repeatedly takes up to 100 items from the shared pending list under
 * pendingGoodsLock and awaits SaveGoodsBatchAsync for each chunk. That method collects ids and
 * goods from its workers into concurrent bags, then deletes and saves them in one call each.
 */
using CommonUtil;
using PDDSDK.Response;
using garnoro.common;
using garnoro.entity;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace garnoro.service
{
    /// <summary>
    /// 网店管理服务类
    /// </summary>
    public partial class OnlineGoodControlNewService
    {
        public async Task BatchUpdatePreSaleAsync(IList<SpyhGood> goods)
        {
            // One context is shared by every worker, so the counts and error list it holds are
            // read here only after all tasks have completed.
            PreSaleBatchContext batch = new PreSaleBatchContext();
            batch.owner = this;
            batch.totalCount = goods.Count;
            batch.currentCount = 0;
            batch.successCount = 0;
            batch.failCount = 0;
            goodControl.InitProgressBarView(batch.totalCount);
            batch.errMsgList = new ConcurrentBag<string>();
            IList<Task> tasks = new List<Task>();
            foreach (SpyhGood good in goods)
            {
                PreSaleGoodContext work = new PreSaleGoodContext();
                work.batch = batch;
                work.good = good;
                // Throttle: with MaxThreadCount 4 and 10 goods, the first 4 start at once, and
                // each later good waits until any running task finishes and is removed from the
                // list.
                if (tasks.Count >= MaxThreadCount)
                {
                    Task finished = await Task.WhenAny(tasks);
                    tasks.Remove(finished);
                }

                Task task = Task.Run(new Action(work.Execute));
                tasks.Add(task);
            }

            // The count check skips WhenAll when goods is empty, and the progress bar is still
            // closed and a summary with zero totals is shown.
            if (tasks.Count > 0)
            {
                await Task.WhenAll(tasks);
            }

            goodControl.CloseProgressBar();
            // The error bag is joined into one log entry, and the message box only points the user
            // to the log when that bag is non-empty.
            if (batch.errMsgList.Count > 0)
            {
                Log.WriteLog("批量预售失败，原因：" + string.Join(Environment.NewLine, batch.errMsgList));
            }

            MessageBox.Show(string.Format("批量修改预售完成，总共{0}条商品，其中成功{1}条，失败{2}条", batch.totalCount, batch.successCount, batch.failCount) + ((batch.errMsgList.Count <= 0) ? "" : "，失败原因请查看左下角日志"));
        }

        /// <summary>
        /// Follows the same throttled flow as BatchUpdatePreSaleAsync, but the batch also carries
        /// preSaleSkuEntity so every worker sees the same SKU presale settings.
        /// </summary>
        public async Task BatchUpdateSkuPreSaleAsync(IList<SpyhGood> goods, PreSaleSkuEntity preSaleSkuEntity)
        {
            SkuPreSaleBatchContext batch = new SkuPreSaleBatchContext();
            batch.owner = this;
            batch.preSaleSkuEntity = preSaleSkuEntity;
            batch.totalCount = goods.Count;
            batch.currentCount = 0;
            batch.successCount = 0;
            batch.failCount = 0;
            goodControl.InitProgressBarView(batch.totalCount);
            batch.errMsgList = new ConcurrentBag<string>();
            IList<Task> tasks = new List<Task>();
            foreach (SpyhGood good in goods)
            {
                SkuPreSaleGoodContext work = new SkuPreSaleGoodContext();
                work.batch = batch;
                work.good = good;
                if (tasks.Count >= MaxThreadCount)
                {
                    Task finished = await Task.WhenAny(tasks);
                    tasks.Remove(finished);
                }

                Task task = Task.Run(new Action(work.Execute));
                tasks.Add(task);
            }

            if (tasks.Count > 0)
            {
                await Task.WhenAll(tasks);
            }

            goodControl.CloseProgressBar();
            if (batch.errMsgList.Count > 0)
            {
                Log.WriteLog("批量修改SKU规格预售失败，原因：" + string.Join(Environment.NewLine, batch.errMsgList));
            }

            MessageBox.Show(string.Format("批量修改SKU规格预售完成，总共{0}条商品，其中成功{1}条，失败{2}条", batch.totalCount, batch.successCount, batch.failCount) + ((batch.errMsgList.Count <= 0) ? "" : "，失败原因请查看左下角日志"));
        }

        private async Task SaveGoodsBatchAsync(IList<PddGoods> goodsList, int maxThreadCount, int saleState, int shopId, long mallId, bool isFromItemMove)
        {
            SyncBatchContext batch = new SyncBatchContext();
            batch.owner = this;
            batch.saleState = saleState;
            batch.shopId = shopId;
            batch.mallId = mallId;
            batch.isFromItemMove = isFromItemMove;
            // The batch fields are filled before this check, but an empty or null list returns
            // without creating any tasks or touching the database.
            if (goodsList == null || goodsList.Count <= 0)
            {
                return;
            }

            batch.idList = new ConcurrentBag<int>();
            batch.goods = new ConcurrentBag<SpyhGood>();
            IList<Task> tasks = new List<Task>();
            foreach (PddGoods pddGood in goodsList)
            {
                SyncGoodContext work = new SyncGoodContext();
                work.batch = batch;
                work.pddGood = pddGood;
                if (tasks.Count >= maxThreadCount)
                {
                    Task finished = await Task.WhenAny(tasks);
                    tasks.Remove(finished);
                }

                Task item = Task.Run(new Action(work.Execute));
                tasks.Add(item);
                // The short delay yields between task launches, so the starts of the tasks are
                // spread out.
                await Task.Delay(1);
            }

            if (tasks.Count > 0)
            {
                await Task.WhenAll(tasks);
            }

            // Ids are joined with commas for a single delete call, so ids 3 and 7 become "3,7".
            // The delete runs before the save.
            if (batch.idList.Count > 0)
            {
                onlineGoodDao.DeleteGoodList(string.Join(",", batch.idList));
            }

            if (batch.goods.Count > 0)
            {
                // All collected goods are saved in one call, so its single result decides whether
                // the whole bag counts toward saveSuccessCount or saveFailCount. Interlocked keeps
                // concurrent updates to these shared totals from being lost.
                if (onlineGoodDao.SaveOnlineGood(batch.goods.ToList()))
                {
                    Interlocked.Add(ref saveSuccessCount, batch.goods.Count);
                }
                else
                {
                    Interlocked.Add(ref saveFailCount, batch.goods.Count);
                }
            }
        }

        public async Task SyncGoodsAsync(int saleState, int shopId, long mallId, bool isFromItemMove)
        {
            int processorCount = Environment.ProcessorCount;
            // For example, 8 processors allow 16 concurrent worker tasks per chunk.
            int maxThreadCount = processorCount * 2;
            try
            {
                bool isRunning = true;
                while (isRunning)
                {
                    IList<PddGoods> list = new List<PddGoods>();
                    // The loop ends only once loading is flagged finished and nothing is pending,
                    // or when the application is closing. Otherwise it keeps polling while the
                    // loader is still adding items.
                    if ((isLoadFinished && pendingGoodsList.Count <= 0) || CommonData.IsClose)
                    {
                        break;
                    }

                    lock (pendingGoodsLock)
                    {
                        if (pendingGoodsList != null && pendingGoodsList.Count > 0)
                        {
                            // Chunks hold at most 100 items, so 250 pending items are taken as
                            // 100, 100 and 50. Removing them inside the same lock stops other
                            // threads from seeing or taking them twice.
                            if (pendingGoodsList.Count >= 100)
                            {
                                list = pendingGoodsList.GetRange(0, 100);
                            }
                            else
                            {
                                list = pendingGoodsList.GetRange(0, pendingGoodsList.Count);
                            }

                            foreach (PddGoods item in list)
                            {
                                pendingGoodsList.Remove(item);
                            }
                        }
                    }

                    if (list != null && list.Count > 0)
                    {
                        // Each chunk is awaited before the next is taken, so chunks are processed
                        // one after another and only their items run in parallel.
                        await SaveGoodsBatchAsync(list, maxThreadCount, saleState, shopId, mallId, isFromItemMove);
                    }

                    // The 10 ms pause stops the loop from spinning while the pending list is empty
                    // but loading has not finished.
                    await Task.Delay(TimeSpan.FromMilliseconds(10.0));
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the whole sync loop; it is logged rather than rethrown to the
                // caller.
                Log.WriteLog("同步商品出错，" + ex);
            }
        }
    }
}
