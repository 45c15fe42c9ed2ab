/*
 * Runs batch jobs over a list of online goods: deleting images, changing the sale state, replacing
 * or adding images, filling carousel images, setting the second-hand flag and changing stock. Each
 * method opens the progress bar, starts one Task.Run per good while keeping at most MaxTaskCount
 * running, and has each task call a per-good helper that returns a success flag and a reason. It
 * then waits for the rest, closes the progress bar, logs the collected reasons and shows a summary
 * box. The sale-state and stock jobs also write successful results through onlineGoodDao.
 */
using Common;
using CommonUtil;
using garnoro.entity;
using garnoro.pdd;
using garnoro.pdd.document.sku;
using selenium.sxk;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;
using selenium.sxk.util;
using garnoro.dao;
using selenium.sxk.model.pdd.sync;
using selenium.sxk.unit.types;
using norsazo_ai.service;
using garnoro.red_book.service;
using garnoro.pdd.document.goods;
using selenium.sxk.model.pdd.annotation;
using garnoro.pdd.logistics;
using garnoro.util;
using selenium.pdd.sxk.model.pdd.request.local;
using selenium.sxk.model.pdd.broker;

namespace garnoro.service
{
    public partial class OnlineGoodControlNewService
    {
        /// <summary>
        /// 批量删除图片
        /// </summary>
        public async Task BatchDeleteImg(int type, int operateType, int num, IList<SpyhGood> goods)
        {
            // totalCount is fixed from the input before any task starts, so the summary always
            // reports the list size; with an empty list the bar opens for zero items and the box
            // reports zero of everything.
            int totalCount = goods.Count;
            int currentCount = 0;
            int successCount = 0;
            int failCount = 0;
            progressBarManager.InitProgressBarView(totalCount);
            // Collects one text per failed good. The bag is thread-safe, but its enumeration order
            // is not the input order, so the joined log lists failures in no fixed order.
            ConcurrentBag<string> errMsgList = new ConcurrentBag<string>();

            // Holds the tasks that may still be running; a finished task is removed before a new
            // one is added, so the list never grows past MaxTaskCount.
            IList<Task> tasks = new List<Task>();
            // Each foreach iteration gets its own good variable, so every lambda below works on
            // the good of its own iteration, not on the last one.
            foreach (SpyhGood good in goods)
            {
                // Throttle: once MaxTaskCount tasks are in flight, wait for any one to finish and
                // drop it before starting the next. With MaxTaskCount = 5 and 8 goods, goods 1 to
                // 5 start at once, good 6 starts when the first of them ends, and so on, so at
                // most 5 helper calls run together.
                if (tasks.Count >= MaxTaskCount)
                {
                    Task finishedTask = await Task.WhenAny(tasks);
                    tasks.Remove(finishedTask);
                }
                tasks.Add(Task.Run(() =>
                {
                    // The whole body is inside try, so a task does not end faulted from the helper
                    // call; WhenAny and WhenAll below see completed tasks, and errors become texts
                    // in errMsgList.
                    try
                    {
                        // The helper runs synchronously on a pool thread and returns a tuple whose
                        // first item is the success flag and whose second is the failure reason.
                        var response = ReplaceGoodsImgManager(new ReplaceGoodsImgManagerModel()
                        {
                            cookie = good.cookie,
                            mallId = good.mallid,
                            goodId = good.id,
                            type = type,
                            operateType = operateType,
                            num = num,
                            send_platform = good.send_platform
                        });

                        // The lock serializes the plain int counters and the progress text;
                        // without it two tasks could lose an increment of currentCount or
                        // successCount. currentCount is the completion order, not the good's
                        // position in the list.
                        lock (errMsgList)
                        {
                            currentCount++;
                            progressBarForm.SetMsg("正在批量删除图片，共" + totalCount + "条，目前第" + currentCount + "条");
                            if (response.Item1)
                            {
                                successCount++;
                            }
                            else
                            {
                                failCount++;
                                errMsgList.Add("商品" + good.goodsId + "批量删除图片失败，原因：" + response.Item2);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // When the helper throws, only failCount moves; currentCount and the
                        // progress text are not advanced, so the shown position can stay below
                        // totalCount.
                        Console.WriteLine(e.Message + ".StackTrace=" + e.StackTrace);
                        lock (errMsgList)
                        {
                            failCount++;
                            errMsgList.Add("商品" + good.goodsId + "批量删除图片失败，原因：" + e.Message);
                        }
                    }
                }));
            }
            // Waits for the last tasks still running, at most MaxTaskCount of them; only after
            // this are the counters final.
            if (tasks.Count > 0)
            {
                await Task.WhenAll(tasks);
            }

            progressBarManager.CloseProgressBar();
            if (errMsgList.Count > 0)
            {
                // All failure reasons go into one log entry, one per line; the summary box then
                // points the user to the log instead of listing them.
                CommonUtil.Log.WriteLog("批量删除图片失败，原因：" + string.Join(Environment.NewLine, errMsgList));
            }
            MessageBox.Show($"批量删除图片完成，总共{totalCount}条商品，其中成功{successCount}条，失败{failCount}条" + (errMsgList.Count > 0 ? "，失败原因请查看左下角日志" : ""));
        }

        /// <summary>
        /// 批量商品上下架
        /// </summary>
        /// <param name="saleState">批量操作，0下架，1为上架</param>
        /// <returns></returns>
        public async Task BatchExchangeClickSaleState(int saleState, IList<SpyhGood> goods, bool isSetDB)
        {
            // Gathers the goods whose state change succeeded, so the database is written once,
            // after all tasks end, instead of from each task.
            ConcurrentBag<SpyhGood> goodList = new ConcurrentBag<SpyhGood>();
            progressBarManager.InitProgressBarView(goods.Count);
            int totalCount = goods.Count;
            int currentCount = 0;
            int successCount = 0;
            int failCount = 0;
            // Only 0 is worded as taking goods off sale; any other value is worded as putting them
            // on sale, while the raw saleState is passed to GoodSaleStateOp unchanged.
            string wordName = saleState == 0 ? "下架" : "上架";
            ConcurrentBag<string> errMsgList = new ConcurrentBag<string>();

            IList<Task> tasks = new List<Task>();
            foreach (SpyhGood good in goods)
            {
                if (tasks.Count >= MaxTaskCount)
                {
                    Task finishedTask = await Task.WhenAny(tasks);
                    tasks.Remove(finishedTask);
                }
                tasks.Add(Task.Run(() =>
                {
                    try
                    {
                        // Each good is changed with its own cookie and mall id, aimed at the goods
                        // establish endpoint through newUrl.
                        var response = GoodSaleStateOp(new pddBaseModel()
                        {
                            cookie = good.cookie,
                            mallid = good.mallid,
                            goodid = good.id,
                            newUrl = DYglBase.PDD_DSH_GOODS_ESTABLISH
                        }, saleState);

                        lock (errMsgList)
                        {
                            currentCount++;
                            progressBarForm.SetMsg("正在批量商品" + wordName + "，共" + totalCount + "条，目前第" + currentCount + "条");
                            if (response.Item1)
                            {
                                successCount++;
                                // The in-memory good gets the new state on success whether or not
                                // isSetDB is set, so callers holding the same objects see the
                                // change even when nothing is written.
                                good.data_state = saleState;
                                goodList.Add(good);
                            }
                            else
                            {
                                failCount++;
                                errMsgList.Add("商品" + good.goodsId + "批量商品" + wordName + "失败，原因：" + response.Item2);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.Message + ".StackTrace=" + e.StackTrace);
                        lock (errMsgList)
                        {
                            failCount++;
                            errMsgList.Add("商品" + good.goodsId + "批量商品" + wordName + "失败，原因：" + e.Message);
                        }
                    }
                }));
            }
            if (tasks.Count > 0)
            {
                await Task.WhenAll(tasks);
            }

            progressBarManager.CloseProgressBar();

            // The database update runs once, and only when saving was asked for and at least one
            // good succeeded; failed goods keep their old data_state and are not written.
            if (goodList.Count > 0 && isSetDB)
            {
                this.onlineGoodDao.UpdateOnlineGoodList(goodList.ToList());
            }

            if (errMsgList.Count > 0)
            {
                CommonUtil.Log.WriteLog("批量商品" + wordName + "失败，原因：" + string.Join(Environment.NewLine, errMsgList));
            }

            MessageBox.Show($"批量商品{wordName}完成，总共{totalCount}条商品，其中成功{successCount}条，失败{failCount}条" + (errMsgList.Count > 0 ? "，失败原因请查看左下角日志" : ""));
        }

        /// <summary>
        /// 批量替换或添加图片
        /// </summary>
        /// <param name="operateType">操作类型，1为替换，2为添加</param>
        /// <param name="updateType">更新类型，1为更新主图，2为更新轮播图，3为更新详情图</param>
        /// <returns></returns>
        public async Task BatchExchangeOrAddImg(int type, int operateType, int updateType, IList<string> imgList, int num, IList<SpyhGood> goods)
        {
            progressBarManager.InitProgressBarView(goods.Count);
            int totalCount = goods.Count;
            int currentCount = 0;
            int successCount = 0;
            int failCount = 0;
            ConcurrentBag<string> errMsgList = new ConcurrentBag<string>();

            IList<Task> tasks = new List<Task>();
            foreach (SpyhGood good in goods)
            {
                if (tasks.Count >= MaxTaskCount)
                {
                    Task finishedTask = await Task.WhenAny(tasks);
                    tasks.Remove(finishedTask);
                }
                tasks.Add(Task.Run(() =>
                {
                    try
                    {
                        // Same helper as the batch delete, but it also passes updateType and
                        // imgList; every good receives the same list object.
                        var response = ReplaceGoodsImgManager(new ReplaceGoodsImgManagerModel()
                        {
                            cookie = good.cookie,
                            mallId = good.mallid,
                            goodId = good.id,
                            type = type,
                            operateType = operateType,
                            updateType = updateType,
                            imgList = imgList,
                            num = num,
                            send_platform = good.send_platform
                        });

                        lock (errMsgList)
                        {
                            currentCount++;
                            progressBarForm.SetMsg("正在批量替换或添加图片，共" + totalCount + "条，目前第" + currentCount + "条");
                            if (response.Item1)
                            {
                                successCount++;
                            }
                            else
                            {
                                failCount++;
                                errMsgList.Add("商品" + good.goodsId + "批量换图失败，原因：" + response.Item2);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.Message + ".StackTrace=" + e.StackTrace);
                        lock (errMsgList)
                        {
                            failCount++;
                            errMsgList.Add("商品" + good.goodsId + "批量换图失败，原因：" + e.Message);
                        }
                    }
                }));
            }
            // The progress bar is closed after this wait, as in the other batch methods.
            if (tasks.Count > 0)
            {
                await Task.WhenAll(tasks);
            }

            progressBarManager.CloseProgressBar();

            if (errMsgList.Count > 0)
            {
                CommonUtil.Log.WriteLog("批量替换或添加图片失败，原因：" + string.Join(Environment.NewLine, errMsgList));
            }

            MessageBox.Show($"批量替换或添加图片完成，总共{totalCount}条商品，其中成功{successCount}条，失败{failCount}条" + (errMsgList.Count > 0 ? "，失败原因请查看左下角日志" : ""));
        }

        /// <summary>
        /// 批量补全轮播图
        /// </summary>
        public async Task BatchComplementLunBoImg(IList<SpyhGood> goods)
        {
            progressBarManager.InitProgressBarView(goods.Count);
            int totalCount = goods.Count;
            int currentCount = 0;
            int successCount = 0;
            int failCount = 0;
            ConcurrentBag<string> errMsgList = new ConcurrentBag<string>();

            IList<Task> tasks = new List<Task>();
            foreach (SpyhGood good in goods)
            {
                if (tasks.Count >= MaxTaskCount)
                {
                    Task finishedTask = await Task.WhenAny(tasks);
                    tasks.Remove(finishedTask);
                }
                tasks.Add(Task.Run(() =>
                {
                    try
                    {
                        // Each good is filled by ComplementLunBoImg against the establish
                        // endpoint, with the good's own cookie, mall id and send_platform.
                        var response = ComplementLunBoImg(new pddBaseModel()
                        {
                            cookie = good.cookie,
                            mallid = good.mallid,
                            goodid = good.id,
                            newUrl = DYglBase.PDD_DSH_GOODS_ESTABLISH,
                            send_platform = good.send_platform
                        });

                        lock (errMsgList)
                        {
                            currentCount++;
                            progressBarForm.SetMsg("正在批量批量补全轮播图，共" + totalCount + "条，目前第" + currentCount + "条");
                            if (response.Item1)
                            {
                                successCount++;
                            }
                            else
                            {
                                failCount++;
                                errMsgList.Add("商品" + good.goodsId + "批量补全轮播图失败，原因：" + response.Item2);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.Message + ".StackTrace=" + e.StackTrace);
                        lock (errMsgList)
                        {
                            failCount++;
                            errMsgList.Add("商品" + good.goodsId + "批量补全轮播图失败，原因：" + e.Message);
                        }
                    }
                }));
            }
            if (tasks.Count > 0)
            {
                await Task.WhenAll(tasks);
            }

            progressBarManager.CloseProgressBar();

            if (errMsgList.Count > 0)
            {
                CommonUtil.Log.WriteLog("批量补全轮播图失败，原因：" + string.Join(Environment.NewLine, errMsgList));
            }

            MessageBox.Show($"批量补全轮播图完成，总共{totalCount}条商品，其中成功{successCount}条，失败{failCount}条" + (errMsgList.Count > 0 ? "，失败原因请查看左下角日志" : ""));
        }

        /// <summary>
        /// 批量设置商品是否二手
        /// </summary>
        /// <returns></returns>
        public async Task OneUpdateGoodsIsSecondHand(bool isSecondHand, IList<SpyhGood> goodList)
        {
            // Builds the label used in every message: an empty prefix for second-hand, the
            // negation prefix otherwise, followed by the second-hand word.
            string wordName = isSecondHand ? "" : "非";
            wordName = wordName + "二手";

            // Unlike the other batch jobs, the counts here are kept with Interlocked and no lock,
            // and the progress form text is not updated; progress goes only to the console.
            int successNum = 0, failNum = 0;
            int currenIndex = 0;
            int totalNum = goodList.Count;

            // The outer try catches failures outside the tasks, such as opening the progress bar,
            // and shows a generic error instead of the summary.
            try
            {
                progressBarManager.InitProgressBarView(totalNum);
                ConcurrentBag<string> errMsgList = new ConcurrentBag<string>();

                IList<Task> tasks = new List<Task>();
                foreach (SpyhGood good in goodList)
                {
                    if (tasks.Count >= MaxTaskCount)
                    {
                        Task finishedTask = await Task.WhenAny(tasks);
                        tasks.Remove(finishedTask);
                    }
                    tasks.Add(Task.Run(() =>
                    {
                        try
                        {
                            // The request body is a one-element JSON array holding the good's main
                            // form fields taken from the cached good, with is_second_hand set from
                            // the argument.
                            List<object> objList = new List<object>();
                            Dictionary<string, object> goodsMainFormDataMap = new Dictionary<string, object>();
                            goodsMainFormDataMap.Add("product_id", good.id + "");
                            // Price is sent in cents, truncated toward zero: a market price of
                            // 19.99 becomes 1999, 19.999 also becomes 1999, and a null price
                            // becomes 0.
                            goodsMainFormDataMap.Add("market_price", (int)((decimal)good.marketPrice.GetValueOrDefault(0) * 100));
                            goodsMainFormDataMap.Add("image_url", good.imageUrl);
                            // A blank title stops this good before any request; the throw lands in
                            // the catch below and counts as a failure.
                            if (string.IsNullOrWhiteSpace(good.goodsName))
                            {
                                throw new Exception("查询不到商品标题。id=" + good.goodsId);
                            }
                            goodsMainFormDataMap.Add("goods_name", good.goodsName);
                            // outerid is sent twice, as outer_id here and as out_goods_sign below.
                            goodsMainFormDataMap.Add("outer_id", good.outerid);
                            goodsMainFormDataMap.Add("sku_specs", "");
                            goodsMainFormDataMap.Add("short_name", good.shortName);
                            goodsMainFormDataMap.Add("sold_quantity", 0);
                            // A null favoriteId is sent as an empty string, otherwise as its text.
                            goodsMainFormDataMap.Add("favorite_id", good.favoriteId == null ? "" : good.favoriteId + "");
                            goodsMainFormDataMap.Add("stock_num", good.skuStockQuantity);
                            goodsMainFormDataMap.Add("out_goods_sign", good.outerid);
                            goodsMainFormDataMap.Add("isSpecificSkuBarcode", "1");
                            goodsMainFormDataMap.Add("is_second_hand", isSecondHand ? 1 : 0);
                            objList.Add(goodsMainFormDataMap);

                            String postData = CommonUtil.JsonHelper.Serializer(objList);

                            // The model posts postData to the establish endpoint through url, with
                            // isNewUrl false and onlyOneSku true.
                            pddBaseModel pddModel = new pddBaseModel()
                            {
                                cookie = good.cookie,
                                mallid = good.mallid,
                                goodid = good.id,
                                isNewUrl = false,
                                onlyOneSku = true,
                                url = DYglBase.PDD_DSH_GOODS_ESTABLISH,
                                postData = postData,
                                send_platform = good.send_platform
                            };

                            // A false flag is turned into an exception, so success and failure
                            // share one catch path for counting and logging.
                            Tuple<bool, string> pddResult = establishGoods(pddModel);
                            if (pddResult.Item1 == false)
                            {
                                throw new Exception("修改商品" + wordName + "出现问题=" + pddResult.Item2);
                            }

                            Interlocked.Increment(ref successNum);
                            // Interlocked.Increment returns the new value, which is printed as the
                            // completion position, for example [3/10] for the third task to end.
                            Console.WriteLine("[" + Interlocked.Increment(ref currenIndex) + "/" + totalNum + "]修改商品信息success，goodsId：" + good.goodsId);
                        }
                        catch (Exception e)
                        {
                            CommonUtil.Log.WriteLog("商品" + wordName + "修改失败_" + good.id, e);
                            // Each failure is logged at once with its exception, and also added to
                            // errMsgList for the combined log entry written after all tasks end.
                            int index2 = Interlocked.Increment(ref currenIndex);
                            Interlocked.Increment(ref failNum);
                            Console.WriteLine("[" + index2 + "/" + totalNum + "]商品" + wordName + "修改失败，" + e.Message);
                            errMsgList.Add("商品" + good.goodsId + wordName + "设置失败，原因：" + e.Message);
                        }
                    }));
                }
                if (tasks.Count > 0)
                {
                    await Task.WhenAll(tasks);
                }

                progressBarManager.CloseProgressBar();

                if (errMsgList.Count > 0)
                {
                    CommonUtil.Log.WriteLog("批量修改商品" + wordName + "失败，原因：" + string.Join(Environment.NewLine, errMsgList));
                }

                MessageBox.Show($"批量修改商品{wordName}完成，总共{totalNum}条商品，其中成功{successNum}条，失败{failNum}条" + (errMsgList.Count > 0 ? "，失败原因请查看左下角日志" : ""));
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog("批量修改商品" + wordName + "失败，原因：", ex);
                MessageBox.Show("批量修改商品" + wordName + "失败，软件异常错误，请联系在线客服");
            }
        }

        //修改商品库存
        public async Task BatchUpdateGoodsQuantity(int updateType, int quantity, string outerId, IList<SpyhGood> goods)
        {
            progressBarManager.InitProgressBarView(goods.Count);
            int totalCount = goods.Count;
            int currentCount = 0;
            int successCount = 0;
            int failCount = 0;
            ConcurrentBag<string> errMsgList = new ConcurrentBag<string>();

            IList<Task> tasks = new List<Task>();
            foreach (SpyhGood good in goods)
            {
                if (tasks.Count >= MaxTaskCount)
                {
                    Task finishedTask = await Task.WhenAny(tasks);
                    tasks.Remove(finishedTask);
                }
                tasks.Add(Task.Run(() =>
                {
                    try
                    {
                        // Stays null only when updateType is neither 1 nor 2, and that case throws
                        // before response is read.
                        Tuple<bool, string> response = null;
                        // Type 1 sets the stock through SetStockQuantity with the requested
                        // quantity; local records change only when that call succeeds.
                        if (updateType == 1)
                        {
                            response = SetStockQuantity(new pddBaseModel()
                            {
                                cookie = good.cookie,
                                mallid = good.mallid,
                                goodid = good.id,
                                send_platform = good.send_platform
                            }, quantity);
                            if (response.Item1)
                            {
                                // Local writes happen inside the task, right after the remote
                                // call, so DAO writes from different tasks can run at the same
                                // time.
                                this.onlineGoodDao.UpdateGoodsStockQuantity(quantity, good);
                                // outerId is optional: null or empty leaves the stored outer id as
                                // it is, otherwise every successful good gets the same outer id.
                                if (!string.IsNullOrEmpty(outerId))
                                {
                                    this.onlineGoodDao.UpdateGoodsOuterIdById(good.goodsId, outerId);
                                }
                            }
                        }
                        else if (updateType == 2)
                        {
                            // Type 2 makes two upload calls through the default-cookie wrapper,
                            // with is_selected_headline 1 and then 3. The second runs only if the
                            // first succeeds, and response holds the result of the last call made,
                            // so a failure of either is reported. quantity is not part of these
                            // calls and is only written locally after both succeed.
                            response = this.PddManagerWrapper.UploadGoodsDateWithDefalutCookie(new pddBaseModel()
                            {
                                cookie = good.cookie,
                                mallid = good.mallid,
                                goodid = good.id,
                                isSetImg = false,
                                is_selected_headline = 1
                            });

                            if (response.Item1)
                            {
                                response = this.PddManagerWrapper.UploadGoodsDateWithDefalutCookie(new pddBaseModel()
                                {
                                    cookie = good.cookie,
                                    mallid = good.mallid,
                                    goodid = good.id,
                                    isSetImg = false,
                                    is_selected_headline = 3
                                });
                                if (response.Item1)
                                {
                                    this.onlineGoodDao.UpdateGoodsStockQuantity(quantity, good);
                                    if (!string.IsNullOrEmpty(outerId))
                                    {
                                        this.onlineGoodDao.UpdateGoodsOuterIdById(good.goodsId, outerId);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Any other updateType fails every good with this text through the
                            // catch below.
                            throw new Exception("无该操作类型");
                        }

                        // The counters and the progress text are updated under the same lock as in
                        // the other batch jobs. When a remote call fails, its reason is reported
                        // and the local records were left unchanged.
                        lock (errMsgList)
                        {
                            currentCount++;
                            progressBarForm.SetMsg("正在批量修改商品库存，共" + totalCount + "条，目前第" + currentCount + "条");
                            if (response.Item1)
                            {
                                successCount++;
                            }
                            else
                            {
                                failCount++;
                                errMsgList.Add("商品" + good.goodsId + "修改库存失败，原因：" + response.Item2);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.Message + ".StackTrace=" + e.StackTrace);
                        lock (errMsgList)
                        {
                            failCount++;
                            errMsgList.Add("商品" + good.goodsId + "修改库存失败，原因：" + e.Message);
                        }
                    }
                }));
            }
            if (tasks.Count > 0)
            {
                await Task.WhenAll(tasks);
            }

            progressBarManager.CloseProgressBar();

            if (errMsgList.Count > 0)
            {
                CommonUtil.Log.WriteLog("批量修改商品库存失败，原因：" + string.Join(Environment.NewLine, errMsgList));
            }

            MessageBox.Show($"批量修改商品库存完成，总共{totalCount}条商品，其中成功{successCount}条，失败{failCount}条" + (errMsgList.Count > 0 ? "，失败原因请查看左下角日志" : ""));
        }
    }
}
