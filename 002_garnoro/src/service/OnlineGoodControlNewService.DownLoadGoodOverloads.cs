using CommonUtil;
using LMTopSdk.DTO;
using Newtonsoft.Json;
using PDDSDK.Request;
using PDDSDK.Request.Eldania;
using PDDSDK.Response;
using PDDSDK.Response.Eldania;
using garnoro.common;
using garnoro.dao;
using garnoro.entity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace garnoro.service
{
    // Left out of the build (garnoro.csproj says why): first-commit members of OnlineGoodControlNewService.cs.
    public partial class OnlineGoodControlNewService
    {
        #region 下载商品
        public async Task<string> DownLoadGood(int saleState, int shopId, bool isByTime, DateTime startTime, DateTime endTime)
        {
            // These defaults apply only to time-based downloads. A missing end means now, and a
            // missing start means seven days before the end.
            if (isByTime && endTime == DateTime.MinValue)
            {
                endTime = DateTime.Now;
            }
            if (isByTime && startTime == DateTime.MinValue)
            {
                startTime = endTime.AddDays(-7);
            }
            await pddgoodslistMethod(startTime, endTime, shopId, MaxThreadCount, saleState);
            return "";
        }

        /// <summary>
        /// 针对生效的链接下载 不获取总数
        /// </summary>
        /// <returns></returns>
        public async Task<string> DownLoadGood(int saleState, int shopId, bool isByTime, DateTime startTime, DateTime endTime,bool isFromItemMove)
        {
            if (isByTime && endTime == DateTime.MinValue)
            {
                endTime = DateTime.Now;
            }
            if (isByTime && startTime == DateTime.MinValue)
            {
                startTime = endTime.AddDays(-7);
            }
            await pddgoodslistMethod(startTime, endTime, shopId, MaxThreadCount, saleState, isFromItemMove);
            return "";
        }
        #endregion

        /// <summary>
        /// 异步执行：放线程池中的商品进行处理
        /// </summary>
        /// <param name="goodsList"></param>
        /// <param name="maxThreadCount"></param>
        /// <returns></returns>
        private async Task goodsCreateMethod(IList<PddGoods> goodsList, int maxThreadCount, int saleState, int shopId, long mallId, bool isFromItemMove)
        {
            // The original count is kept because maxThreadCount is decremented inside the loop.
            // The tasks array was already sized with the original value.
            int maxThreadCountOrigin = maxThreadCount;
            int count = goodsList.Count;
            var tasks = new Task[maxThreadCount];
            this.taskRunEnd = false;
            //记录已处理的商品
            List<PddGoods> checkGoods = new List<PddGoods>();

            for (var i = 0; i < maxThreadCount; i++)
            {
                #region 线程主体方法
                // Each worker takes the first remaining item under _thisLock until the list is
                // empty or a stop flag is set. goodsList is consumed, so on return it is empty
                // unless the run was stopped.
                tasks[i] = new Task(() =>
                {
                    while (true)
                    {
                        #region 判断进度条状态
                        // If one worker sees CommonData.IsClose, it sets taskRunEnd so the other
                        // workers also stop without checking the close flag themselves.
                        if (CommonData.IsClose || taskRunEnd)
                        {
                            taskRunEnd = true;
                            break;
                        }
                        #endregion

                        PddGoods goods = null;
                        lock (_thisLock)
                        {
                            if (goodsList.Count <= 0)
                            {
                                break;
                            }
                            goods = (PddGoods)goodsList[0];
                            goodsList.RemoveAt(0);
                        }
                        try
                        {
                            SpyhGood spygood = GoodToSpygood(goods, shopId, mallId, isFromItemMove);
                            spygood.MallId = mallId;
                            var tmpSpyhGood = onlineGoodDao.GetGoods(spygood.GoodsId, shopId);
                            if (tmpSpyhGood == null)
                            {
                                Interlocked.Increment(ref GoodsCnt);
                                onlineGoodDao.SaveOnlineGood(spygood);
                                // Both new and already-stored goods go into checkGoods, so it
                                // holds every successfully handled item. A good whose conversion
                                // threw is left out.
                                checkGoods.Add(goods);
                            }
                            else
                            {
                                Interlocked.Increment(ref ExistCnt);
                                checkGoods.Add(goods);
                            }
                            Interlocked.Increment(ref OnlineCnt);
                        }
                        catch (Exception ex)
                        {
                            Log.WriteLog("下载商品失败", ex);
                            // A failure on one good is logged and the worker moves on to the next
                            // good; it does not stop the worker.
                            continue;
                        }
                    }
                });
                #endregion
                maxThreadCount--;
                tasks[i].Start();
            }
            // The tasks are created cold and started in the loop, so awaiting them here waits for
            // the whole list to be processed. Only after that are checkGoods and the follow-up
            // steps used.
            await Task.WhenAll(tasks);

            #region 开启下载监控线程
            // State -1 means all sale states at once, so there is no opposite state whose goods
            // need rechecking. Otherwise the other state (1 becomes 0, anything else becomes 1) is
            // checked in a background task that is not awaited.
            if (saleState != -1)
            {
                Task.Factory.StartNew(async () =>
                {
                    int tmpSale = saleState == 1 ? 0 : 1;
                    //排查已经下架商品
                    await DownloadOffShelfGood(shopId, tmpSale, checkGoods);
                });
            }
            #endregion

            #region 处理另一上架状态的商品
            if (checkGoods != null && checkGoods.Count > 0)
            {
                if (ConfigUtil.GetUserConfig("DownloadDetail", "DownloadDetail") == "true")
                {
                    OnshowOthersMethod(checkGoods, saleState, maxThreadCountOrigin, shopId, mallId, isFromItemMove);
                }
            }
            #endregion
        }

        #region 下载对应在线商品
        private async Task LoadAllGoods(int saleState, int shopId, long mallId, bool isFromItemMove)
        {
            int saleCount = CountDays(saleState, shopId, CommonData.PageSize, DateTime.MinValue, DateTime.MinValue);
            if (saleState == -1)
            {
                // Above 10000 goods, the list is loaded by creation-time windows, because a single
                // query is capped near that size.
                int content = CountByTime(DateTime.MinValue, DateTime.MinValue, shopId, CommonData.PageSize, -1);
                if (content <= 10000)
                {
                    PageList(saleState, DateTime.MinValue, DateTime.MinValue, content, shopId, CommonData.PageSize, mallId);

                }
                else
                {
                    LoadGoodsBySplitTime(saleState, DateTime.MinValue, DateTime.MinValue, content, shopId);
                }
            }
            else
            {
                int cnt = CountDays(saleState, shopId, CommonData.PageSize, DateTime.MinValue, DateTime.MinValue);
                PageList(saleState, DateTime.MinValue, DateTime.MinValue, cnt, shopId, CommonData.PageSize, mallId);
            }
        }
        #endregion
    }
}
