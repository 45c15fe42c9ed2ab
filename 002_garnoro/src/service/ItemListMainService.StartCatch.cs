/*
 * Runs a batch of catch jobs in parallel and reports the outcome, and provides two helpers, one
 * for item images and one for property values. StartCatch hands each CatchInfo, together with the
 * shared common and set entities, to SyncCatchItem on a background task. It tallies successes and
 * failure kinds with Interlocked counters and keeps the UI thread pumping messages until the work
 * ends. It then shows a summary box and logs the elapsed time. GetSelectImg resolves an image list
 * per URL, reusing a stored '|'-joined list when the settings allow and otherwise downloading and
 * storing a new one, while JianCatInfoWord picks which property values correspond to a caught
 * property value.
 */
using System;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using Common;
using Newtonsoft.Json;
using PDDSDK;
using PDDSDK.Response;
using CatchUtil.Entity;
using System.Web;
using HtmlAgilityPack;
using System.Drawing.Imaging;
using garnoro.common;
using garnoro.entity;
using System.Collections.Concurrent;
using System.Threading;
using CommonUtil;

namespace garnoro.service
{
    /// <summary>
    /// 商品列表抓取服务
    /// </summary>
    public partial class ItemListMainService
    {
        /// <summary>
        /// 开始采集时间
        /// </summary>
        /// <param name="catchInfoList"></param>
        /// <returns></returns>
        public async Task StartCatch(IList<CatchInfo> catchInfoList, CatchCommonEntity commonEntity,CatchSetEntity setEntity)
        {
            // dtBegin is used only for the elapsed-time log line at the end of the method.
            var dtBegin = DateTime.Now;
            var totalCount = catchInfoList.Count;
            var catchSuccessNum = 0;
            // Counts finished items, not started ones; the progress text shows this value plus one
            // as the item being worked on.
            var catchCurrenIndex = 0;
            var catchFailNum = 0;
            var catchAutoCatFailNum = 0;
            var catchKeywordFailNum = 0;

            TmpDefaultDisplayBar.InitProgressBarView(totalCount);

            // A ConcurrentBag is used because worker threads add messages at the same time, so the
            // messages in the final box need not follow the input order.
            var errMsgList = new ConcurrentBag<string>();

            // The parallel loop runs inside Task.Run so the UI thread stays free; the method then
            // polls this task's status below rather than awaiting it.
            var task = Task.Run(() =>
            {
                // ThreadNum caps how many CatchInfo items are processed at the same time.
                var option = new ParallelOptions
                {
                    MaxDegreeOfParallelism = ThreadNum
                };

                Parallel.ForEach(catchInfoList, option, catchInfo =>
                {
                    TmpDefaultDisplayBar.RunProgressBar(catchCurrenIndex, "共" + totalCount.ToString() + "条,正在抓取第" + (catchCurrenIndex + 1).ToString() + "条");

                    var param = new CatchTbEntity();
                    param.CatchInfo = catchInfo;
                    param.CommonEntity = commonEntity;
                    param.CatchSetEntity = setEntity;
                    // SyncCatchItem signals success with a null or empty string and failure with a
                    // message, which is later shown to the user.
                    var result = SyncCatchItem(param);

                    if (!string.IsNullOrEmpty(result))
                    {
                        // Each failure raises catchFailNum once, but a message containing both
                        // keywords raises both sub-counters, so the two sub-counts together can
                        // exceed catchFailNum.
                        Interlocked.Increment(ref catchFailNum);
                        if (result.Contains("过滤"))
                        {
                            Interlocked.Increment(ref catchKeywordFailNum);
                        }
                        if (result.Contains("匹配"))
                        {
                            Interlocked.Increment(ref catchAutoCatFailNum);
                        }

                        errMsgList.Add(result);
                    }
                    else
                    {
                        Interlocked.Increment(ref catchSuccessNum);
                    }
                        
                    Interlocked.Increment(ref catchCurrenIndex);
                });
            });

            // Waits until the task is canceled, completed or faulted, or until CommonData.IsClose
            // is set. In the last case it stops waiting, and the summary below uses whatever the
            // counters hold at that moment. DoEvents plus a 100 ms delay keeps the form responsive
            // between checks.
            while (task.Status != TaskStatus.Canceled && task.Status != TaskStatus.RanToCompletion && task.Status != TaskStatus.Faulted && !CommonData.IsClose)
            {
                Application.DoEvents();
                await Task.Delay(TimeSpan.FromMilliseconds(100));
            }

            TmpDefaultDisplayBar.CloseProgressBar();

            // With zero failures every item succeeded, so either test leads to the plain success
            // message.
            if (catchFailNum == 0 || catchSuccessNum == totalCount)
            {
                MessageBox.Show("抓取成功！");
            }
            else
            {
                var errmsg1 = "";
                if(catchAutoCatFailNum > 0)
                {
                    errmsg1 += catchAutoCatFailNum.ToString() + "条商品自动匹配类目失败，";
                }
                if (catchKeywordFailNum > 0)
                {
                    errmsg1 += catchKeywordFailNum.ToString() + "条商品被过滤";
                }

                // Removes the trailing full-width comma left when only the category part was
                // added, e.g. 3 category failures and 0 keyword failures give "3条商品自动匹配类目失败".
                errmsg1 = errmsg1.Trim('，');

                // The four branches differ only in whether the sub-count note in parentheses and
                // the list of per-item messages are appended.
                if (errMsgList.Count > 0)
                {
                    if (string.IsNullOrEmpty(errmsg1))
                    {
                        MessageBox.Show("抓取完成！其中" + catchSuccessNum.ToString() + "条抓取成功," + catchFailNum.ToString() + "条抓取失败" + Environment.NewLine + string.Join(Environment.NewLine, errMsgList));
                    }
                    else
                    {
                        MessageBox.Show("抓取完成！其中" + catchSuccessNum.ToString() + "条抓取成功," + catchFailNum.ToString() + "条抓取失败(包括" + errmsg1 + ")" + Environment.NewLine + string.Join(Environment.NewLine, errMsgList));
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(errmsg1))
                    {
                        MessageBox.Show("抓取完成！其中" + catchSuccessNum.ToString() + "条抓取成功," + catchFailNum.ToString() + "条抓取失败");
                    }
                    else
                    {
                        MessageBox.Show("抓取完成！其中" + catchSuccessNum.ToString() + "条抓取成功," + catchFailNum.ToString() + "条抓取失败(包括"+errmsg1+")");
                    }
                }
            }

            // Logs the item count and the elapsed minutes since dtBegin, converted through
            // DataConvert.ToDecimal with 2.
            CommonUtil.Log.WriteLog("当前抓取数量：" + totalCount.ToString() + ",总耗时：" + CommonUtil.DataConvert.ToDecimal((DateTime.Now - dtBegin).TotalMinutes, 2) + " 分钟");
        }

