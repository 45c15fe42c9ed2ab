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
using static PDDSDK.DataStandard;

namespace garnoro.service
{
    // Left out of the build (garnoro.csproj says why): first-commit members of OnlineGoodControlNewService.DownloadGoods.cs.
    public partial class OnlineGoodControlNewService
    {
        /// <summary>
        /// Changes the stock of every good in goods to quantity with the given updateType, making
        /// two SKU calls per good, then shows one summary box.
        /// </summary>
        public async Task BatchUpdateQuantity(int updateType, int quantity, string outerId, IList<SpyhGood> goods)
        {
            int totalCount = goods.Count;
            int currentCount = 0;
            int successCount = 0;
            int failCount = 0;
            this.progressBar.InitProgressBarView(totalCount);
            var errMsgList = new ConcurrentBag<string>();
            IList<Task> taskList = new List<Task>();
            foreach (var good in goods)
            {
                // At most CPU_COUNT tasks run at once. When the list is full, wait for any one to
                // finish and drop it before starting the next good.
                if(taskList.Count >= CPU_COUNT)
                {
                    var endTask = await Task.WhenAny(taskList);
                    taskList.Remove(endTask);
                }
                var task = Task.Run(async () =>
               {
                   try
                   {
                       // Each good takes two calls in a fixed order. First, skuOperateType 1 is
                       // sent with the good's SKU id. The second call runs only if this one
                       // succeeded.
                       var result1 = await pddApi.UpdateGoodsSku(new PDDSDK.Request.SkuRequests.SkuUpdateRequest
                       {
                           outerId = outerId,
                           skuOperateType = 1,
                           skuUpdateInfos = new List<SkuRequests.SkuUpdateRequest.skuUpdateInfo>()
                           {
                                new SkuRequests.SkuUpdateRequest.skuUpdateInfo
                                {
                                     code = good.Code,
                                     type = updateType,
                                     quantity = quantity,
                                     skuIds = new List<long>
                                     {
                                          good.GoodExtendCode
                                     }
                                }
                           }
                       });
                       if (result1.Success == false)
                       {
                           failCount++;
                           // The message prefix tells which of the two calls failed, so the log
                           // shows whether the second call was ever tried.
                           errMsgList.Add($"【上货模板】修改{good.GoodName}库存失败，原因：{result1.Message}");
                           return;
                       }
                       // The second call uses skuOperateType 2 and the same code, type and
                       // quantity, but sends no skuIds.
                       var result2 = await pddApi.UpdateGoodsSku(new PDDSDK.Request.SkuRequests.SkuUpdateRequest
                       {
                           outerId = outerId,
                           skuOperateType = 2,
                           skuUpdateInfos = new List<SkuRequests.SkuUpdateRequest.skuUpdateInfo>()
                           {
                                new SkuRequests.SkuUpdateRequest.skuUpdateInfo
                                {
                                     code = good.Code,
                                     type = updateType,
                                     quantity = quantity,
                                }
                           }
                       });
                       if (result2.Success)
                       {
                           successCount++;
                       }
                       else
                       {
                           failCount++;
                           errMsgList.Add($"【上架商品{good.GoodName}】修改库存失败，原因：{result2.Message}");
                           return;
                       }
                   }
                   catch (Exception e)
                   {
                       // Exceptions are caught inside the task, so the WhenAll below does not
                       // throw. A good that ends here is counted in neither successCount nor
                       // failCount.
                       CommonUtil.Log.WriteLog($"批量修改库存失败，原因：", e);
                       errMsgList.Add($"批量修改库存失败，原因：{e.Message}");
                   }
               });
                taskList.Add(task);
            }
            // With an empty list no task exists, so the wait is skipped.
            if (taskList.Count > 0) await Task.WhenAll(taskList);
            this.progressBar.CloseProgressBar();
            if (errMsgList.Count > 0)
            {
                CommonUtil.Log.WriteLog($"批量修改商品库存失败，原因：" + string.Join(Environment.NewLine, errMsgList));
            }
            MessageBox.Show(string.Format("批量修改商品库存完成，总共{0}条商品，其中成功{1}条，失败{2}条", totalCount, successCount, failCount) + (errMsgList.Count > 0 ? "，失败原因请查看左下角日志" : ""));
        }
        /// <summary>
        /// Sets the shipping template of every good in goodList to templateId, with the same
        /// throttled parallel pattern as the stock update.
        /// </summary>
        public async Task BatchUpdateLogisticsTemplateId(string templateId, IList<SpyhGood> goodList)
        {
            int successNum = 0;
            int failNum = 0;
            int currenIndex = 0;
            int totalNum = goodList.Count;
            try
            {
                this.progressBar.InitProgressBarView(totalNum);
                ConcurrentBag<string> errMsgList = new ConcurrentBag<string>();
                IList<Task> taskList = new List<Task>();
                foreach (var good in goodList)
                {
                    if (taskList.Count >= CPU_COUNT)
                    {
                        var endTask = await Task.WhenAny(taskList);
                        taskList.Remove(endTask);
                    }
                    var task = Task.Run(() =>
                    {
                        try
                        {
                            // Any exception from one good is logged with that good as JSON and
                            // does not stop the other goods.
                            this.UpdateLogisticsTemplate(templateId, good);
                            System.Threading.Interlocked.Increment(ref successNum);
                        }
                        catch (Exception e)
                        {
                            System.Threading.Interlocked.Increment(ref failNum);
                            CommonUtil.Log.WriteLog($"批量修改运费模板失败，商品信息：{JsonApiHelper.ObjectToJSON(good)}, 原因：", e);
                        }
                    });
                    taskList.Add(task);
                }
                if (taskList.Count > 0) await Task.WhenAll(taskList);
                this.progressBar.CloseProgressBar();
                if (errMsgList.Count > 0)
                {
                    CommonUtil.Log.WriteLog($"批量修改运费模板失败，原因：" + string.Join(Environment.NewLine, errMsgList));
                }
                MessageBox.Show(string.Format("批量修改运费模板完成，总共{0}条商品，其中成功{1}条，失败{2}条", totalNum, successNum, failNum) + (errMsgList.Count > 0 ? "，失败原因请查看左下角日志" : ""));
            }
            catch (Exception e)
            {
                CommonUtil.Log.WriteLog("批量修改运费模板失败，原因：", e);
                MessageBox.Show("批量修改运费模板失败，软件异常错误，请联系在线客服");
            }
        }
        /// <summary>
        /// Removes goods from local storage by Id. The Ids are sent in batches of up to 500, and up
        /// to CPU_COUNT batches run in parallel.
        /// </summary>
        public async Task BatchDeleteGoodAtLocal(IList<SpyhGood> goods)
        {
            int totalCount = goods.Count;
            int currentCount = 0;
            int successCount = 0;
            int failCount = 0;
            this.progressBar.InitProgressBarView(totalCount);
            var errMsgList = new ConcurrentBag<string>();
            try
            {
                // Ids are grouped under keys 0, 1, 2 and so on. The key moves on once its list
                // reaches 500, so 1201 goods give lists of 500, 500 and 201. An empty goods list
                // gives no keys and no tasks.
                var dicGood = new Dictionary<int, IList<int>>();
                int index = 0;
                foreach (var good in goods)
                {
                    if (!dicGood.ContainsKey(index))
                    {
                        dicGood.Add(index, new List<int>() { good.Id });
                    }
                    else
                    {
                        dicGood[index].Add(good.Id);
                    }
                    if (dicGood[index].Count >= 500)
                    {
                        index++;
                    }
                }
                IList<Task> taskList = new List<Task>();
                foreach (var key in dicGood.Keys)
                {
                    if (taskList.Count >= CPU_COUNT)
                    {
                        var endTask = await Task.WhenAny(taskList);
                        taskList.Remove(endTask);
                    }
                    // Since C# 5 a foreach variable is new on each pass, so each task reads its
                    // own key's list.
                    var task = Task.Run(() =>
                   {
                       var result = localDal.BatchDeleteSpyhGood(dicGood[key]);
                   });
                    taskList.Add(task);
                }
                if (taskList.Count > 0)
                {
                    await Task.WhenAll(taskList);
                }
            }
            catch (Exception e)
            {
                CommonUtil.Log.WriteLog("删除本地商品异常，", e);
                errMsgList.Add($"软件异常，{e.Message}");
            }
            this.progressBar.CloseProgressBar();
            if (errMsgList.Count > 0)
            {
                CommonUtil.Log.WriteLog($"批量删除本地商品失败，原因：" + string.Join(Environment.NewLine, errMsgList));
            }
            MessageBox.Show(string.Format("批量删除本地商品完成，总共{0}条商品，其中成功{1}条，失败{2}条", totalCount, successCount, failCount) + (errMsgList.Count > 0 ? "，失败原因请查看左下角日志" : ""));
        }
    }
}
