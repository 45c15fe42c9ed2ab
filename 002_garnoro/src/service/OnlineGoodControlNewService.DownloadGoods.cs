/*
 * Downloads one shop's online goods. It looks up the shop, counts matching goods and applies caps
 * to that count. It then resets the shared sync counters and queue and runs a fetching task and a
 * saving task at the same time, returning a summary once both finish. The two tasks share
 * syncGoodsQueue, isSyncFetchCompleted and the success, fail and current counters that are set up
 * here.
 */
using CommonUtil;
using PDDSDK.Request;
using PDDSDK.Response;
using garnoro.entity;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace garnoro.service
{
    public partial class OnlineGoodControlNewService
    {
        public async Task<string> SyncOnlineGoodListNew(int saleState, int shopId, bool isByTime, DateTime startTime, DateTime endTime)
        {
            // Thin entry point that always passes isFromItemMove as false.
            return await this.DownLoadGood(saleState, shopId, isByTime, startTime, endTime);
        }
        public async Task<string> DownLoadGood(int saleState, int shopId, bool isByTime = false, DateTime startTime = default(DateTime), DateTime endTime = default(DateTime), bool isFromItemMove = false)
        {
            int totalNum;
            string result;
            var startDateTime = DateTime.Now;
            // Without isByTime the caller's time bounds are discarded, so only a by-time sync
            // passes real dates to the count, fetch and save steps.
            if (isByTime == false)
            {
                startTime = default(DateTime);
                endTime = default(DateTime);
            }
            var shopInfo = shopDotDao.GetShopById(shopId);
            if (shopInfo == null)
            {
                return "获取店铺信息失败，同步终止";
            }
            totalNum = this.CountGoodsWithProgress(saleState, shopId, isByTime, startTime, endTime);
            // An empty count returns before the progress bar or either task is started.
            if (totalNum <= 0)
            {
                string emptyTip = string.Format("{0}同步{1}商品完成，商品数量：{2}条，其中成功{3}条，失败{4}条，总耗时：{5}分钟", shopInfo.ShopName, (saleState == 0 ? "下架" : "上架"), totalNum, syncSuccessCount, syncFailCount, CommonUtil.DataConvert.ToDecimal((DateTime.Now - startDateTime).TotalMinutes, 2));
                CommonUtil.Log.WriteLog(emptyTip);
                return emptyTip;
            }
            // Test shops are capped at 1000 goods unless the call comes from item move.
            if (ShopUtil.IsTest(shopId) && totalNum > 1000 && !isFromItemMove)
            {
                totalNum = 1000;
            }
            long mallId = CommonUtil.DataConvert.ToLong(shopInfo.ShopCode);
            // Shared state must be reset before the tasks start, or counts and queued goods from a
            // previous run would leak into this one.
            syncFailCount = 0;
            syncSuccessCount = 0;
            syncCurrentCount = 0;
            syncGoodsQueue = new List<PddGoods>();
            isSyncFetchCompleted = false;
            bool isMore = true;
            // For a plain full sync (not by time, not item move), the count is capped at 10000 and
            // isMore is false; for example, 25000 counted goods become 10000.
            if (!isFromItemMove)
            {
                if (!isByTime)
                {
                    if (totalNum > 10000)
                    {
                        totalNum = 10000;
                    }
                    isMore = false;
                }
            }
            syncTotalCount = totalNum;
            bar.InitProgressBarView(totalNum);
            Task task1 = Task.Run(() =>
            {
                this.FetchOnlineGoods(saleState, shopId, mallId, isByTime, startTime, endTime, isFromItemMove, startDateTime, isMore);
            });
            Task task2 = Task.Run(async () =>
            {
                await this.SaveOnlineGoods(saleState, shopId, mallId, isByTime, startTime, endTime, isFromItemMove, startDateTime, isMore);
            });
            // The progress bar is closed only after both the fetcher and the saver have completed.
            await Task.WhenAll(new List<Task>()
            {
                task1,
                task2
            });
            bar.CloseProgressBar();
            // The reported goods count is the capped totalNum, while success and fail come from
            // the shared counters.
            string tip = string.Format("{0}同步{1}商品完成，商品数量：{2}条，其中成功{3}条，失败{4}条，总耗时：{5}分钟", shopInfo.ShopName, (saleState == 0 ? "下架" : "上架"), totalNum, syncSuccessCount, syncFailCount, CommonUtil.DataConvert.ToDecimal((DateTime.Now - startDateTime).TotalMinutes, 2));
            CommonUtil.Log.WriteLog(tip);
            result = tip;
            return result;
        }
    }
}
