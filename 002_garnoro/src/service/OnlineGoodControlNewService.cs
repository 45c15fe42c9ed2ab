/*
 * Keeps local records of a shop's online goods in step with the shop API, and runs bulk
 * maintenance on those goods. Goods lists are paged 100 at a time into the shared tmpGoods list
 * under _thisLock. hasCreateProducts is counted atomically, and taskRunEnd is raised when the
 * fetch ends. When the count passed in exceeds 10000, the fetch is split into creation-time
 * windows. GoodToSpygood turns a list entry into a SpyhGood, optionally adding detail, price range
 * and white-background image data. The check and carousel batches pass every good to
 * goodsThreadMethod with a worker that returns an error message, empty on success.
 */
using CommonUtil;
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
    public partial class OnlineGoodControlNewService
    {
        #region 检索出的商品数量
        private int SearchCnt = 0;
        #endregion

        #region 匹配出的商品数量
        private int OnlineCnt = 0;
        #endregion

        #region 本地数据库存在商品数量
        private int ExistCnt = 0;
        #endregion

        #region 新加的商品数量
        private int GoodsCnt = 0;
        #endregion

        #region "最大线程数量"
        /// <summary>
        /// Static, so it is shared by every instance and rewritten each time the constructor runs.
        /// </summary>
        private static int MaxThreadCount;
        #endregion

        #region 已生成的商品
        /// <summary>
        /// Raised with Interlocked.Increment for each entry LoadGoodsByTime queues into tmpGoods,
        /// so it counts queued entries across all pages and windows of a fetch, not saved goods.
        /// </summary>
        private int hasCreateProducts = 0;
        #endregion

        #region 从接口返回的商品
        /// <summary>
        /// Starts null and LoadGoodsByTime only appends to it, doing so while holding _thisLock, so
        /// any other code touching this list should take the same lock.
        /// </summary>
        private List<PddGoods> tmpGoods = null;
        #endregion

        #region "记录任务线程状态"
        /// <summary>
        /// Only set to true, inside the finally block of LoadGoodsBySplitTime, which runs whether
        /// the walk completes, breaks or throws.
        /// </summary>
        bool taskRunEnd = false;
        #endregion

        #region 进度条
        EldaniaProgressBar bar = new EldaniaProgressBar();
        #endregion

        #region 数据库实例
        /// <summary>
        /// Created once in the constructor and used for every record lookup and save made by this
        /// instance.
        /// </summary>
        private readonly OnlineGoodNewDao onlineGoodDao = null;
        #endregion

        #region 锁对象
        /// <summary>
        /// Guards each tmpGoods.Add in LoadGoodsByTime.
        /// </summary>
        private readonly Object _thisLock = new Object();
        #endregion

        #region 数据库实例
        private readonly ShopDao shopDotDao = null;
        #endregion

        private static bool isRunning;

        private Object _listLock = new Object();

        #region 构造函数
        /// <summary>
        /// Each instance builds its own DAOs, but the most recent construction sets the thread
        /// limit for all instances.
        /// </summary>
        public OnlineGoodControlNewService()
        {
            // Twice the processor count, e.g. 8 on a 4-core machine.
            MaxThreadCount = Environment.ProcessorCount * 2;
            onlineGoodDao = new OnlineGoodNewDao();
            shopDotDao = new ShopDao();
        }

        #endregion

        #region 获取商品详情
        public PddGoodsDetailGetResponse GoodsDetailGet(string goodsId, int shopid)
        {
            // Looks up the shop by its local id to send its ShopCode as the mall id, and passes
            // the shop id on to APIUtil as well; the result is returned unchecked, so callers test
            // it for null and for a null Response.
            PddGoodsDetailGetRequest req = new PddGoodsDetailGetRequest();
            req.goods_id = goodsId;
            var shop = shopDotDao.GetShopById(shopid);
            req.mallid = shop.ShopCode;
            return APIUtil.PddGoodsDetailGet(req, shopid);
        }
        #endregion

        #region 手淘商品上传
        /// <summary>
        /// 推1款指定商品
        /// </summary>
        /// <returns></returns>
        public void EldaniaSpyhMsgPush(string goodsId, int shopid)
        {
            EldaniaSpyhMsgPushRequest req = new EldaniaSpyhMsgPushRequest();
            // Both the goods id and the shop code are converted from strings to longs with
            // DataConvert.
            req.GoodId = CommonUtil.DataConvert.ToLong(goodsId);
            var shop = shopDotDao.GetShopById(shopid);
            req.MallId = CommonUtil.DataConvert.ToLong(shop.ShopCode);

            // A null response or one with Success false triggers one resend of the same request;
            // the resend's result is not examined, and the method reports nothing either way.
            EldaniaSpyhMsgPushResponse resp = APIUtil.GetResponse<EldaniaSpyhMsgPushResponse>(req, shopid);
            if (resp == null || !resp.Success)
            {
                resp = APIUtil.GetResponse<EldaniaSpyhMsgPushResponse>(req, shopid);
            }
        }
        #endregion

        #region "修改在线商品"
        public void UpdateSpyhGood(SpyhGood spyhGood)
        {
            // Refreshes the passed record in place from a live detail call and saves it; when the
            // call gives null or no Response, the record is neither changed nor saved.
            PddGoodsDetailGetResponse detailResp = GoodsDetailGet(spyhGood.GoodsId, spyhGood.ShopId);
            if (detailResp != null && detailResp.Response != null)
            {
                spyhGood.GoodsCode = detailResp.Response.outer_goods_id;
                // Gallery and property lists are stored as JSON text; CheckGood later deserializes
                // Propertis back into PddGoodResponseProperty items.
                spyhGood.DecsUrls = JsonConvert.SerializeObject(detailResp.Response.detail_gallery_list);
                spyhGood.LunboUrls = JsonConvert.SerializeObject(detailResp.Response.carousel_gallery_list);
                spyhGood.MainUrl = detailResp.Response.carousel_gallery_list[0];
                spyhGood.TemplateId = CommonUtil.DataConvert.ToLong(detailResp.Response.cost_template_id);
                spyhGood.Propertis = JsonConvert.SerializeObject(detailResp.Response.goods_property_list);
                // Video fields are set only when the detail has a video; otherwise VedioUrl and
                // Vedio_Status keep their earlier values.
                if (detailResp.Response.video_gallery != null && detailResp.Response.video_gallery.Count > 0)
                {
                    spyhGood.VedioUrl = detailResp.Response.video_gallery[0].video_url;
                    spyhGood.Vedio_Status = (int)Vedio_StatusEnum.有视频;
                }

                if (detailResp.Response.sku_list != null && detailResp.Response.sku_list.Count > 0)
                {
                    spyhGood.Skus = JsonConvert.SerializeObject(detailResp.Response.sku_list);
                    // SKU prices arrive as integers and are divided by 100: prices 1990 and 2990
                    // give 19.9 and 29.9 joined by a hyphen, while SKUs all at 1990 give just
                    // 19.9.
                    int min = (detailResp.Response.sku_list as List<PddGoodResponseSkus>).Min(a => DataConvert.ToInt(a.price));
                    int max = (detailResp.Response.sku_list as List<PddGoodResponseSkus>).Max(a => DataConvert.ToInt(a.price));
                    if (min == max)
                    {
                        var tmpMinPrice = CommonUtil.DataConvert.ToDecimal(min) / 100;
                        spyhGood.MultiPrice = CommonUtil.DataConvert.ToString(tmpMinPrice);
                    }
                    else
                    {
                        var tmpMinPrice = CommonUtil.DataConvert.ToDecimal(min) / 100;
                        var tmpMaxPrice = CommonUtil.DataConvert.ToDecimal(max) / 100;
                        spyhGood.MultiPrice = CommonUtil.DataConvert.ToString(tmpMinPrice) + "-" + CommonUtil.DataConvert.ToString(tmpMaxPrice);
                    }
                }

                // Pre-sale starts from is_pre_sale; when the single-SKU pre-sale flag equals its
                // enum value, the good is marked as pre-sale regardless.
                spyhGood.isPreSale = CommonUtil.DataConvert.ToInt(detailResp.Response.is_pre_sale);
                //判断是否多规格预售 如果是 认为是预售
                if (CommonUtil.DataConvert.ToInt(detailResp.Response.is_sku_pre_sale) == (int)is_sku_pre_saleEnum.开启单SKU预售状态)
                {
                    spyhGood.isPreSale = (int)is_pre_saleEnum.开启预售;
                }
                spyhGood.PreSaleStr = detailResp.Response.pre_sale_time;
                spyhGood.Catid = CommonUtil.DataConvert.ToLong(detailResp.Response.cat_id);
                // The saved object is the one passed in, so the caller sees every updated field.
                onlineGoodDao.SaveOnlineGood(spyhGood);
            }
        }
        #endregion


        #region 异步执行：放线程池中的商品进行处理
        /// <summary>
        /// Builds a new record for the given shop and mall from one list entry. Unless
        /// isFromItemMove is true, it then may overwrite fields from a detail call and queries the
        /// white-background image, costing up to two extra requests per good.
        /// </summary>
        private SpyhGood GoodToSpygood(PddGoods goods, int shopId, long mallId, bool isFromItemMove)
        {
            SpyhGood spyh = new SpyhGood();
            spyh.ShopId = shopId;
            spyh.MallId = mallId;
            spyh.GoodsId = goods.goods_id;
            spyh.GoodsName = goods.goods_name;
            spyh.GoodsQuantity = goods.goods_quantity;
            spyh.IsOnsale = goods.is_onsale;
            // created_at is converted to a long and passed through CommonHelper.GetTimeS to get
            // the stored time.
            spyh.CreateTime = CommonHelper.GetTimeS(DataConvert.ToLong(goods.created_at));
            spyh.MainUrl = goods.thumb_url;
            if (goods.sku_list != null && goods.sku_list.Count > 0)
            {
                // Provisional code from the first SKU; when isFromItemMove is false, the detail
                // data or the fallback branches below set it again.
                spyh.GoodsCode = goods.sku_list[0].outer_goods_id;
            }
            if (!isFromItemMove)
            {
                #region 非从中央仓移动的商品，获取详细信息

                #region 配置中有明细信息 --商品明细
                // The detail request is made only when the DownloadDetail user setting converts to
                // true.
                if (DataConvert.ToBoolean(ConfigUtil.GetUserConfig("DownloadDetail", "DownloadDetail")))
                {
                    //获取商品详情
                    var detailResp = GoodsDetailGet(goods.goods_id, shopId);
                    if (detailResp != null && detailResp.Response != null)
                    {
                        spyh.GoodsCode = detailResp.Response.outer_goods_id;
                        spyh.DecsUrls = JsonConvert.SerializeObject(detailResp.Response.detail_gallery_list);
                        spyh.LunboUrls = JsonConvert.SerializeObject(detailResp.Response.carousel_gallery_list);
                        spyh.MainUrl = detailResp.Response.carousel_gallery_list[0];
                        spyh.TemplateId = CommonUtil.DataConvert.ToLong(detailResp.Response.cost_template_id);
                        spyh.Propertis = JsonConvert.SerializeObject(detailResp.Response.goods_property_list);
                        if (detailResp.Response.video_gallery != null && detailResp.Response.video_gallery.Count > 0)
                        {
                            spyh.VedioUrl = detailResp.Response.video_gallery[0].video_url;
                            spyh.Vedio_Status = (int)Vedio_StatusEnum.有视频;
                        }

                        if (detailResp.Response.sku_list != null && detailResp.Response.sku_list.Count > 0)
                        {
                            spyh.Skus = JsonConvert.SerializeObject(detailResp.Response.sku_list);
                            int min = (detailResp.Response.sku_list as List<PddGoodResponseSkus>).Min(a => DataConvert.ToInt(a.price));
                            int max = (detailResp.Response.sku_list as List<PddGoodResponseSkus>).Max(a => DataConvert.ToInt(a.price));
                            if (min == max)
                            {
                                var tmpMinPrice = CommonUtil.DataConvert.ToDecimal(min) / 100;
                                spyh.MultiPrice = CommonUtil.DataConvert.ToString(tmpMinPrice);
                            }
                            else
                            {
                                var tmpMinPrice = CommonUtil.DataConvert.ToDecimal(min) / 100;
                                var tmpMaxPrice = CommonUtil.DataConvert.ToDecimal(max) / 100;
                                spyh.MultiPrice = CommonUtil.DataConvert.ToString(tmpMinPrice) + "-" + CommonUtil.DataConvert.ToString(tmpMaxPrice);
                            }
                        }

                        //是否预售
                        spyh.isPreSale = CommonUtil.DataConvert.ToInt(detailResp.Response.is_pre_sale);
                        //判断是否多规格预售 如果是 认为是预售
                        if (CommonUtil.DataConvert.ToInt(detailResp.Response.is_sku_pre_sale) == (int)is_sku_pre_saleEnum.开启单SKU预售状态)
                        {
                            spyh.isPreSale = (int)is_pre_saleEnum.开启预售;
                        }
                        spyh.PreSaleStr = detailResp.Response.pre_sale_time;
                        spyh.Catid = CommonUtil.DataConvert.ToLong(detailResp.Response.cat_id);
                    }
                    else
                    {
                        // With no detail, the list entry is used instead: an empty code when there
                        // are no SKUs, and a null sku_list is serialized as the JSON text null.
                        spyh.GoodsCode = goods.sku_list != null && goods.sku_list.Count > 0 ? goods.sku_list[0].outer_goods_id : "";
                        spyh.Skus = JsonConvert.SerializeObject(goods.sku_list);
                    }
                }
                #endregion --商品明细
                #region 不在明细配置中 --商品明细
                else
                {
                    spyh.GoodsCode = goods.sku_list != null && goods.sku_list.Count > 0 ? goods.sku_list[0].outer_goods_id : "";
                    spyh.Skus = JsonConvert.SerializeObject(goods.sku_list);
                }
                #endregion 不在明细配置中 --商品明细
                //获取白底图信息
                var matiralResp = APIUtil.PddGoodsMaterialQuery(new pddGoodsMaterialQueryRequest() { goods_id_list = "[" + goods.goods_id + "]", type_list = "[1]" }, shopId);
                // The query sends the goods id wrapped in brackets as a one-element JSON array.
                // Only the first returned material is read: its check_status is always stored, but
                // WhiteUrl is set only when that status is the approved value.
                if (matiralResp != null && matiralResp.material_list != null && matiralResp.material_list.Length > 0)
                {
                    int status = DataConvert.ToInt(matiralResp.material_list[0].check_status);
                    if (status == (int)White_StatusEnum.审核通过)
                    {
                        spyh.WhiteUrl = matiralResp.material_list[0].content;
                    }
                    spyh.White_Status = status;
                }
                #endregion 非从中央仓移动的商品，获取详细信息
            }
            // Modifytime is stamped on every path, including item moves that skip all remote
            // calls.
            spyh.Modifytime = DateTime.Now;

            return spyh;
        }
        #endregion


        #region 拆分时间处理：云端超过1w的商品信息
        /// <summary>
        /// 拆分时间处理：云端超过1w的商品信息
        /// </summary>
        /// <param name="saleState"></param>
        /// <param name="createStartTime"></param>
        /// <param name="createEndTime"></param>
        /// <param name="cnt"></param>
        /// <param name="shopId"></param>
        private void LoadGoodsBySplitTime(int saleState, DateTime createStartTime, DateTime createEndTime, int cnt, int shopId, bool isForbiddenWarn = true)
        {
            var startTime = DateTime.Now;
            try
            {
                string msg = "";
                // cnt is a total found beforehand. Up to 10000 goods are fetched in one pass over
                // the given range, or over all time when both bounds are MinValue, and the
                // returned message is not examined in this branch.
                if (cnt <= 10000)
                {
                    msg = LoadGoodsByTime(createStartTime, createEndTime, saleState, shopId, isForbiddenWarn);
                }
                else
                {
                    // SXKDate sets how many days back the split walk reaches; zero or negative
                    // values fall back to 365.
                    int days = DataConvert.ToInt(AppConfig.GetConfigInTime("AppConfig", "Basic", "SXKDate"));
                    int realData = days > 0 ? days : 365;

                    #region 拆分时间处理
                    // With no range given, windows are seven days long: the first is the week
                    // before now, and they move back until dBegin. With both bounds given, the
                    // first window is the whole range and dBegin equals its start, so the outer
                    // loop runs once.
                    var tmpEndTime = DateTime.Now;
                    var tmpStartTime = tmpEndTime.AddDays(-7);
                    var dBegin = DateTime.Now.AddDays(-realData);
                    if (createStartTime > DateTime.MinValue && createEndTime > DateTime.MinValue)
                    {
                        tmpStartTime = createStartTime;
                        tmpEndTime = createEndTime;
                        dBegin = createStartTime;
                    }
                    while (tmpEndTime > dBegin)
                    {
                        #region 判断进度条是否截断
                        // CommonData.IsClose lets the progress dialog stop the walk between
                        // windows.
                        if (CommonData.IsClose)
                        {
                            break;
                        }
                        #endregion

                        #region 判断数据方法
                        msg = LoadGoodsByTime(tmpStartTime, tmpEndTime, saleState, shopId, isForbiddenWarn);
                        // A window holding 10000 or more goods is halved and walked backwards from
                        // its end. Example: day 0 to day 7 is too big, so day 3.5 to 7 is tried;
                        // if that passes, day 0 to 3.5 follows; then the next start would fall
                        // before day 0, and the loop ends.
                        if (msg.Contains("超1w"))
                        {
                            //再次拆分
                            var totalDays1 = (tmpEndTime - tmpStartTime).TotalDays;
                            var dinterval = totalDays1 / 2;
                            var startTimeTmp = tmpEndTime.AddDays(-dinterval);
                            var endTimeTmp = tmpEndTime;

                            // A piece that is still too big is halved again from the same end,
                            // which keeps its start after tmpStartTime. So this loop only ends
                            // right after a piece that passed, leaving msg empty.
                            while (startTimeTmp >= tmpStartTime)
                            {
                                msg = LoadGoodsByTime(startTimeTmp, endTimeTmp, saleState, shopId, isForbiddenWarn);
                                if (msg.Contains("超1w"))
                                {
                                    //再次拆分
                                    totalDays1 = (endTimeTmp - startTimeTmp).TotalDays;
                                    dinterval = totalDays1 / 2;
                                    startTimeTmp = endTimeTmp.AddDays(-dinterval);
                                }
                                else
                                {
                                    //区间拆分不超
                                    endTimeTmp = startTimeTmp;
                                    startTimeTmp = endTimeTmp.AddDays(-dinterval);
                                }
                            }

                        }
                        //初始化最早获取时间
                        tmpEndTime = tmpStartTime;
                        // The next window is the seven days before the start of the one just
                        // finished, whatever size that window had.
                        tmpStartTime = tmpEndTime.AddDays(-7); //之前7天作为查询时间段
                        if (!string.IsNullOrEmpty(msg))
                        {
                            Log.WriteLog("获取总量错误" + msg);
                            break;
                        }
                        #endregion
                    }
                    #endregion
                }
                return;
            }
            catch (Exception e)
            {
                // Any exception ends the whole walk after being logged; goods already queued in
                // tmpGoods stay there.
                Log.WriteLog("获取列表出错，" + e.ToString());
                return;
            }
            finally
            {
                // Setting taskRunEnd marks the end of the fetch; the finally block ensures this
                // also happens after an exception.
                taskRunEnd = true;
            }
        }
        #endregion

        #region 请求
        /// <summary>
        /// 请求
        /// </summary>
        /// <param name="createStartTimeTmp"></param>
        /// <param name="createEndTimeTmp"></param>
        /// <param name="tmpState"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        private string LoadGoodsByTime(DateTime createStartTimeTmp, DateTime createEndTimeTmp, int tmpState, int shopId, bool isForbiddenWarn)
        {
            // Pages the goods list into tmpGoods and returns the marker 超1w when warning is on and
            // the total reaches 10000; otherwise it returns empty text.
            pddGoodsListGetRequest req1 = new pddGoodsListGetRequest();
            // A state of -1 leaves is_onsale unset, so goods of every sale state are listed.
            if (tmpState != -1)
            {
                req1.is_onsale = DataConvert.ToString(tmpState);
            }
            req1.page_size = 100;
            req1.page = 1;

            // The creation-time filter is sent only when both bounds are real dates;
            // DateTime.MinValue in either one means no time filter.
            if (createStartTimeTmp > DateTime.MinValue && createEndTimeTmp > DateTime.MinValue)
            {
                req1.created_at_from = createStartTimeTmp;
                req1.created_at_end = createEndTimeTmp;
            }

            pddGoodsListGetResponse resp1 = APIUtil.pddGoodsListGet(req1, shopId);
            // Paging stops on a null response, an error response, an empty page or IsClose, and
            // none of these is reported; the caller gets empty text.
            while (resp1 != null && resp1.Response != null && resp1.errorResponse == null)
            {
                // Checked before a page is queued, so on the first page the marker means nothing
                // from this window was added.
                if (isForbiddenWarn && resp1.Response.total_count >= 10000)
                {
                    return "超1w";
                }

                #region 判断是否进度条截断
                if (CommonData.IsClose)
                {
                    break;
                }
                #endregion
                #region 拿到的商品加入线程池
                if (resp1.Response.GoodsList == null || resp1.Response.GoodsList.Count <= 0)
                {
                    break;
                }
                foreach (var goods in resp1.Response.GoodsList)
                {
                    // tmpGoods is the shared list that the workers drain while this fetch runs.
                    // It is not created here, so it must be set up by the caller before this runs.
                    lock (_thisLock)
                    {
                        tmpGoods.Add(goods);
                    }
                    // The counter uses an atomic increment instead of _thisLock, so it and the
                    // list are updated in two separate steps.
                    Interlocked.Increment(ref hasCreateProducts);
                }

                // The same request object is reused, so the sale-state and time filters stay in
                // force for every page.
                req1.page++;
                resp1 = APIUtil.pddGoodsListGet(req1, shopId);
                #endregion
            }

            return "";
        }
        #endregion

        #region 计算总条数
        private int CountGoodsWithProgress(int saleState, int shopId, bool isByTime, DateTime startTime, DateTime endTime)
        {
            // Runs CountGoods through ExcuteUseProgessBar under the caption 获取商品总数量; the arguments
            // go into params in the order CountGoods reads them, and the returned object is
            // converted back to int.
            return DataConvert.ToInt(ExcuteUseProgessBar.Excute("获取商品总数量", false, new ExcuteDelegate(CountGoods), saleState, shopId, isByTime, startTime, endTime));
        }

        private object CountGoods(params Object[] param)
        {
            // Arguments are read by position: sale state, shop id, by-time flag, start, end. The
            // sale state is compared as text against -1.
            var saleState = DataConvert.ToString(param[0]);
            var shopId = DataConvert.ToInt(param[1]);
            var isByTime = DataConvert.ToBoolean(param[2]);
            int cnt = 0;
            pddGoodsListGetRequest req = new pddGoodsListGetRequest();
            req.page = 1;
            // Only total_count is used, so each request asks for a single item.
            req.page_size = 1;
            if (saleState != "-1")
            {
                req.is_onsale = saleState;
            }

            pddGoodsListGetResponse resp = null;
            if (isByTime)
            {
                var createStartTime = DataConvert.ToDateTime(param[3]);
                var createEndTime = DataConvert.ToDateTime(param[4]);
                DateTime start = DateTime.Now;
                while (true)
                {
                    #region 拆分时间查询
                    // Windows are at most 7*24-1 = 167 hours and are taken backwards from the end.
                    // Example: a 240-hour range queries the last 167 hours, then the remaining 73,
                    // then stops when the range is empty.
                    if ((createEndTime - createStartTime).TotalHours > 7 * 24 - 1)
                    {
                        start = createEndTime.AddHours(-(7 * 24 - 1));
                    }
                    else if ((createEndTime - createStartTime).TotalMinutes <= 0)
                    {
                        // Also reached on the first pass when the end is not after the start,
                        // giving a count of 0.
                        break;
                    }
                    else
                    {
                        start = createStartTime;
                    }

                    #endregion

                    #region 查询
                    req.created_at_from = start;
                    req.created_at_end = createEndTime;
                    resp = APIUtil.pddGoodsListGet(req, shopId);
                    // A failed window adds nothing, so the sum can come out low without any
                    // signal.
                    if (resp != null && resp.Response != null)
                    {
                        Interlocked.Add(ref cnt, resp.Response.total_count);
                    }
                    createEndTime = start;
                    #endregion
                }
            }
            else
            {
                // Without the time split, a single total_count is used as is; a failed call leaves
                // the count at 0.
                resp = APIUtil.pddGoodsListGet(req, shopId);
                if (resp != null && resp.Response != null)
                {
                    cnt = resp.Response.total_count;
                }
            }
            return cnt;
        }
        #endregion

        #region 批量体检商品
        /// <summary>
        /// 批量体检商品
        /// </summary>
        /// <param name="goodIds"></param>
        /// <returns></returns>
        public async Task BatchCheckGood(IList<int> goodIds)
        {
            // Loads every record by id, in order, on the calling thread, then hands the list to
            // goodsThreadMethod with CheckGood as the per-good worker.
            List<SpyhGood> goods = new List<SpyhGood>();
            foreach (int item in goodIds)
            {
                goods.Add(onlineGoodDao.GetSpyhGoodById(item));
            }
            await goodsThreadMethod(goods, "CheckGood", CheckGood);
        }

        private string CheckGood(SpyhGood goodsl)
        {
            // Stays empty when the good could be checked, even if problems were found; those go
            // into Check_result. The return value only reports goods that could not be checked.
            string msg = "";
            try
            {
                IList<string> checkMsg = new List<string>();
                // A category id of zero or less means detail was never loaded, so it is fetched
                // first; this also refreshes properties, images, SKUs, price range and pre-sale
                // data.
                if (goodsl.Catid <= 0)
                {
                    //获取商品详情
                    var detailResp = GoodsDetailGet(goodsl.GoodsId, goodsl.ShopId);
                    if (detailResp != null && detailResp.Response != null)
                    {
                        goodsl.Catid = CommonUtil.DataConvert.ToLong(detailResp.Response.cat_id);
                        goodsl.Propertis = JsonConvert.SerializeObject(detailResp.Response.goods_property_list);
                        goodsl.GoodsCode = detailResp.Response.outer_goods_id;
                        goodsl.DecsUrls = JsonConvert.SerializeObject(detailResp.Response.detail_gallery_list);
                        goodsl.LunboUrls = JsonConvert.SerializeObject(detailResp.Response.carousel_gallery_list);
                        goodsl.MainUrl = detailResp.Response.carousel_gallery_list[0];
                        goodsl.TemplateId = CommonUtil.DataConvert.ToLong(detailResp.Response.cost_template_id);
                        if (detailResp.Response.sku_list != null && detailResp.Response.sku_list.Count > 0)
                        {
                            goodsl.Skus = JsonConvert.SerializeObject(detailResp.Response.sku_list);
                            int min = (detailResp.Response.sku_list as List<PddGoodResponseSkus>).Min(a => DataConvert.ToInt(a.price));
                            int max = (detailResp.Response.sku_list as List<PddGoodResponseSkus>).Max(a => DataConvert.ToInt(a.price));
                            if (min == max)
                            {
                                var tmpMinPrice = CommonUtil.DataConvert.ToDecimal(min) / 100;
                                goodsl.MultiPrice = CommonUtil.DataConvert.ToString(tmpMinPrice);
                            }
                            else
                            {
                                var tmpMinPrice = CommonUtil.DataConvert.ToDecimal(min) / 100;
                                var tmpMaxPrice = CommonUtil.DataConvert.ToDecimal(max) / 100;
                                goodsl.MultiPrice = CommonUtil.DataConvert.ToString(tmpMinPrice) + "-" + CommonUtil.DataConvert.ToString(tmpMaxPrice);
                            }
                        }

                        //是否预售
                        goodsl.isPreSale = CommonUtil.DataConvert.ToInt(detailResp.Response.is_pre_sale);
                        //判断是否多规格预售 如果是 认为是预售
                        if (CommonUtil.DataConvert.ToInt(detailResp.Response.is_sku_pre_sale) == 1)
                        {
                            goodsl.isPreSale = (int)is_pre_saleEnum.开启预售;
                        }
                        goodsl.PreSaleStr = detailResp.Response.pre_sale_time;
                    }
                }

                if (goodsl.Catid > 0)
                {
                    //获取白底图
                    var matiralResp = APIUtil.PddGoodsMaterialQuery(new pddGoodsMaterialQueryRequest() { goods_id_list = "[" + goodsl.GoodsId + "]", type_list = "[1]" }, goodsl.ShopId);
                    // An empty material list counts as a missing white image only when the query
                    // answered without an error; a null or error response adds no message. A
                    // material that is not approved also counts as missing, and its status is
                    // stored either way.
                    if (matiralResp == null || matiralResp.material_list == null || matiralResp.material_list.Length == 0)
                    {
                        if (matiralResp != null && matiralResp.errorResponse == null)
                        {
                            checkMsg.Add("白底图缺失");
                        }
                    }
                    else
                    {
                        int status = DataConvert.ToInt(matiralResp.material_list[0].check_status);
                        if (status != (int)White_StatusEnum.审核通过)
                        {
                            checkMsg.Add("白底图缺失");
                        }
                        else
                        {
                            goodsl.WhiteUrl = matiralResp.material_list[0].content;
                        }
                        goodsl.White_Status = status;
                    }
                    var catResp = APIUtil.GetGoodsCatRule(new GetGoodsCatRuleRequest() { cat_id = CommonUtil.DataConvert.ToString(goodsl.Catid) }, goodsl.ShopId);
                    // The property check runs only when the category rule lists properties;
                    // otherwise the good passes this part.
                    if (catResp != null && catResp.Response != null && catResp.Response.GoodsPropertiesRule != null && catResp.Response.GoodsPropertiesRule.properties != null && catResp.Response.GoodsPropertiesRule.properties.Count > 0)
                    {
                        var properties = Newtonsoft.Json.JsonConvert.DeserializeObject<IList<PddGoodResponseProperty>>(goodsl.Propertis);
                        if (properties != null && properties.Count > 0)
                        {
                            // Find returns the first required rule property whose ref_pid is
                            // absent from the good's stored properties; one message is added
                            // however many are missing. A good with no stored properties gets a
                            // different message instead.
                            var isEx = catResp.Response.GoodsPropertiesRule.properties.ToList().Find(a =>
                            {
                                if (DataConvert.ToBoolean(a.required))
                                {
                                    var isAdd = properties.ToList().Find(b => b.ref_pid == a.ref_pid);
                                    if (isAdd == null)
                                    {
                                        return true;
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                                else
                                {
                                    return false;
                                }
                            });

                            if (isEx != null)
                            {
                                checkMsg.Add("部分必填属性缺失");
                            }
                        }
                        else
                        {
                            checkMsg.Add("属性缺失");
                        }
                    }
                }
                else
                {
                    // The category is still unknown after the detail attempt; the failure is
                    // returned, and the record is still saved below with an empty Check_result.
                    msg = goodsl.GoodsId + "：体检失败";
                }
                // Messages are joined with semicolons, so a missing white image plus missing
                // properties gives two entries; an empty list clears any earlier result.
                goodsl.Check_result = checkMsg.Count > 0 ? string.Join(";", checkMsg) : "";
                onlineGoodDao.SaveOnlineGood(goodsl);
            }
            catch (Exception ex)
            {
                // Exceptions are logged and turned into a per-good message, so CheckGood itself
                // does not throw.
                CommonUtil.Log.WriteLog("检测商品失败，", ex);
                msg = goodsl.GoodsId + "：异常错误";
            }
            return msg;
        }

        private Dictionary<int, GetGoodsCatRuleResponse> catDic = new Dictionary<int, GetGoodsCatRuleResponse>();
        #endregion
        /// <summary>
        /// 一键优化商品属性：商品缺少的单选、多选属性按类目规则补全为第一个属性值，品牌不补全
        /// </summary>
        /// <param name="goods"></param>
        /// <returns>失败商品及原因，全部成功时为空</returns>
        public string BatchSetPropertis(IList<SpyhGood> goods)
        {
            // Goods are handled one after another on the calling thread. Each failure adds a line
            // of the form goodsId：reason, and the lines are joined with CRLF.
            List<string> errors = new List<string>();
            foreach (var good in goods)
            {
                string errorInfo = "";
                try
                {
                    // The live detail, not the stored Propertis, is the base, so the update keeps
                    // whatever properties the good currently has online.
                    var goodDetail = GoodsDetailGet(good.GoodsId, good.ShopId);
                    if (goodDetail != null && goodDetail.Response != null)
                    {
                        var ruleresp = APIUtil.GetGoodsCatRule(new GetGoodsCatRuleRequest { cat_id = goodDetail.Response.cat_id }, good.ShopId);
                        if (ruleresp != null && ruleresp.Response != null && ruleresp.Response.GoodsPropertiesRule != null && ruleresp.Response.GoodsPropertiesRule.properties != null)
                        {
                            var propertyList = goodDetail.Response.goods_property_list ?? new List<PddGoodResponseProperty>();
                            // Single- and multi-choice properties are those with a value list.
                            var missing = ruleresp.Response.GoodsPropertiesRule.properties.Where(p => p.name != "品牌" && p.values != null && p.values.Count > 0 && !propertyList.Any(g => g.ref_pid == p.ref_pid)).ToList();
                            // When nothing is missing, no update is sent and the good counts as a
                            // success. Example: a good lacking a brand property, a color with
                            // listed values and a property without values gets only the color
                            // added.
                            if (missing.Count > 0)
                            {
                                foreach (var property in missing)
                                {
                                    // The first value in the rule's list is always chosen; the
                                    // filter above guarantees that list is non-empty.
                                    propertyList.Add(new PddGoodResponseProperty { ref_pid = property.ref_pid, vid = property.values[0].vid, vvalue = property.values[0].value });
                                }
                                pddGoodsInformationUpdateRequest updateRequest = new pddGoodsInformationUpdateRequest();
                                updateRequest.goods_id = good.GoodsId;
                                // The full list, old entries plus additions, is sent. The keys
                                // vvalue and punit are renamed to value and value_unit by plain
                                // text replacement over the whole JSON.
                                updateRequest.goods_properties = JsonConvert.SerializeObject(propertyList).Replace("vvalue", "value").Replace("punit", "value_unit");
                                updateRequest.sync_goods_operate = "1";
                                var updateResp = APIUtil.pddGoodsInformationUpdate(updateRequest, good.ShopId);
                                // Success is judged by a non-empty goods_commit_id; otherwise the
                                // API error message is used when there is one.
                                if (updateResp == null || updateResp.goods_update_response == null || string.IsNullOrEmpty(updateResp.goods_update_response.goods_commit_id))
                                {
                                    errorInfo = updateResp != null && updateResp.errorResponse != null ? updateResp.errorResponse.error_msg : "修改商品属性失败";
                                }
                            }
                        }
                        else
                        {
                            errorInfo = "属性规则信息获取失败";
                        }
                    }
                    else
                    {
                        errorInfo = "商品详情获取失败";
                    }
                }
                catch (Exception ex)
                {
                    CommonUtil.Log.WriteLog("优化商品属性失败，", ex);
                    errorInfo = "软件异常";
                }
                if (!string.IsNullOrEmpty(errorInfo))
                {
                    errors.Add(good.GoodsId + "：" + errorInfo);
                }
            }
            return string.Join("\r\n", errors);
        }

        #region 批量上传轮播图
        /// <summary>
        /// 批量上传轮播图 
        /// </summary>
        /// <param name="goods"></param>
        public async Task BatchSetLunBoImg(IList<SpyhGood> goods)
        {
            // Hands every good to goodsThreadMethod with UpdateLunBo as the per-good worker.
            await goodsThreadMethod(goods, "UpdateLunBo", UpdateLunBo);
        }

        #region 检验并且上传轮播图
        private string UpdateLunBo(SpyhGood goods)
        {
            // Stays empty on success; otherwise it holds the API error message or a fixed failure
            // text.
            string errorMsg = "";
            try
            {
                var goodResp = GoodsDetailGet(goods.GoodsId, goods.ShopId);
                if (goodResp != null && goodResp.Response != null)
                {
                    var originValues = goodResp.Response.carousel_gallery_list;
                    // sxkValues starts as a copy, so appending to it leaves originValues
                    // unchanged.
                    var sxkValues = originValues.Select(a => a).ToList();

                    // Pads the list to ten by cycling the original images: a, b, c become a, b, c,
                    // a, b, c, a, b, c, a. Lists of ten or more are sent unchanged, and an empty
                    // list skips padding, so this loop cannot spin forever.
                    while (sxkValues.Count < 10 && originValues.Length > 0)
                    {
                        foreach (var item in originValues)
                        {
                            if (sxkValues.Count >= 10)
                            {
                                break;
                            }
                            sxkValues.Add(item);
                        }
                    }

                    pddGoodsInformationUpdateRequest req = new pddGoodsInformationUpdateRequest();
                    req.goods_id = goods.GoodsId;
                    req.carousel_gallery = JsonConvert.SerializeObject(sxkValues);
                    req.sync_goods_operate = "1";

                    var resp = APIUtil.pddGoodsInformationUpdate(req, goods.ShopId);
                    // On success the stored LunboUrls takes the padded list; on failure the stored
                    // list stays as it was.
                    if (resp != null && resp.goods_update_response != null && !string.IsNullOrEmpty(resp.goods_update_response.goods_commit_id))
                    {
                        goods.LunboUrls = JsonConvert.SerializeObject(sxkValues);
                        onlineGoodDao.SaveOnlineGood(goods);
                    }
                    else
                    {
                        if (resp != null && resp.errorResponse != null)
                        {
                            errorMsg = resp.errorResponse.error_msg;
                        }
                        else
                        {
                            errorMsg = "补全轮播图失败"; ;
                        }
                    }
                }
                else
                {
                    if (goodResp != null && goodResp.errorResponse != null)
                    {
                        errorMsg = goodResp.errorResponse.error_msg;
                    }
                    else
                    {
                        errorMsg = "补全轮播图失败";
                    }
                }

                // Runs on every path that did not throw, so the record is saved even after a
                // failed update, and saved twice after a success.
                onlineGoodDao.SaveOnlineGood(goods);
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog("补全轮播图失败，", ex);
                errorMsg = "软件异常错误";
            }

            return errorMsg;
        }
        #endregion
        #endregion
    }
}
