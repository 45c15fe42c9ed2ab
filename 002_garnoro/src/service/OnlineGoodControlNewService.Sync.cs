using CommonUtil;
using PDDSDK.Response;
using garnoro.common;
using garnoro.entity;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace garnoro.service
{
    /// <summary>
    /// 在线商品同步（DownLoadGood）的取数与入库两个环节，以及批量操作的多线程执行
    /// </summary>
    public partial class OnlineGoodControlNewService
    {
        #region 同步状态
        private int syncSuccessCount = 0;
        private int syncFailCount = 0;
        private int syncCurrentCount = 0;
        private int syncTotalCount = 0;
        private List<PddGoods> syncGoodsQueue = null;
        private volatile bool isSyncFetchCompleted = false;
        #endregion

        /// <summary>
        /// 取数：按上下架状态（及创建时间段）分页取商品列表放入同步队列，取完置 isSyncFetchCompleted
        /// </summary>
        private void FetchOnlineGoods(int saleState, int shopId, long mallId, bool isByTime, DateTime startTime, DateTime endTime, bool isFromItemMove, DateTime startDateTime, bool isMore)
        {
            try
            {
                tmpGoods = syncGoodsQueue;
                // 超过1w条时按创建时间拆分（isMore），否则直接分页取完
                LoadGoodsBySplitTime(saleState, startTime, endTime, syncTotalCount, shopId, isMore);
            }
            finally
            {
                isSyncFetchCompleted = true;
            }
        }

        /// <summary>
        /// 入库：多个线程从同步队列取商品，转换后保存到本地（已有的按原记录更新），推进进度条
        /// </summary>
        private async Task SaveOnlineGoods(int saleState, int shopId, long mallId, bool isByTime, DateTime startTime, DateTime endTime, bool isFromItemMove, DateTime startDateTime, bool isMore)
        {
            var tasks = new List<Task>();
            for (int i = 0; i < MaxThreadCount; i++)
            {
                tasks.Add(Task.Run(() =>
                {
                    while (!CommonData.IsClose)
                    {
                        PddGoods goods = null;
                        lock (_thisLock)
                        {
                            if (syncGoodsQueue.Count > 0)
                            {
                                goods = syncGoodsQueue[0];
                                syncGoodsQueue.RemoveAt(0);
                            }
                        }
                        if (goods == null)
                        {
                            if (isSyncFetchCompleted)
                            {
                                lock (_thisLock)
                                {
                                    if (syncGoodsQueue.Count == 0)
                                    {
                                        break;
                                    }
                                }
                                continue;
                            }
                            Thread.Sleep(100);
                            continue;
                        }
                        // 试用店铺等的条数上限：超出的商品只取出不入库
                        int current = Interlocked.Increment(ref syncCurrentCount);
                        if (current > syncTotalCount)
                        {
                            continue;
                        }
                        try
                        {
                            SpyhGood spygood = GoodToSpygood(goods, shopId, mallId, isFromItemMove);
                            spygood.MallId = mallId;
                            var stored = onlineGoodDao.GetGoodByGoodId(spygood.GoodsId);
                            if (stored != null)
                            {
                                spygood.Id = stored.Id;
                            }
                            if (onlineGoodDao.SaveOnlineGood(spygood) != null)
                            {
                                Interlocked.Increment(ref syncSuccessCount);
                            }
                            else
                            {
                                Interlocked.Increment(ref syncFailCount);
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.WriteLog("同步商品失败", ex);
                            Interlocked.Increment(ref syncFailCount);
                        }
                        bar.RunProgressBar(current, "共" + syncTotalCount + "条,正在同步第" + current + "条");
                    }
                }));
            }
            await Task.WhenAll(tasks);
        }

        /// <summary>
        /// 多线程对商品逐个执行操作，显示进度，失败的记入日志
        /// </summary>
        /// <param name="goods">商品</param>
        /// <param name="operateName">操作名，用于日志</param>
        /// <param name="operate">操作，返回空为成功，否则为失败原因</param>
        private async Task goodsThreadMethod(IList<SpyhGood> goods, string operateName, Func<SpyhGood, string> operate)
        {
            var queue = new Queue<SpyhGood>(goods);
            int total = queue.Count;
            int current = 0;
            bar.InitProgressBarView(total);
            var tasks = new List<Task>();
            for (int i = 0; i < Math.Max(1, Math.Min(MaxThreadCount, total)); i++)
            {
                tasks.Add(Task.Run(() =>
                {
                    while (!CommonData.IsClose)
                    {
                        SpyhGood good;
                        lock (_thisLock)
                        {
                            if (queue.Count == 0)
                            {
                                break;
                            }
                            good = queue.Dequeue();
                        }
                        string msg = "";
                        try
                        {
                            msg = good == null ? "商品不存在" : operate(good);
                        }
                        catch (Exception ex)
                        {
                            msg = ex.Message;
                        }
                        if (!string.IsNullOrEmpty(msg))
                        {
                            Log.WriteLog(operateName + "失败，" + (good != null ? good.GoodsId : "") + "：" + msg);
                        }
                        int n = Interlocked.Increment(ref current);
                        bar.RunProgressBar(n, "共" + total + "条,正在处理第" + n + "条");
                    }
                }));
            }
            await Task.WhenAll(tasks);
            bar.CloseProgressBar();
        }
    }
}
