/*
 * Copies a shop's product list from the PDD goods API into the local database and separately
 * collects commit ids by review status. DownLoadGood sets the run's fields, counts the goods and
 * then fetches pages of 100, either for the whole shop or in creation-time windows of at most 167
 * hours. While the next page loads on a background delegate, SaveList works on the current one:
 * worker tasks look up existing local ids, those rows are deleted, and the page is converted and
 * saved in one batch. A shared progress bar and counters are updated under a static lock.
 * GetCommitGoods walks each review status in parallel and merges goods ids into one dictionary.
 */
using CommonUtil;
using garnoro.common;
using garnoro.dao;
using garnoro.entity;
using PDDSDK;
using PDDSDK.Request;
using PDDSDK.Request.Goods;
using PDDSDK.Response;
using PDDSDK.Response.Goods;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace garnoro.service
{
    /// <summary>
    /// The fields hold the settings and counters of the current run; DownLoadGood overwrites them
    /// at its start, and the worker tasks of SaveList read and update them.
    /// </summary>
    public class OnlineGoodControlService
    {
        #region 属性字段
        private int shopId;
        private string saleState = string.Empty;
        /// <summary>
        /// Sum of goods from batches whose SaveOnlineGood call returned false; DownLoadGood returns
        /// this value.
        /// </summary>
        private int downOrUpGoods;
        /// <summary>
        /// Number of goods the lookup tasks have processed so far; it drives the progress bar
        /// position and the "current item" text.
        /// </summary>
        private int downOrUpGoodsNum;
        /// <summary>
        /// Sum of goods from batches that SaveOnlineGood saved with a true result.
        /// </summary>
        private int hasSaveGoods;
        /// <summary>
        /// Total reported by DownLoadGoodNum, shown as the denominator in the progress text.
        /// </summary>
        private int goodNum;
        /// <summary>
        /// Set from ShopUtil.isHighVer for the shop; together with the DownloadDetail user setting
        /// it decides whether ConvertToGood makes a detail request per good.
        /// </summary>
        private bool isHighVer;
        private DateTime startTime = DateTime.Now;
        private DateTime endTime = DateTime.Now;

        private bool isByTime;
        private OnlineGoodDao _onlineGoodDao;
        /// <summary>
        /// Created on first use and then reused, so every worker task of a run goes through the
        /// same DAO instance.
        /// </summary>
        private OnlineGoodDao OnlineGoodDao
        {
            get
            {
                if (_onlineGoodDao == null)
                {
                    _onlineGoodDao = new OnlineGoodDao();
                }
                return _onlineGoodDao;
            }
            set { _onlineGoodDao = value; }
        }
        private ShopService _shopService;
        /// <summary>
        /// Created on first use; only GetShopById is called on it here.
        /// </summary>
        private ShopService ShopService
        {
            get
            {
                if (_shopService == null)
                {
                    _shopService = new ShopService();
                }
                return _shopService;
            }
            set { _shopService = value; }
        }
        #endregion
        #region 下载进度条辅助类
        /// <summary>
        /// One progress bar per service instance: InitProgressBarView gets the total,
        /// RunProgressBar is called per good, and CloseProgressBar ends the run.
        /// </summary>
        private EldaniaProgressBar eldaniaProgressBar = new EldaniaProgressBar();

        /// <summary>
        /// Static, so the lock is shared by all instances; it serializes progress bar calls and the
        /// counters that worker tasks change concurrently.
        /// </summary>
        private static object progressViewLock = new object();

        /// <summary>
        /// Static lock guarding both the download counter and the id list that parallel tasks
        /// append to.
        /// </summary>
        private static object listLock = new object();
        private int downloadingThreadCount;
        private void SetDownloadingThreadCount()
        {
            lock (listLock)
            {
                this.downloadingThreadCount = 0;
            }
        }
        private void DownloadingThreadCountAdd()
        {
            lock (listLock)
            {
                this.downloadingThreadCount++;
            }
        }
        private int DownloadingThreadCount
        {
            get
            {
                return this.downloadingThreadCount;
            }
        }
        private void DownloadingThreadCountDecrease()
        {
            lock (listLock)
            {
                this.downloadingThreadCount--;
                // Clamps at zero so an extra decrease cannot leave a negative count that the guard
                // in DownLoadGood would read as idle.
                if (this.downloadingThreadCount < 0)
                {
                    this.downloadingThreadCount = 0;
                }
            }
        }
        #endregion
        #region 下载商品
        /// <summary>
        /// 下载在线商品
        /// </summary>
        public int DownLoadGood(string saleState, int shopId, bool isByTime, DateTime startTime, DateTime endTime)
        {
            // A positive counter means another download is in progress, so the user is told and -1
            // is returned before any field is changed.
            if (this.DownloadingThreadCount > 0)
            {
                MessageBox.Show("当前存在进行中的下载任务，请等待任务完毕或重启软件后再进行下载。");
                return -1;
            }
            this.shopId = shopId;
            // The fields are assigned before DownLoadGoodNum runs because that counting method
            // reads isByTime, startTime and endTime from the instance rather than from its
            // parameters.
            Shop shop = ShopService.GetShopById(shopId);
            this.isHighVer = ShopUtil.isHighVer(shop);
            this.saleState = saleState;
            this.isByTime = isByTime;
            this.startTime = startTime;
            this.endTime = endTime;
            int num = DownLoadGoodNum(saleState, shopId);
            this.downOrUpGoods = 0;
            this.hasSaveGoods = 0;
            this.downOrUpGoodsNum = 0;
            this.goodNum = num;
            //初始化下载流程进度条
            eldaniaProgressBar.InitProgressBarView(num);
            SetDownloadingThreadCount();
            // Maximum number of lookup tasks SaveList keeps running at once for each page.
            int size = 5;
            // 线程池数量

            int pageSize = 1; // 当前页码
            int pageEnd = 0; // 循环的次数

            // Ceiling of num / 100, matching the page size of 100 used by GetGoodListByPage; for
            // example 250 goods give 2 + 1 = 3 pages.
            pageEnd = ((num / 100) + (num % 100 > 0 ? 1 : 0));
            if (this.isByTime)
            {
                DateTime sTime = DateTime.Now;
                // Walks backwards from endTime in windows of at most 167 hours. With a 400-hour
                // range the windows are end-167h..end, end-334h..end-167h, then start..end-334h;
                // after that endTime equals startTime, the span is zero minutes and the loop
                // breaks. Only the local parameter endTime moves, the field keeps the user's
                // value.
                while (true)
                {
                    if ((endTime - startTime).TotalHours > 167)
                    {
                        sTime = endTime.AddHours(-167);
                    }
                    else if ((endTime - startTime).TotalMinutes > 0)
                    {
                        sTime = startTime;
                    }
                    else
                    {
                        break;
                    }
                    // Each window is counted and paged independently inside GetGoodsByTime, which
                    // reads its own total_count instead of using num.
                    GetGoodsByTime(saleState, shopId, sTime, endTime, size);
                    endTime = sTime;
                }
            }
            else
            {
                // 先下载完第一次的,会有每次创建线程的延迟
                IList<PddGoods> firstList = GetGoodListByPage(saleState, shopId, pageSize);
                // Pipelined paging: each pass starts the async fetch of the next page if it
                // exists, saves the page in hand, then waits for the fetched page. For 3 pages
                // this saves 1, 2 and finally 3 on the pass where pageSize becomes 4 and no fetch
                // starts. If num is 0, pageEnd is 0 and the fetched first page is never saved.
                while (pageSize <= pageEnd)
                {

                    pageSize += 1;
                    GetGoodListDelegate delegateFunc = null;
                    IAsyncResult result = null;
                    if (pageSize <= pageEnd)
                    {
                        delegateFunc = new GetGoodListDelegate(GetGoodListByPage);
                        // BeginInvoke runs GetGoodListByPage on a thread-pool thread; the matching
                        // EndInvoke below blocks until that page arrives and rethrows any
                        // exception it raised.
                        result = delegateFunc.BeginInvoke(saleState, shopId, pageSize, null, null);
                    }
                    SaveList(firstList, size);
                    if (delegateFunc != null && result != null)
                    {
                        firstList = delegateFunc.EndInvoke(result);
                    }
                }
            }
            // The progress bar is closed under the same lock the worker tasks use, so no late
            // RunProgressBar call can interleave with closing.
            lock (progressViewLock)
            {
                eldaniaProgressBar.CloseProgressBar();
            }
            return downOrUpGoods;
        }
        /// <summary>
        /// 保存商品
        /// </summary>
        /// <param name="list">商品信息</param>
        /// <param name="thCfgIdx">线程数量</param>
        private void SaveList(IList<PddGoods> list, int thCfgIdx)
        {
            
            //下载详情
            if (list != null && list.Count > 0)
            {
                // Local record ids of goods already stored; shared by the tasks and appended to
                // only under listLock because List is not thread-safe.
                IList<int> idList = new List<int>();
                List<Task> taskList = new List<Task>();
                foreach (PddGoods good in list)
                {
                    // Throttle: once thCfgIdx tasks are pending, wait for any one to end and keep
                    // only tasks that have not finished. Faulted or cancelled tasks are dropped
                    // the same way as completed ones, so a failure frees a slot without stopping
                    // the loop.
                    while (taskList.Count >= thCfgIdx)
                    {
                        Task.WaitAny(taskList.ToArray());
                        taskList = taskList.FindAll((p => p.Status == TaskStatus.Running || p.Status == TaskStatus.WaitingToRun || p.Status == TaskStatus.Created || p.Status == TaskStatus.WaitingForActivation));
                        System.Threading.Thread.Sleep(50);
                    }
                    // 使用异步task处理请求
                    var task = Task.Factory.StartNew((g) =>
                    {
                        var idInfo = this.ExecDownloadGood(g);
                        // Zero means no local record was found or the lookup threw; such goods are
                        // not queued for deletion.
                        if (idInfo > 0)
                        {
                            lock (listLock)
                            {
                                idList.Add(idInfo);
                            }
                        }
                    },good);
                    taskList.Add(task);
                }
                if (taskList.Count > 0)
                {
                    // All lookups must finish before deleting, otherwise ids added late would miss
                    // the delete and those goods would be stored twice.
                    Task.WaitAll(taskList.ToArray());
                }
                if (idList.Count > 0)
                {
                    // Existing local rows for this page are removed by a comma-joined id list,
                    // e.g. ids 12, 15 and 40 become "12,15,40", before the whole page is saved
                    // again below.
                    this.OnlineGoodDao.DeleteGoodList(string.Join(",", idList));
                }

                IList<Good> goodList = new List<Good>();
                foreach (var good in list)
                {
                    // The static type of good is PddGoods, so this resolves to the PddGoods
                    // overload that always builds a new Good and does not touch the database.
                    goodList.Add(this.ConvertToGood(good));
                }
                if (goodList.Count > 0)
                {
                    bool status = this.OnlineGoodDao.SaveOnlineGood(goodList);
                    // The counters are shared with other batches and with ExecDownloadGood, so
                    // they are updated under the progress lock.
                    lock (progressViewLock)
                    {
                        if (status)
                        {
                            hasSaveGoods += goodList.Count;
                        }
                        else
                        {
                            this.downOrUpGoods += goodList.Count;
                        }

                    }
                }
            }
        }

        /// <summary>
        /// 进度条记录，查询本地商品记录Id
        /// </summary>
        /// <param name="g"></param>
        /// <returns></returns>
        private int ExecDownloadGood(object g)
        {
            // Stays 0 when the lookup fails, which SaveList treats as "nothing to delete".
            int goodIdInfo = 0;
            PddGoods good = g as PddGoods;
            lock (progressViewLock)
            {
                // The bar shows the count processed so far, and the text shows the next item
                // number, the total and one of two labels picked by whether saleState is "0".
                this.eldaniaProgressBar.RunProgressBar(this.downOrUpGoodsNum, "共" + goodNum.ToString() + "条" + (this.saleState == "0" ? "下架" : "上架") + "商品,正在下载第" + (this.downOrUpGoodsNum + 1).ToString() + "条");
            }
            try
            {
                goodIdInfo = this.OnlineGoodDao.GetGoodItemIdByGoodId(good.goods_id);

            }
            catch (Exception ex)
            {
                // Errors are only logged so that one failed lookup does not fault the task or stop
                // the page.
                CommonUtil.Log.WriteLog("下载出错：" + ex.Message);
            }
            finally
            {
                lock (progressViewLock)
                {
                    // Incremented in finally so the progress count advances whether or not the
                    // lookup threw.
                    this.downOrUpGoodsNum++;
                }
            }
            return goodIdInfo;
        }
        #endregion
        #region 获取商品
        /// <summary>
        /// Signature used to fetch a page with BeginInvoke/EndInvoke while the previous page is
        /// being saved.
        /// </summary>
        private delegate IList<PddGoods> GetGoodListDelegate(string saleState, int shopId, int page);
        /// <summary>
        /// Requests one page of 100 goods filtered by sale state. It returns an empty list, not
        /// null, when the response or its goods list is missing, so callers can pass the result to
        /// SaveList without a null check.
        /// </summary>
        private IList<PddGoods> GetGoodListByPage(string saleState, int shopId, int page)
        {
            IList<PddGoods> list = new List<PddGoods>();
            pddGoodsListGetRequest request = new pddGoodsListGetRequest();
            pddGoodsListGetResponse response = null;
            request.page = page;
            request.page_size = 100;
            request.is_onsale = saleState;
            response = APIUtil.pddGoodsListGet(request, shopId);
            if (response != null && response.Response != null && response.Response.GoodsList != null && response.Response.GoodsList.Count > 0)
            {
                foreach (PddGoods g in response.Response.GoodsList)
                {
                    list.Add(g);
                }
            }
            return list;
        }
        #endregion
        #region 根据时间方法获取

        /// <summary>
        /// 根据时间查询商品并分页保存
        /// </summary>
        /// <param name="saleState"></param>
        /// <param name="shopId"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="thCfgIdx">线程数量</param>
        private void GetGoodsByTime(string saleState, int shopId, DateTime startTime, DateTime endTime, int thCfgIdx)
        {
            // Page counter starting at 1; the first page is requested inline below, and later
            // pages are fetched by GetGoodListByPageAndTime.
            int pageSize = 1;
            int totalCount = 0;
            int pageEnd = 0;
            IList<PddGoods> list = new List<PddGoods>();
            pddGoodsListGetRequest request = new pddGoodsListGetRequest()
            {
                page = 1,
                page_size = 100,
                is_onsale = saleState,
                created_at_from = startTime,
                created_at_end = endTime
            };
            pddGoodsListGetResponse response = APIUtil.pddGoodsListGet(request, (int)shopId);
            if (response != null && response.Response != null && response.Response.GoodsList != null && response.Response.GoodsList.Count > 0)
            {
                // The page count comes from this window's total_count, e.g. 130 goods give 2
                // pages. If the first page comes back empty, nothing in the window is saved,
                // whatever total_count says.
                totalCount = response.Response.total_count;
                pageEnd = (totalCount / 100) + (totalCount % 100 > 0 ? 1 : 0);
                foreach (PddGoods g in response.Response.GoodsList)
                {
                    list.Add(g);
                }
                // Same fetch-ahead pipeline as the untimed path in DownLoadGood, with the
                // creation-time bounds added to every page request.
                while (pageSize <= pageEnd)
                {
                    pageSize += 1;
                    GetGoodListDlegate dele = null;
                    System.IAsyncResult result = null;
                    if (pageSize <= pageEnd)
                    {
                        dele = new GetGoodListDlegate(GetGoodListByPageAndTime);
                        result = dele.BeginInvoke(saleState, shopId, startTime, endTime, pageSize, null, null);
                    }
                    SaveList(list, thCfgIdx);
                    if (dele != null && result != null)
                    {
                        list = dele.EndInvoke(result);
                    }
                }
            }
        }
        private delegate IList<PddGoods> GetGoodListDlegate(string saleState, int shopId, DateTime startTime, DateTime endTime, int page);
        /// <summary>
        /// Same as GetGoodListByPage with created_at_from and created_at_end added; returns an
        /// empty list when the response holds no goods.
        /// </summary>
        private IList<PddGoods> GetGoodListByPageAndTime(string saleState, int shopId, DateTime startTime, DateTime endTime, int page)
        {
            IList<PddGoods> list = new List<PddGoods>();
            pddGoodsListGetRequest request = new pddGoodsListGetRequest()
            {
                page = page,
                page_size = 100,
                is_onsale = saleState,
                created_at_from = startTime,
                created_at_end = endTime
            };
            pddGoodsListGetResponse response = APIUtil.pddGoodsListGet(request, (int)shopId);
            if (response != null && response.Response != null && response.Response.GoodsList != null && response.Response.GoodsList.Count > 0)
            {
                foreach (PddGoods g in response.Response.GoodsList)
                {
                    list.Add(g);
                }
            }
            return list;
        }
        #endregion
        #region 商品转对象

        /// <summary>
        /// 商品转对象
        /// </summary>
        /// <param name="g"></param>
        /// <returns></returns>
        private Good ConvertToGood(object g)
        {
            PddGoods PddGood = g as PddGoods;
            try
            {
                Good good = this.OnlineGoodDao.GetGoodByGoodId(PddGood.goods_id);
                if (good == null)
                {
                    good = new Good();
                }
                good.ShopId = this.shopId;
                good.GoodsId = PddGood.goods_id;
                if(PddGood.sku_list != null && PddGood.sku_list.Count>0)
                {
                    good.GoodsCode = PddGood.sku_list[0].outer_goods_id;
                }
                good.GoodsName = PddGood.goods_name;
                good.GoodsQuantity = PddGood.goods_quantity;
                good.ImageUrl = PddGood.image_url;
                good.IsMoreSku = PddGood.is_more_sku;
                good.IsOnsale = PddGood.is_onsale;
                good.ThumbUrl = PddGood.thumb_url;
                good.createTime = DataConvert.ToString(CommonHelper.GetTimeS(DataConvert.ToLong(PddGood.created_at)));
                bool isDownloadDetail = DataConvert.ToBoolean(ConfigUtil.GetUserConfig("DownloadDetail", "DownloadDetail"));
                if (this.isHighVer && isDownloadDetail)
                {
                    PddGoodsDetailGetResponse response = APIUtil.PddGoodsDetailGet(new PddGoodsDetailGetRequest() { goods_id = PddGood.goods_id }, this.shopId);
                    if (response != null && response.Response != null && response.Response.sku_list != null)
                    {
                        int minPrice = (response.Response.sku_list as List<PddGoodResponseSkus>).Min(p => DataConvert.ToInt(p.multi_price));
                        int maxPrice = (response.Response.sku_list as List<PddGoodResponseSkus>).Max(p => DataConvert.ToInt(p.multi_price));
                        if (minPrice == maxPrice)
                        {
                            decimal MultiPrice = DataConvert.ToDecimal(minPrice) / 100;
                            good.MultiPrice = DataConvert.ToString(MultiPrice);
                        }
                        else
                        {
                            decimal MaxMultiPrice = DataConvert.ToDecimal(minPrice) / 100;
                            decimal MinMultiPrice = DataConvert.ToDecimal(maxPrice) / 100;
                            good.MultiPrice = DataConvert.ToString(MaxMultiPrice) + "-" + DataConvert.ToString(MinMultiPrice);
                        }
                        //预售
                        good.isPreSale = response.Response.is_pre_sale;
                        good.preSaleTime = response.Response.pre_sale_time;
                    }
                }

                good = this.OnlineGoodDao.SaveOnlineGood(good);
                return good;
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog(ex);
            }
            return null;
        }
        /// <summary>
        /// 商品转对象
        /// </summary>
        /// <param name="g"></param>
        /// <returns></returns>
        private Good ConvertToGood(PddGoods PddGood)
        {
            // Maps the API item to a fresh Good for the current shop. The goods code is taken from
            // the first SKU's outer_goods_id only when a SKU list exists.
            Good good = new Good();
            good.ShopId = this.shopId;
            good.GoodsId = PddGood.goods_id;
            if (PddGood.sku_list != null && PddGood.sku_list.Count > 0)
            {
                good.GoodsCode = PddGood.sku_list[0].outer_goods_id;
            }
            good.GoodsName = PddGood.goods_name;
            good.GoodsQuantity = PddGood.goods_quantity;
            good.ImageUrl = PddGood.image_url;
            good.IsMoreSku = PddGood.is_more_sku;
            good.IsOnsale = PddGood.is_onsale;
            good.ThumbUrl = PddGood.thumb_url;
            // created_at is converted with DataConvert.ToLong and passed to CommonHelper.GetTimeS,
            // and the result is stored as a string.
            good.createTime = DataConvert.ToString(CommonHelper.GetTimeS(DataConvert.ToLong(PddGood.created_at)));
            // The user setting is read again for every good, so a change to it affects goods
            // converted later in the same run.
            bool isDownloadDetail = DataConvert.ToBoolean(ConfigUtil.GetUserConfig("DownloadDetail", "DownloadDetail"));
            // An extra detail request per good happens only for shops marked high version and with
            // DownloadDetail enabled; otherwise price and pre-sale fields stay unset.
            if (this.isHighVer && isDownloadDetail)
            {
                PddGoodsDetailGetResponse response = APIUtil.PddGoodsDetailGet(new PddGoodsDetailGetRequest() { goods_id = PddGood.goods_id }, this.shopId);
                if (response != null && response.Response != null && response.Response.sku_list != null)
                {
                    // Prices are taken as integers in hundredths and divided by 100 below; SKUs
                    // 1990 and 2990 give 19.9 and 29.9.
                    int minPrice = (response.Response.sku_list as List<PddGoodResponseSkus>).Min(p => DataConvert.ToInt(p.multi_price));
                    int maxPrice = (response.Response.sku_list as List<PddGoodResponseSkus>).Max(p => DataConvert.ToInt(p.multi_price));
                    // A single price is stored when every SKU costs the same; otherwise the range
                    // is stored as lower price, hyphen, higher price.
                    if (minPrice == maxPrice)
                    {
                        decimal MultiPrice = DataConvert.ToDecimal(minPrice) / 100;
                        good.MultiPrice = DataConvert.ToString(MultiPrice);
                    }
                    else
                    {
                        decimal MaxMultiPrice = DataConvert.ToDecimal(minPrice) / 100;
                        decimal MinMultiPrice = DataConvert.ToDecimal(maxPrice) / 100;
                        good.MultiPrice = DataConvert.ToString(MaxMultiPrice) + "-" + DataConvert.ToString(MinMultiPrice);
                    }
                    //预售
                    good.isPreSale = response.Response.is_pre_sale;
                    good.preSaleTime = response.Response.pre_sale_time;
                }
            }
            return good;
        }
        #endregion

        #region 下载商品数量
        /// <summary>
        /// 获取商品总数量
        /// </summary>
        /// <param name="saleState"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        private int DownLoadGoodNum(string saleState, int shopId)
        {
            // Runs the counting overload through ExcuteUseProgessBar with a title, packing
            // saleState and shopId into the params array, and converts the returned object to int.
            return DataConvert.ToInt(ExcuteUseProgessBar.Excute("获取商品总数量", false, new ExcuteDelegate(DownLoadGoodNum), saleState, shopId));
        }
        /// <summary>
        /// Unpacks param[0] as the sale state and param[1] as the shop id. It returns total_count
        /// for the whole shop, or the sum of total_count over the same 167-hour windows that
        /// DownLoadGood later walks, so the progress total matches the pages fetched.
        /// </summary>
        private object DownLoadGoodNum(params object[] param)
        {
            string saleState = DataConvert.ToString(param[0]);
            int shopId = DataConvert.ToInt(param[1]);
            int num = 0;
            DateTime sTime = DateTime.Now;
            // Copies of the fields are used so that narrowing the window does not change the
            // instance's startTime and endTime, which DownLoadGood still reads after this call.
            DateTime startTimeC = this.startTime;
            DateTime endTimeC = this.endTime;
            pddGoodsListGetRequest request = new pddGoodsListGetRequest()
            {
                page = 1,
                page_size = 100,
                is_onsale = saleState
            };
            pddGoodsListGetResponse response = null;
            if (isByTime)
            {
                while (true)
                {
                    if ((endTimeC - startTimeC).TotalHours > 167)
                    {
                        sTime = endTimeC.AddHours(-167);
                    }
                    else if ((endTimeC - startTimeC).TotalMinutes > 0)
                    {
                        sTime = startTimeC;
                    }
                    else
                    {
                        break;
                    }
                    request.created_at_from = sTime;
                    request.created_at_end = endTimeC;
                    // The same request object is reused; only its time bounds change, and page
                    // stays 1 because only total_count is needed.
                    response = APIUtil.pddGoodsListGet(request, shopId);
                    if (response != null && response.Response != null)
                    {
                        // A failed window response adds nothing, so the total can be lower than
                        // the real count.
                        num += response.Response.total_count;
                    }
                    endTimeC = sTime;
                }

            }
            else
            {
                response = APIUtil.pddGoodsListGet(request, shopId);
                if (response != null && response.Response != null)
                {
                    num = response.Response.total_count;
                }
            }
            return num;
        }
        #endregion

        #region 方法

        /// <summary>
        /// 根据提交状态下载commitId
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public object GetCommitGoods(object[] obj)
        {
            // obj[0] must be the Shop and obj[1] the list of review statuses to request; both are
            // cast with as.
            Shop shop = obj[0] as Shop;
            IList<int> commitStatues = obj[1] as IList<int>;
            // Concurrent dictionary because up to three status loops write into it at once.
            ConcurrentDictionary<string, string> idAndCommitIdDic = new ConcurrentDictionary<string, string>();
            //并发请求处理,每个审核状态一个线程
            Parallel.ForEach(commitStatues, new ParallelOptions { MaxDegreeOfParallelism = 3 }, statue =>
            {
                pddGoodsCommitListGetRequest request = new pddGoodsCommitListGetRequest();
                // Each status gets its own request object, so parallel loops never share page
                // state.
                request.check_status = DataConvert.ToString(statue);
                request.page = DataConvert.ToString(1);
                request.page_size = DataConvert.ToString(100);
                pddGoodsCommitListGetResponse response = APIUtil.pddGoodsCommitListGet(request, shop.Id);
                int downNum = 0;
                if (response != null && response.goods_commit_list_get_response != null)
                {
                    // Ceiling of total / 100; for total 230 this is 2 + 1 = 3 pages, and a total
                    // of 0 skips the loop.
                    downNum = DataConvert.ToInt(response.goods_commit_list_get_response.total) / 100;
                    if (DataConvert.ToInt(response.goods_commit_list_get_response.total) % 100 > 0)
                    {
                        downNum += 1;
                    }
                }
                int pageC = 2;
                // Adds the items of the page in hand, then stops once the next page number would
                // exceed downNum; otherwise it fetches that page. For 3 pages this adds pages 1, 2
                // and 3 and breaks when pageC is 4.
                while (downNum > 0)
                {
                    if (response != null && response.goods_commit_list_get_response != null && response.goods_commit_list_get_response.list != null)
                    {
                        foreach (GoodsCommit g in response.goods_commit_list_get_response.list)
                        {
                            // TryAdd keeps the first commit id seen for a goods id; a later
                            // duplicate from another page or status is ignored.
                            idAndCommitIdDic.TryAdd(g.goods_id, g.commit_id);
                        }
                    }
                    if (pageC > downNum)
                    {
                        break;
                    }
                    request.page = DataConvert.ToString(pageC);
                    response = APIUtil.pddGoodsCommitListGet(request, shop.Id);
                    pageC += 1;
                }
            });

            // Copied into a plain Dictionary and returned as object to fit the object[]-in,
            // object-out signature.
            return idAndCommitIdDic.ToDictionary(P => P.Key, P => P.Value);
        }
        #endregion
    }
}
