/*
 * Pushes edits for a list of goods to the PDD goods API using up to three background threads, then
 * reports totals. Edit(IList) starts one thread per good, each running Edit(object), which calls
 * Edit(Good) to read the current detail through GoodsDetailGet and resend its gallery lists with
 * fixed limits. Worker threads share the counters, the last error text and the progress bar. A
 * static thread count lets the caller wait for the workers and blocks a new batch while one is
 * running.
 */
using CommonUtil;
using garnoro.common;
using garnoro.dao;
using garnoro.entity;
using Newtonsoft.Json.Linq;
using PDDSDK.Request;
using PDDSDK.Response;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace garnoro.service
{
    public class BatchEditGoodService
    {
        /// <summary>
        /// Static lock guarding writes to _IsError from worker threads.
        /// </summary>
        private static readonly object obj = new object();
        /// <summary>
        /// Holds only the most recent failure message; each new failure overwrites the previous
        /// one.
        /// </summary>
        private string _IsError = string.Empty;
        private int _successNum;
        private int _failNum;
        private int _curNum;
        private int _maxNum;
        private OnlineGoodDao goodDao;
        /// <summary>
        /// The DAO is created on first use.
        /// </summary>
        private OnlineGoodDao _goodDao { get { if (goodDao == null) { goodDao = new OnlineGoodDao(); } return goodDao; } set { goodDao = value; } }
        /// <summary>
        /// Static, so it counts running workers across every instance; a batch running from any
        /// instance blocks Edit(IList) on all others.
        /// </summary>
        private static int threadNum = 0;
        EldaniaProgressBar barView = new EldaniaProgressBar();
        private void ClearThread()
        {
            Interlocked.Exchange(ref threadNum, 0);
        }
        private void AddThread()
        {
            Interlocked.Increment(ref threadNum);
        }
        private int GetThreadCount()
        {
            return threadNum;
        }
        private void SubstractThread()
        {
            Interlocked.Decrement(ref threadNum);
            // Clamps at zero so an extra decrement cannot leave the count negative, which would
            // end the wait loops in Edit(IList) early.
            if (threadNum < 0)
            {
                Interlocked.Exchange(ref threadNum, 0);
            }
        }
        public string[] Edit(IList<Good> goods)
        {
            // Refuses to start while workers are counted, returning a single empty string instead
            // of the four-element result.
            if (GetThreadCount() > 0)
            {
                System.Windows.Forms.MessageBox.Show("当前存在进行中的修改任务，请等待任务完毕或重启软件后再进行修改");
                return new string[] { string.Empty };
            }
            _successNum = 0;
            _failNum = 0;
            _curNum = 0;
            _maxNum = goods.Count;
            _IsError = string.Empty;
            barView.InitProgressBarView(goods.Count);
            ClearThread();

            //启动线程数
            int runNum = 3;
            foreach (var good in goods)
            {
                //多线程
                while (GetThreadCount() >= runNum)
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                }
                Thread reptileLogManageThreads = new Thread(new ParameterizedThreadStart(Edit));
                reptileLogManageThreads.IsBackground = true;
                // Counted before Start so the final wait loop cannot see zero before the new
                // thread has run.
                AddThread();
                reptileLogManageThreads.Start(good);
            }
            //等待线程执行完
            while (GetThreadCount() > 0)
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(100);
            }
            barView.CloseProgressBar();
            // Result order is total, successes, failures, then the last error text.
            return new string[] { goods.Count.ToString(), _successNum.ToString(), _failNum.ToString(), _IsError };
        }
        public void Edit(object obj)
        {
            Good good = obj as Good;

            // Shows a 1-based position from the finished count; e.g. after 4 of 10 goods are done,
            // it reads 共10条,正在上传修改第5条.
            barView.RunProgressBar(_curNum, "共" + _maxNum.ToString() + "条,正在上传修改第" + (_curNum + 1).ToString() + "条");
            try
            {
                string str = Edit(good);
                // An empty message from Edit(Good) means the API accepted the update; only then is
                // the good saved locally.
                if (string.IsNullOrEmpty(str))
                {
                    Interlocked.Increment(ref _successNum);
                    _goodDao.SaveOnlineGood(good);
                }
                else
                {
                    lock (BatchEditGoodService.obj)
                    {
                        _IsError = str;
                    }
                    Interlocked.Increment(ref _failNum);
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog("上传出错：" + ex.Message);
            }
            finally
            {
                // Runs in finally so the thread count drops even after an exception, letting the
                // waiting loops in Edit(IList) finish.
                Interlocked.Increment(ref _curNum);
                SubstractThread();
                System.Threading.Thread.CurrentThread.Abort();
            }
        }
        public string Edit(Good good)
        {
            string msg = string.Empty;
            var response = GoodsDetailGet(good.GoodsId, good.ShopId);
            if (response != null && response.Response != null)
            {
                string carousel_gallery = "";
                carousel_gallery += "[";
                string detail_gallery = "";
                detail_gallery += "[";
                foreach (var item in response.Response.carousel_gallery_list)
                {
                    carousel_gallery += "\"" + item + "\",";
                }
                // Builds JSON array text by hand: items a and b give ["a","b"]. Trim removes the
                // trailing comma, and an empty list gives [].
                carousel_gallery = carousel_gallery.Trim(',');
                carousel_gallery += "]";

                foreach (var item in response.Response.detail_gallery_list)
                {
                    detail_gallery += "\"" + item + "\",";
                }
                detail_gallery = detail_gallery.Trim(',');
                detail_gallery += "]";
                // Resends the galleries read from the live detail, with customer_num fixed at 2
                // and both limits at 999999.
                var param = new PDDSDK.Request.pddGoodsInformationUpdateRequest
                {
                    goods_id = good.GoodsId,
                    carousel_gallery = carousel_gallery,
                    detail_gallery = detail_gallery,
                    customer_num = "2",
                    order_limit = "999999",
                    buy_limit = "999999"
                };

                string json = Newtonsoft.Json.JsonConvert.SerializeObject(param);

                var response1 = APIUtil.pddGoodsInformationUpdate(param,good.ShopId);
                // Success requires a non-empty goods_commit_id; a null response or a missing
                // commit id counts as failure.
                if (response1 == null || response1.goods_update_response == null || string.IsNullOrEmpty(response1.goods_update_response.goods_commit_id))
                {
                    // The message comes from the errorResponse when present; otherwise a generic
                    // failure message is used.
                    if (response1 != null && response1.errorResponse != null && !string.IsNullOrEmpty(response1.errorResponse.error_msg))
                    {
                        msg = response1.errorResponse.error_msg;
                    }
                    else
                    {
                        msg = "修改失败";
                    }
                }
            }
            else
            {
                // A null detail response, or one with no Response, is reported as the good not
                // existing.
                msg = "商品不存在";
            }

            return msg;
        }
        /// <summary>
        /// Fetches the current goods detail through the given shop's credentials; Edit(Good) treats
        /// a null result or null Response as missing.
        /// </summary>
        public PDDSDK.Response.PddGoodsDetailGetResponse GoodsDetailGet(string goodsId, int shopid)
        {
            var buyerParameter = new PddGoodsDetailGetRequest
            {
                goods_id = goodsId,
            };
            return APIUtil.PddGoodsDetailGet(buyerParameter, shopid);
        }
    }
}
