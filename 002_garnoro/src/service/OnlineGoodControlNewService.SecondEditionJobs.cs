/*
 * Runs batch jobs on a shop's online goods: health checks, deletion, image complement and image
 * removal, unified code edits, SKU pre-sale edits and property edits. Each public async method
 * opens the progress view on UVZBNSWrHkM and starts Task.Run workers, one per good or one per
 * batch of 50 for deletion. It keeps at most UuFBNLU73fy workers running, tallies results with
 * Interlocked, then closes the view, logs the collected errors and shows a summary box. Workers
 * call a per-good helper whose result marks success or failure. Most helpers call the platform
 * through APIUtil and write local rows through DgABAW3Se52. GetGoodsIdAndCommitIdDic pages commit
 * lists for several check statuses into one concurrent map.
 */
using CommonUtil;
using CsharpHttpHelper;
using EntAppTools.Common.Redis;
using Newtonsoft.Json;
using PDDSDK;
using PDDSDK.Request;
using PDDSDK.Response;
using PDDSDK.Response.Goods;
using garnoro.common;
using garnoro.dao;
using garnoro.entity;
using garnoro.entity.RedBook;
using garnoro.entity.ThirdDataEntity.RedBook;
using RedBookSDK.Request;
using RedBookSDK.Request.Item.Pro;
using RedBookSDK.Response.Goods;
using RedBookSDK.Response.Item.Bind;
using RedBookSDK.Response.Item.Pro;
using RedBookSDK.Response.Item.Sale;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using conv = CommonUtil.DataConvert;

namespace garnoro.service
{
    /// <summary>
    /// 前台商品管理,第二版
    /// </summary>
    public partial class OnlineGoodControlNewService
    {
        /// <summary>
        /// 检测商品体检
        /// </summary>
        /// <param name="goodIds"></param>
        /// <returns></returns>
        public async Task CheckGoodsAsync(IList<int> goodIds)
        {
            // The counters are locals captured by the worker lambdas and change only through
            // Interlocked, so workers running at the same time lose no increments. totalCount is
            // fixed before any work starts and feeds both the progress view and the summary.
            int totalCount = goodIds.Count;
            int currentCount = 0;
            int successCount = 0;
            int failCount = 0;
            UVZBNSWrHkM.InitProgressBarView(totalCount);
            // Workers add errors from pool threads at the same time, hence a ConcurrentBag. The
            // logged order of messages is not the order of goodIds.
            var errMsgList = new ConcurrentBag<string>();
            var taskList = new List<Task>();
            foreach (var goodId in goodIds)
            {
                // When the cap is reached, one finished task is awaited and dropped before the
                // next one starts. Example: with a cap of 5 and 12 ids, the sixth id waits until
                // any of the first five completes. taskList is changed only by this loop, never by
                // the workers.
                if (taskList.Count >= UuFBNLU73fy)
                {
                    var taskFinished = await Task.WhenAny(taskList);
                    taskList.Remove(taskFinished);
                }
                // goodId is the foreach variable, which C# gives a fresh copy on each iteration,
                // so each worker checks its own id.
                var task = Task.Run(() =>
                {
                    var check = rYtBNgGTkIb(goodId);
                    // A positive result from rYtBNgGTkIb counts as a failure, and its
                    // GetDescription text is logged against the id. Zero or below counts as a
                    // success. Only the failure branch moves currentCount and the progress view.
                    if (check > 0)
                    {
                        Interlocked.Increment(ref currentCount);
                        UVZBNSWrHkM.RunProgressBar(currentCount, $"共{totalCount.ToString()}条,正在修改第{(currentCount + 1).ToString()}条");
                        errMsgList.Add(goodId.ToString() + ":" + check.GetDescription());
                        Interlocked.Increment(ref failCount);
                    }
                    else
                    {
                        Interlocked.Increment(ref successCount);
                    }
                });
                taskList.Add(task);
            }
            // An empty goodIds leaves taskList empty, so the method goes straight to closing the
            // view and reports 0 of 0. Otherwise this waits for the workers the throttle never
            // awaited.
            if (taskList.Count > 0)
            {
                await Task.WhenAll(taskList);
            }
            UVZBNSWrHkM.CloseProgressBar();
            // All errors go into one log entry, one "id:reason" per line. The summary points to
            // the log only when at least one error was collected.
            if (errMsgList.Count > 0)
            {
                Log.WriteLog("商品体检失败，原因：" + string.Join(Environment.NewLine, errMsgList));
            }
            MessageBox.Show($"商品体检完成，总共{totalCount}条商品，其中成功{successCount}条，失败{failCount}条"
                + (errMsgList.Count > 0 ? "，失败原因请查看左下角日志" : ""));
        }