        /// <summary>
        /// Type 0 produces at most one image per URL via DownAndHandleLunboImgPath, and type 1 a
        /// list via DownAndHandleXiangqingImgPath; any other type with no stored list yields an
        /// empty list and writes nothing back.
        /// </summary>
        public void GetSelectImg(IList<string> urls, int type, CatchSetEntity catchSetEntity)
        {
            var shopId = ConfigCache.Config.UserId;

            // One entry per URL is created before the loop so the loop only overwrites existing
            // keys; duplicate URLs share one entry.
            var dicImg = new Dictionary<string, IList<string>>();
            foreach (var item in urls)
            {
                dicImg[item] = new List<string>();
            }

            // Stored detail-image lists are reused only when GoodsImgCache converts to 1.
            var isHuancun = CommonUtil.DataConvert.ToDecimal(ConfigCache.Config.GoodsImgCache) == 1 ? true : false;

            Parallel.ForEach(urls, new ParallelOptions { MaxDegreeOfParallelism = 10 }, url =>
            {
                IList<string> imgs = new List<string>();
                var oldImg = string.Empty;

                // A stored list is looked up only when no mark type is set for that image kind,
                // and for type 1 the cache setting must also be on; otherwise oldImg stays empty
                // and the images are fetched anew.
                if (type == 0)
                {
                    if (string.IsNullOrEmpty(catchSetEntity.LunboImageMarkType) || catchSetEntity.LunboImageMarkType == "LunboNoSet")
                    {
                        oldImg = GetImgUrl(url);
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(catchSetEntity.XiangqingImageMarkType) || catchSetEntity.XiangqingImageMarkType == "XiangqingNoSet")
                    {
                        if (isHuancun)
                        {
                            oldImg = GetImgUrl(url);
                        }
                    }
                }

                if (!string.IsNullOrEmpty(oldImg))
                {
                    // Stored lists are '|'-joined, so "a.jpg|b.jpg" becomes two entries.
                    imgs = oldImg.Split('|');
                }
                else
                {
                    switch (type)
                    {
                        case 0:
                            var lunboImg = DownAndHandleLunboImgPath(url, shopId, catchSetEntity);
                            if (!string.IsNullOrEmpty(lunboImg))
                            {
                                imgs.Add(lunboImg);
                            }
                            break;
                        case 1:
                            imgs = DownAndHandleXiangqingImgPath(url, shopId, catchSetEntity);
                            break;
                    }

                    // DownAndHandleXiangqingImgPath may give null, so a null or empty result is
                    // not written back with UpdateImgUrl.
                    if (imgs != null && imgs.Count > 0)
                    {
                        var newImgs = string.Join("|", imgs);

                        UpdateImgUrl(url, newImgs);
                    }
                }

                if (dicImg.ContainsKey(url))
                {
                    dicImg[url] = imgs;
                }

            });
        }

