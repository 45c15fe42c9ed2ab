/*
 * Applies batch edits to online goods through the platform API and, where a call succeeds, saves
 * the changed fields to the local copy through onlineGoodDao. Most batch methods copy the goods
 * into a ConcurrentQueue and start ten tasks. Each task dequeues until the queue is empty, calls a
 * per-good helper, and writes that helper's warning or a success text into the good's Result. The
 * update helpers build a pddGoodsInformationUpdateRequest with sync_goods_operate "1" and treat a
 * non-empty goods_commit_id as success. Otherwise they return the errorResponse message or a fixed
 * fallback, and they turn exceptions into a logged, fixed warning. Presale, goods deletion and
 * GetCommitGoods instead work through their items one at a time on a single task.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using garnoro.entity;
using garnoro.common;
using CommonUtil;
using Newtonsoft.Json;
using garnoro.dao;
using PDDSDK.Response;
using PDDSDK.Request;

namespace garnoro.service
{
    /// <summary>
    /// 在售商品管理控制器-【新版】
    /// </summary>
    public partial class OnlineGoodControlNewService
    {
          /// <summary>
        /// 更换商品图
        /// </summary>
        /// <param name="good"></param>
        /// <param name="lunboImgList"></param>
        /// <param name="descImgList"></param>
        /// <returns>错误信息</returns>
        public String UpdateImgs(SpyhGood good, IList<string> lunboImgList, IList<string> descImgList)
        {
            // Both galleries are sent together as JSON arrays of URL strings, in the order the
            // caller gives.
            var apiResult = APIUtil.pddGoodsInformationUpdate(new pddGoodsInformationUpdateRequest()
            {
                goods_id = good.GoodsId,
                carousel_gallery = JsonConvert.SerializeObject(lunboImgList),
                detail_gallery = JsonConvert.SerializeObject(descImgList),
                sync_goods_operate = "1"
            }, good.ShopId);

            // Success is recognised only by a non-empty goods_commit_id. The local LunboUrls and
            // DecsUrls are overwritten and saved only in that case, so a failed call leaves the
            // stored record as it was.
            if (apiResult != null && apiResult.goods_update_response != null && (!String.IsNullOrEmpty(apiResult.goods_update_response.goods_commit_id)))
            {
                good.LunboUrls = JsonConvert.SerializeObject(lunboImgList);
                good.DecsUrls = JsonConvert.SerializeObject(descImgList);
                onlineGoodDao.SaveOnlineGood(good);
            }
            else if (apiResult != null && apiResult.errorResponse != null)
            {
                // When the API returned an errorResponse, its error_msg is handed back unchanged
                // as the failure text.
                return apiResult.errorResponse.error_msg;
            }
            else
            {
                // This is the fallback for a null result, or for a response that has neither a
                // commit id nor an errorResponse.
                return "修改图片失败";
            }
            // An empty string is the success signal; any non-empty return is an error text for the
            // caller to show.
            return "";
        }
        /// <summary>
        /// 批量上下架【修改了传值方式，防止列表转换数据库操作延时】
        /// </summary>
        /// <param name="goods"></param>
        /// <param name="saleState"></param>
        /// <param name="isSetDB"></param>
        /// <returns></returns>
        public async Task BatchOnsaleSetAsync(IList<SpyhGood> goods, int saleState, bool isSetDB = true)
        {
            // The outer Task.Run keeps the blocking Task.WaitAll off the caller's thread. The
            // awaited task finishes only after every worker and the optional database update are
            // done.
            await Task.Run(() =>
            {
                try
                {
                    // The queue is the only work list the ten workers share. With an empty goods
                    // list, every worker exits on its first dequeue and doneGoods stays empty.
                    ConcurrentQueue<SpyhGood> queue = new ConcurrentQueue<SpyhGood>(goods);
                    // ConcurrentBag is used because the ten workers add successful goods at the
                    // same time.
                    ConcurrentBag<SpyhGood> doneGoods = new ConcurrentBag<SpyhGood>();
                    List<Task> taskList = new List<Task>();
                    // Ten workers means at most ten status calls are in flight at once, however
                    // many goods are queued.
                    for (int i = 0; i < 10; i++)
                    {
                        Task task = Task.Run(() =>
                        {
                            // TryDequeue leaves good null when the queue is empty, and the null
                            // check below is what ends the worker.
                            SpyhGood good = null;
                            while (true)
                            {
                                good = null;
                                queue.TryDequeue(out good);
                                if (good == null)
                                {
                                    break;
                                }
                                string msg;
                                // A good whose status was set is kept for the local save; a
                                // failure is logged with its message.
                                if (SaleStatusSet(good.GoodsId, saleState, good.ShopId, out msg))
                                    doneGoods.Add(good);
                                else
                                    Log.WriteLog(good.GoodsId + msg);
                            }
                        });
                        // Each worker's task is kept so the batch can wait for all of them
                        // together.
                        taskList.Add(task);
                    }
                    // WaitAll blocks until every worker has drained the queue. If any worker
                    // faults, WaitAll throws an AggregateException, the catch below logs it, and
                    // the database update is skipped even for goods that succeeded.
                    Task.WaitAll(taskList.ToArray());
                    //批量保存基础信息
                    if (isSetDB)
                    {
                        // The local status is set only for the goods whose API call succeeded.
                        onlineGoodDao.SetOmmerceStatusBatch(doneGoods.ToList().GoodsId(), saleState);
                    }
                }
                catch (Exception ex)
                {
                    // The exception is only logged; the returned task still completes normally, so
                    // callers see no failure.
                    Log.WriteLog("批量上架商品异常-{ex}", ex);
                }
            });
        }

        /// <summary>
        /// 商品上（下）架
        /// </summary>
        /// <param name="goodId">商品Id</param>
        /// <param name="saleState">上架下架状态</param>
        /// <param name="shopId">店铺Id</param>
        /// <param name="msg">out错误信息</param>
        /// <returns>是否成功</returns>
        public bool SaleStatusSet(string goodId, int saleState, int shopId, out string msg)
        {
            // msg starts empty, so a successful call returns true with an empty message.
            msg = "";
            bool isSuccess = false;
            try
            {
                // saleState is passed through as text in is_onsale; no range check is made here,
                // so any integer reaches the API.
                var apiResult = APIUtil.pddGoodsStatusSet(new pddGoodsStatusSetRequest()
                {
                    goods_id = goodId,
                    is_onsale = DataConvert.ToString(saleState)//1 上架，0下架
                }, shopId);
                // Success needs both a goods_sale_status_set_response and an is_success equal to
                // "true", compared case-insensitively. If the response is present but is_success
                // is anything else, the method returns false with msg still empty. A null
                // is_success throws on ToLower and ends in the catch.
                if (apiResult != null && apiResult.goods_sale_status_set_response != null)
                {
                    if ((apiResult.goods_sale_status_set_response.is_success.ToLower()) == "true")
                        isSuccess = true;
                }
                else if (apiResult != null && apiResult.errorResponse != null)
                {
                    // An empty error_msg is replaced by a state-dependent text: saleState 0 picks
                    // the take-down text, and any other value picks the put-up text.
                    msg = string.IsNullOrEmpty(apiResult.errorResponse.error_msg) ? saleState == 0 ? "下架失败" : "上架失败！" : apiResult.errorResponse.error_msg;
                }
                else
                {
                    // This branch covers a null result, or one with neither a status response nor
                    // an errorResponse.
                    msg = saleState == 0 ? "下架失败" : "上架失败！";
                }
            }
            catch (Exception ex)
            {
                // The exception is logged with the good id, and msg becomes a fixed exception
                // text; isSuccess stays false.
                Log.WriteLog(goodId + (saleState == 0 ? "下架失败" : "上架失败，"), ex);
                msg = "软件异常";
            }
            // true only after the API confirmed the status change.
            return isSuccess;
        }

        /// <summary>
        /// 批量修改名称
        /// </summary>
        /// <param name="goods"></param>
        /// <param name="updateItemNameSettingEntity"></param>
        public async Task UpdateItemname(IList<SpyhGood> goods, UpdateItemNameSettingEntity updateItemNameSettingEntity)
        {
            // The shared ErrorLogHelper.WaitHandle is reset before any worker starts, so the reset
            // always happens before the first title change of this batch.
            ErrorLogHelper.WaitHandle.Reset();
            // Same ten-worker queue pattern as the status batch, but results go into each good's
            // Result instead of a database batch update.
            await Task.Run(() =>
            {
                try
                {
                    ConcurrentQueue<SpyhGood> queue = new ConcurrentQueue<SpyhGood>(goods);
                    List<Task> taskList = new List<Task>();
                    for (int i = 0; i < 10; i++)
                    {
                        Task task = Task.Run(() =>
                        {
                            SpyhGood good = null;
                            while (true)
                            {
                                good = null;
                                queue.TryDequeue(out good);
                                if (good == null)
                                {
                                    break;
                                }
                                else
                                {
                                    // When the shared IsRuning flag is false, this worker stops at
                                    // once. Goods still in the queue are never processed and keep
                                    // their old Result. Every worker checks the flag, so the whole
                                    // batch stops after the goods already in progress.
                                    if (ErrorLogHelper.IsRuning == false)
                                    {
                                        break;
                                    }
                                    // When IsPrivilege is false, the dequeued good is skipped
                                    // without an API call or a Result. The worker keeps draining
                                    // the queue, so all remaining goods are dropped the same way.
                                    if (ErrorLogHelper.IsPrivilege == false)
                                    {
                                        continue;
                                    }
                                    // The per-good helper returns an empty string on success and a
                                    // warning otherwise.
                                    string warn = UpdateItemname(good, updateItemNameSettingEntity);
                                    if (!string.IsNullOrEmpty(warn))
                                    {
                                        // The warning is stored on the good and also sent to the
                                        // shared API error log with a title prefix.
                                        good.Result = warn;
                                        ErrorLogHelper.AddApiErrorLog("标题-" + good.Result);
                                        continue;
                                    }
                                    // A success text is written only when the helper returned no
                                    // warning.
                                    good.Result = "批量修改标题成功";
                                }

                            }
                        });
                        taskList.Add(task);
                    }
                    Task.WaitAll(taskList.ToArray());
                }
                catch (Exception ex)
                {
                    // A batch-level exception is reported both to the shared API error log and to
                    // the file log.
                    ErrorLogHelper.AddApiErrorLog(string.Format("批量修改商品名称错误：{0}", ex.Message));
                    Log.WriteLog("执行批量改标题失败", ex);
                }
            });
        }
        /// <summary>
        /// Builds a new title from the good's current local name and the setting entity, sends it,
        /// and saves it locally on success. It returns an empty string on success and a warning
        /// text otherwise.
        /// </summary>
        private string UpdateItemname(SpyhGood good, UpdateItemNameSettingEntity updateItemNameSettingEntity)
        {
            // An empty warn is the success result returned to the batch worker.
            string warn = string.Empty;
            try
            {
                // All edit options come from the one settings object shared by every good in the
                // batch.
                var findWord = updateItemNameSettingEntity.FindText;
                var replaceWord = updateItemNameSettingEntity.ReplaceText;
                var prefix = updateItemNameSettingEntity.Prefix;
                var sufix = updateItemNameSettingEntity.Suffix;
                var cutName = updateItemNameSettingEntity.ckbCut30;
                // The detail is fetched only to confirm the good exists. If it is missing, nothing
                // is sent and the failure is returned as the warning.
                var goodInfo = GoodsDetailGet(good.GoodsId, good.ShopId);
                // A detail with a non-null Response counts as found; otherwise no update is sent.
                if (goodInfo != null && goodInfo.Response != null)
                {
                    // Only goods_id, goods_name and sync_goods_operate are set, so the request
                    // carries just the title change.
                    pddGoodsInformationUpdateRequest apiParam = new pddGoodsInformationUpdateRequest()
                    {
                        goods_id = good.GoodsId
                    };
                    // The new title starts from the locally stored GoodsName, not from the fetched
                    // detail. The steps then run in a fixed order: replace, prefix, suffix, cut.
                    string newName = good.GoodsName;
                    if (!string.IsNullOrEmpty(findWord))
                    {
                        //特殊处理一下(*)、（*）、【*】、[*]、{*} 进行替换
                        if (findWord == "(*)" || findWord == "（*）" || findWord == "【*】" || findWord == "[*]" || findWord == "{*}")
                        {
                            // For the five wildcard patterns, the first character is the opening
                            // bracket and the third is the closing one; for example "【*】" gives
                            // begin "【" and end "】".
                            string begin = findWord.Substring(0, 1);
                            string end = findWord.Substring(2, 1);
                            // The span is replaced only when both brackets occur and the first
                            // closing bracket comes after the first opening one.
                            if (newName.IndexOf(end) >= 0 && newName.IndexOf(begin) >= 0 && newName.IndexOf(end) > newName.IndexOf(begin))
                            {

                                // Only the span from the first opening bracket to the first
                                // closing bracket is taken. For example, "ab(red)cd" with "(*)"
                                // finds "(" at 2 and ")" at 6, takes length 5, "(red)", and
                                // replaces it. String.Replace then changes every occurrence of
                                // that exact span.
                                string sresult = newName.Substring(newName.IndexOf(begin), newName.IndexOf(end) - newName.IndexOf(begin) + 1);
                                newName = newName.Replace(sresult, replaceWord);
                            }
                        }
                        if (!string.IsNullOrEmpty(findWord))
                        {
                            // The pattern text itself is also replaced literally. This is the
                            // whole effect for ordinary words, and for wildcard patterns it
                            // catches a literal "(*)" left in the name. A null ReplaceText removes
                            // the matches, because String.Replace treats null as empty.
                            newName = newName.Replace(findWord, replaceWord);
                        }
                    }
                    // The prefix is added after the replacement, so the find text is never matched
                    // inside the prefix.
                    if (!string.IsNullOrEmpty(prefix))
                    {
                        newName = prefix + newName;
                    }
                    if (!string.IsNullOrEmpty(sufix))
                    {
                        newName = newName + sufix;
                    }
                    // Cutting runs last, so the prefix and suffix count toward the length passed
                    // to CommUtil.GetSubString, together with CutNameFromStr.
                    if (cutName)
                    {
                        newName = CommUtil.GetSubString(newName, 60, updateItemNameSettingEntity.CutNameFromStr);
                    }
                    apiParam.goods_name = newName;
                    apiParam.sync_goods_operate = "1";
                    // The update goes to the good's own shop.
                    var apiResult = APIUtil.pddGoodsInformationUpdate(apiParam, good.ShopId);
                    if (apiResult != null && apiResult.goods_update_response != null && (!String.IsNullOrEmpty(apiResult.goods_update_response.goods_commit_id)))
                    {
                        // The local name is changed and saved only after a commit id confirms the
                        // update.
                        good.GoodsName = newName;
                        onlineGoodDao.SaveOnlineGood(good);
                    }
                    else if (apiResult != null && apiResult.errorResponse != null)
                    {
                        warn = apiResult.errorResponse.error_msg;
                    }
                    else
                    {
                        // This fallback covers a null result or a reply without a commit id or
                        // errorResponse.
                        warn = "修改商品名称失败！";
                    }
                }
                else
                {
                    // A missing detail is reported as a warning and nothing is sent.
                    warn = "商品详情获取失败";
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(good.GoodsId + "：修改商品名称失败，", ex);
                // Exceptions are logged with the good id and returned as a fixed warning, so one
                // failing good does not stop its worker.
                warn = "软件异常";
            }
            return warn;
        }

        /// <summary>
        /// 修改单个商品名称
        /// </summary>
        /// <param name="good">商品对象</param>
        /// <param name="itemname">商品名称</param>
        /// <returns></returns>
        public String SetItemname(SpyhGood good, string itemname)
        {
            // Unlike the batch helpers, this method has no try/catch, so an exception from the API
            // call reaches the caller.
            string warn = string.Empty;
            var apiResult = APIUtil.pddGoodsInformationUpdate(new pddGoodsInformationUpdateRequest()
            {
                goods_id = good.GoodsId,
                goods_name = itemname,
                sync_goods_operate = "1"
            }, good.ShopId);

            // Only a non-empty commit id counts as success; then the given name is stored on the
            // good and saved.
            if (apiResult != null && apiResult.goods_update_response != null && (!String.IsNullOrEmpty(apiResult.goods_update_response.goods_commit_id)))
            {
                good.GoodsName = itemname;
                onlineGoodDao.SaveOnlineGood(good);
            }
            else if (apiResult != null && apiResult.errorResponse != null)
            {
                // The API's own error text is returned when present.
                warn = apiResult.errorResponse.error_msg;
            }
            else
            {
                // The fallback text covers a null result or a reply with no commit id and no
                // errorResponse.
                warn = "修改商品名称失败！";
            }
            // Empty means the rename succeeded.
            return warn;
        }

        /// <summary>
        /// 批量修改商品描述
        /// </summary>
        /// <param name="goods"></param>
        /// <param name="newDesc"></param>
        public async Task UpdateItemdesc(IList<SpyhGood> goods, string newDesc)
        {
            // Same ten-worker queue pattern; every good receives the same description text.
            await Task.Run(() =>
            {
                try
                {
                    // An empty goods list finishes at once without any API call.
                    ConcurrentQueue<SpyhGood> queue = new ConcurrentQueue<SpyhGood>(goods);
                    List<Task> taskList = new List<Task>();
                    for (int i = 0; i < 10; i++)
                    {
                        Task task = Task.Run(() =>
                        {
                            SpyhGood good = null;
                            while (true)
                            {
                                good = null;
                                queue.TryDequeue(out good);
                                if (good == null)
                                {
                                    break;
                                }
                                else
                                {
                                    // The helper's warning decides which Result the good gets.
                                    string warn = UpdateItemdesc(good, newDesc);
                                    if (!string.IsNullOrEmpty(warn))
                                    {
                                        // The failure text replaces any earlier Result on the
                                        // good.
                                        good.Result = warn;
                                        continue;
                                    }
                                    good.Result = "批量修改商品描述成功";
                                }
                            }
                        });
                        taskList.Add(task);
                    }
                    // Exceptions from workers surface here as an AggregateException and are only
                    // logged.
                    Task.WaitAll(taskList.ToArray());
                }
                catch (Exception ex)
                {
                    Log.WriteLog("执行批量改描述失败", ex);
                }
            });
        }
        /// <summary>
        /// Sends only goods_desc for one good and returns an empty string on success or a warning.
        /// </summary>
        private string UpdateItemdesc(SpyhGood good, string newDesc)
        {
            string warn = string.Empty;
            try
            {
                var apiResult = APIUtil.pddGoodsInformationUpdate(new pddGoodsInformationUpdateRequest()
                {
                    goods_id = good.GoodsId,
                    goods_desc = newDesc,
                    sync_goods_operate = "1"
                }, good.ShopId);
                // On success nothing is stored locally; only the empty warning tells the worker it
                // succeeded.
                if (apiResult != null && apiResult.goods_update_response != null && (!String.IsNullOrEmpty(apiResult.goods_update_response.goods_commit_id)))
                {
                }
                else if (apiResult != null && apiResult.errorResponse != null)
                {
                    // The API's error text becomes the good's Result through the batch loop.
                    warn = apiResult.errorResponse.error_msg;
                }
                else
                {
                    warn = "修改商品描述失败！";
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(good.GoodsId + "：修改商品描述失败，", ex);
                // A fixed warning replaces the exception so the worker goes on to the next good.
                warn = "软件异常";
            }
            return warn;
        }

        /// <summary>
        /// 批量修改商品标签图
        /// </summary>
        /// <param name="goods">商品列表</param>
        /// <param name="imageUrlList">标签图</param>
        /// <returns></returns>
        public async Task UpdatePackageTitleImage(IList<SpyhGood> goods, IList<string> imageUrlList)
        {
            // Same ten-worker pattern; all goods get the same list of label image URLs.
            await Task.Run(() =>
            {
                try
                {
                    ConcurrentQueue<SpyhGood> queue = new ConcurrentQueue<SpyhGood>(goods);
                    List<Task> taskList = new List<Task>();
                    for (int i = 0; i < 10; i++)
                    {
                        Task task = Task.Run(() =>
                        {
                            SpyhGood good = null;
                            while (true)
                            {
                                good = null;
                                queue.TryDequeue(out good);
                                if (good == null)
                                {
                                    break;
                                }
                                else
                                {
                                    // An empty warning from the helper means this good's label
                                    // images were accepted.
                                    string warn = UpdatePackageTitleImage(good, imageUrlList);
                                    if (!string.IsNullOrEmpty(warn))
                                    {
                                        good.Result = warn;
                                        continue;
                                    }
                                    good.Result = "批量修改商品标签图成功";
                                }
                            }
                        });
                        taskList.Add(task);
                    }
                    // The batch waits for all ten workers before the outer task completes.
                    Task.WaitAll(taskList.ToArray());
                }
                catch (Exception ex)
                {
                    Log.WriteLog("执行批量改标签图失败", ex);
                }
            });

        }
        /// <summary>
        /// Sends the label images as package_label_gallery for one good and returns an empty string
        /// on success or a warning.
        /// </summary>
        private string UpdatePackageTitleImage(SpyhGood good, IList<string> imageUrlList)
        {
            string warn = string.Empty;
            try
            {
                // The URL list is serialized as a JSON array in the caller's order.
                var apiResult = APIUtil.pddGoodsInformationUpdate(new pddGoodsInformationUpdateRequest()
                {
                    goods_id = good.GoodsId,
                    package_label_gallery = JsonConvert.SerializeObject(imageUrlList),
                    sync_goods_operate = "1"
                }, good.ShopId);
                // As with the description, success leaves the local record untouched.
                if (apiResult != null && apiResult.goods_update_response != null && (!String.IsNullOrEmpty(apiResult.goods_update_response.goods_commit_id)))
                {
                }
                else if (apiResult != null && apiResult.errorResponse != null)
                {
                    warn = apiResult.errorResponse.error_msg;
                }
                else
                {
                    warn = "修改商品标签图失败！";
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(good.GoodsId + "：修改商品标签图失败，", ex);
                // Exceptions are logged with the good id and returned as a fixed warning.
                warn = "软件异常";
            }
            return warn;
        }

        /// <summary>
        /// 批量修改运费模板
        /// </summary>
        /// <param name="goodList"></param>
        /// <param name="templateId"></param>
        /// <returns></returns>
        public async Task BatchUpdateTemplate(IList<SpyhGood> goodList, string templateId)
        {
            // Same ten-worker pattern; every good is moved to the one templateId.
            await Task.Run(() =>
            {
                try
                {
                    ConcurrentQueue<SpyhGood> queue = new ConcurrentQueue<SpyhGood>(goodList);
                    List<Task> taskList = new List<Task>();
                    for (int i = 0; i < 10; i++)
                    {
                        Task task = Task.Run(() =>
                        {
                            SpyhGood goodItem = null;
                            while (true)
                            {
                                goodItem = null;
                                queue.TryDequeue(out goodItem);
                                if (goodItem == null)
                                {
                                    break;
                                }
                                // The public single-good method is reused, passing each good's own
                                // shop id.
                                string errorMsg = UpdateTemplate(goodItem.GoodsId, templateId, goodItem.ShopId);

                                // An empty error means success, so the good gets the fixed success
                                // text.
                                if (string.IsNullOrEmpty(errorMsg))
                                {
                                    goodItem.Result = "商品运费模板更换成功！";
                                }
                                else
                                {
                                    goodItem.Result = errorMsg;
                                }
                            }
                        });
                        taskList.Add(task);
                    }
                    Task.WaitAll(taskList.ToArray());
                }
                catch (Exception ex)
                {
                    // The exception message is written into the log text as well as passed as the
                    // exception.
                    Log.WriteLog(string.Format("批量更换运费模板发生错误：{0}。", ex.Message), ex);
                }
            });
        }
        /// <summary>
        /// Sets cost_template_id for one good. It returns an empty string on success and an error
        /// text otherwise, and nothing is saved locally.
        /// </summary>
        public string UpdateTemplate(string goodId, string templateId, int shopId)
        {
            string resResult = string.Empty;
            try
            {
                var apiResult = APIUtil.pddGoodsInformationUpdate(new pddGoodsInformationUpdateRequest()
                {
                    goods_id = goodId,
                    cost_template_id = templateId,
                    sync_goods_operate = "1"
                }, shopId);
                // This is the inverse of the success test used elsewhere: a null result, a missing
                // response or an empty commit id all count as failure.
                if (apiResult == null || apiResult.goods_update_response == null || String.IsNullOrEmpty(apiResult.goods_update_response.goods_commit_id))
                {
                    // The errorResponse message is preferred; otherwise a fixed fallback is used.
                    resResult = apiResult != null && apiResult.errorResponse != null ? apiResult.errorResponse.error_msg : "修改商品运费模板失败";
                }
            }
            catch (Exception ex)
            {
                // The same fixed text is both logged and returned.
                resResult = "修改运费模板失败，异常错误";
                Log.WriteLog(resResult, ex);
            }
            return resResult;
        }

        /// <summary>
        /// 批量设置预售
        /// </summary>
        /// <param name="goods"></param>
        /// <returns></returns>
        public async Task Presale(IList<SpyhGood> goods)
        {
            // Goods are handled one at a time on a single background task, not by ten workers.
            await Task.Run(
                 () =>
                 {
                     // The queue is only drained sequentially here; it holds a copy of the goods
                     // list.
                     ConcurrentQueue<SpyhGood> queue = new ConcurrentQueue<SpyhGood>(goods);
                     SpyhGood good;
                     while (true)
                     {
                         good = null;
                         queue.TryDequeue(out good);
                         if (good == null)
                         {
                             break;
                         }
                         // Each call reads the presale settings again and sends one update.
                         string msg = Presale(good);
                         if (string.IsNullOrEmpty(msg))
                         {
                             // A successful good is deselected and its Result is left unchanged. A
                             // failed good keeps its selection and gets the warning as Result.
                             if (good.IsSelected == true)
                                 good.IsSelected = false;
                         }
                         else
                         {
                             good.Result = msg;
                         }
                     }
                 });
        }
        /// <summary>
        /// Chooses one of three presale modes from user config and sends the matching fields. The
        /// mode is single presale when PresaleValue is true and groupPresale is not, group presale
        /// when both are true, and presale off otherwise. It returns an empty string on success.
        /// </summary>
        private string Presale(SpyhGood good)
        {
            string warn = string.Empty;
            try
            {
                //单笔达标预售开关
                bool keyPresale = ConfigUtil.GetUserConfig("Presale", "PresaleValue") == "true" ? true : false;
                //批量开售开关
                bool groupPresale = ConfigUtil.GetUserConfig("groupPresale", "groupPresale") == "true" ? true : false;
                // The group day value is read as a raw string and later passed on unchanged.
                string PresaleGroupDay = ConfigUtil.GetUserConfig("Presale", "groupPresaleDay");
                // PresaleTime is read from user config each time a good is processed.
                DateTime PresaleTime = CommonUtil.DataConvert.ToDateTime(ConfigUtil.GetUserConfig("Presale", "PresaleTime"));

                //设置单笔达标预售，以下，如果批量开售为true则忽略预售设置口的开关
                if (keyPresale == true && groupPresale != true)
                {
                    //须知：预售商品的预售结束时间必须大于当前时间 ＋ 承诺发货时间 ＋ 1天，otherTime秒=2天
                    long OtherTime = 172800;
                    // The threshold is the converted value of now plus one day minus one second,
                    // plus OtherTime. Both sides of the comparison go through the same
                    // ConvertDateTimeInt conversion.
                    long geNewTime = CommonUtil.DataConvert.ToLong(CommonHelper.ConvertDateTimeInt(DateTime.Now.AddDays(1).AddSeconds(-1)));
                    long totalNewTime = geNewTime + OtherTime;
                    // A configured time earlier than the threshold rejects the good before any
                    // request is built.
                    if (CommonUtil.DataConvert.ToLong(CommonHelper.ConvertDateTimeInt(PresaleTime)) < totalNewTime)
                    {
                        warn = "预售时间不能小于当前时间+承诺发货时间+1天之和";
                        // An early return means no API call and no local change for this good.
                        return warn;
                    }
                }
                // Every mode starts from a request that carries only goods_id.
                var apiParam = new pddGoodsInformationUpdateRequest();
                apiParam.goods_id = good.GoodsId;
                //设置单笔达标预售，以下，如果批量开售为true则忽略预售设置口的开关
                if (keyPresale == true && groupPresale != true)
                {
                    // In single presale mode, the detail is fetched to read the current
                    // shipment_limit_second. If the detail is missing, none of the presale fields
                    // are filled, and the request is still sent with only goods_id.
                    var goodInfo = GoodsDetailGet(good.GoodsId, good.ShopId);
                    if (goodInfo != null && goodInfo.Response != null)
                    {
                        // The configured time is cut to its date and moved to the last second of
                        // that day; for example, 15:30 on some day becomes 23:59:59 of the same
                        // day.
                        string dateResult = PresaleTime.ToString("yyyy-MM-dd");
                        PresaleTime = CommonUtil.DataConvert.ToDateTime(dateResult).AddDays(1).AddSeconds(-1);
                        //预售开关
                        apiParam.is_pre_sale = "true";
                        //关闭阶梯团购
                        apiParam.is_group_pre_sale = "0";
                        //预售时间
                        apiParam.pre_sale_time = CommonHelper.ConvertDateTimeInt(PresaleTime);

                        //发货时间
                        //如果原本商品承诺发货时间大于48小时的，那么预售则设置为48小时，否则默认本来的时间
                        //拼多多规定预售商品的预售结束时间必须大于商品预售发货时间和承诺发货时间之和，同时，预售发货时间与承诺发货时间之和不可超过付款后14天。
                        if (CommonUtil.DataConvert.ToInt(goodInfo.Response.shipment_limit_second) > 172800)
                        {
                            apiParam.shipment_limit_second = "172800";
                        }
                        else
                        {
                            apiParam.shipment_limit_second = goodInfo.Response.shipment_limit_second;
                        }
                    }
                }
                //设置阶梯达标预售，如果是批量开售口的阶梯达标预售，则修改该API的传值属性
                else if (keyPresale == true && groupPresale == true)
                {
                    // Group mode turns single presale off, turns group presale on, and uses the
                    // configured group value as the shipment limit.
                    apiParam.is_pre_sale = "false";
                    apiParam.is_group_pre_sale = "1";
                    apiParam.shipment_limit_second = PresaleGroupDay;
                }
                //关闭预售、阶梯团购
                else
                {
                    // This branch runs whenever PresaleValue is not true, whatever groupPresale
                    // holds. It turns both presale kinds off and restores a shipment limit from
                    // config.
                    apiParam.delivery_one_day = "2";//两天内发货
                    apiParam.is_group_pre_sale = "0";
                    apiParam.is_pre_sale = "false";
                    apiParam.shipment_limit_second = ConfigUtil.GetUserConfig("Presale", "shipment_limit_second");
                }
                // The request goes to the good's own shop whatever mode was chosen.
                var apiResult = APIUtil.pddGoodsInformationUpdate(apiParam, good.ShopId);
                if (apiResult != null && apiResult.goods_update_response != null && (!String.IsNullOrEmpty(apiResult.goods_update_response.goods_commit_id)))
                {
                    //区分单笔达标预售的色块显示
                    good.isPreSale = keyPresale == true ? 1 : 0;
                    // The local record, including isPreSale, is saved only after the API returned
                    // a commit id.
                    onlineGoodDao.SaveOnlineGood(good);
                }
                else if (apiResult != null && apiResult.errorResponse != null)
                {
                    // The API's error text becomes the good's Result through the batch loop.
                    warn = apiResult.errorResponse.error_msg;
                }
                else
                {
                    warn = "修改预售信息失败";
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(good.GoodsId + "：修改预售信息失败，", ex);
                // Exceptions become a fixed warning so the loop continues with the next good.
                warn = "软件异常";
            }
            return warn;
        }

        /// <summary>
        /// 批量修改库存
        /// </summary>
        /// <param name="goods"></param>
        /// <param name="updateType"></param>
        /// <param name="quantity"></param>
        /// <param name="outerId"></param>
        /// <returns></returns>
        public async Task BatchUpdateStock(IList<SpyhGood> goods, int updateType, int quantity, string outerId)
        {
            // Same ten-worker pattern; updateType, quantity and outerId are the same for every
            // good.
            await Task.Run(() =>
            {
                try
                {
                    ConcurrentQueue<SpyhGood> queue = new ConcurrentQueue<SpyhGood>(goods);
                    List<Task> taskList = new List<Task>();
                    for (int i = 0; i < 10; i++)
                    {
                        Task task = Task.Run(() =>
                        {
                            SpyhGood good = null;
                            while (true)
                            {
                                good = null;
                                queue.TryDequeue(out good);
                                if (good == null)
                                {
                                    break;
                                }
                                // .Result waits for the helper's string within this worker before
                                // the next good is dequeued.
                                string warnMsg = UpdateStock(good, updateType, quantity, outerId).Result;
                                if (!string.IsNullOrEmpty(warnMsg))
                                {
                                    // Warnings are appended in parentheses to whatever Result the
                                    // good already held, so the previous text stays in front.
                                    good.Result += "(" + warnMsg + ")";
                                }
                            }
                        });
                        taskList.Add(task);
                    }
                    Task.WaitAll(taskList.ToArray());
                }
                catch (Exception ex)
                {
                    Log.WriteLog("批量更换库存异常-{ex}", ex);
                }
            });
        }

        /// <summary>
        /// Updates stock SKU by SKU for one good and joins each SKU's warning into one string. An
        /// empty return means every targeted SKU succeeded, or that no SKU matched outerId.
        /// </summary>
        private async Task<string> UpdateStock(SpyhGood good, int updateType, int quantity, string outerId)
        {
            string warnMsg = "";
            try
            {
                var goodInfo = GoodsDetailGet(good.GoodsId, good.ShopId);
                // The detail must exist and list at least one SKU; otherwise no stock call is
                // made.
                if (goodInfo != null && goodInfo.Response != null
                    && goodInfo.Response.sku_list != null && goodInfo.Response.sku_list.Count > 0)
                {
                    foreach (var sku in goodInfo.Response.sku_list)
                    {
                        // With an empty outerId, every SKU of the good is updated.
                        if (string.IsNullOrEmpty(outerId))
                        {
                            warnMsg += UpdateSkuStock(quantity, sku, updateType, good.GoodsId, good.ShopId);
                        }
                        else if (outerId == sku.out_sku_sn && !string.IsNullOrEmpty(outerId))
                        {
                            // With an outerId, only SKUs whose out_sku_sn equals it are updated. A
                            // good without a match gets no call and no warning.
                            warnMsg += UpdateSkuStock(quantity, sku, updateType, good.GoodsId, good.ShopId);
                        }
                    }
                }
                else
                {
                    // This single warning covers a missing detail, a missing Response and an empty
                    // SKU list alike.
                    warnMsg = "商品详情获取失败";
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog("批量更换库存异常", ex);
                // An exception replaces any warnings already collected for this good with a fixed
                // text.
                warnMsg = "软件异常";
            }
            return warnMsg;
        }
        /// <summary>
        /// Sends one quantity update for one SKU and returns an empty string, or an error text
        /// ending in "；".
        /// </summary>
        private string UpdateSkuStock(int quantity, PddGoodResponseSkus sku, int updateType, string goodId, int shopId)
        {
            string warnMsg = "";
            var apiParam = new pddGoodsQuantityUpdateRequest();
            //修改商品部分属性库存信息接口,批量提交时，会作为多个请求，影响效率,现调整为单品设置库存
            int preQuantity = quantity;
            // The same quantity and update_type go to every SKU.
            apiParam.quantity = preQuantity;
            // SKU and goods ids are converted to long for the request.
            apiParam.sku_id = DataConvert.ToLong(sku.sku_id);
            apiParam.update_type = updateType;
            apiParam.goods_id = DataConvert.ToLong(goodId);
            var apiResult = APIUtil.GetPddGoodsQuantityUpdate(apiParam, shopId);
            // Success here needs open_api_response.isSuccess, not a commit id.
            if (apiResult == null || apiResult.open_api_response == null ||
                !apiResult.open_api_response.isSuccess)
            {
                // The separator lets several failing SKUs be joined; two failures give
                // "msgA；msgB；".
                warnMsg += apiResult != null && apiResult.errorResponse != null ? apiResult.errorResponse.error_msg : "修改商品部分库存失败";
                warnMsg += "；";
            }
            return warnMsg;
        }
        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="goods"></param>
        /// <returns></returns>
        public async Task BatchDeleteGoods(IList<SpyhGood> goods)
        {
            // Goods are deleted on the platform in chunks, and then all confirmed goods are
            // deleted locally in a single call.
            await Task.Run(() =>
            {
                try
                {
                    var goodsList = new List<SpyhGood>();
                    // This clears the same IsRuning flag that title-batch workers check, so any
                    // running title batch stops taking new goods.
                    ErrorLogHelper.IsRuning = false;
                    // Ids are sent per shop, in chunks of 100 per delete call.
                    foreach (var shopGoods in goods.GroupBy(a => a.ShopId))
                    foreach (var gls in shopGoods.ToList().GoodsIdListSplit(100))
                    {
                        // Each chunk is one comma-free string of ids as returned by
                        // GoodsIdListSplit, passed straight into goods_ids.
                        string msg;
                        // The delete call uses the shop id of the group, so a chunk never mixes
                        // shops.
                        if (PddGoodsDelete(gls, shopGoods.Key, out msg))
                        {
                            // Goods whose id is found in the chunk string are collected, searching
                            // the whole goods list rather than only this shop's group.
                            goodsList.AddRange(goods.Where(a => gls.IndexOf(a.GoodsId) > -1));
                        }
                        else
                        {
                            // A failed chunk is logged, and its goods are left out of the local
                            // delete.
                            Log.WriteLog("批量删除商品失败：" + msg);
                        }
                    }
                    //批量删除基础信息
                    onlineGoodDao.BatchDeleteCommonGoods(goodsList.GoodsId());
                }
                catch (Exception ex)
                {
                    // An exception stops all remaining chunks and the local delete; it is only
                    // logged.
                    Log.WriteLog("批量删除商品异常-{ex}", ex);
                }
            });
        }

        /// <summary>
        /// Deletes the given ids in one API call. It returns false with an error text when the
        /// result is null or carries an errorResponse, and true otherwise.
        /// </summary>
        public bool PddGoodsDelete(string goodIds, int shopId, out string errorMsg)
        {
            errorMsg = string.Empty;
            bool successFlag = true;
            // goodIds is passed through exactly as given.
            var apiResult = APIUtil.pddGoodsDelete(new pddGoodsDeleteRequest() { goods_ids = goodIds }, shopId);
            // A null result or an errorResponse counts as failure.
            if (apiResult == null)
            {
                // A null result fails immediately with a fixed message.
                errorMsg = "删除商品失败！";
                return false;
            }
            // Any errorResponse marks failure, even when no message text is present.
            if (apiResult != null && apiResult.errorResponse != null)
            {
                successFlag = false;
                if (!string.IsNullOrEmpty(apiResult.errorResponse.Sub_Msg))
                {
                    // Sub_Msg is preferred over error_msg when it is not empty.
                    errorMsg = apiResult.errorResponse.Sub_Msg;
                }
                else if (!string.IsNullOrEmpty(apiResult.errorResponse.error_msg))
                {
                    errorMsg = apiResult.errorResponse.error_msg;
                    if (errorMsg.Contains("},"))
                    {
                        // Only the text up to the first "}," is kept, and a closing brace is added
                        // back; for example, "{a},{b}" becomes "{a}".
                        errorMsg = errorMsg.Split(new string[] { "}," }, StringSplitOptions.None)[0] + "}";
                    }
                }
                else
                {
                    // An errorResponse without any text gets the fixed message.
                    errorMsg = "删除商品失败！";
                }
            }
            // A result with no errorResponse counts as success without checking any success field.
            return successFlag;
        }

        /// <summary>
        /// 批量删除本地商品信息
        /// </summary>
        /// <param name="goods"></param>
        /// <returns></returns>
        public async Task DeleteLocalGoods(IList<SpyhGood> goods)
        {
            // Deletes only local records and makes no API call.
            await Task.Run(() =>
            {
                try
                {
                    // An empty list returns early, without calling the DAO.
                    if (goods.Count() < 1)
                        return;
                    //只做删除本地商品信息，提交没问题即返回
                    bool successFlag = onlineGoodDao.BatchDeleteCommonGoods(goods.GoodsId());
                    // A false result from the DAO is logged only; the task still completes
                    // normally.
                    if (!successFlag)
                        Log.WriteLog("批量删除本地商品失败");
                }
                catch (Exception ex)
                {
                    // Exceptions are logged and not passed on to the caller.
                    Log.WriteLog("批量删除本地商品异常-{ex}", ex);
                }
            });
        }

        /// <summary>
        /// 获取已提交的商品Id
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public object GetCommitGoods(params object[] obj)
        {
            //分批数量
             int pagSize = 50;
            //店铺
            Shop shop = obj[0] as Shop;
            //状态
            IList<int> stateList = obj[1] as IList<int>;
            // The map from goods id to commit id is filled by a single loop and copied into a
            // plain Dictionary at the end.
            ConcurrentDictionary<string, string> idAndCommitIdDic = new ConcurrentDictionary<string, string>();
            // Task.Run(...).Wait() blocks the caller until every page is done. An exception from
            // the DAO page call, which lies outside the per-good try, reaches the caller as an
            // AggregateException.
            Task.Run(async () =>
            {
                int page = 0;
                while (true)
                {
                    // Pages are numbered from 1 and hold pagSize goods each. The loop ends at the
                    // first null or empty page.
                    page++;
                    // Each page is read for this shop, limited to the given state list.
                    IList<SpyhGood> goodList = await onlineGoodDao.GetOnlineGoodsBase(shop.Id, 0, page, pagSize, stateList);
                    if (goodList == null || goodList.Count < 1)
                    {
                        break;
                    }
                    foreach (var goodList2 in goodList)
                    {
                        string goodIds = goodList2.GoodsId;
                        try
                        {
                            // Each good is queried on its own, with its id converted to long.
                            var apiResult = APIUtil.pddGoodsInformationGet(DataConvert.ToLong(goodIds), shop.Id);
                            // A reply without goods_info leaves the good out of the result, and
                            // the loop goes on.
                            if (apiResult == null 
                                || apiResult.goods_info_get_response == null 
                                || apiResult.goods_info_get_response.goods_info == null)
                            {
                                continue;
                            }
                            if (apiResult.errorResponse != null)
                            {
                                if (apiResult.errorResponse.error_code == "4000004")//商品不存在
                                {
                                    // The good is deleted locally, by id, and left out of the
                                    // result.
                                    onlineGoodDao.BatchDeleteCommonGoods(new List<string>() { goodIds });
                                    continue;
                                }
                            }

                            // TryAdd keeps the first commit id if an id appears twice across
                            // pages.
                            idAndCommitIdDic.TryAdd(goodList2.GoodsId, apiResult.goods_info_get_response.goods_info.goods_commit_id);
                        }
                        catch (Exception ex)
                        {
                            // A failure for one good is logged, and the loop continues with the
                            // next.
                            Log.WriteLog(ex.Message, ex);
                        }
                    }
                }
            }).Wait();
            // The plain Dictionary is returned as object, so callers must cast it back.
            return idAndCommitIdDic.ToDictionary(k => k.Key, v => v.Value);
        }

        /// <summary>
        /// 商品主图批量操作（替换、追加）
        /// </summary>
        /// <param name="goods"></param>
        /// <returns></returns>
        public async Task BatchReplaceOrAddImgs(IList<SpyhGood> goods,
                                                int type,
                                                int operateType,
                                                int updateType,
                                                IList<string> imgList,
                                                int num)
        {
            // Same ten-worker pattern; the image list, position and mode are the same for every
            // good.
            await Task.Run(() =>
            {
                try
                {
                    ConcurrentQueue<SpyhGood> goodQueue = new ConcurrentQueue<SpyhGood>(goods);
                    List<Task> taskList = new List<Task>();
                    for (int i = 0; i < 10; i++)
                    {
                        Task task = Task.Run(() =>
                        {
                            SpyhGood good = null;
                            while (true)
                            {
                                good = null;
                                goodQueue.TryDequeue(out good);
                                if (good == null)
                                {
                                    break;
                                }
                                //0代表轮播图，1代表详情图
                                string warn = BatchReplaceOrAddImg(good, type, operateType, updateType, imgList, num);
                                // Result is overwritten with the helper's text, which is empty on
                                // success.
                                good.Result = warn;
                            }
                        });
                        taskList.Add(task);
                    }
                    Task.WaitAll(taskList.ToArray());
                }
                catch (Exception ex)
                {
                    Log.WriteLog("商品主图批量操作异常-{ex}", ex);
                }
            });
        }
        /// <summary>
        /// Edits the fetched carousel (type other than 1) or detail (type 1) image list of one
        /// good. updateType selects the anchor: front, end or a 1-based position num. operateType 0
        /// replaces images; any other value inserts or appends.
        /// </summary>
        private string BatchReplaceOrAddImg(SpyhGood good, int type, int operateType, int updateType, IList<string> imgList, int num)
        {
            string warn = "";
            try
            {
                // The current galleries come from the live detail, not from the local LunboUrls or
                // DecsUrls.
                var goodInfo = GoodsDetailGet(good.GoodsId, good.ShopId);
                if (goodInfo != null &&
                    goodInfo.Response != null)
                {
                    //1处理要更改的轮播图或主图
                    int maxImgCount = 10;
                    // The carousel list is capped at 10 images, and the detail list at 50. The
                    // caps apply only when inserting or appending.
                    IList<string> newImgList = goodInfo.Response.carousel_gallery_list;
                    if (type == 1)
                    {
                        maxImgCount = 50;
                        newImgList = goodInfo.Response.detail_gallery_list;
                    }
                    pddGoodsInformationUpdateRequest apiParam = new pddGoodsInformationUpdateRequest();
                    apiParam.goods_id = good.GoodsId;
                    //sync_goods_operate字段会影响更新结果，必须改回1
                    apiParam.sync_goods_operate = "1";
                    // A separate copy is edited, so the fetched list stays available for sending
                    // unchanged.
                    var targetImgList = newImgList.Select(a => a).ToList();

                    int index = 0;
                    switch (updateType)
                    {
                        // Front anchor.
                        case 0:
                            //原先图片在此位置替换,
                            if (operateType == 0)
                            {
                                // Replacing starts at position 0, and images past the end of the
                                // list are ignored. For example, [A,B,C] with [X,Y,Z,W] becomes
                                // [X,Y,Z].
                                foreach (var img in imgList)
                                {
                                    if (index < targetImgList.Count)
                                    {
                                        targetImgList[index] = img;
                                    }
                                    index++;
                                }
                            }
                            //插入
                            else
                            {
                                // Each image is inserted at position 0 while the list is under the
                                // cap, so their order is reversed; for example, [A] with [X,Y]
                                // becomes [Y,X,A].
                                foreach (var img in imgList)
                                {
                                    if (targetImgList.Count < maxImgCount)
                                    {
                                        targetImgList.Insert(0, img);
                                    }
                                }
                            }
                            break;
                        // End anchor; index starts at the last position.
                        case 1:
                            //倒数第几张
                            index = targetImgList.Count - 1;
                            if (operateType == 0)
                            {
                                // The new images are reversed so that the last one lands on the
                                // last slot; for example, [A,B,C,D] with [X,Y] becomes [A,B,X,Y].
                                // Only positions above 0 are written.
                                imgList = imgList.Reverse().ToList();
                                foreach (var img in imgList)
                                {
                                    if (index > 0)
                                    {
                                        targetImgList[index] = img;
                                    }
                                    index--;
                                }
                            }
                            else
                            {

                                // Images are appended at the end while the list is under the cap;
                                // any beyond the cap are dropped.
                                foreach (var img in imgList)
                                {
                                    if (targetImgList.Count < maxImgCount)
                                    {
                                        targetImgList.Add(img);
                                    }
                                }
                            }
                            break;
                        //第几张
                        case 2:
                            // num is 1-based, so num 2 means index 1.
                            index = num - 1;
                            if (operateType == 0)
                            {
                                foreach (var img in imgList)
                                {
                                    // Replacing runs forward from that position; for example, num
                                    // 2 on [A,B,C] with [X,Y,Z] gives [A,X,Y].
                                    if (index < targetImgList.Count)
                                    {
                                        targetImgList[index] = img;
                                    }
                                    index++;
                                }
                            }
                            else
                            {
                                foreach (var img in imgList)
                                {
                                    if (targetImgList.Count < maxImgCount)
                                    {
                                        // Every image is inserted at the same index, so later
                                        // images come before earlier ones; num 2 on [A,B] with
                                        // [X,Y] gives [A,Y,X,B]. Nothing is inserted when the
                                        // index is past the end of the list.
                                        if (targetImgList.Count >= index)
                                            targetImgList.Insert(index, img);
                                    }
                                }
                                index++;
                            }
                            break;
                    }

                    // Only the edited kind of gallery is built from the new list.
                    if (type == 0)
                    {
                        apiParam.carousel_gallery = JsonConvert.SerializeObject(targetImgList);
                    }
                    else
                    {
                        apiParam.detail_gallery = JsonConvert.SerializeObject(targetImgList);
                        //如果更改详情图，则轮播图也需要传，否则会导致轮播图丢失
                        apiParam.carousel_gallery = JsonConvert.SerializeObject(goodInfo.Response.carousel_gallery_list);
                    }
                    // The update goes to the good's own shop.
                    var apiResult = APIUtil.pddGoodsInformationUpdate(apiParam, good.ShopId);
                    if (apiResult != null && apiResult.goods_update_response != null && (!String.IsNullOrEmpty(apiResult.goods_update_response.goods_commit_id)))
                    {
                        // Only the local field for the edited gallery is updated, and only after a
                        // commit id is returned.
                        if (type == 0)
                        {
                            good.LunboUrls = JsonConvert.SerializeObject(targetImgList);
                        }
                        else
                        {
                            good.DecsUrls = JsonConvert.SerializeObject(targetImgList);
                        }
                        onlineGoodDao.SaveOnlineGood(good);
                    }
                    else
                    {
                        // The API's error text is used when present; otherwise a fixed fallback is
                        // returned.
                        warn = apiResult != null && apiResult.errorResponse != null ? apiResult.errorResponse.error_msg : "操作图片失败";
                    }
                }
                else
                {
                    // A missing detail reports the detail call's own error text when there is one.
                    warn = goodInfo != null && goodInfo.errorResponse != null ? goodInfo.errorResponse.error_msg : "操作图片失败";
                }
                // This save runs on every path that does not end in an exception. After a success
                // the good is written a second time; after a failure it is written unchanged.
                onlineGoodDao.SaveOnlineGood(good);
            }
            catch (Exception ex)
            {
                Log.WriteLog("批量操作图片失败，{ex}", ex);
                // Exceptions are logged and returned as a fixed warning, so the worker goes on to
                // the next good.
                warn = "软件异常";
            }
            return warn;
        }

        /// <summary>
        /// Same ten-worker pattern as the image edit batch, with DeleteGoodImage as the per-good
        /// step and type, operateType and num passed through unchanged.
        /// </summary>
        public async Task BatchDeleteImg(IList<SpyhGood> goods ,
                                         int type,
                                         int operateType,
                                         int num)
        {
            await Task.Run(() =>
            {
                try
                {
                    ConcurrentQueue<SpyhGood> goodQueue = new ConcurrentQueue<SpyhGood>(goods);
                    List<Task> taskList = new List<Task>();
                    for (int i = 0; i < 10; i++)
                    {
                        Task task = Task.Run(() =>
                        {
                            SpyhGood good = null;
                            while (true)
                            {
                                good = null;
                                goodQueue.TryDequeue(out good);
                                if (good == null)
                                {
                                    break;
                                }
                                //0代表轮播图，1代表详情图
                                string warn = DeleteGoodImage(good, type, operateType, num);
                                // Result takes DeleteGoodImage's return value directly, replacing
                                // any earlier text on the good.
                                good.Result = warn;
                            }
                        });
                        taskList.Add(task);
                    }
                    // Worker exceptions surface here as an AggregateException and are only logged
                    // by the catch below.
                    Task.WaitAll(taskList.ToArray());
                }
                catch (Exception ex)
                {
                    Log.WriteLog("商品主图批量删除异常-{ex}", ex);
                }
            });
        }
    }
}