        /// <summary>
        /// 删除线上商品
        /// </summary>
        /// <param name="goods"></param>
        /// <returns></returns>
        public async Task DeleteOnlineGoodsAsync(IList<SpyhGood> goods)
        {
            int totalCount = goods.Count;
            int currentCount = 0;
            int successCount = 0;
            int failCount = 0;
            UVZBNSWrHkM.InitProgressBarView(totalCount);
            var errMsgList = new ConcurrentBag<string>();
            // The try covers grouping and the workers. An exception rethrown by the final
            // Task.WhenAll is logged here and added to errMsgList. The method still closes the
            // progress view and shows the counts reached so far.
            try
            {
                // Goods are grouped into batches keyed 0, 1, 2 and so on, and the key moves on
                // only after a batch reaches 50. Example: 120 goods give batches 0 and 1 with 50
                // each and batch 2 with 20. Exactly 100 goods give two full batches, and i ends at
                // 2 with no entry made for it.
                var dicGoods = new Dictionary<int, IList<SpyhGood>>();
                int shopId = 0;
                int i = 0;
                foreach (var good in goods)
                {
                    if (shopId == 0)
                    {
                        shopId = good.ShopId;
                    }
                    if (!dicGoods.ContainsKey(i))
                    {
                        dicGoods.Add(i, new List<SpyhGood>() { good });
                    }
                    else
                    {
                        dicGoods[i].Add(good);
                    }
                    if (dicGoods[i].Count == 50)
                    {
                        i++;
                    }
                }

                var taskList = new List<Task>();
                foreach (var key in dicGoods.Keys)
                {
                    // This is the same throttle as in the health check, but counted in batches, so
                    // up to UuFBNLU73fy batches of up to 50 goods each run at once.
                    if (taskList.Count >= UuFBNLU73fy)
                    {
                        var taskFinished = await Task.WhenAny(taskList);
                        taskList.Remove(taskFinished);
                    }
                    // key is the foreach variable, so each worker reads only its own batch.
                    // dicGoods is not changed after grouping; workers only read it.
                    var task = Task.Run(() =>
                    {
                        UVZBNSWrHkM.RunProgressBar(currentCount, $"共{totalCount.ToString()}条商品,正在删除第{(currentCount + 1).ToString()}条商品");
                        // The batch is sent as one comma-joined string and DeleteGoodList returns
                        // a single bool. A batch therefore succeeds or fails as a whole, and its
                        // full size goes to successCount or failCount.
                        string ids = string.Join(",", dicGoods[key]);
                        if (DgABAW3Se52.DeleteGoodList(ids))
                        {
                            Interlocked.Add(ref successCount, dicGoods[key].Count);
                        }
                        else
                        {
                            Interlocked.Add(ref failCount, dicGoods[key].Count);
                        }
                        // currentCount moves by the batch size only after the call. The progress
                        // text above is shown before the call and uses the count reached so far.
                        Interlocked.Add(ref currentCount, dicGoods[key].Count);
                    });
                    taskList.Add(task);
                }

                if (taskList.Count > 0)
                {
                    await Task.WhenAll(taskList);
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog("删除商品异常，", ex);
                errMsgList.Add("软件异常，" + ex.Message);
            }

            UVZBNSWrHkM.CloseProgressBar();
            if (errMsgList.Count > 0)
            {
                Log.WriteLog($"批量删除线上商品失败，原因：{string.Join(Environment.NewLine, errMsgList)}");
            }
            MessageBox.Show($"批量删除线上商品完成，总共{totalCount}条商品，其中成功{successCount}条，失败{failCount}条"
                + (errMsgList.Count > 0 ? $"，失败原因请查看左下角日志" : ""));
        }

        /// <summary>
        /// Collects goods_id to commit_id pairs from the commit list for check status 0 first, then
        /// 4 and 7, at 100 per page. TryAdd keeps the first commit id seen for each goods id. An
        /// entry from status 0 therefore wins over 4 and 7, and between 4 and 7 whichever thread
        /// adds first wins.
        /// </summary>
        ConcurrentDictionary<string, string> GetGoodsIdAndCommitIdDic(Shop shop)
        {
            var idAndCommitIdDic = new ConcurrentDictionary<string, string>();

            var pagSize = 100;

            PDDSDK.Request.Goods.pddGoodsCommitListGetRequest request = new PDDSDK.Request.Goods.pddGoodsCommitListGetRequest();
            request.check_status = conv.ToString(0);
            request.page = "1";
            request.page_size = conv.ToString(pagSize);
            pddGoodsCommitListGetResponse response = APIUtil.pddGoodsCommitListGet(request, shop.Id);
            var totalPage = 0;
            if (response != null && response.goods_commit_list_get_response != null)
            {
                // The page count is total divided by 100, rounded up. A total of 250 gives 2, then
                // 3 for the remainder of 50. A total of 0, or a missing response, gives 0 pages,
                // and the loop below never runs.
                totalPage = conv.ToInt(response.goods_commit_list_get_response.total) / pagSize;
                if (conv.ToInt(response.goods_commit_list_get_response.total) % pagSize > 0)
                {
                    totalPage++;
                }
            }
            // The first page is already in response, so the loop adds it and then fetches from
            // page 2 on. Trace with 3 pages: add page 1, fetch 2, add 2, fetch 3, add 3; index 4
            // is above 3, so the loop breaks. A page whose fetch returns null is skipped, but
            // later pages are still fetched.
            int index = 2;
            while (totalPage > 0)
            {
                if (response != null && response.goods_commit_list_get_response != null
                    && response.goods_commit_list_get_response.list != null)
                {
                    foreach (var item in response.goods_commit_list_get_response.list)
                    {
                        idAndCommitIdDic.TryAdd(item.goods_id, item.commit_id);
                    }
                }
                if (index > totalPage)
                {
                    break;
                }
                request.page = conv.ToString(index);
                response = APIUtil.pddGoodsCommitListGet(request, shop.Id);
                index++;
            }

            // Statuses 4 and 7 run on two threads at once, each with its own request object, paged
            // the same way as status 0. Both threads TryAdd into the same ConcurrentDictionary.
            // Parallel.ForEach returns only after both finish, so the returned map is complete.
            IList<int> stateList = new List<int>() { 4, 7 };
            Parallel.ForEach(stateList, new ParallelOptions() { MaxDegreeOfParallelism = stateList.Count }, statue =>
            {
                PDDSDK.Request.Goods.pddGoodsCommitListGetRequest request1 = new PDDSDK.Request.Goods.pddGoodsCommitListGetRequest();
                request1.check_status = conv.ToString(statue);
                request1.page = "1";
                request1.page_size = conv.ToString(pagSize);
                PDDSDK.Response.Goods.pddGoodsCommitListGetResponse response1 = APIUtil.pddGoodsCommitListGet(request1, shop.Id);
                var totalPage1 = 0;
                if (response1 != null && response1.goods_commit_list_get_response != null)
                {
                    totalPage1 = conv.ToInt(response1.goods_commit_list_get_response.total) / pagSize;
                    if (conv.ToInt(response1.goods_commit_list_get_response.total) % pagSize > 0)
                    {
                        totalPage1++;
                    }
                }
                int index1 = 2;
                while (totalPage1 > 0)
                {
                    if (response1 != null && response1.goods_commit_list_get_response != null
                        && response1.goods_commit_list_get_response.list != null)
                    {
                        foreach (var item in response1.goods_commit_list_get_response.list)
                        {
                            idAndCommitIdDic.TryAdd(item.goods_id, item.commit_id);
                        }
                    }
                    if (index1 > totalPage1)
                    {
                        break;
                    }
                    request1.page = conv.ToString(index1);
                    response1 = APIUtil.pddGoodsCommitListGet(request1, shop.Id);
                    index1++;
                }
            });

            return idAndCommitIdDic;
        }

        /// <summary>
        /// 商品补全
        /// </summary>
        /// <param name="goods"></param>
        /// <param name="type">0：轮播图，1：详情图</param>
        /// <param name="operateType">0:新增，1，替换，2，追加</param>
        /// <param name="updateType">1：只补第一张，2：补全所有</param>
        /// <param name="imgList"></param>
        /// <returns></returns>
        public async Task ComplementGoodsImgAsync(IList<SpyhGood> goods, int type, int operateType, int updateType, IList<string> imgList, int num)
        {
            int totalCount = goods.Count;
            int currentCount = 0;
            int successCount = 0;
            int failCount = 0;
            UVZBNSWrHkM.InitProgressBarView(totalCount);
            var errMsgList = new ConcurrentBag<string>();

            var taskList = new List<Task>();
            foreach (var good in goods)
            {
                if (taskList.Count >= UuFBNLU73fy)
                {
                    var taskFinished = await Task.WhenAny(taskList);
                    taskList.Remove(taskFinished);
                }
                var task = Task.Run(() =>
                {
                    // The progress text is set before the work. It shows the next item number and
                    // 轮播图 for type 0, or 详情图 for any other type.
                    UVZBNSWrHkM.RunProgressBar(currentCount, $"共{totalCount.ToString()}条商品,正在补全第{(currentCount + 1).ToString()}条商品的{(type == 0 ? "轮播图" : "详情图")}");
                    // The helper returns the text of its error builder, which is empty rather than
                    // null on success. The test therefore uses IsNullOrEmpty.
                    var errMsg = CppBNaDE0FQ(good, type, operateType, updateType, imgList, num);
                    if (!string.IsNullOrEmpty(errMsg))
                    {
                        errMsgList.Add($"{good.GoodsId}:{errMsg}");
                        Interlocked.Increment(ref failCount);
                    }
                    else
                    {
                        Interlocked.Increment(ref successCount);
                    }
                    Interlocked.Increment(ref currentCount);
                });
                taskList.Add(task);
            }
            if (taskList.Count > 0)
            {
                await Task.WhenAll(taskList);
            }

            UVZBNSWrHkM.CloseProgressBar();
            if (errMsgList.Count > 0)
            {
                Log.WriteLog($"批量上传拼夕夕商品失败，原因：{string.Join(Environment.NewLine, errMsgList)}");
            }
            MessageBox.Show($"批量上传拼夕夕商品完成，总共{totalCount}条商品，其中成功{successCount}条，失败{failCount}条"
                + (errMsgList.Count > 0 ? $"，失败原因请查看左下角日志" : ""));
        }

        /// <summary>
        /// 处理单个商品补全
        /// </summary>
        /// <param name="good"></param>
        /// <param name="type"></param>
        /// <param name="operateType"></param>
        /// <param name="updateType"></param>
        /// <param name="imgList"></param>
        /// <returns></returns>
        string CppBNaDE0FQ(SpyhGood good, int type, int operateType, int updateType, IList<string> imgList, int num)
        {
            // An empty imgList fails before any upload. type is converted by value to
            // pddGoodEnum.ImageType for the upload, so 0 and 1 map to the members that hold those
            // values.
            if (!imgList.Any())
            {
                return "没有可增加的图片";
            }
            var ret = APIUtil.pddGoodsImageUpload(imgList, good.ShopId, CommonUtil.DataConvert.ToEnum<pddGoodEnum.ImageType>(type));
            // Item1 carries the upload error text and Item2 the result items. Only each item's url
            // is kept, in the order the upload returned them.
            if (!string.IsNullOrEmpty(ret.Item1))
            {
                return $"上传商品图片失败！{ret.Item1}";
            }
            var url3RemotImgList = Enumerable.Select<pddGoodsImageUploadResponse.Tag_ImageUploadResponse_ResultItem_Url,
                    string>(ret.Item2, a => a.url)
                .ToList();

            StringBuilder errBuilder = new StringBuilder();

            if (type == 0)
            {
                // Add (0) and replace (1) both pass updateType, operateType, the local imgList,
                // the current carousel list and the uploaded urls to the five-argument CppBNaDE0FQ
                // overload. Its result becomes the new list.
                if (operateType == 0 || operateType == 1)
                {
                    good.OriginalLunBoImgs = CppBNaDE0FQ(updateType, operateType, imgList, good.OriginalLunBoImgs, url3RemotImgList);
                }
                else if (operateType == 2)
                {
                    // Append (2) turns a null list into an empty one. It then adds either the
                    // first uploaded url or all of them, capped at 10 in total through Take(10 -
                    // count). Example: 8 existing and 5 uploaded with updateType 2 give Take(2),
                    // so the list ends at 10. With 10 or more existing, nothing is added, because
                    // Take of zero or a negative count yields nothing.
                    if (good.OriginalLunBoImgs == null)
                    {
                        good.OriginalLunBoImgs = new List<string>();
                    }
                    var newImgList = new List<string>();
                    if (updateType == 1)
                    {
                        newImgList = url3RemotImgList.Take((1)).ToList();
                    }
                    else
                    {
                        newImgList = url3RemotImgList;
                    }
                    good.OriginalLunBoImgs.AddRange(newImgList.Take((10 - good.OriginalLunBoImgs.Count)).ToList());
                }
            }
            else
            {
                if (operateType == 0 || operateType == 1)
                {
                    good.DetailImgs = CppBNaDE0FQ(updateType, operateType, imgList, good.DetailImgs, url3RemotImgList);
                }
                else if (operateType == 2)
                {
                    if (good.DetailImgs == null)
                    {
                        good.DetailImgs = new List<string>();
                    }
                    // For detail images, updateType 1 adds every uploaded url, ordered by a
                    // NextInt() key from ac2290dc6fce419ea883053a3eecfbc7.DENf5JDNkFa. Any other
                    // updateType replaces the list with a copy of the uploaded urls. Either way
                    // the whole list is then ordered by fresh NextInt() keys, so existing images
                    // change position too.
                    if (updateType == 1)
                    {
                        good.DetailImgs.AddRange(url3RemotImgList.OrderBy(a => ac2290dc6fce419ea883053a3eecfbc7.DENf5JDNkFa.NextInt()));
                    }
                    else
                    {
                        var newImgList = new List<string>();
                        newImgList.AddRange(url3RemotImgList);
                        good.DetailImgs = newImgList;
                    }

                    good.DetailImgs = good.DetailImgs.OrderBy(a => ac2290dc6fce419ea883053a3eecfbc7.DENf5JDNkFa.NextInt()).ToList();
                }
            }

            if (type == 0)
            {
                // When aKg3xv1M92() returns non-empty text, the first carousel image goes to the
                // front of CntImgs and the result is cut to 5. Example: 5 existing CntImgs plus
                // the inserted one make 6, so the last old entry drops. An empty carousel list
                // inserts nothing.
                if (!string.IsNullOrEmpty(aKg3xv1M92()))
                {
                    var cntImgList = new List<string>();
                    cntImgList.AddRange(good.CntImgs);
                    cntImgList.InsertRange(0, good.OriginalLunBoImgs.Take(1));
                    if (cntImgList.Count > 5)
                    {
                        cntImgList = cntImgList.Take(5).ToList();
                    }
                    good.CntImgs = cntImgList;
                }
            }

            // The good passed in was already changed in place above, so the caller's object holds
            // the new lists even if this write fails. The update entity carries only Id, the three
            // image lists and SKUs. UpdateById returning below zero is the only failure recorded
            // after a successful upload.
            var goodUpdate = new SpyhGood();
            goodUpdate.Id = good.Id;
            goodUpdate.DetailImgs = good.DetailImgs;
            goodUpdate.CntImgs = good.CntImgs;
            goodUpdate.OriginalLunBoImgs = good.OriginalLunBoImgs;
            goodUpdate.SKUs = good.SKUs;
            if (DgABAW3Se52.UpdateById(goodUpdate) < 0)
            {
                errBuilder.AppendLine("更新数据库失败");
            }

            return errBuilder.ToString();
        }


        /// <summary>
        /// 删除商品图片
        /// </summary>
        /// <param name="goods"></param>
        /// <param name="type">0：轮播图，1：详情图</param>
        /// <param name="operateType">1：删除第一张，其他：删除前num张</param>
        /// <returns></returns>
        public async Task DeleteGoodsImgAsync(IList<SpyhGood> goods, int type, int operateType, int num)
        {
            int totalCount = goods.Count;
            int currentCount = 0;
            int successCount = 0;
            int failCount = 0;
            UVZBNSWrHkM.InitProgressBarView(totalCount);
            var errMsgList = new ConcurrentBag<string>();

            var taskList = new List<Task>();
            foreach (var good in goods)
            {
                if (taskList.Count >= UuFBNLU73fy)
                {
                    var taskFinished = await Task.WhenAny(taskList);
                    taskList.Remove(taskFinished);
                }
                var task = Task.Run(() =>
                {
                    UVZBNSWrHkM.RunProgressBar(currentCount, $"共{totalCount.ToString()}条商品,正在删除第{(currentCount + 1).ToString()}条商品的部分{(type == 0 ? "轮播图" : "详情图")}");
                    // DeleteOneGoodImg returns null both on success and when the chosen list is
                    // empty. Goods with no images of that type therefore count as successes.
                    var errMsg = DeleteOneGoodImg(good, type, operateType, num);
                    if (!string.IsNullOrEmpty(errMsg))
                    {
                        errMsgList.Add($"{good.GoodsId}:{errMsg}");
                        Interlocked.Increment(ref failCount);
                    }
                    else
                    {
                        Interlocked.Increment(ref successCount);
                    }
                    Interlocked.Increment(ref currentCount);
                });
                taskList.Add(task);
            }
            if (taskList.Count > 0)
            {
                await Task.WhenAll(taskList);
            }

            UVZBNSWrHkM.CloseProgressBar();
            if (errMsgList.Count > 0)
            {
                Log.WriteLog($"批量删除拼夕夕商品图片失败，原因：{string.Join(Environment.NewLine, errMsgList)}");
            }
            MessageBox.Show($"批量删除拼夕夕商品图片完成，总共{totalCount}条商品，其中成功{successCount}条，失败{failCount}条"
                + (errMsgList.Count > 0 ? $"，失败原因请查看左下角日志" : ""));
        }

        /// <summary>
        /// 处理单个删除
        /// </summary>
        /// <param name="good"></param>
        /// <param name="type"></param>
        /// <param name="operateType"></param>
        /// <returns></returns>
        string DeleteOneGoodImg(SpyhGood good, int type, int operateType, int num)
        {
            string currentImg = string.Empty;
            // Only the first image of the chosen list is ever sent to the delete API, even when
            // operateType drops num images locally.
            if (type == 0)
            {
                if (good.OriginalLunBoImgs == null || !good.OriginalLunBoImgs.Any())
                {
                    return null;
                }
                currentImg = good.OriginalLunBoImgs.First();
            }
            else
            {
                if (good.DetailImgs == null || !good.DetailImgs.Any())
                {
                    return null;
                }
                currentImg = good.DetailImgs.First();
            }

            // The lookup key is the image URL up to its last '/', MD5-encoded. Example:
            // "a/b/c.jpg" gives "a/b". If Redis holds that key and its value is not null, the
            // value replaces the image sent to the delete call. Otherwise the stored URL itself is
            // sent.
            string goodImgUrl = currentImg.Substring(0, currentImg.LastIndexOf("/"));
            var encode = Security.MD5Encoding(goodImgUrl);
            if (RedisService.Exists(encode))
            {
                var ret = RedisService.Get(encode);
                if (ret != null)
                {
                    currentImg = ret.ToString();
                }
            }

            // A failed remote delete returns before the local lists change, so the stored good
            // keeps all its images.
            var errMsg = APIUtil.pddGoodsImageDelete(currentImg, good.ShopId, CommonUtil.DataConvert.ToEnum<pddGoodEnum.ImageType>(type));
            if (!string.IsNullOrEmpty(errMsg))
            {
                return $"删除拼多多图片失败！{errMsg}";
            }

            if (type == 0)
            {
                if (good.OriginalLunBoImgs == null)
                {
                    good.OriginalLunBoImgs = new List<string>();
                }
                // operateType 1 drops the first entry and any other value drops the first num.
                // Example: 6 images with num 2 leave 4. A num at or above the count empties the
                // list, and num 0 leaves it unchanged.
                if (operateType == 1)
                {
                    if (good.OriginalLunBoImgs.Count <= 1)
                    {
                        good.OriginalLunBoImgs = new List<string>();
                    }
                    else
                    {
                        good.OriginalLunBoImgs = good.OriginalLunBoImgs.Skip((1)).ToList();
                    }
                }
                else
                {
                    if (good.OriginalLunBoImgs.Count <= num)
                    {
                        good.OriginalLunBoImgs = new List<string>();
                    }
                    else
                    {
                        good.OriginalLunBoImgs = good.OriginalLunBoImgs.Skip(num).ToList();
                    }
                }
            }
            else
            {
                if (good.DetailImgs == null)
                {
                    good.DetailImgs = new List<string>();
                }
                if (operateType == 1)
                {
                    if (good.DetailImgs.Count <= 1)
                    {
                        good.DetailImgs = new List<string>();
                    }
                    else
                    {
                        good.DetailImgs = good.DetailImgs.Skip(1).ToList();
                    }
                }
                else
                {
                    if (good.DetailImgs.Count <= num)
                    {
                        good.DetailImgs = new List<string>();
                    }
                    else
                    {
                        good.DetailImgs = good.DetailImgs.Skip(num).ToList();
                    }
                }
            }

            // Unlike the complement path, this update leaves CntImgs unset. Only Id, both image
            // lists and SKUs go to UpdateById.
            var goodUpdate = new SpyhGood();
            goodUpdate.Id = good.Id;
            goodUpdate.DetailImgs = good.DetailImgs;
            goodUpdate.OriginalLunBoImgs = good.OriginalLunBoImgs;
            goodUpdate.SKUs = good.SKUs;
            if (DgABAW3Se52.UpdateById(goodUpdate) < 0)
            {
                return "更新数据库失败";
            }
            return null;
        }

        /// <summary>
        /// 修改线上商品统一编码
        /// </summary>
        /// <param name="goods"></param>
        /// <returns></returns>
        public async Task UpdateGoodsCodeAsync(IList<SpyhGood> goods, Dictionary<string, string> goodsidAndNewCodeDic)
        {
            int totalCount = goods.Count;
            int currentCount = 0;
            int successCount = 0;
            int failCount = 0;
            UVZBNSWrHkM.InitProgressBarView(totalCount);
            var errMsgList = new ConcurrentBag<string>();

            var taskList = new List<Task>();
            foreach (var good in goods)
            {
                if (taskList.Count >= UuFBNLU73fy)
                {
                    var taskFinished = await Task.WhenAny(taskList);
                    taskList.Remove(taskFinished);
                }
                var task = Task.Run(() =>
                {
                    UVZBNSWrHkM.RunProgressBar(currentCount, $"共{totalCount.ToString()}条,正在修改第{(currentCount + 1).ToString()}条的商品编码");
                    // goodsidAndNewCodeDic is shared by all workers and only read, keyed by each
                    // good's GoodsId.
                    var errMsg = UpdateOneGoodCode(good, goodsidAndNewCodeDic);
                    if (!string.IsNullOrEmpty(errMsg))
                    {
                        errMsgList.Add($"{good.GoodsId}:{errMsg}");
                        Interlocked.Increment(ref failCount);
                    }
                    else
                    {
                        Interlocked.Increment(ref successCount);
                    }
                    Interlocked.Increment(ref currentCount);
                });
                taskList.Add(task);
            }
            if (taskList.Count > 0)
            {
                await Task.WhenAll(taskList);
            }

            UVZBNSWrHkM.CloseProgressBar();
            if (errMsgList.Count > 0)
            {
                Log.WriteLog($"批量修改线上商品统一编码失败，原因：{string.Join(Environment.NewLine, errMsgList)}");
            }
            MessageBox.Show($"批量修改线上商品统一编码完成，总共{totalCount}条商品，其中成功{successCount}条，失败{failCount}条"
                + (errMsgList.Count > 0 ? $"，失败原因请查看左下角日志" : ""));
        }

        /// <summary>
        /// 修改线上商品统一编码
        /// </summary>
        /// <param name="goods"></param>
        /// <returns></returns>
        string UpdateOneGoodCode(SpyhGood good, Dictionary<string, string> goodsidAndNewCodeDic)
        {
            // Only goods whose State equals GoodsState.Normal are edited; any other state fails
            // before any API call. A GetGoodBase result below zero also stops the good before its
            // details are fetched.
            if (good.State != (int)GoodsState.Normal)
            {
                return "商品状态不是前台出售中";
            }
            if (APIUtil.GetGoodBase(good.GoodsId, good.ShopId) < 0)
            {
                return "更新商品失败";
            }
            var goodId = good.GoodsId;
            var shopId = good.ShopId;
            pddGoodsInfoGetResponse pddGoodsInfo = APIUtil.GetGoodsModel(goodId, shopId);
            if (pddGoodsInfo == null || pddGoodsInfo.goods_info_get_response == null)
            {
                return "获取商品信息失败";
            }
            // A null SKU list fails here, but an empty one passes through.
            var skus = pddGoodsInfo.goods_info_get_response.skus;
            if (skus == null)
            {
                return "获取SKU编码失败";
            }

            pddGoodsSpecIdEditUpdateRequest request1 = new pddGoodsSpecIdEditUpdateRequest();
            request1.goods_id = goodId;
            request1.edit_spec_id_list = new List<pddSpecIdEditUpdateResponse_edit_spec_id_list>();
            foreach (var sku1 in skus)
            {
                string specID = "";
                try
                {
                    // Maps each SKU's first spec id to the spec id used in the edit request. Any
                    // exception stops the whole good; a rate limit message containing "毫秒后再试"
                    // is returned as it is.
                    specID = APIUtil.pddGoodsSpecIdGet(goodId, shopId, sku1.spec_id_list.FirstOrDefault(), 8).specIdEntities.First().specIds;
                    //先保存本地规格编码
                    if (DgABAW3Se52.UpdateGoodSpecifiesOutIdBySpecID(good.Id, specID, goodsidAndNewCodeDic[goodId]) < 0)
                    {
                        return "更新SKU编码异常！";
                    }
                }
                catch (Exception ex)
                {
                    // The catch also covers the dictionary lookup in the try. A GoodsId missing
                    // from goodsidAndNewCodeDic therefore ends as a 获取SKU规格编码失败 message carrying
                    // the KeyNotFoundException text.
                    if (ex.Message.Trim().ToLower().Contains("毫秒后再试"))
                    {
                        return ex.Message;
                    }
                    return $"获取SKU规格编码失败！{ex.Message}";
                }
                // long.Parse sits outside the try, so a spec id that is not numeric throws out of
                // this helper into the worker.
                request1.edit_spec_id_list.Add(new pddSpecIdEditUpdateResponse_edit_spec_id_list
                {
                    spec_id = long.Parse(specID),
                    merchant_sku_sn = goodsidAndNewCodeDic[goodId]
                });
            }

            // All SKUs go in one edit request. When there are no SKUs, the list is still sent
            // empty.
            pddGoodsSpecIdEditUpdateResponse response = APIUtil.pddGoodsSpecIdEditUpdate(request1, shopId);
            // Local spec rows were written one SKU at a time before this call. If the edit fails
            // here, those rows already hold the new code while the online SKUs keep the old one.
            if (response == null || response.edit_spec_id_list_response == null || response.edit_spec_id_list_response.is_success != true)
            {
                return "修改线上商品编码失败";
            }
            // Once the remote edit succeeds, the good's own code is stored by GoodsId, not by the
            // local Id used for the spec rows.
            if (DgABAW3Se52.UpdateGoodOutIdById(goodId, goodsidAndNewCodeDic[goodId]) < 0)
            {
                return "更新数据库失败！";
            }

            return null;
        }

        /// <summary>
        /// 修改商品Sku预售
        /// </summary>
        /// <param name="goods"></param>
        /// <returns></returns>
        public async Task UpdateGoodsSkuPreSaleAsync(IList<SpyhGood> goods, PreSaleSkuEntity preSaleSkuEntity)
        {
            int totalCount = goods.Count;
            int currentCount = 0;
            int successCount = 0;
            int failCount = 0;
            UVZBNSWrHkM.InitProgressBarView(totalCount);
            var errMsgList = new ConcurrentBag<string>();

            var taskList = new List<Task>();
            foreach (var good in goods)
            {
                if (taskList.Count >= UuFBNLU73fy)
                {
                    var taskFinished = await Task.WhenAny(taskList);
                    taskList.Remove(taskFinished);
                }
                var task = Task.Run(() =>
                {
                    UVZBNSWrHkM.RunProgressBar(currentCount, $"共{totalCount.ToString()}条,正在修改第{(currentCount + 1).ToString()}条的商品Sku预售");
                    // preSaleSkuEntity is one shared instance, and every worker reads the same
                    // pre-sale settings from it.
                    var errMsg = UpdateOneGoodSkuPreSale(good, preSaleSkuEntity);
                    if (!string.IsNullOrEmpty(errMsg))
                    {
                        errMsgList.Add($"{good.GoodsId}:{errMsg}");
                        Interlocked.Increment(ref failCount);
                    }
                    else
                    {
                        Interlocked.Increment(ref successCount);
                    }
                    Interlocked.Increment(ref currentCount);
                });
                taskList.Add(task);
            }
            if (taskList.Count > 0)
            {
                await Task.WhenAll(taskList);
            }

            UVZBNSWrHkM.CloseProgressBar();
            if (errMsgList.Count > 0)
            {
                Log.WriteLog($"批量修改商品Sku预售失败，原因：{string.Join(Environment.NewLine, errMsgList)}");
            }
            MessageBox.Show($"批量修改商品Sku预售完成，总共{totalCount}条商品，其中成功{successCount}条，失败{failCount}条"
                + (errMsgList.Count > 0 ? $"，失败原因请查看左下角日志" : ""));
        }

        /// <summary>
        /// 修改商品Sku预售
        /// </summary>
        /// <param name="goods"></param>
        /// <returns></returns>
        string UpdateOneGoodSkuPreSale(SpyhGood good, PreSaleSkuEntity preSaleSkuEntity)
        {
            if (good.State != (int)GoodsState.Normal)
            {
                return "商品状态不是前台出售中";
            }
            if (APIUtil.GetGoodBase(good.GoodsId, good.ShopId) < 0)
            {
                return "更新商品失败";
            }
            var goodId = good.GoodsId;
            var shopId = good.ShopId;
            // saleTimeStamp is converted once here for the local rows. The remote request gets the
            // raw timestamp text instead.
            DateTime saleTime = DateConvert.timeStampToDateTime(preSaleSkuEntity.saleTimeStamp);
            pddGoodsInfoGetResponse pddGoodsInfo = APIUtil.GetGoodsModel(goodId, shopId);
            if (pddGoodsInfo == null || pddGoodsInfo.goods_info_get_response == null)
            {
                return "获取商品信息失败";
            }
            var skus = pddGoodsInfo.goods_info_get_response.skus;
            if (skus == null)
            {
                return "获取SKU信息失败";
            }

            pddGoodsSpecIdEditUpdateRequest request1 = new pddGoodsSpecIdEditUpdateRequest();
            request1.goods_id = goodId;
            request1.edit_spec_id_list = new List<pddSpecIdEditUpdateResponse_edit_spec_id_list>();
            foreach (var sku1 in skus)
            {
                string specID = "";
                try
                {
                    specID = APIUtil.pddGoodsSpecIdGet(goodId, shopId, sku1.spec_id_list.FirstOrDefault(), 8).specIdEntities.First().specIds;
                    //先保存本地Sku预售
                    if (!preSaleSkuEntity.IsHavePreSale)
                    {
                        // Without pre-sale, the local row gets flag 0 and no time. With pre-sale
                        // it gets flag 1 and saleTime. preSaleType is stored in both cases, before
                        // any remote call.
                        if (DgABAW3Se52.UpdateGoodSkuPreSaleBySpecId(good.Id, specID, 0, null, preSaleSkuEntity.preSaleType) < 0)
                        {
                            return "更新SKU预售异常！";
                        }
                    }
                    else
                    {
                        if (DgABAW3Se52.UpdateGoodSkuPreSaleBySpecId(good.Id, specID, 1, saleTime, preSaleSkuEntity.preSaleType) < 0)
                        {
                            return "更新SKU预售异常！";
                        }
                    }
                }
                catch (Exception ex)
                {
                    // As in the code edit, a message containing 毫秒后再试 is returned unchanged, and
                    // any other exception becomes a prefixed failure message.
                    if (ex.Message.Trim().ToLower().Contains("毫秒后再试"))
                    {
                        return ex.Message;
                    }
                    return $"获取SKU规格编码失败！{ex.Message}";
                }
                // is_onsale mirrors IsHavePreSale as 1 or 0. onsale_time carries the raw timestamp
                // only when pre-sale is on and is empty otherwise.
                request1.edit_spec_id_list.Add(new pddSpecIdEditUpdateResponse_edit_spec_id_list
                {
                    spec_id = long.Parse(specID),
                    is_onsale = preSaleSkuEntity.IsHavePreSale ? 1 : 0,
                    onsale_time = preSaleSkuEntity.IsHavePreSale ? preSaleSkuEntity.saleTimeStamp : ""
                });
            }

            // All SKUs go in one edit request, as in the code path. No local write follows
            // success, because the local rows were already written for each SKU above.
            pddGoodsSpecIdEditUpdateResponse response = APIUtil.pddGoodsSpecIdEditUpdate(request1, shopId);
            if (response == null || response.edit_spec_id_list_response == null || response.edit_spec_id_list_response.is_success != true)
            {
                return "修改线上商品Sku预售失败";
            }

            return null;
        }


        /// <summary>
        /// 修改线上商品属性
        /// </summary>
        /// <param name="goods"></param>
        /// <returns></returns>
        public async Task UpdateGoodsPropertyAsync(IList<SpyhGood> goods, Dictionary<string, string> propNameAndValueDic)
        {
            int totalCount = goods.Count;
            int currentCount = 0;
            int successCount = 0;
            int failCount = 0;
            UVZBNSWrHkM.InitProgressBarView(totalCount);
            var errMsgList = new ConcurrentBag<string>();

            var taskList = new List<Task>();
            foreach (var good in goods)
            {
                if (taskList.Count >= UuFBNLU73fy)
                {
                    var taskFinished = await Task.WhenAny(taskList);
                    taskList.Remove(taskFinished);
                }
                var task = Task.Run(() =>
                {
                    UVZBNSWrHkM.RunProgressBar(currentCount, $"共{totalCount.ToString()}条,正在修改第{(currentCount + 1).ToString()}条的商品属性");
                    // propNameAndValueDic is shared by all workers and only read, keyed by
                    // property name.
                    var errMsg = UpdateOneGoodProperty(good, propNameAndValueDic);
                    if (!string.IsNullOrEmpty(errMsg))
                    {
                        errMsgList.Add($"{good.GoodsId}:{errMsg}");
                        Interlocked.Increment(ref failCount);
                    }
                    else
                    {
                        Interlocked.Increment(ref successCount);
                    }
                    Interlocked.Increment(ref currentCount);
                });
                taskList.Add(task);
            }
            if (taskList.Count > 0)
            {
                await Task.WhenAll(taskList);
            }

            UVZBNSWrHkM.CloseProgressBar();
            if (errMsgList.Count > 0)
            {
                Log.WriteLog($"批量修改线上商品属性失败，原因：{string.Join(Environment.NewLine, errMsgList)}");
            }
            MessageBox.Show($"批量修改线上商品属性完成，总共{totalCount}条商品，其中成功{successCount}条，失败{failCount}条"
                + (errMsgList.Count > 0 ? $"，失败原因请查看左下角日志" : ""));
        }

        /// <summary>
        /// 修改线上商品属性
        /// </summary>
        /// <param name="goods"></param>
        /// <returns></returns>
        string UpdateOneGoodProperty(SpyhGood good, Dictionary<string, string> propNameAndValueDic)
        {
            if (good.State != (int)GoodsState.Normal)
            {
                return "商品状态不是前台出售中";
            }
            if (APIUtil.GetGoodBase(good.GoodsId, good.ShopId) < 0)
            {
                return "更新商品失败";
            }
            var goodId = good.GoodsId;
            var shopId = good.ShopId;
            // Properties are read for this good with null as the first argument. A missing or
            // empty property list fails the good before anything is changed.
            pddGoodsPropertyGetResponse pddGoodsProperty = APIUtil.GetGoodsProperty(null, goodId, shopId);
            if (pddGoodsProperty == null
                || pddGoodsProperty.goods_property_get_response == null
                || pddGoodsProperty.goods_property_get_response.goods_properties == null
                || pddGoodsProperty.goods_property_get_response.goods_properties.Length == 0)
            {
                return "获取线上商品属性失败!";
            }

            pddGoodsPropertySetRequest request1 = new pddGoodsPropertySetRequest();
            request1.goodsId = goodId;
            //复制线上属性为新的属性列表
            List<PddGoodResponseProperty> goods_properties = new List<PddGoodResponseProperty>();
            // The new list starts with one entry per online property that carries only ref_pid.
            // Values, units and vids are filled in below from either the caller's input or
            // good.AttrList.
            foreach (GoodsProperty p in pddGoodsProperty.goods_property_get_response.goods_properties)
            {
                PddGoodResponseProperty pddProp = new PddGoodResponseProperty();
                pddProp.ref_pid = p.ref_pid;
                goods_properties.Add(pddProp);
            }

            goods_properties.ForEach(delegate (PddGoodResponseProperty p)
            {
                if (p.ref_pid == "20")
                {
                    p.value_unit = "件";//计量单位固定传“件”
                }
                else if (p.ref_pid == "446")
                {
                    p.value_unit = "类";//商品种类固定传"类"
                }
            });

            // For each online property, a name found in propNameAndValueDic takes the input, and
            // any other takes good.AttrList[name]. Entries are matched back by ref_pid with
            // FirstOrDefault, so two online properties that share a ref_pid both write to the
            // first entry.
            foreach (var property in pddGoodsProperty.goods_property_get_response.goods_properties)
            {
                var propName = property.name;
                bool isHaveInputValue = false;
                if (propNameAndValueDic.ContainsKey(property.name))
                {
                    string value = propNameAndValueDic[propName];
                    isHaveInputValue = true;
                    var propValue = property.value_list.Where(p => p.value == propNameAndValueDic[propName]).FirstOrDefault();
                    var goodsResponseProp = goods_properties.Where(p => p.ref_pid == property.ref_pid).FirstOrDefault();
                    // An input that matches no listed value is kept as a custom value with no vid.
                    // If is_support_custom is 0, the whole good fails and nothing is sent. Custom
                    // values are not written to the local attribute list.
                    if (propValue == null)
                    {
                        goodsResponseProp.value = value;
                        if (property.is_support_custom == 0)
                        {
                            return $"拼多多不支持{propName}自定义输入";
                        }
                    }
                    else
                    {
                        // A matched value brings its own unit and vid. Its unit replaces the fixed
                        // 件 or 类 set above, with null becoming empty text. The pair is saved
                        // locally right away, so a later property that fails leaves the earlier
                        // local writes in place.
                        goodsResponseProp.value = propValue.value;
                        goodsResponseProp.value_unit = propValue.value_unit == null ? "" : propValue.value_unit;
                        goodsResponseProp.vid = propValue.vid.ToString();
                        //撒币活动需要保存属性
                        if (DgABAW3Se52.UpdateGoodAttrListById(good.Id, propName, value) < 0)
                        {
                            return "更新数据库失败！";
                        }
                    }
                }

                if (!isHaveInputValue)
                {
                    var goodsResponseProp = goods_properties.Where(p => p.ref_pid == property.ref_pid).FirstOrDefault();
                    // good.AttrList is indexed directly by property name. The local attribute list
                    // must therefore hold every online property name the caller did not supply.
                    goodsResponseProp.value = good.AttrList[property.name];
                }
            }

            // Every property, changed or not, is sent in one set request.
            request1.goodsProperties = goods_properties.ToArray();

            BaseResponse response = APIUtil.pddGoodsPropertySet(request1, shopId);
            // A null response, or any error_response, fails the good with the response serialized
            // to JSON.
            if (response == null || response.error_response != null)
            {
                return $"修改线上商品错误,返回：{response.ToJsonString()}";
            }

            return null;
        }
    }
}