        /// <summary>
        /// When any containment match exists it returns one value: catchProp.Value itself if some
        /// entry equals it exactly, otherwise the first entry that contains it or is contained in
        /// it. For example, Value "Red" with entries "Dark Red" and "Blue" gives ["Dark Red"], and
        /// adding an entry "Red" gives ["Red"]. catchProp.Value and every entry's value must be
        /// non-null, since Contains and IndexOf are called on both.
        /// </summary>
        public IList<string> JianCatInfoWord(CatchProp catchProp, IList<PropertyValue> list)
        {
            IList<string> retStrList = new List<string>();

            var hasValue = list.Any(p => p.value.Contains(catchProp.Value) || catchProp.Value.Contains(p.value));

            if (hasValue)
            {
                var sameValue = list.FirstOrDefault(p => p.value == catchProp.Value);
                if (sameValue != null)
                {
                    retStrList.Add(catchProp.Value);
                }
                else
                {
                    var sameValue1 = list.FirstOrDefault(p => p.value.IndexOf(catchProp.Value) >= 0 || catchProp.Value.IndexOf(p.value) >= 0);
                    if (sameValue1 != null)
                    {
                        retStrList.Add(sameValue1.value);
                    }
                }
            }
            else
            {
                // Reached when the Contains test found no match; collects every entry where
                // IndexOf finds either string inside the other.
                foreach (PropertyValue value in list)
                {
                    if (!((value.value.IndexOf(catchProp.Value) < 0) && (catchProp.Value.IndexOf(value.value) < 0)))
                        retStrList.Add(value.value);
                }
            }

            return retStrList;
        }
    }

    /// <summary>
    /// Bundles a caught entity with its shared common settings and a URL.
    /// </summary>
    public class SaveEntity
    {
        public CatchEntity catchEntity { get; set; }
        public CatchCommonEntity commonEntity { get; set; }
        public string url { get; set; }
    }

    /// <summary>
    /// Pairs an image URL with a shop id.
    /// </summary>
    public class SpecImgEntity
    {
        public string Url { get; set; }
        public int ShopId { get; set; }

    }
}
