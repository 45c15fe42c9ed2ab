/*
 * Copies goods from one source shop into one or more target shops. MoveItem runs three background
 * tasks and polls them from the UI thread: GetShopGoodsList pages source goods into m_dataList,
 * MoveProduct drains that queue in batches and calls MoveProductNew for each good, and
 * SavePddToPddData writes the ItemMove records that HandleError queues in movedList. The queues
 * are shared under lockerDataList and moveLocker, and the per-shop counters under countLocker. The
 * flags isGetGoodsDataEnd and isMoveDone tell the consumers when their producer has finished. The
 * remaining public methods are thin wrappers over the DAO and shop service for querying, deleting
 * and presetting data.
 */
using CommonUtil;
using HtmlAgilityPack;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PDDSDK;
using PDDSDK.Request;
using PDDSDK.Request.Eldania;
using PDDSDK.Request.vas;
using PDDSDK.Response;
using PDDSDK.Response.Eldania;
using PDDSDK.Response.vas;
using garnoro.common;
using garnoro.dao;
using garnoro.entity;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;

namespace garnoro.service
{
    /// <summary>
    /// 拼多多迁拼多多
    /// </summary>
    public class PDDToPDDServiceNewSH
    {
        /// <summary>
        /// 店铺迁移日志表
        /// </summary>
        private PddToPddDao m_dao = null;

        /// <summary>
        /// 店铺表
        /// </summary>
        private ShopService m_shopService = null;
        /// <summary>
        /// 商品检查表
        /// </summary>
        private CheckItemService m_checkItemService = null;

        /// <summary>
        /// 店铺信息缓存
        /// </summary>
        private Dictionary<int, Shop> m_shopDataList;
        /// <summary>
        /// 新店铺对应的终止原因，msg不为空表示已达上限
        /// </summary>
        private Dictionary<int, string> m_move_ToShopIdAndErrorMsg;
        /// <summary>
        /// 一共处理商品条数
        /// </summary>
        private int m_itemTotalCount;
        /// <summary>
        /// 已处理商品条数
        /// </summary>
        private int m_ProcessingencyIndex;
        /// <summary>
        /// The task being run: source shop, a map from target shop to freight template, per-shop
        /// stock rules and category options. It is set at the start of MoveItem and read by every
        /// worker thread, so it must not be replaced while a run is active.
        /// </summary>
        private PDDToPDDTaskEntity m_PDDToPDDTaskEntity;
        /// <summary>
        /// 已获取商品数量
        /// </summary>
        private int m_PageCurrentCount;
        /// <summary>
        /// Queue of source goods waiting to be moved. GetGoodsList appends to it, or MoveItem
        /// copies in the caller's list, and MoveProduct takes up to 200 at a time. Every add and
        /// remove happens under lockerDataList, because the fetch and move tasks run at the same
        /// time.
        /// </summary>
        private List<SpyhGood> m_dataList;
        /// <summary>
        /// Becomes true once no more goods will arrive: either in GetShopGoodsList's finally or at
        /// once when the caller passes its own list. MoveProduct only ends when this is true and
        /// the queue is empty.
        /// </summary>
        private bool isGetGoodsDataEnd;
        /// <summary>
        /// Becomes true when MoveProduct ends, and MoveItem sets it again after the mover task
        /// completes. SavePddToPddData needs it before it will flush a batch smaller than 100 or
        /// exit.
        /// </summary>
        private bool isMoveDone;
        /// <summary>
        /// Result records waiting to be written to the database. HandleError adds under moveLocker,
        /// and SavePddToPddData removes them in batches under the same lock.
        /// </summary>
        private List<ItemMove> movedList;
        /// <summary>
        /// Read from the ItemMove/NotSaveSucLog setting. When true, successful records are not
        /// queued for saving; failure records are queued regardless.
        /// </summary>
        private bool dontSaveData;
        /// <summary>
        /// Property presets keyed by category id, loaded from the DAO at the start of MoveProduct.
        /// It is concurrent because the parallel workers in MoveProductNew read it.
        /// </summary>
        private ConcurrentDictionary<int, ItemMovePropertyPreset> m_move_PropertyPreDic;
        /// <summary>
        /// Category rule responses keyed by category id, fetched the first time a worker needs a
        /// rule. TryAdd keeps whichever response was stored first when two workers fetch the same
        /// id at once.
        /// </summary>
        private ConcurrentDictionary<int, GetGoodsCatRuleResponse> m_move_CatRuleCacheDic;
        /// <summary>
        /// Property name-to-value pairs parsed from the PreSet/ItemMovePreSetProperty setting.
        /// MoveProductNew forces these onto each uploaded good when the category rule has a
        /// property with that name.
        /// </summary>
        private Dictionary<string, string> m_add_property_dic;
        /// <summary>
        /// Settings that drive the filters and rewrites in MoveProductNew. They are loaded once per
        /// run in MoveProduct, before any good is processed.
        /// </summary>
        private PddToPddSetting m_PddToPddSetting;
        /// <summary>
        /// Title replacement pairs parsed from ReplaceKeyWords, applied in key order to every new
        /// title.
        /// </summary>
        private Dictionary<string, string> m_Notcpy_blackwords_dic;
        /// <summary>
        /// Spec name replacement pairs parsed from SpecReplaceKeyWords, applied when spec names are
        /// rewritten.
        /// </summary>
        private Dictionary<string, string> m_custom_specReplace_dic;
        /// <summary>
        /// Words that exclude a good when its source title contains any of them. The list is only
        /// rebuilt when PassKeywords is non-empty, so a later run on the same instance with no
        /// keywords keeps the earlier list.
        /// </summary>
        private List<string> m_blackWords;
        /// <summary>
        /// Maximum parallel goods per batch in MoveProduct, worked out in MoveItem from
        /// configuration and CPU count.
        /// </summary>
        private int m_threadCount;
        /// <summary>
        /// 当前ip被限制
        /// </summary>
        private bool isIpLimited;
        /// <summary>
        /// Trial mode from the task. It forces one thread, lets an IP limit stop fetching, and adds
        /// a note to the summary.
        /// </summary>
        private bool isAllTest;
        /// <summary>
        /// When true, each successful upload is followed by a down-goods request for the new good.
        /// </summary>
        private bool isOffsale;
        /// <summary>
        /// Total count and page count from the last GetItemsByConditionInThread call. They are kept
        /// in fields because that method runs through a delegate that can only return the list.
        /// </summary>
        private int m_TotalCountByGetItemsByCondition;
        private int m_TotalPageCountGetItemsByCondition;
        /// <summary>
        /// Success and failure counters per target shop. MoveItem seeds them with 0 for every
        /// target so that the ++ in HandleError finds the key. They are changed only under
        /// countLocker.
        /// </summary>
        private Dictionary<int, int> m_move_ToShopIdAndSucCount = new Dictionary<int, int>();
        private Dictionary<int, int> m_move_ToShopIdAndErrCount = new Dictionary<int, int>();
        private EldaniaProgressBar progressBar = new EldaniaProgressBar();
        /// <summary>
        /// lockerDataList guards m_dataList and moveLocker guards movedList. countLocker and
        /// errorMsgLocker are static, so all instances of this class share them.
        /// </summary>
        private readonly object lockerDataList = new object();
        private readonly object moveLocker = new object();
        private static object countLocker = new object();
        private static object errorMsgLocker = new object();

        /// <summary>
        /// Created on first access. The setter lets a different DAO be supplied before use.
        /// </summary>
        private PddToPddDao ModelDao
        {
            get
            {
                if (m_dao == null)
                {
                    m_dao = new PddToPddDao();
                }
                return m_dao;
            }
            set
            {
                m_dao = value;
            }
        }
        /// <summary>
        /// 店铺服务
        /// </summary>
        private ShopService Service
        {
            get
            {
                if (m_shopService == null)
                {
                    m_shopService = new ShopService();
                }
                return m_shopService;
            }
            set
            {
                m_shopService = value;
            }
        }
        /// <summary>
        /// 商品检查服务
        /// </summary>
        private CheckItemService CheckService
        {
            get
            {
                if (m_checkItemService == null)
                {
                    m_checkItemService = new CheckItemService();
                }
                return m_checkItemService;
            }
            set
            {
                m_checkItemService = value;
            }
        }

        /// <summary>
        /// 迁移商品
        /// </summary>
        /// <param name="form"></param>
        /// <returns></returns>
        public async Task<string> MoveItem(int totalCount, int oldShopId, IList<SpyhGood> goodsidsList, PDDToPDDTaskEntity pDDToPDDTaskEntity, Form form = null)
        {
            // Every per-run field is reset here, so a run starts from an empty queue, fresh caches
            // and zero progress. Instance fields carry the state, so two overlapping runs on one
            // instance would share them.
            isAllTest = pDDToPDDTaskEntity.IsAllTest;
            // Clears the global stop flag that all three loops check, so a run can start again
            // after an earlier one was closed.
            CommonData.IsClose = false;
            m_dataList = new List<SpyhGood>();
            m_PageCurrentCount = 0;//已获取商品数量
            m_PDDToPDDTaskEntity = pDDToPDDTaskEntity;
            m_itemTotalCount = totalCount;//一共处理商品条数
            m_move_ToShopIdAndErrorMsg = new Dictionary<int, string>();//msg不为空表示已达上限
            m_shopDataList = new Dictionary<int, Shop>();
            isOffsale = pDDToPDDTaskEntity.isOffsale;

            // Seeds both counters with 0 for each target shop and collects the ids for the shop
            // lookup below.
            IList<int> shopIdList = new List<int>();
            foreach (int new_shopId in m_PDDToPDDTaskEntity.ToShopIdAndTemplateID.Keys)
            {
                m_move_ToShopIdAndErrCount[new_shopId] = 0;
                m_move_ToShopIdAndSucCount[new_shopId] = 0;
                shopIdList.Add(new_shopId);
            }

            //检查店铺商品数量
            DetectShopGoodCount(shopIdList);
            progressBar.InitProgressBarView(m_itemTotalCount);
            m_ProcessingencyIndex = 0;
            movedList = new List<ItemMove>();//初始化迁移完成的商品
            isGetGoodsDataEnd = false;
            isMoveDone = false;
            // Read once per run; HandleError then consults it for every success.
            dontSaveData = CommonUtil.DataConvert.ToBoolean(ConfigUtil.GetUserConfig("ItemMove", "NotSaveSucLog"));

            Shop oldShop = null;
            // The cache is checked with oldShopId but the fallback lookup uses the task's
            // FromShopId, so the caller is expected to pass the same shop in both. The source shop
            // is only cached if DetectShopGoodCount found it among the targets.
            if (m_shopDataList.ContainsKey(oldShopId))
            {
                oldShop = m_shopDataList[oldShopId];
            }
            else
            {
                oldShop = Service.GetShopById(m_PDDToPDDTaskEntity.FromShopId);
                if (oldShop != null)
                {
                    m_shopDataList[m_PDDToPDDTaskEntity.FromShopId] = oldShop;
                }
            }
            // Without the source shop nothing can be fetched or uploaded, so the run stops before
            // any task starts and the counters stay at zero.
            if (oldShop == null)
            {
                return "获取老店铺信息出错，迁移终止";
            }

            //获取迁移线程数
            int cpuCount = Environment.ProcessorCount;
            //获取key threadCount 的value,为0代表按CPU数
            m_threadCount = CommonUtil.DataConvert.ToInt(ConfigUtil.GetUserConfig("PddToPdd", "ThreadCount"));
            if (m_threadCount == 0)
            {
                m_threadCount = cpuCount;
                if (m_threadCount < 5)
                {
                    m_threadCount = 5;
                }
            }
            // Trial mode runs one good at a time; a count of 1 still takes the Parallel.ForEach
            // path in MoveProduct, with a degree of 1.
            if (isAllTest)
                m_threadCount = 1;

            Task task1 = null;
            // With no list from the caller, the source shop is paged in the background. Otherwise
            // the given list becomes the whole queue and the fetch is marked finished, so the
            // mover can stop once it has drained it.
            if (goodsidsList == null)
            {
                task1 = Task.Run(async () =>
                {
                    await GetShopGoodsList(oldShopId, pDDToPDDTaskEntity.IsOnsale);
                });
            }
            else
            {
                m_dataList = goodsidsList.ToList();
                isGetGoodsDataEnd = true;
            }

            // The mover and saver start at the same time as the fetcher. Each polls its queue
            // every 10 ms until its producer's flag says nothing more will come.
            Task task2 = Task.Run(async () =>
            {
                await MoveProduct(oldShopId, oldShop);
            });
            Task task3 = Task.Run(async () =>
            {
                await SavePddToPddData();
            });

            // Waits on the UI thread; Application.DoEvents keeps the form responsive while the
            // tasks run. The waits go in pipeline order: fetch, then move, then save.
            while (task1 != null && !task1.IsCompleted)
            {
                Application.DoEvents();
                await Task.Delay(100);
            }

            while (!task2.IsCompleted)
            {
                Application.DoEvents();
                await Task.Delay(100);
            }
            // A mover that faulted before its own finally still ends the saver's wait.
            isMoveDone = true;

            // The saver only flushes its last partial batch after isMoveDone, so this wait ends
            // once all queued records are written or the run is closed.
            while (!task3.IsCompleted)
            {
                Application.DoEvents();
                await Task.Delay(100);
            }

            progressBar.CloseProgressBar();
            // The headline figure is the total the caller passed in, not the number of goods
            // actually processed; the per-shop lines carry the real counts.
            string ret = "总迁移了" + m_itemTotalCount + "个商品，其中\r\n\r\n";
            foreach (int new_shopId in m_PDDToPDDTaskEntity.ToShopIdAndTemplateID.Keys)
            {
                // DetectShopGoodCount fills the cache, so a target whose lookup returned null has no
                // entry and is listed without its name.
                ret += (m_shopDataList.ContainsKey(new_shopId) ? m_shopDataList[new_shopId].ShopName : "") + "迁移成功" + m_move_ToShopIdAndSucCount[new_shopId] + "个，失败" + m_move_ToShopIdAndErrCount[new_shopId] + "个\r\n\r\n";
            }
            if (isAllTest)
            {
                ret += "非付费版本仅可试用迁移5个商品";
            }
            // The full summary is logged and also returned to the caller for display.
            CommonUtil.Log.WriteLog("迁移结果：" + ret);
            return ret;
        }


        /// <summary>
        /// 获取店铺商品列表，数量超过1万时按时间段分批获取
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="isonsale"></param>
        private async Task GetShopGoodsList(int shopId, bool isonsale)
        {
            // Times the whole fetch; the elapsed minutes are logged in finally.
            var sw = Stopwatch.StartNew();
            // Days back to search when the shop has 10000 or more goods. A negative setting
            // becomes 365. A setting of 0 makes the lower bound later than the first window's end,
            // so the weekly loop never runs.
            int sxkDate = CommonUtil.DataConvert.ToInt(CommonUtil.AppConfig.GetConfigInTime("AppConfig", "Basic", "SXKDate"));
            sxkDate = sxkDate >= 0 ? sxkDate : 365;
            try
            {
                //先统计一下当前要迁移的商品有多少
                pddGoodsListGetRequest goodsCountRequest = new pddGoodsListGetRequest();
                if (isonsale)
                {
                    goodsCountRequest.is_onsale = "1";
                }
                else
                {
                    goodsCountRequest.is_onsale = "0";
                }
                goodsCountRequest.page_size = 1;
                goodsCountRequest.page = 1;
                var goodsCountResponse = APIUtil.pddGoodsListGet(goodsCountRequest, shopId);
                if (goodsCountResponse != null && goodsCountResponse.errorResponse == null && goodsCountResponse.Response != null)
                {
                    //先判断数量是否大于10000，大于则查一周以前的，以此类推
                    string err = "";
                    // Under 10000 matches, a single run with no time window pages through
                    // everything.
                    if (goodsCountResponse.Response.total_count < 10000)
                    {
                        err = await GetGoodsList(DateTime.MinValue, DateTime.MinValue, shopId, isonsale);
                    }
                    else
                    {
                        // At 10000 or more, the shop is walked backwards in 7-day windows by
                        // creation time, starting from now, until the window end passes the lower
                        // bound.
                        DateTime endTime = DateTime.Now;
                        DateTime StartTime = endTime.AddDays(-7);

                        DateTime firstDate = DateTime.Now.AddDays(-sxkDate);
                        while (endTime > firstDate)
                        {
                            // Stops when the fetched count reaches m_surplusStock or the caller's
                            // total, when the run is closed, or when trial mode hits an IP limit.
                            if (m_PageCurrentCount >= m_surplusStock || CommonData.IsClose || isAllTest && isIpLimited || m_PageCurrentCount >= m_itemTotalCount)
                                break;

                            err = await GetGoodsList(StartTime, endTime, shopId, isonsale);

                            // A window that still matches 10000+ goods is split from its end. For
                            // a 7-day window, it first tries the last 3.5 days; if that still
                            // overflows it tries the last 1.75 days. Once a piece succeeds, the
                            // next piece of the same width just before it is tried, and this
                            // continues until a piece would start before the window.
                            if (err.Contains("超1w"))
                            {
                                TimeSpan timeSpan = endTime - StartTime;
                                double intervalDay = timeSpan.TotalDays / 2;

                                DateTime oldStart = endTime.AddDays(-intervalDay);
                                DateTime oldEnd = endTime;

                                while (oldStart >= StartTime)
                                {
                                    err = await GetGoodsList(oldStart, oldEnd, shopId, isonsale);
                                    if (err.Contains("超1w"))
                                    {
                                        timeSpan = oldEnd - oldStart;
                                        intervalDay = timeSpan.TotalDays / 2;
                                        oldStart = oldEnd.AddDays(-intervalDay);
                                    }
                                    else
                                    {
                                        oldEnd = oldStart;
                                        oldStart = oldEnd.AddDays(-intervalDay);
                                    }

                                    Application.DoEvents();
                                    await Task.Delay(10);
                                }
                            }
                            // Steps the outer window back one week, whatever happened inside it.
                            endTime = StartTime;
                            StartTime = StartTime.AddDays(-7);

                            // GetGoodsList only returns "" or the overflow marker, so this break
                            // fires when the last call in the window still reported more than
                            // 10000 goods.
                            if (!string.IsNullOrEmpty(err))
                            {
                                CommonUtil.Log.WriteLog("获取总量错误" + err);
                                break;
                            }

                            Application.DoEvents();
                            await Task.Delay(10);
                        }

                        // Logged when the whole search range was walked but fewer goods were found
                        // than the caller expected, which suggests older goods lie beyond the
                        // range.
                        if (endTime <= firstDate && m_PageCurrentCount < m_itemTotalCount)
                            CommonUtil.Log.WriteLog(string.Format("店铺商品包含{0}天前的商品", sxkDate));
                    }
                }
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog("获取列表出错，" + ex);
            }
            finally
            {
                sw.Stop();
                CommonUtil.Log.WriteLog("当前商品总数量：" + m_itemTotalCount + "，获取数量：" + m_PageCurrentCount + ",总耗时：" + CommonUtil.DataConvert.ToDecimal(sw.Elapsed.TotalMinutes, 2) + " 分钟");
                // Set in finally so that MoveProduct can finish even if the fetch threw.
                isGetGoodsDataEnd = true;
            }
        }


        /// <summary>
        /// Pages the source shop 100 goods at a time, optionally filtered by creation time, and
        /// appends each good to the shared queue. It returns "超1w" as soon as a page reports 10000
        /// or more matches, so the caller can narrow the window. Every other outcome, including an
        /// API error, returns "", and an error is only logged.
        /// </summary>
        private async Task<string> GetGoodsList(DateTime startTime, DateTime endTime, int shopId, bool isonsale)
        {
            pddGoodsListGetRequest pddGoodsListGetRequest = new pddGoodsListGetRequest();
            if (isonsale)
            {
                pddGoodsListGetRequest.is_onsale = "1";
            }
            else
            {
                pddGoodsListGetRequest.is_onsale = "0";
            }
            pddGoodsListGetRequest.page_size = 100;
            pddGoodsListGetRequest.page = 1;
            // DateTime.MinValue for either bound means no time filter.
            if (startTime > DateTime.MinValue && endTime > DateTime.MinValue)
            {
                pddGoodsListGetRequest.created_at_from = startTime;
                pddGoodsListGetRequest.created_at_end = endTime;
            }
            var pddGoodsListGetResponse = APIUtil.pddGoodsListGet(pddGoodsListGetRequest, shopId);

            // Keeps paging while responses are non-null and free of errors; a null or error
            // response ends the loop.
            while ((pddGoodsListGetResponse != null && pddGoodsListGetResponse.Response != null && pddGoodsListGetResponse.errorResponse == null))
            {
                // Checked on every page, so an overflow found on page 1 returns before any good
                // from this window is queued.
                if (pddGoodsListGetResponse.Response.total_count >= 10000) return "超1w";
                // Also stops on an empty page, which is how normal paging ends.
                if (m_PageCurrentCount >= m_surplusStock || CommonData.IsClose || (isAllTest && isIpLimited) || (pddGoodsListGetResponse.Response.GoodsList == null || pddGoodsListGetResponse.Response.GoodsList.Count <= 0))
                    break;

                foreach (var item in pddGoodsListGetResponse.Response.GoodsList)
                {
                    SpyhGood spyhGoodsListResponse = new SpyhGood();
                    spyhGoodsListResponse.GoodsId = item.goods_id;
                    spyhGoodsListResponse.GoodsName = item.goods_name;

                    // The queue lock is needed because MoveProduct removes items from the same
                    // list at the same time.
                    lock (lockerDataList)
                    {
                        m_dataList.Add(spyhGoodsListResponse);
                    }
                    // Interlocked, because the stop checks in this method and in GetShopGoodsList
                    // read the count while goods are added.
                    Interlocked.Increment(ref m_PageCurrentCount);
                }

                pddGoodsListGetRequest.page++;
                pddGoodsListGetResponse = APIUtil.pddGoodsListGet(pddGoodsListGetRequest, shopId);

                Application.DoEvents();
                await Task.Delay(10);
            }

            // A failed page is logged but still ends with "", so the caller does not stop its walk
            // because of it.
            if ((pddGoodsListGetResponse != null && pddGoodsListGetResponse.errorResponse != null))
                CommonUtil.Log.WriteLog("获取商品列表数据出错，" + pddGoodsListGetResponse.errorResponse.error_msg);

            return "";
        }

        /// <summary>
        /// 获取店铺商品总数
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="isonsale"></param>
        /// <returns></returns>
        public int GetShopGoodCount(int shopId, bool isonsale)
        {
            // Asks for one good only to read total_count. It returns 0 both for an empty shop and
            // for a failed call.
            pddGoodsListGetRequest request = new pddGoodsListGetRequest();
            if (isonsale)
            {
                request.is_onsale = "1";
            }
            else
            {
                request.is_onsale = "0";
            }
            request.page_size = 1;
            request.page = 1;
            var response = APIUtil.pddGoodsListGet(request, shopId);
            if (response != null && response.errorResponse == null && response.Response != null)
            {
                return response.Response.total_count;
            }
            return 0;
        }

        /// <summary>
        /// 迁移商品
        /// </summary>
        /// <param name="oldShopId"></param>
        /// <param name="oldShop"></param>
        private async Task MoveProduct(int oldShopId, Shop oldShop)
        {
            //构建缓存json
            m_move_PropertyPreDic = new ConcurrentDictionary<int, ItemMovePropertyPreset>();
            m_move_CatRuleCacheDic = new ConcurrentDictionary<int, GetGoodsCatRuleResponse>();
            m_add_property_dic = new Dictionary<string, string>();
            m_Notcpy_blackwords_dic = new Dictionary<string, string>();
            m_custom_specReplace_dic = new Dictionary<string, string>();
            m_PddToPddSetting = GetPddToPddSettingUtil.GetPddToPddSetting();

            // Format "key=value;key=value". For example "旧=新;x=" gives {旧:新, x:""}. Items without
            // exactly one '=' or with an empty key are ignored, and the first occurrence of a key
            // wins.
            if (m_PddToPddSetting != null && !string.IsNullOrEmpty(m_PddToPddSetting.ReplaceKeyWords))
            {
                string[] replaceKeyWordsList = m_PddToPddSetting.ReplaceKeyWords.Split(';');
                foreach (var item in replaceKeyWordsList)
                {
                    if (item.Split('=').Length == 2)
                    {
                        string key = item.Split('=')[0];
                        string value = item.Split('=')[1];
                        if (!string.IsNullOrEmpty(key) && !m_Notcpy_blackwords_dic.ContainsKey(key))
                        {
                            m_Notcpy_blackwords_dic.Add(key, value);
                        }
                    }
                }
            }
            // Same format and rules as the title pairs, but these apply to spec names.
            if (m_PddToPddSetting != null && !string.IsNullOrEmpty(m_PddToPddSetting.SpecReplaceKeyWords))
            {
                string[] replaceKeyWordsList = m_PddToPddSetting.SpecReplaceKeyWords.Split(';');
                foreach (var item in replaceKeyWordsList)
                {
                    if (item.Split('=').Length == 2)
                    {
                        string key = item.Split('=')[0];
                        string value = item.Split('=')[1];
                        if (!string.IsNullOrEmpty(key) && !m_custom_specReplace_dic.ContainsKey(key))
                        {
                            m_custom_specReplace_dic.Add(key, value);
                        }
                    }
                }
            }
            // Semicolon-separated words; empty pieces from a trailing or doubled ';' are dropped.
            if (m_PddToPddSetting != null && !string.IsNullOrEmpty(m_PddToPddSetting.PassKeywords))
            {
                m_blackWords = new List<string>();
                foreach (string keys in m_PddToPddSetting.PassKeywords.Split(';'))
                {
                    if (!string.IsNullOrEmpty(keys))
                    {
                        m_blackWords.Add(keys);
                    }
                }

            }
            // The full-width '；' is used as the separator if it occurs anywhere in the setting,
            // otherwise ';'. Each item is split at its first full-width colon if it has one,
            // otherwise at its first ASCII colon. For example "材质：棉;产地:中国" has no '；', so it
            // splits on ';' into 材质→棉 and 产地→中国.
            string itemMovePreSetProperty_input = ConfigUtil.GetUserConfig("PreSet", "ItemMovePreSetProperty");
            if (!string.IsNullOrEmpty(itemMovePreSetProperty_input))
            {
                IList<string> itemMovePreSetPropertyList = new List<string>();
                if (itemMovePreSetProperty_input.Contains("；"))
                {
                    itemMovePreSetPropertyList = itemMovePreSetProperty_input.Split('；').ToList();
                }
                else
                {
                    itemMovePreSetPropertyList = itemMovePreSetProperty_input.Split(';').ToList();
                }
                if (itemMovePreSetPropertyList != null && itemMovePreSetPropertyList.Count > 0)
                {
                    foreach (var item in itemMovePreSetPropertyList)
                    {
                        // The colon must come after at least one character, so an item like ":棉"
                        // is skipped. Items with an empty value are skipped too, and a repeated
                        // key keeps the last value.
                        if (item.IndexOf(':') > 0 || item.IndexOf('：') > 0)
                        {
                            string key = string.Empty;
                            string value = string.Empty;
                            if (item.Contains("："))
                            {
                                key = item.Substring(0, item.IndexOf('：'));
                                value = item.Substring(item.IndexOf('：') + 1, item.Length - item.IndexOf('：') - 1);
                            }
                            else
                            {
                                key = item.Substring(0, item.IndexOf(':'));
                                value = item.Substring(item.IndexOf(':') + 1, item.Length - item.IndexOf(':') - 1);
                            }
                            if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
                            {
                                if (m_add_property_dic.ContainsKey(key))
                                {
                                    m_add_property_dic[key] = value;
                                }
                                else
                                {
                                    m_add_property_dic.Add(key, value);
                                }
                            }
                        }
                    }
                }
            }
            // Presets are keyed by category; if the DAO returns two presets for one category, the
            // first one is kept.
            var cacheItemMovePropertyPresetList = ModelDao.GetAllItemMovePropertyPreset();
            if (cacheItemMovePropertyPresetList != null)
            {
                foreach (var item in cacheItemMovePropertyPresetList)
                {
                    if (!m_move_PropertyPreDic.ContainsKey(item.catid))
                    {
                        m_move_PropertyPreDic.TryAdd(item.catid, item);
                    }
                }
            }
            var MoveProductSw = Stopwatch.StartNew();

            try
            {
                while (true)
                {
                    var goodsidsList = new List<SpyhGood>();
                    // Parsed as (fetch finished and queue empty) or closed. A close therefore
                    // leaves any queued goods unprocessed, and the log reports how many remained.
                    if (isGetGoodsDataEnd && m_dataList.Count <= 0 || CommonData.IsClose)
                    {
                        CommonUtil.Log.WriteLog("剩余迁移数量：" + m_dataList.Count + "，关闭原因：" + (CommonData.IsClose ? "软件关闭" : "迁移完成"));
                        break;
                    }
                    lock (lockerDataList)
                    {
                        if (m_dataList != null && m_dataList.Count > 0)
                        {
                            // When the OutOfOrder setting is on, the remaining queue is shuffled
                            // before each batch is taken. The setting is read again for every
                            // batch.
                            if (CommonUtil.DataConvert.ToBoolean(CommonUtil.DataConvert.ToBoolean(ConfigUtil.GetUserConfig("ItemMove", "OutOfOrder"))))
                            {
                                m_dataList.Shuffle();
                            }

                            // Takes up to 200 goods from the front and removes them from the queue
                            // under the lock. For example, 450 queued goods give batches of 200,
                            // 200 and 50.
                            if (m_dataList.Count >= 200)
                            {
                                goodsidsList = m_dataList.GetRange(0, 200);
                            }
                            else
                            {
                                goodsidsList = m_dataList.GetRange(0, m_dataList.Count);
                            }
                            foreach (var item in goodsidsList)
                            {
                                m_dataList.Remove(item);
                            }
                        }

                    }

                    // An empty take, for example while the fetch has not produced anything yet,
                    // skips straight to the 10 ms wait.
                    if (goodsidsList != null && goodsidsList.Count > 0)
                    {
                        // A positive thread count runs the batch through Parallel.ForEach with
                        // that degree; the sequential branch handles any other value.
                        if (m_threadCount > 0)
                        {
                            Parallel.ForEach(goodsidsList, new ParallelOptions { MaxDegreeOfParallelism = m_threadCount }, (good) =>
                            {
                                try
                                {
                                    MoveProductNew(good, oldShop);
                                    // The progress text uses the counter before this good's
                                    // increment, plus one, so the first good shows as item 1.
                                    progressBar.RunProgressBar(m_ProcessingencyIndex, "共" + m_itemTotalCount + "条,正在迁移第" + (m_ProcessingencyIndex + 1) + "条");
                                }
                                catch (Exception ex)
                                {
                                    // MoveProductNew records its own failures, so this only
                                    // catches exceptions from the progress update or from outside
                                    // its try. Logging here keeps one good from stopping the rest
                                    // of the batch.
                                    CommonUtil.Log.WriteLog(good.GoodsId + "迁移出错00:" + ex);
                                    CommonUtil.Log.WriteLog(ex);
                                }
                                finally
                                {
                                    // Counted in finally, so every attempted good advances the
                                    // progress, whether it succeeded or not.
                                    Interlocked.Increment(ref m_ProcessingencyIndex);
                                }
                            });
                        }
                        else
                        {
                            // Sequential path. i counts the goods finished in this batch, so the
                            // step after the last good is skipped.
                            int i = 0;
                            foreach (var good in goodsidsList)
                            {
                                try
                                {
                                    MoveProductNew(good, oldShop);
                                    progressBar.RunProgressBar(m_ProcessingencyIndex, "共" + m_itemTotalCount + "条,正在迁移第" + (m_ProcessingencyIndex + 1) + "条");
                                }
                                catch (Exception ex)
                                {
                                    CommonUtil.Log.WriteLog(good.GoodsId + "迁移出错00:" + ex);
                                    CommonUtil.Log.WriteLog(ex);
                                }
                                finally
                                {
                                    Interlocked.Increment(ref i);
                                    Interlocked.Increment(ref m_ProcessingencyIndex);
                                    if (i < goodsidsList.Count)
                                        await Task.Delay(TimeSpan.FromMinutes(-m_threadCount));
                                }
                            }
                        }
                    }
                    // A short yield between batches, so an empty queue polls instead of spinning.
                    await Task.Delay(10);
                }


            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog("迁移出错，" + ex);
            }
            finally
            {
                MoveProductSw.Stop();
                CommonUtil.Log.WriteLog("当前商品迁移总数量：" + m_itemTotalCount + ",总耗时：" + CommonUtil.DataConvert.ToDecimal(MoveProductSw.Elapsed.TotalMinutes, 2) + " 分钟");
                // Set in finally so the saver can flush and exit even if this loop threw.
                isMoveDone = true;
            }
        }

        /// <summary>
        /// 记录迁移结果
        /// </summary>
        /// <param name="good"></param>
        /// <param name="new_shopId"></param>
        /// <param name="errMsg"></param>
        /// <param name="newGoodsId">新商品id，为空表示迁移失败</param>
        private void HandleError(SpyhGood good, int new_shopId, string errMsg, string newGoodsId)
        {
            // Records one good's result for one target shop. A non-empty newGoodsId means success
            // (state 1), an empty one means failure (state 0). Shop codes come from m_shopDataList
            // and are left unset when a shop is not cached. new_shopId must be one of the task's
            // targets, because the counter increment needs the key seeded in MoveItem.
            ItemMove model = new ItemMove();
            if (!string.IsNullOrEmpty(newGoodsId))
            {
                model.CreateTime = DateTime.Now;
                model.UpdateTime = DateTime.Now;
                model.state = 1;
                model.errMsg = "";
                model.goodsName = good.GoodsName;
                model.oldGoodsId = good.GoodsId;
                if (m_shopDataList.ContainsKey(m_PDDToPDDTaskEntity.FromShopId))
                {
                    model.oldShopId = m_shopDataList[m_PDDToPDDTaskEntity.FromShopId].ShopCode;
                }
                if (m_shopDataList.ContainsKey(new_shopId))
                {
                    model.newShopId = m_shopDataList[new_shopId].ShopCode;
                }
                model.newGoodsId = newGoodsId;
                lock (moveLocker)
                {
                    // Only successes honour dontSaveData; failure records below are always queued.
                    if (!dontSaveData)
                    {
                        movedList.Add(model);
                    }
                }
                lock (countLocker)
                {
                    m_move_ToShopIdAndSucCount[new_shopId]++;
                }
            }
            else
            {
                model.CreateTime = DateTime.Now;
                model.UpdateTime = DateTime.Now;
                model.state = 0;
                model.goodsName = good.GoodsName;
                model.oldGoodsId = good.GoodsId;
                if (m_shopDataList.ContainsKey(m_PDDToPDDTaskEntity.FromShopId))
                {
                    model.oldShopId = m_shopDataList[m_PDDToPDDTaskEntity.FromShopId].ShopCode;
                }
                if (m_shopDataList.ContainsKey(new_shopId))
                {
                    model.newShopId = m_shopDataList[new_shopId].ShopCode;
                }
                // An empty message is replaced with a generic failure text, so every saved failure
                // has a reason.
                if (!string.IsNullOrEmpty(errMsg))
                {
                    model.errMsg = errMsg;
                }
                else
                {
                    model.errMsg = "迁移商品失败";
                }
                lock (moveLocker)
                {
                    movedList.Add(model);
                }
                lock (countLocker)
                {
                    m_move_ToShopIdAndErrCount[new_shopId]++;
                }
            }
        }

        /// <summary>
        /// 属性查询
        /// </summary>
        /// <param name="catId"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public string PropertySearch(string catId, string ref_pid, string searchValue, int shopId)
        {
            // Pages through the property value search 20 results at a time and returns the vid of
            // the first value that exactly equals searchValue. The loop stops at a match, at an
            // empty page or at a failed call, and returns "" when nothing matched. There is no
            // page limit other than the search running out of results.
            string vid = string.Empty;
            bool findOut = true;
            pddGoodsTemplatePropertyValueSearchRequest pddGoodsTemplatePropertyValueSearchRequest = new pddGoodsTemplatePropertyValueSearchRequest();
            pddGoodsTemplatePropertyValueSearchRequest.cat_id = catId;
            pddGoodsTemplatePropertyValueSearchRequest.ref_pid = ref_pid;
            pddGoodsTemplatePropertyValueSearchRequest.value = searchValue;
            pddGoodsTemplatePropertyValueSearchRequest.page_size = "20";
            int page = 1;
            while (findOut)
            {
                pddGoodsTemplatePropertyValueSearchRequest.page_num = DataConvert.ToString(page);
                var res = APIUtil.pddGoodsTemplatePropertyValueSearch(pddGoodsTemplatePropertyValueSearchRequest, shopId);
                page++;
                if (res != null && res.Response != null && res.Response.List != null && res.Response.List.Count > 0)
                {
                    foreach (var item in res.Response.List)
                    {
                        if (item.value == searchValue)
                        {
                            vid = item.vid;
                            findOut = false;
                            break;
                        }
                    }
                }
                else
                {
                    break;
                }
            }
            return vid;
        }

        /// <summary>
        /// 根据源商品，获取关系上传需要的参数
        /// </summary>
        /// <param name="PddGoodResponse"></param>
        /// <returns></returns>
        public GoodsRelationAddRequest GetRelationRequest(PddGoodResponse PddGoodResponse)
        {
            // Works out the lowest and highest SKU price, with 0 meaning not set yet. For example,
            // SKU prices 1200, 990 and 1500 give min 990 and max 1500. With no SKUs, both prices
            // are sent as "0".
            int minMultiPrice = 0;
            int maxMultiPrice = 0;
            if (PddGoodResponse != null && PddGoodResponse.sku_list != null)
            {
                foreach (var sku in PddGoodResponse.sku_list)
                {
                    if (minMultiPrice > DataConvert.ToInt(sku.multi_price) || minMultiPrice == 0)
                    {
                        minMultiPrice = DataConvert.ToInt(sku.multi_price);
                    }
                    if (maxMultiPrice < DataConvert.ToInt(sku.multi_price) || maxMultiPrice == 0)
                    {
                        maxMultiPrice = DataConvert.ToInt(sku.multi_price);
                    }
                }
            }

            // Builds the relation request from the source good's id and its price range. Postage
            // and source type are fixed values.
            GoodsRelationAddRequest goodsRelationAddRequest = new GoodsRelationAddRequest()
            {
                outer_detail_url = "https://mobile.yangkeduo.com/goods.html?goods_id=" + PddGoodResponse.goods_id,
                outer_goods_id = PddGoodResponse.goods_id,
                outer_high_goods_price = DataConvert.ToString(maxMultiPrice),
                outer_low_goods_price = DataConvert.ToString(minMultiPrice),
                postage = "0",
                source_type = "10002",
            };

            return goodsRelationAddRequest;
        }

        /// <summary>
        /// 检测新增店铺商品数
        /// </summary>
        private void DetectShopGoodCount(IList<int> shopIdList)
        {
            // Looks up each target shop, caches it, and asks the service for a per-mall figure.
            // Any exception is logged and leaves the cache filled only up to the shop that failed,
            // so later lookups for the remaining targets find nothing.
            try
            {
                if (shopIdList != null && shopIdList.Count > 0)
                {
                    IList<Shop> shopList = new List<Shop>();
                    foreach (var shopId in shopIdList)
                    {
                        // A shop id that is not found adds null to the list, and that null is
                        // skipped below.
                        var shopModel = Service.GetShopById(shopId);
                        shopList.Add(shopModel);
                    }

                    if (shopList != null && shopList.Count > 0)
                    {
                        foreach (var shop in shopList)
                        {
                            if (shop != null)
                            {
                                // A shop is cached when its id is a positive member of the list or
                                // is the task's source shop.
                                if (shopIdList.FirstOrDefault(id => id == shop.Id) > 0 || m_PDDToPDDTaskEntity.FromShopId == shop.Id)
                                {
                                    m_shopDataList[shop.Id] = shop;
                                }

                                #region 查询商品库存
                                EldaniaSPYHCheckUpdateCountResponse sxkSPYHCheckUpdateCountResponse = APIUtil.EldaniaSPYHCheckUpdateCount(
                                        new EldaniaSPYHCheckUpdateCountRequest()
                                        {
                                            mallid = DataConvert.ToLong(shop.ShopCode),
                                        }
                                    );
                                // The response's MallName is Base64-decoded and converted to an
                                // int, and m_surplusStock keeps whichever is larger. Because it
                                // only ever grows, the cap is the largest figure among all targets
                                // and earlier runs on this instance, with a floor of 20000.
                                if (sxkSPYHCheckUpdateCountResponse != null)
                                    m_surplusStock = m_surplusStock > DataConvert.ToInt(Base64.FromBase64(sxkSPYHCheckUpdateCountResponse.MallName)) ? m_surplusStock : DataConvert.ToInt(Base64.FromBase64(sxkSPYHCheckUpdateCountResponse.MallName));
                                #endregion
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog("检测店铺数量失败，" + ex);
            }
        }

        /// <summary>
        /// Upper limit on how many goods the fetch collects. It starts at 20000 and is only raised
        /// by DetectShopGoodCount; it is never reset between runs.
        /// </summary>
        private int m_surplusStock = 20000;

        /// <summary>
        /// 商品迁移
        /// </summary>
        /// <param name="good"></param>
        /// <param name="oldShop"></param>
        private void MoveProductNew(SpyhGood good, Shop oldShop)
        {
            // Moves one good. It reads the detail from the source shop and applies filters; a
            // filter that rejects the good records a failure for every target and returns. It then
            // builds one add request and, for each target shop, customises and uploads it. Any
            // exception records a failure for every target.
            try
            {
                // When every target has a stop message (the counts match), no API calls are made
                // and the good is recorded as failed for each target with that shop's message. For
                // example, with two targets both IP-limited, each remaining good becomes two
                // failures.
                if (m_PDDToPDDTaskEntity.ToShopIdAndTemplateID.Count == m_move_ToShopIdAndErrorMsg.Count)
                {
                    foreach (int new_shopId in m_PDDToPDDTaskEntity.ToShopIdAndTemplateID.Keys)
                    {
                        string errMsg = "";
                        if (m_move_ToShopIdAndErrorMsg.ContainsKey(new_shopId))
                        {
                            errMsg = m_move_ToShopIdAndErrorMsg[new_shopId];
                        }
                        else
                        {
                            errMsg = "软件异常，代码0001";
                        }

                        HandleError(good, new_shopId, errMsg, "");
                    }
                    return;
                }

                // The detail is read with the source shop's id and mall code; a null or empty
                // response falls through to the final else, which records the error for each
                // target.
                PddGoodsDetailGetResponse result = APIUtil.PddGoodsDetailGet(new PddGoodsDetailGetRequest() { goods_id = good.GoodsId, mallid = oldShop.ShopCode }, m_PDDToPDDTaskEntity.FromShopId);

                if (result != null && result.Response != null)
                {

                    #region 包含违禁词商品不上传
                    // The first word found in the original title excludes the good; the message
                    // names that word.
                    if (m_blackWords != null && m_blackWords.Count > 0)
                    {
                        foreach (string keys in m_blackWords)
                        {
                            if (result.Response.goods_name.Contains(keys))
                            {
                                foreach (int new_shopId in m_PDDToPDDTaskEntity.ToShopIdAndTemplateID.Keys)
                                {
                                    string errmsg = "商品已过滤，包含违禁词:" + keys;
                                    HandleError(good, new_shopId, errmsg, "");
                                }
                                return;
                            }
                        }
                    }
                    #endregion

                    #region 校验 - 无商品编码时迁移
                    // With PassHasCode on, only goods without a goods code are moved.
                    if (m_PddToPddSetting.PassHasCode && !string.IsNullOrEmpty(result.Response.outer_goods_id))
                    {
                        foreach (int new_shopId in m_PDDToPDDTaskEntity.ToShopIdAndTemplateID.Keys)
                        {
                            string errmsg = "商品已过滤，原因:商品编码不为空";
                            HandleError(good, new_shopId, errmsg, "");
                        }
                        return;
                    }
                    #endregion

                    #region 校验 - 过滤预售
                    // An empty PassPreSaleItem setting counts as off; only "1" on the source's
                    // is_pre_sale marks a pre-sale good.
                    if (!string.IsNullOrEmpty(ConfigUtil.GetUserConfig("ItemMove", "PassPreSaleItem")) && CommonUtil.DataConvert.ToBoolean(ConfigUtil.GetUserConfig("ItemMove", "PassPreSaleItem")) && result.Response.is_pre_sale == "1")
                    {
                        foreach (int new_shopId in m_PDDToPDDTaskEntity.ToShopIdAndTemplateID.Keys)
                        {
                            string errmsg = "商品已过滤，原因:过滤预售";
                            HandleError(good, new_shopId, errmsg, "");
                        }
                        return;
                    }
                    #endregion

                    // One request is built and shared by all targets. Properties and SKU lists are
                    // reset from saved copies for each target, but fields such as the title and
                    // category are not reset.
                    var pddGoodsAddRequest = new pddGoodsAddRequest();
                    #region copy property
                    pddGoodsAddRequest.bad_fruit_claim = result.Response.bad_fruit_claim;
                    pddGoodsAddRequest.buy_limit = result.Response.buy_limit;
                    pddGoodsAddRequest.cat_id = result.Response.cat_id;
                    // Left blank here; the template is only set per target shop just before
                    // upload.
                    pddGoodsAddRequest.cost_template_id = "";
                    pddGoodsAddRequest.country_id = result.Response.country_id;
                    pddGoodsAddRequest.customer_num = result.Response.customer_num;
                    pddGoodsAddRequest.customs = result.Response.customs;
                    pddGoodsAddRequest.delivery_one_day = result.Response.delivery_one_day;
                    pddGoodsAddRequest.delivery_type = result.Response.delivery_type;
                    // The gallery lists are sent as JSON text, which is how the request carries
                    // every list field.
                    pddGoodsAddRequest.detail_gallery = Newtonsoft.Json.JsonConvert.SerializeObject(result.Response.detail_gallery_list);
                    pddGoodsAddRequest.goods_desc = result.Response.goods_desc;
                    pddGoodsAddRequest.goods_name = result.Response.goods_name;
                    // The prefix and suffix are added before the replacements, so replacement
                    // pairs can also change the added text.
                    if (!string.IsNullOrEmpty(m_PddToPddSetting.TitleStart))
                    {
                        pddGoodsAddRequest.goods_name = m_PddToPddSetting.TitleStart + pddGoodsAddRequest.goods_name;
                    }
                    if (!string.IsNullOrEmpty(m_PddToPddSetting.TitleEnd))
                    {
                        pddGoodsAddRequest.goods_name = pddGoodsAddRequest.goods_name + m_PddToPddSetting.TitleEnd;
                    }

                    #region 处理替换关键词
                    //替换关键词
                    if (m_Notcpy_blackwords_dic != null && m_Notcpy_blackwords_dic.Count > 0)
                    {
                        foreach (string keys in m_Notcpy_blackwords_dic.Keys)
                        {
                            pddGoodsAddRequest.goods_name = pddGoodsAddRequest.goods_name.Replace(keys, m_Notcpy_blackwords_dic[keys]);
                        }
                    }
                    #endregion

                    #region 标题裁剪
                    // Length is measured in GBK bytes, where a Chinese character counts as 2. For
                    // example, a 35-character Chinese title is 70 bytes and gets cut to 60 bytes.
                    // Cut types other than the two listed leave a long title as it is.
                    if (Encoding.GetEncoding("GBK").GetByteCount(pddGoodsAddRequest.goods_name) > 60)
                    {
                        if (m_PddToPddSetting.GoodsNameCutType == "CutFisrt30")
                        {
                            pddGoodsAddRequest.goods_name = CommUtil.GetSubString(pddGoodsAddRequest.goods_name, 60, "Front");
                        }
                        else if (m_PddToPddSetting.GoodsNameCutType == "CutEnd30")
                        {
                            pddGoodsAddRequest.goods_name = CommUtil.GetSubString(pddGoodsAddRequest.goods_name, 60, "Behind");
                        }
                    }
                    #endregion


                    #region 是否修改商品分类
                    // Switches to the task's category. Only source properties whose ref_pid
                    // matches a rule property that is either required and not a sale property, or
                    // is a sale property, are kept. For example, with a required brand, an
                    // optional material and a sale colour, only the brand and colour entries
                    // survive. The rule is fetched with the source shop's id and cached by
                    // category.
                    if (m_PDDToPDDTaskEntity.IsEditCat)
                    {
                        pddGoodsAddRequest.cat_id = m_PDDToPDDTaskEntity.Catid;

                        GetGoodsCatRuleResponse GoodsCatRule;
                        m_move_CatRuleCacheDic.TryGetValue(DataConvert.ToInt(m_PDDToPDDTaskEntity.Catid), out GoodsCatRule);
                        if (GoodsCatRule == null)
                        {
                            GoodsCatRule = APIUtil.GetGoodsCatRule(new GetGoodsCatRuleRequest() { cat_id = pddGoodsAddRequest.cat_id }, oldShop.Id);
                            m_move_CatRuleCacheDic.TryAdd(DataConvert.ToInt(m_PDDToPDDTaskEntity.Catid), GoodsCatRule);
                        }
                        if (GoodsCatRule != null && GoodsCatRule.Response != null && GoodsCatRule.Response.GoodsPropertiesRule != null && GoodsCatRule.Response.GoodsPropertiesRule.properties != null)
                        {
                            var old_goods_properties = result.Response.goods_property_list;
                            IList<PddGoodResponseProperty> newPropertys = new List<PddGoodResponseProperty>();
                            foreach (var goodsProperty in GoodsCatRule.Response.GoodsPropertiesRule.properties)
                            {
                                if (DataConvert.ToBoolean(goodsProperty.required) && !DataConvert.ToBoolean(goodsProperty.is_sale))
                                {
                                    var tempProperty = old_goods_properties.FirstOrDefault(p => p.ref_pid == goodsProperty.ref_pid);
                                    if (tempProperty != null)
                                    {
                                        newPropertys.Add(tempProperty);
                                    }

                                }
                                else if (DataConvert.ToBoolean(goodsProperty.is_sale))
                                {
                                    var tempProperty = old_goods_properties.FirstOrDefault(p => p.ref_pid == goodsProperty.ref_pid);
                                    if (tempProperty != null)
                                    {
                                        newPropertys.Add(tempProperty);
                                    }
                                }
                            }
                            pddGoodsAddRequest.goods_properties = Newtonsoft.Json.JsonConvert.SerializeObject(newPropertys);
                        }

                    }
                    else
                    {
                        // Without a category change, all source properties are copied unchanged.
                        pddGoodsAddRequest.goods_properties = Newtonsoft.Json.JsonConvert.SerializeObject(result.Response.goods_property_list);
                    }
                    #endregion
                    pddGoodsAddRequest.goods_type = result.Response.goods_type;
                    // The source sends "1"/"0"; the add request expects "true"/"false". Anything
                    // other than "1" becomes "false".
                    pddGoodsAddRequest.is_folt = !string.IsNullOrEmpty(result.Response.is_folt) && result.Response.is_folt == "1" ? "true" : "false";
                    pddGoodsAddRequest.is_refundable = !string.IsNullOrEmpty(result.Response.is_refundable) && result.Response.is_refundable == "1" ? "true" : "false";
                    pddGoodsAddRequest.market_price = result.Response.market_price;
                    pddGoodsAddRequest.order_limit = result.Response.order_limit;

                    // NotCopyGoodsCode takes priority over the code type. Type 0 copies the code,
                    // 1 blanks it, 2 uses the source goods id with a prefix, and 3 generates a
                    // random code of 3 to 14 characters. Random.Next's upper bound is exclusive.
                    // Other types leave the code unset.
                    if (m_PddToPddSetting.NotCopyGoodsCode)
                    {
                        pddGoodsAddRequest.outer_goods_id = "";
                    }
                    else if (m_PddToPddSetting.GoodOuterCodeType == 0)
                    {
                        pddGoodsAddRequest.outer_goods_id = result.Response.outer_goods_id;
                    }
                    else if (m_PddToPddSetting.GoodOuterCodeType == 1)
                    {
                        pddGoodsAddRequest.outer_goods_id = "";
                    }
                    else if (m_PddToPddSetting.GoodOuterCodeType == 2)
                    {
                        pddGoodsAddRequest.outer_goods_id = "pdd-" + good.GoodsId;
                    }
                    else if (m_PddToPddSetting.GoodOuterCodeType == 3)
                    {
                        int pwdlen = new Random().Next(3, 15);
                        pddGoodsAddRequest.outer_goods_id = MakePassword(pwdlen);
                    }



                    pddGoodsAddRequest.second_hand = !string.IsNullOrEmpty(result.Response.second_hand) && result.Response.second_hand == "1" ? "true" : "false";
                    pddGoodsAddRequest.shipment_limit_second = result.Response.shipment_limit_second;
                    //拼单价格设置
                    if (m_PddToPddSetting.TwoPiecesDiscountType == 1)
                    {
                        pddGoodsAddRequest.two_pieces_discount = m_PddToPddSetting.TwoPiecesDiscountValue;
                    }
                    else
                    {
                        pddGoodsAddRequest.two_pieces_discount = result.Response.two_pieces_discount;
                    }

                    //视频迁移
                    if (m_PddToPddSetting.Video && result.Response.video_gallery != null && result.Response.video_gallery.Count > 0)
                    {
                        pddGoodsAddRequest.carousel_video = Newtonsoft.Json.JsonConvert.SerializeObject(result.Response.video_gallery);
                    }


                    #region 优惠券属性
                    //卡券类商品，补充卡券属性上传
                    if (pddGoodsAddRequest.goods_type == "15" || pddGoodsAddRequest.goods_type == "19")
                    {
                        string type = ConfigUtil.GetUserConfig("Kaquan", "KaquanPropType") + "";
                        string beginTime = ConfigUtil.GetUserConfig("Kaquan", "KaquanPropBeginTime");
                        string endTime = ConfigUtil.GetUserConfig("Kaquan", "KaquanPropEndTime");
                        string dayTime = ConfigUtil.GetUserConfig("Kaquan", "KaquanPropDayTime");
                        if (type == "1")
                        {
                            dayTime = "";
                        }
                        else if (type == "2")
                        {
                            beginTime = "";
                            dayTime = "";
                        }
                        else if (type == "3")
                        {
                            beginTime = "";
                            endTime = "";
                        }
                        pddGoodsAddRequest.elec_goods_attributes = "{\"begin_time\":\"" + beginTime + "\",\"days_time\":\"" + dayTime + "\",\"end_time\":\"" + endTime + "\",\"time_type\":\"" + type + "\"}";
                    }
                    #endregion
                    // NotChange copies the source's pre-sale state: a group pre-sale keeps its
                    // flag, and a normal pre-sale keeps its pre-sale time. NotPresale turns
                    // pre-sale off and uses the configured shipping limit. GroupPresale sets the
                    // group flag and uses PreSaleDay as the shipping limit.
                    if (string.IsNullOrEmpty(m_PddToPddSetting.PreSaleType) || m_PddToPddSetting.PreSaleType == "NotChange")
                    {
                        if (result.Response.is_group_pre_sale == "1")
                        {
                            pddGoodsAddRequest.is_group_pre_sale = result.Response.is_group_pre_sale;
                            pddGoodsAddRequest.is_pre_sale = !string.IsNullOrEmpty(result.Response.is_pre_sale) && result.Response.is_pre_sale == "1" ? "true" : "false";
                        }
                        else
                        {
                            pddGoodsAddRequest.is_pre_sale = !string.IsNullOrEmpty(result.Response.is_pre_sale) && result.Response.is_pre_sale == "1" ? "true" : "false";
                            if (!string.IsNullOrEmpty(result.Response.is_pre_sale) && result.Response.is_pre_sale == "1")
                            {
                                pddGoodsAddRequest.pre_sale_time = result.Response.pre_sale_time;
                            }
                        }
                    }
                    else if (m_PddToPddSetting.PreSaleType == "NotPresale")
                    {
                        pddGoodsAddRequest.is_pre_sale = "false";
                        pddGoodsAddRequest.shipment_limit_second = m_PddToPddSetting.ShipmentLimitSecond;
                    }
                    else if (m_PddToPddSetting.PreSaleType == "Presale")
                    {
                        pddGoodsAddRequest.is_pre_sale = "true";
                        // The pre-sale time is the last second of the PreSaleData day: the next
                        // midnight minus one second, converted to an integer timestamp. Source
                        // shipping limits above 172800 seconds (48 hours) are lowered to 172800.
                        pddGoodsAddRequest.pre_sale_time = CommonHelper.ConvertDateTimeInt(DataConvert.ToDateTime(m_PddToPddSetting.PreSaleData).AddDays(1).AddSeconds(-1)).ToString();
                        if (DataConvert.ToLong(result.Response.shipment_limit_second) > 172800)
                        {
                            pddGoodsAddRequest.shipment_limit_second = "172800";
                        }
                    }
                    else if (m_PddToPddSetting.PreSaleType == "GroupPresale")
                    {
                        pddGoodsAddRequest.is_pre_sale = "false";
                        pddGoodsAddRequest.is_group_pre_sale = "1";
                        pddGoodsAddRequest.shipment_limit_second = m_PddToPddSetting.PreSaleDay;
                    }
                    #endregion

                    //4转1图的关系字典
                    Dictionary<string, string> imgDic = new Dictionary<string, string>();
                    IList<string> allImgList = new List<string>();
                    if (m_PddToPddSetting.SKU4To1)
                    {
                        foreach (var property in result.Response.goods_property_list)
                        {
                            if (!string.IsNullOrEmpty(property.img_url))
                            {
                                imgDic[property.spec_id] = property.img_url;

                                if (!allImgList.Contains(property.img_url))
                                    allImgList.Add(property.img_url);
                            }
                        }
                    }


                    #region 增加删除SKU
                    if (result.Response.sku_list != null && result.Response.sku_list.Count > 0)
                    {
                        //过滤单sku设定,商品为单sku的话，直接过滤掉
                        if (m_PddToPddSetting.PassOneSku && result.Response.sku_list.Count == 1)
                        {
                            foreach (int new_shopId in m_PDDToPDDTaskEntity.ToShopIdAndTemplateID.Keys)
                            {
                                string errmsg = "商品已过滤，设置过滤单SKU商品。";
                                HandleError(good, new_shopId, errmsg, "");
                            }
                            return;
                        }


                        bool allSkuIsSold = false;
                        foreach (var item in result.Response.sku_list)
                        {
                            // Builds the SKU's spec id list as JSON-like text. For example, specs
                            // 101 and 202 give "[101,202]", and a SKU with no specs gives "[]".
                            // Later steps replace ids inside this text.
                            string specIdList = "[";
                            if (item.spec != null && item.spec.Count > 0)
                            {
                                foreach (var spec in item.spec)
                                {
                                    specIdList += spec.spec_id + ",";
                                }
                            }
                            specIdList = specIdList.Trim(',') + "]";
                            item.spec_id_list = specIdList;
                            //SKU编码处理，强制不复制编码
                            if (m_PddToPddSetting.NotCopySKUGoodsCode)
                            {
                                item.out_sku_sn = "";
                            }
                            //SKU编码处理，强制删除编码
                            else if (m_PddToPddSetting.GoodSkuOuterCodeType == 1)
                            {
                                item.out_sku_sn = "";
                            }
                            //SKU编码处理，使用原商品id作为编码
                            else if (m_PddToPddSetting.GoodSkuOuterCodeType == 2)
                            {
                                item.out_sku_sn = "pdd-" + good.GoodsId;
                            }
                            else if (m_PddToPddSetting.GoodSkuOuterCodeType == 3)
                            {
                                int pwdlen = new Random().Next(3, 15);
                                item.out_sku_sn = MakePassword(pwdlen);
                            }

                            #region 按照价格剔除sku需要的处理
                            // Only on-sale SKUs are checked. The price field is compared with the
                            // interval times 100, and both bounds are strict. For example, with an
                            // interval of 10 to 50, price 2990 lies inside (1000, 5000), so "IN"
                            // takes it off sale; price 1000 is neither inside nor outside.
                            if (m_PddToPddSetting.UsePassByPrice && !string.IsNullOrEmpty(item.is_onsale) && item.is_onsale == "1")
                            {
                                if (m_PddToPddSetting.PassPriceType == "IN")
                                {
                                    if (DataConvert.ToInt(item.multi_price) > DataConvert.ToDecimal(m_PddToPddSetting.IntervalMinPrice) * 100 && DataConvert.ToInt(item.multi_price) < DataConvert.ToDecimal(m_PddToPddSetting.IntervalMaxPrice) * 100)
                                    {
                                        item.is_onsale = "0";
                                    }
                                }
                                else if (m_PddToPddSetting.PassPriceType == "OUT")
                                {
                                    if (DataConvert.ToInt(item.multi_price) < DataConvert.ToDecimal(m_PddToPddSetting.IntervalMinPrice) * 100 || DataConvert.ToInt(item.multi_price) > DataConvert.ToDecimal(m_PddToPddSetting.IntervalMaxPrice) * 100)
                                    {
                                        item.is_onsale = "0";
                                    }
                                }
                            }
                            #endregion

                        }

                        if (allSkuIsSold)
                        {
                            foreach (int new_shopId in m_PDDToPDDTaskEntity.ToShopIdAndTemplateID.Keys)
                            {
                                string errmsg = "商品已过滤，该商品价格符合价格过滤条件";
                                HandleError(good, new_shopId, errmsg, "");
                            }
                            return;
                        }

                        // After the price filter, the good is excluded if no SKU is still on sale,
                        // or if only one is left and PassOneSku is on.
                        if (m_PddToPddSetting.UsePassByPrice)
                        {
                            List<PddGoodResponseSkus> lstSku = new List<PddGoodResponseSkus>();
                            foreach (var item in result.Response.sku_list)
                            {
                                if (!string.IsNullOrEmpty(item.is_onsale) && item.is_onsale == "1")
                                {
                                    lstSku.Add(item);
                                }
                            }
                            if (lstSku.Count == 0)
                            {
                                foreach (int new_shopId in m_PDDToPDDTaskEntity.ToShopIdAndTemplateID.Keys)
                                {
                                    string errmsg = "商品已过滤，该商品由于价格过滤，所有SKU均已经被下架";
                                    HandleError(good, new_shopId, errmsg, "");
                                }
                                return;
                            }
                            //过滤单sku设定,商品为单sku的话，直接过滤掉
                            if (m_PddToPddSetting.PassOneSku && lstSku.Count == 1)
                            {
                                foreach (int new_shopId in m_PDDToPDDTaskEntity.ToShopIdAndTemplateID.Keys)
                                {
                                    string errmsg = "商品已过滤，该商品由于价格过滤，仅剩单SKU在售，被过滤";
                                    HandleError(good, new_shopId, errmsg, "");
                                }
                                return;
                            }
                        }


                        // Removes the specs behind sold-out SKUs (not on sale or quantity 0)
                        // greedily. Each spec id is counted by how many sold-out SKUs carry it;
                        // the spec with the top count is picked, the sold-out SKUs carrying it are
                        // dropped, and this repeats. Counts are not recalculated. Example:
                        // sold-out (红,S), (红,M), (蓝,S) count 红2, S2, 蓝1, M1. Picking 红 removes two
                        // SKUs, then S removes (蓝,S). All SKUs with 红 or S are then deleted,
                        // on-sale ones included.
                        bool findDelSpec = false;
                        if (m_PddToPddSetting.DelSpecByCount)
                        {
                            List<PddGoodResponseSkus> lstSoldOut = new List<PddGoodResponseSkus>();
                            //挑选出下架数据
                            foreach (var item in result.Response.sku_list)
                            {
                                if (string.IsNullOrEmpty(item.is_onsale) || item.is_onsale == "0" || DataConvert.ToInt(item.quantity) == 0)
                                {
                                    lstSoldOut.Add(item);
                                }
                            }
                            if (lstSoldOut != null && lstSoldOut.Count > 0)
                            {
                                Dictionary<string, int> totalSpecList = new Dictionary<string, int>();
                                foreach (var item in lstSoldOut)
                                {
                                    foreach (var spec in item.spec)
                                    {
                                        if (totalSpecList.ContainsKey(spec.spec_id))
                                        {
                                            totalSpecList[spec.spec_id] = totalSpecList[spec.spec_id] + 1;
                                        }
                                        else
                                        {
                                            totalSpecList[spec.spec_id] = 1;
                                        }
                                    }
                                }
                                List<string> delSpecIds = new List<string>();
                                while (totalSpecList.Count > 0 && lstSoldOut.Count > 0)
                                {
                                    // Takes the first entry whose count equals the current
                                    // maximum; ties go to whichever entry the dictionary yields
                                    // first.
                                    var item = totalSpecList.FirstOrDefault(p => p.Value == totalSpecList.Max(s => s.Value));
                                    delSpecIds.Add(item.Key);
                                    for (int i = lstSoldOut.Count - 1; i > -1; i--)
                                    {
                                        if (lstSoldOut[i].spec.FirstOrDefault(s => s.spec_id == item.Key) != null)
                                        {
                                            lstSoldOut.Remove(lstSoldOut[i]);
                                        }
                                    }
                                    totalSpecList.Remove(item.Key);
                                }

                                if (delSpecIds != null && delSpecIds.Count > 0)
                                {
                                    findDelSpec = true;
                                    foreach (var delSpec in delSpecIds)
                                    {
                                        //先删除商品属性中的规格名词
                                        var propertyList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<PddGoodResponseProperty>>(pddGoodsAddRequest.goods_properties);
                                        if (propertyList != null && propertyList.Count > 0)
                                        {
                                            var item = propertyList.FirstOrDefault(p => p.spec_id == delSpec);
                                            if (item != null)
                                            {
                                                propertyList.Remove(item);
                                            }
                                        }
                                        pddGoodsAddRequest.goods_properties = Newtonsoft.Json.JsonConvert.SerializeObject(propertyList);
                                        //删除商品
                                        var delSkuList = result.Response.sku_list.Where(p => p.spec.FirstOrDefault(x => x.spec_id == delSpec) != null).ToList();
                                        if (delSkuList != null && delSkuList.Count > 0)
                                        {
                                            foreach (var delSku in delSkuList)
                                            {
                                                result.Response.sku_list.Remove(delSku);
                                            }
                                        }
                                    }

                                }

                                // Removing specs can empty the list; then the good is recorded as
                                // failed instead of being uploaded without SKUs.
                                if (result.Response.sku_list.Count == 0)
                                {
                                    foreach (int new_shopId in m_PDDToPDDTaskEntity.ToShopIdAndTemplateID.Keys)
                                    {
                                        string errmsg = "商品SKU被全部移除";
                                        HandleError(good, new_shopId, errmsg, "");
                                    }
                                    return;
                                }
                            }
                        }

                        // Runs only when the sold-out removal deleted nothing. It collects each
                        // parent spec's values from the SKUs. Any parent with more than 3 values
                        // loses a tenth of them, at least 1 and at most 5, chosen at random. For
                        // example, 4 values lose 1, 25 values lose 2, and 80 values lose 5.
                        if (m_PddToPddSetting.RandomDelSpec && !findDelSpec)
                        {
                            Dictionary<string, IList<string>> originSpecList = new Dictionary<string, IList<string>>();
                            foreach (var item in result.Response.sku_list)
                            {
                                foreach (var spec in item.spec)
                                {
                                    if (!originSpecList.ContainsKey(spec.parent_id))
                                    {
                                        originSpecList[spec.parent_id] = new List<string>();
                                    }
                                    if (!originSpecList[spec.parent_id].Contains(spec.spec_id))
                                    {
                                        originSpecList[spec.parent_id].Add(spec.spec_id);
                                    }
                                }
                            }
                            if (originSpecList != null)
                            {
                                IList<string> delSpecIds = new List<string>();
                                foreach (var parentkey in originSpecList.Keys)
                                {
                                    int delCount = 0;
                                    //一个规格下不超过3个规格值，则不删除
                                    if (originSpecList[parentkey].Count > 3)
                                    {
                                        //大于3个的话，删除约10%的规格值，至少1个
                                        delCount = originSpecList[parentkey].Count / 10;
                                        if (delCount == 0)
                                        {
                                            delCount = 1;
                                        }
                                        else if (delCount > 5)
                                        {
                                            //最多删除5个规格值
                                            delCount = 5;
                                        }
                                        originSpecList[parentkey].Shuffle();

                                        for (int i = 0; i < delCount; i++)
                                        {
                                            delSpecIds.Add(originSpecList[parentkey][i]);
                                        }
                                    }
                                }

                                if (delSpecIds != null && delSpecIds.Count > 0)
                                {
                                    foreach (var delSpec in delSpecIds)
                                    {
                                        //先删除商品属性中的规格名词
                                        var propertyList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<PddGoodResponseProperty>>(pddGoodsAddRequest.goods_properties);
                                        if (propertyList != null && propertyList.Count > 0)
                                        {
                                            var item = propertyList.FirstOrDefault(p => p.spec_id == delSpec);
                                            if (item != null)
                                            {
                                                propertyList.Remove(item);
                                            }
                                        }
                                        pddGoodsAddRequest.goods_properties = Newtonsoft.Json.JsonConvert.SerializeObject(propertyList);
                                        //删除商品
                                        var delSkuList = result.Response.sku_list.Where(p => p.spec.FirstOrDefault(x => x.spec_id == delSpec) != null).ToList();
                                        if (delSkuList != null && delSkuList.Count > 0)
                                        {
                                            foreach (var delSku in delSkuList)
                                            {
                                                result.Response.sku_list.Remove(delSku);
                                            }
                                        }
                                    }

                                }
                                if (result.Response.sku_list.Count == 0)
                                {
                                    foreach (int new_shopId in m_PDDToPDDTaskEntity.ToShopIdAndTemplateID.Keys)
                                    {
                                        string errmsg = "商品SKU被全部移除";
                                        HandleError(good, new_shopId, errmsg, "");
                                    }
                                    return;
                                }
                            }
                        }

                        // The final SKU list is shared by all targets; later per-shop steps work
                        // on copies made from this text.
                        pddGoodsAddRequest.skus_list = Newtonsoft.Json.JsonConvert.SerializeObject(result.Response.sku_list);
                    }
                    #endregion

                    // PassSameItem counts as on when the setting is empty, so by default goods
                    // already uploaded to a shop are skipped for that shop.
                    bool notCreateProduct = string.IsNullOrEmpty(ConfigUtil.GetUserConfig("ItemMove", "PassSameItem")) || CommonUtil.DataConvert.ToBoolean(ConfigUtil.GetUserConfig("ItemMove", "PassSameItem"));
                    // Saved so that each target shop starts from the same properties and SKUs, not
                    // from the previous shop's rewritten versions.
                    string source_goods_properties = pddGoodsAddRequest.goods_properties;
                    string source_skus_list = pddGoodsAddRequest.skus_list;

                    foreach (int new_shopId in m_PDDToPDDTaskEntity.ToShopIdAndTemplateID.Keys)
                    {
                        pddGoodsAddRequest.goods_properties = source_goods_properties;
                        pddGoodsAddRequest.skus_list = source_skus_list;
                        // shuffData is the same array as the source carousel list, not a copy, so
                        // any reordering of it also reorders the source list used below.
                        string[] shuffData = result.Response.carousel_gallery_list;
                        if (m_PddToPddSetting.IsLunboRandom)
                        {
                            shuffData.Shuffle();
                            pddGoodsAddRequest.carousel_gallery = Newtonsoft.Json.JsonConvert.SerializeObject(shuffData);
                        }


                        #region 四转一
                        // For each SKU, a first image is chosen: the SKU thumbnail when there are
                        // no property images, otherwise the image of its first spec id that has
                        // one. Other property images are then added in random order up to four,
                        // and carousel images fill any gap. Four or more images are combined,
                        // uploaded to this target shop and set as the SKU thumbnail. A failed
                        // upload is logged and the old thumbnail stays.
                        if (m_PddToPddSetting.SKU4To1)
                        {
                            var skuList = Newtonsoft.Json.JsonConvert.DeserializeObject<IList<PddGoodResponseSkus>>(pddGoodsAddRequest.skus_list);

                            foreach (var skuInfo in skuList)
                            {
                                IList<Bitmap> bitmap_list = new List<Bitmap>();
                                string select_pic_url = "";

                                if (!string.IsNullOrEmpty(skuInfo.spec_id_list))
                                {
                                    if (allImgList.Count == 0 && !string.IsNullOrEmpty(skuInfo.thumb_url))
                                    {
                                        select_pic_url = skuInfo.thumb_url;
                                        Bitmap bitmap_tmp = ImageUtil.GetImgBitmap(select_pic_url);
                                        bitmap_list.Add(bitmap_tmp);
                                    }
                                    else
                                    {
                                        foreach (string spec_id in skuInfo.spec_id_list.Trim('[', ']').Split(','))
                                        {
                                            if (imgDic != null && imgDic.ContainsKey(spec_id))
                                            {
                                                select_pic_url = imgDic[spec_id];
                                                Bitmap bitmap_tmp = ImageUtil.GetImgBitmap(imgDic[spec_id]);
                                                bitmap_list.Add(bitmap_tmp);
                                                break;
                                            }
                                        }
                                    }

                                }
                                else if (!string.IsNullOrEmpty(skuInfo.thumb_url))
                                {
                                    select_pic_url = skuInfo.thumb_url;
                                    Bitmap bitmap_tmp = ImageUtil.GetImgBitmap(select_pic_url);
                                    bitmap_list.Add(bitmap_tmp);
                                }



                                allImgList.Shuffle();

                                foreach (var img in allImgList)
                                {
                                    // The chosen image is skipped so that it does not appear twice
                                    // in the grid.
                                    if (img == select_pic_url)
                                        continue;
                                    if (bitmap_list.Count >= 4)
                                        break;
                                    Bitmap bitmap_tmp = ImageUtil.GetImgBitmap(img);
                                    bitmap_list.Add(bitmap_tmp);
                                }

                                if (bitmap_list.Count < 4)
                                {
                                    //如果属性图不足4个，从主图补
                                    shuffData.Shuffle();
                                    for (int i = 0; i < shuffData.Length; i++)
                                    {
                                        Bitmap bitmap_tmp = ImageUtil.GetImgBitmap(shuffData[i]);
                                        bitmap_list.Add(bitmap_tmp);
                                        if (bitmap_list.Count >= 4)
                                            break;
                                    }
                                }

                                // With fewer than four images in total, the SKU keeps its original
                                // thumbnail.
                                if (bitmap_list.Count >= 4)
                                {
                                    MemoryStream ms = ImageUtil.CombineSquareImages(bitmap_list);
                                    if (ms != null)
                                    {
                                        var uploadResult = APIUtil.pddGoodsPictureUpload(new pddGoodsPictureUploadRequest() { image = "data:image/jpeg;base64," + ImageUtil.ImgToBase64StringByMs(ms) }, new_shopId);
                                        if (uploadResult != null && uploadResult.UploadResult != null && !string.IsNullOrEmpty(uploadResult.UploadResult.url))
                                        {
                                            skuInfo.thumb_url = uploadResult.UploadResult.url;
                                        }
                                        else
                                        {
                                            if (uploadResult != null && uploadResult.errorResponse != null)
                                                CommonUtil.Log.WriteLog(uploadResult.errorResponse.error_msg);
                                            else
                                                CommonUtil.Log.WriteLog("AI拼图失败");
                                        }
                                    }
                                }
                            }

                            pddGoodsAddRequest.skus_list = Newtonsoft.Json.JsonConvert.SerializeObject(skuList);
                        }
                        #endregion
                        #region 轮播图数据编辑
                        IList<string> listCarousel_gallery = new List<string>();
                        // Starts the carousel from every source image, in the order the array is
                        // in at this point.
                        listCarousel_gallery = result.Response.carousel_gallery_list.ToList().Take(result.Response.carousel_gallery_list.Length).ToList();
                        //判断后去掉第一张轮播图
                        if (m_PddToPddSetting.DelFirstLunbo && listCarousel_gallery.Count > 1)
                        {
                            listCarousel_gallery.RemoveAt(0);
                        }

                        //轮播图四合一
                        if (m_PddToPddSetting.Lunbo4To1 && result.Response.carousel_gallery_list.Length > 4)
                        {
                            IList<Bitmap> bitmap_list = new List<Bitmap>();
                            //先随机选择轮播图
                            result.Response.carousel_gallery_list.Shuffle();

                            for (int i = 0; i < 4; i++)
                            {
                                Bitmap bitmap_tmp = ImageUtil.GetImgBitmap(result.Response.carousel_gallery_list[i]);
                                bitmap_list.Add(bitmap_tmp);
                            }

                            MemoryStream ms = ImageUtil.CombineSquareImages(bitmap_list);
                            if (ms != null)
                            {
                                var uploadResult = APIUtil.pddGoodsPictureUpload(new pddGoodsPictureUploadRequest() { image = "data:image/jpeg;base64," + ImageUtil.ImgToBase64StringByMs(ms) }, new_shopId);
                                if (uploadResult != null && uploadResult.UploadResult != null && !string.IsNullOrEmpty(uploadResult.UploadResult.url))
                                {
                                    listCarousel_gallery.Insert(0, uploadResult.UploadResult.url);
                                }
                                else
                                {
                                    if (uploadResult != null && uploadResult.errorResponse != null)
                                        CommonUtil.Log.WriteLog(uploadResult.errorResponse.error_msg);
                                    else
                                        CommonUtil.Log.WriteLog("AI拼图失败");
                                }
                            }

                            //超过10张则去掉最后一张
                            if (listCarousel_gallery.Count > 10)
                                listCarousel_gallery.RemoveAt(listCarousel_gallery.Count - 1);

                        }

                        //凑满10张轮播图数据
                        if (m_PddToPddSetting.AddlunboTo10 && listCarousel_gallery.Count < 10)
                        {
                            int indexAdd = 0;
                            while (listCarousel_gallery.Count < 10)
                            {
                                indexAdd = indexAdd >= result.Response.carousel_gallery_list.Length - 1 ? 0 : indexAdd;
                                listCarousel_gallery.Add(result.Response.carousel_gallery_list[indexAdd]);
                                indexAdd++;
                            }
                        }
                        // This list replaces the shuffled gallery set at the start of the shop
                        // loop.
                        pddGoodsAddRequest.carousel_gallery = Newtonsoft.Json.JsonConvert.SerializeObject(listCarousel_gallery);
                        #endregion

                        #region 迁移
                        // A target missing from the cache has no mall code. It is recorded as
                        // failed, and the loop moves on to the next shop.
                        string mallId = m_shopDataList.ContainsKey(new_shopId) ? m_shopDataList[new_shopId].ShopCode : "";
                        if (string.IsNullOrEmpty(mallId))
                        {
                            string errmsg = "新店信息不存在";
                            HandleError(good, new_shopId, errmsg, "");
                            continue;
                        }

                        //标题打乱
                        if (m_PddToPddSetting.ShuffleGoodsName)
                        {
                            // The title is shuffled for each shop, and the result replaces the
                            // shared request's title. The next target therefore shuffles the
                            // previous shop's result, not the original title.
                            EldaniaWordAIShuffleResponse shuffleResult = APIUtil.EldaniaWordAIShuffle(new EldaniaWordAIShuffleRequest() { Source = 2, MallId = DataConvert.ToLong(mallId), WordText = pddGoodsAddRequest.goods_name });
                            if (shuffleResult != null && !string.IsNullOrEmpty(shuffleResult.WordText))
                            {
                                pddGoodsAddRequest.goods_name = shuffleResult.WordText;
                            }
                        }

                        // The duplicate check runs per target mall, using the source goods id and
                        // system id 99, the same id reported to the service after a successful
                        // upload.
                        if (notCreateProduct && CheckService.CheckGoodLog(good.GoodsId, 99, DataConvert.ToLong(mallId)))
                        {
                            string errmsg = "商品已重复上传";
                            HandleError(good, new_shopId, errmsg, "");
                            continue;
                        }

                        int catId = DataConvert.ToInt(pddGoodsAddRequest.cat_id);

                        //店铺品牌设置
                        string brandSetting = ConfigUtil.GetUserConfig("BrandSetting", "BrandSetting_" + new_shopId.ToString());
                        if (!string.IsNullOrEmpty(brandSetting))
                        {
                            var brandSetList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<BrandSetEntity>>(brandSetting);
                            if (brandSetList != null && brandSetList.Count > 0)
                            {
                                var brandSet = brandSetList.FirstOrDefault(p => p.CatId == DataConvert.ToInt(pddGoodsAddRequest.cat_id));
                                if (brandSet != null)
                                {
                                    GetGoodsCatRuleResponse GoodsCatRule;
                                    m_move_CatRuleCacheDic.TryGetValue(catId, out GoodsCatRule);
                                    if (GoodsCatRule == null)
                                    {
                                        GoodsCatRule = APIUtil.GetGoodsCatRule(new GetGoodsCatRuleRequest() { cat_id = pddGoodsAddRequest.cat_id }, oldShop.Id);
                                        m_move_CatRuleCacheDic.TryAdd(catId, GoodsCatRule);
                                    }
                                    if (GoodsCatRule != null && GoodsCatRule.Response != null && GoodsCatRule.Response.GoodsPropertiesRule != null && GoodsCatRule.Response.GoodsPropertiesRule.properties != null)
                                    {
                                        string brandRefPid = "";
                                        foreach (var property in GoodsCatRule.Response.GoodsPropertiesRule.properties)
                                        {
                                            if (property.name == "品牌")
                                            {
                                                brandRefPid = property.ref_pid;
                                                break;
                                            }
                                        }
                                        if (!string.IsNullOrEmpty(brandRefPid))
                                        {
                                            var goods_properties = Newtonsoft.Json.JsonConvert.DeserializeObject<List<PddGoodResponseProperty>>(pddGoodsAddRequest.goods_properties);
                                            if (goods_properties != null && goods_properties.Count > 0)
                                            {
                                                var brandProperty = goods_properties.FirstOrDefault(p => p.ref_pid == brandRefPid);
                                                if (brandProperty != null)
                                                {
                                                    brandProperty.vid = DataConvert.ToString(brandSet.BrandId);
                                                    brandProperty.vvalue = brandSet.BrandValue;
                                                }
                                                else
                                                {
                                                    brandProperty = new PddGoodResponseProperty();
                                                    brandProperty.ref_pid = brandRefPid;
                                                    brandProperty.vid = DataConvert.ToString(brandSet.BrandId);
                                                    brandProperty.vvalue = brandSet.BrandValue;
                                                    goods_properties.Add(brandProperty);
                                                }
                                            }
                                            else
                                            {
                                                goods_properties = new List<PddGoodResponseProperty>();
                                                PddGoodResponseProperty brandProperty = new PddGoodResponseProperty();
                                                brandProperty.ref_pid = brandRefPid;
                                                brandProperty.vid = DataConvert.ToString(brandSet.BrandId);
                                                brandProperty.vvalue = brandSet.BrandValue;
                                                goods_properties.Add(brandProperty);
                                            }
                                            pddGoodsAddRequest.goods_properties = Newtonsoft.Json.JsonConvert.SerializeObject(goods_properties);
                                        }
                                    }
                                }
                            }
                        }

                        //店铺模板ID设置，必须放在这里，不然会因为失效，重新编辑的时候报错，编辑的时候不编辑模板ID
                        pddGoodsAddRequest.cost_template_id = m_PDDToPDDTaskEntity.ToShopIdAndTemplateID.ContainsKey(new_shopId) ? m_PDDToPDDTaskEntity.ToShopIdAndTemplateID[new_shopId] : "";

                        pddGoodsAddRequest.mallid = mallId;

                        pddGoodsAddRequest.oldproductId = good.GoodsId;



                        //每个品类参数预设
                        if (m_move_PropertyPreDic != null && m_move_PropertyPreDic.Count > 0 && m_move_PropertyPreDic.ContainsKey(catId))
                        {
                            var goods_properties_tmp = Newtonsoft.Json.JsonConvert.DeserializeObject<List<PddGoodResponseProperty>>(pddGoodsAddRequest.goods_properties);
                            ItemMovePropertyPreset itemMovePropertyPreset;
                            m_move_PropertyPreDic.TryGetValue(catId, out itemMovePropertyPreset);
                            if (itemMovePropertyPreset != null && !string.IsNullOrEmpty(itemMovePropertyPreset.PresetDetail))
                            {
                                var presetDetailList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ItemPropertyInfo>>(itemMovePropertyPreset.PresetDetail);
                                if (presetDetailList != null && presetDetailList.Count > 0)
                                {
                                    foreach (var preset in presetDetailList)
                                    {
                                        var pddGoodResponseProperty = goods_properties_tmp.FirstOrDefault(p => p.ref_pid == preset.RefPid);
                                        #region 处理重复属性，直接删除旧的参数
                                        if (pddGoodResponseProperty != null)
                                        {
                                            goods_properties_tmp.Remove(pddGoodResponseProperty);
                                        }
                                        #endregion


                                        PddGoodResponseProperty newPreset = new PddGoodResponseProperty();
                                        newPreset.vid = preset.Property_valueid;
                                        newPreset.vvalue = preset.Property_value;
                                        newPreset.ref_pid = preset.RefPid;
                                        goods_properties_tmp.Add(newPreset);
                                    }
                                }
                            }
                            pddGoodsAddRequest.goods_properties = Newtonsoft.Json.JsonConvert.SerializeObject(goods_properties_tmp);
                        }

                        //强制自定义属性值处理
                        if (m_add_property_dic != null && m_add_property_dic.Count > 0)
                        {
                            try
                            {
                                var goods_properties = Newtonsoft.Json.JsonConvert.DeserializeObject<List<PddGoodResponseProperty>>(pddGoodsAddRequest.goods_properties);
                                GetGoodsCatRuleResponse GoodsCatRule = null;
                                m_move_CatRuleCacheDic.TryGetValue(catId, out GoodsCatRule);
                                if (GoodsCatRule == null)
                                {
                                    GoodsCatRule = APIUtil.GetGoodsCatRule(new GetGoodsCatRuleRequest() { cat_id = pddGoodsAddRequest.cat_id }, oldShop.Id);
                                    m_move_CatRuleCacheDic.TryAdd(catId, GoodsCatRule);
                                }
                                if (GoodsCatRule != null && GoodsCatRule.Response != null && GoodsCatRule.Response.GoodsPropertiesRule != null && GoodsCatRule.Response.GoodsPropertiesRule.properties != null)
                                {
                                    foreach (var keyIndex in m_add_property_dic.Keys)
                                    {
                                        var property = GoodsCatRule.Response.GoodsPropertiesRule.properties.FirstOrDefault(p => p.name == keyIndex);
                                        if (property != null)
                                        {
                                            if (property.values != null && property.values.Count > 0)
                                            {
                                                var propertyValue = property.values.FirstOrDefault(p => p.value == m_add_property_dic[keyIndex]);
                                                if (propertyValue != null)
                                                {
                                                    var pddProperty = goods_properties.FirstOrDefault(p => p.ref_pid == property.ref_pid);
                                                    if (pddProperty != null)
                                                    {
                                                        goods_properties.Remove(pddProperty);
                                                    }
                                                    else
                                                    {
                                                        pddProperty = new PddGoodResponseProperty();
                                                    }
                                                    pddProperty.vid = propertyValue.vid;
                                                    pddProperty.vvalue = propertyValue.value;
                                                    pddProperty.ref_pid = property.ref_pid;
                                                    goods_properties.Add(pddProperty);
                                                }
                                                else if (property.name == "品牌")
                                                {
                                                    //调用搜索接口，拿到品牌数据
                                                    var findVid = PropertySearch(DataConvert.ToString(catId), property.ref_pid, m_add_property_dic[keyIndex], oldShop.Id);
                                                    if (!string.IsNullOrEmpty(findVid))
                                                    {
                                                        var pddProperty = goods_properties.FirstOrDefault(p => p.ref_pid == property.ref_pid);
                                                        if (pddProperty != null)
                                                        {
                                                            goods_properties.Remove(pddProperty);
                                                        }
                                                        else
                                                        {
                                                            pddProperty = new PddGoodResponseProperty();
                                                        }
                                                        pddProperty.vid = findVid;
                                                        pddProperty.vvalue = m_add_property_dic[keyIndex];
                                                        pddProperty.ref_pid = property.ref_pid;
                                                        goods_properties.Add(pddProperty);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                //没有选项值则自定义
                                                var pddProperty = goods_properties.FirstOrDefault(p => p.ref_pid == property.ref_pid);
                                                if (pddProperty != null)
                                                {
                                                    goods_properties.Remove(pddProperty);
                                                }
                                                else
                                                {
                                                    pddProperty = new PddGoodResponseProperty();
                                                }

                                                pddProperty.vvalue = m_add_property_dic[keyIndex];
                                                pddProperty.ref_pid = property.ref_pid;
                                                if (property.value_unit != null)
                                                {
                                                    foreach (var unit in property.value_unit)
                                                    {
                                                        if (!string.IsNullOrEmpty(unit))
                                                        {
                                                            // Replace removes every occurrence of the unit, not
                                                            // just the trailing one.
                                                            if (pddProperty.vvalue.EndsWith(unit))
                                                            {
                                                                pddProperty.punit = unit;
                                                                pddProperty.vvalue = pddProperty.vvalue.Replace(unit, "");
                                                            }
                                                        }
                                                    }
                                                }
                                                goods_properties.Add(pddProperty);
                                            }
                                        }
                                    }
                                }

                                pddGoodsAddRequest.goods_properties = Newtonsoft.Json.JsonConvert.SerializeObject(goods_properties);

                            }
                            catch (Exception ex)
                            {
                                CommonUtil.Log.WriteLog("自定义属性预设处理出错，原因：" + ex);
                            }
                        }

                        //判断是否复制商品品牌
                        if (m_PddToPddSetting.NotCopyBrand)
                        {
                            var goods_properties = Newtonsoft.Json.JsonConvert.DeserializeObject<List<PddGoodResponseProperty>>(pddGoodsAddRequest.goods_properties);
                            if (goods_properties != null && goods_properties.Count > 0)
                            {
                                GetGoodsCatRuleResponse GoodsCatRule;
                                m_move_CatRuleCacheDic.TryGetValue(catId, out GoodsCatRule);
                                if (GoodsCatRule == null)
                                {
                                    GoodsCatRule = APIUtil.GetGoodsCatRule(new GetGoodsCatRuleRequest() { cat_id = pddGoodsAddRequest.cat_id }, oldShop.Id);
                                    m_move_CatRuleCacheDic.TryAdd(catId, GoodsCatRule);
                                }
                                if (GoodsCatRule != null && GoodsCatRule.Response != null && GoodsCatRule.Response.GoodsPropertiesRule != null && GoodsCatRule.Response.GoodsPropertiesRule.properties != null && GoodsCatRule.Response.GoodsPropertiesRule.properties.Count > 0)
                                {
                                    //获取品牌条目
                                    var property = GoodsCatRule.Response.GoodsPropertiesRule.properties.FirstOrDefault(p => p != null && p.name == "品牌");
                                    if (property != null)
                                    {
                                        var existProperty = goods_properties.FirstOrDefault(p => p.ref_pid == property.ref_pid);
                                        if (existProperty != null)
                                        {
                                            goods_properties.Remove(existProperty);
                                        }
                                    }
                                }
                                pddGoodsAddRequest.goods_properties = Newtonsoft.Json.JsonConvert.SerializeObject(goods_properties);
                            }
                        }

                        // old_goods_properties keeps the internal names vvalue and punit, so it
                        // can be deserialised again later. The request gets the API names through
                        // a plain text replace; for example {"vvalue":"棉","punit":""} becomes
                        // {"value":"棉","value_unit":""}.
                        string old_goods_properties = pddGoodsAddRequest.goods_properties;
                        if (!string.IsNullOrEmpty(pddGoodsAddRequest.goods_properties))
                        {
                            pddGoodsAddRequest.goods_properties = pddGoodsAddRequest.goods_properties.Replace("vvalue", "value").Replace("punit", "value_unit");
                        }
                        // A shop that has been given a stop message during the run is skipped for
                        // every later good and counted as a failure.
                        if (m_move_ToShopIdAndErrorMsg != null && m_move_ToShopIdAndErrorMsg.ContainsKey(new_shopId))
                        {
                            string errmsg = m_move_ToShopIdAndErrorMsg[new_shopId];
                            HandleError(good, new_shopId, errmsg, "");
                            continue;
                        }


                        //设置库存,统一修改所有sku总库存
                        if (m_PDDToPDDTaskEntity.ToShopIdAndStcok != null && m_PDDToPDDTaskEntity.ToShopIdAndStcok.ContainsKey(new_shopId) && m_PDDToPDDTaskEntity.ToShopIdAndStcok[new_shopId] > 0)
                        {
                            int newShopStcok = m_PDDToPDDTaskEntity.ToShopIdAndStcok[new_shopId];
                            bool NotChange0Stock = m_PDDToPDDTaskEntity.ToShopIdAndNotChange0Stock[new_shopId];
                            bool NotChangeLessStock = m_PDDToPDDTaskEntity.ToShopIdAndNotChangeLessStock[new_shopId];
                            // This shop's SKU list, which starts from the source for every target
                            // shop and keeps the four-in-one images set above. Each shop gets its
                            // own stock values.
                            var skuList = Newtonsoft.Json.JsonConvert.DeserializeObject<IList<PddGoodResponseSkus>>(pddGoodsAddRequest.skus_list);
                            if (skuList != null && skuList.Count > 0)
                            {
                                foreach (var sku in skuList)
                                {
                                    if (NotChange0Stock && DataConvert.ToInt(sku.quantity) == 0)
                                        continue;

                                    if (NotChangeLessStock && DataConvert.ToInt(sku.quantity) < newShopStcok)
                                        continue;
                                    sku.quantity = DataConvert.ToString(newShopStcok);
                                }
                                pddGoodsAddRequest.skus_list = Newtonsoft.Json.JsonConvert.SerializeObject(skuList);
                            }
                        }

                        //规格词替换
                        if (!string.IsNullOrEmpty(m_PddToPddSetting.SpecStart) || !string.IsNullOrEmpty(m_PddToPddSetting.SpecEnd) || !string.IsNullOrEmpty(m_PddToPddSetting.SpecReplaceKeyWords))
                        {
                            GetGoodsCatRuleResponse GoodsCatRule;
                            m_move_CatRuleCacheDic.TryGetValue(catId, out GoodsCatRule);
                            if (GoodsCatRule == null)
                            {
                                GoodsCatRule = APIUtil.GetGoodsCatRule(new GetGoodsCatRuleRequest() { cat_id = pddGoodsAddRequest.cat_id }, oldShop.Id);
                                m_move_CatRuleCacheDic.TryAdd(catId, GoodsCatRule);
                            }

                            IList<GoodsProperty> specList = new List<GoodsProperty>();//规格类型
                            bool typeIsVirtual = false;//规格类型是否是虚拟
                            if (GoodsCatRule != null && GoodsCatRule.Response != null && GoodsCatRule.Response.GoodsPropertiesRule != null && GoodsCatRule.Response.GoodsPropertiesRule.properties != null && GoodsCatRule.Response.GoodsPropertiesRule.properties.Count > 0)
                            {
                                specList = GoodsCatRule.Response.GoodsPropertiesRule.properties.Where(p => DataConvert.ToBoolean(p.is_sale)).ToList();
                                if (specList == null || specList.Count == 0)
                                {
                                    typeIsVirtual = true;
                                }
                                if (!typeIsVirtual)
                                {
                                    specList = GoodsCatRule.Response.GoodsPropertiesRule.properties.Where(p => DataConvert.ToBoolean(p.is_sale) && DataConvert.ToInt(p.input_max_num) != 0).ToList();
                                }
                            }

                            if (typeIsVirtual)
                            {
                                //规格是虚拟类型
                                var sku_List = Newtonsoft.Json.JsonConvert.DeserializeObject<IList<PddGoodResponseSkus>>(pddGoodsAddRequest.skus_list);
                                if (sku_List != null && sku_List.Count > 0)
                                {
                                    Dictionary<string, string> specIdDic = new Dictionary<string, string>();
                                    Dictionary<string, string> specNameDic = new Dictionary<string, string>();
                                    foreach (var sku in sku_List)
                                    {
                                        foreach (var spec in sku.spec)
                                        {
                                            // Each distinct spec id is renamed and requested once
                                            // per SKU list; later SKUs reuse the stored mapping.
                                            // Specs with an empty name are left unchanged.
                                            if (!specIdDic.ContainsKey(spec.spec_id))
                                            {
                                                string spec_name = spec.spec_name;
                                                if (string.IsNullOrEmpty(spec_name))
                                                {
                                                    continue;
                                                }

                                                //规格内容前缀
                                                if (!string.IsNullOrEmpty(m_PddToPddSetting.SpecStart))
                                                {
                                                    spec_name = m_PddToPddSetting.SpecStart + spec_name;
                                                }

                                                //规格内容后缀
                                                if (!string.IsNullOrEmpty(m_PddToPddSetting.SpecEnd))
                                                {
                                                    spec_name = spec_name + m_PddToPddSetting.SpecEnd;
                                                }

                                                #region 替换关键词
                                                if (m_custom_specReplace_dic != null)
                                                {
                                                    foreach (string keys in m_custom_specReplace_dic.Keys)
                                                    {
                                                        spec_name = spec_name.Replace(keys, m_custom_specReplace_dic[keys]);
                                                    }
                                                }
                                                #endregion

                                                #region 规格名裁剪
                                                // Only the matching cut type trims. For example, a
                                                // 25-character name with CutFisrt18 keeps its first
                                                // 18, while CutFisrt30 leaves it unchanged because
                                                // only names over 30 are checked for the 30 types.
                                                if (spec_name.Length > 30)
                                                {
                                                    if (m_PddToPddSetting.SpecCutType == "CutFisrt30")
                                                    {
                                                        spec_name = spec_name.Substring(0, 30);
                                                    }
                                                    else if (m_PddToPddSetting.SpecCutType == "CutEnd30")
                                                    {
                                                        spec_name = spec_name.Substring(spec_name.Length - 30, 30);
                                                    }
                                                }
                                                else if (spec_name.Length > 18)
                                                {
                                                    if (m_PddToPddSetting.SpecCutType == "CutFisrt18")
                                                    {
                                                        spec_name = spec_name.Substring(0, 18);
                                                    }
                                                    else if (m_PddToPddSetting.SpecCutType == "CutEnd18")
                                                    {
                                                        spec_name = spec_name.Substring(spec_name.Length - 18, 18);
                                                    }
                                                }
                                                #endregion
                                                // The new spec id comes from the target shop. If the
                                                // call fails, the SKU keeps its source spec id and
                                                // name.
                                                var specResult = APIUtil.pddGoodsSpecIdGet(new pddGoodsSpecIdGetRequest() { parent_spec_id = spec.parent_id, spec_name = spec_name }, new_shopId);
                                                if (specResult != null && specResult.goods_spec_get_response != null)
                                                {
                                                    specIdDic[spec.spec_id] = specResult.goods_spec_get_response.spec_id;
                                                    specNameDic[spec.spec_name] = specResult.goods_spec_get_response.spec_name;
                                                }

                                            }
                                            if (specIdDic != null && specIdDic.ContainsKey(spec.spec_id))
                                            {
                                                spec.spec_id = specIdDic[spec.spec_id];
                                            }
                                            if (specNameDic != null && specNameDic.ContainsKey(spec.spec_name))
                                            {
                                                spec.spec_name = specNameDic[spec.spec_name];
                                            }
                                        }
                                        if (specIdDic != null)
                                        {
                                            foreach (var keys in specIdDic.Keys)
                                            {
                                                // Ids in the spec list text are swapped by plain
                                                // substring replacement, one mapping at a time.
                                                sku.spec_id_list = sku.spec_id_list.Replace(keys, specIdDic[keys]);
                                            }
                                        }

                                    }
                                    pddGoodsAddRequest.skus_list = Newtonsoft.Json.JsonConvert.SerializeObject(sku_List);
                                }
                            }
                            else if (specList != null && specList.Count > 0)
                            {
                                List<string> spec_Refid_List = new List<string>();
                                foreach (var spec in specList)
                                {
                                    spec_Refid_List.Add(spec.ref_pid);
                                }
                                var addSpecList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<PddGoodResponseProperty>>(old_goods_properties);
                                if (addSpecList != null && addSpecList.Count > 0)
                                {
                                    Dictionary<string, string> specIdDic = new Dictionary<string, string>();
                                    foreach (var spec in addSpecList)
                                    {
                                        // Only custom values (vid "0") without a unit are renamed;
                                        // values chosen from the category's option list keep their
                                        // ids.
                                        if (spec_Refid_List.Contains(spec.ref_pid) && spec.vid == "0" && string.IsNullOrEmpty(spec.punit))
                                        {
                                            string spec_name = spec.vvalue;
                                            if (!string.IsNullOrEmpty(spec_name))
                                            {
                                                //规格内容前缀
                                                if (!string.IsNullOrEmpty(m_PddToPddSetting.SpecStart))
                                                {
                                                    spec_name = m_PddToPddSetting.SpecStart + spec_name;
                                                }

                                                //规格内容后缀
                                                if (!string.IsNullOrEmpty(m_PddToPddSetting.SpecEnd))
                                                {
                                                    spec_name = spec_name + m_PddToPddSetting.SpecEnd;
                                                }

                                                #region 替换关键词
                                                if (m_custom_specReplace_dic != null)
                                                {
                                                    foreach (string keys in m_custom_specReplace_dic.Keys)
                                                    {
                                                        spec_name = spec_name.Replace(keys, m_custom_specReplace_dic[keys]);
                                                    }
                                                }
                                                #endregion

                                                #region 规格名裁剪
                                                if (spec_name.Length > 30)
                                                {
                                                    if (m_PddToPddSetting.SpecCutType == "CutFisrt30")
                                                    {
                                                        spec_name = spec_name.Substring(0, 30);
                                                    }
                                                    else if (m_PddToPddSetting.SpecCutType == "CutEnd30")
                                                    {
                                                        spec_name = spec_name.Substring(spec_name.Length - 30, 30);
                                                    }
                                                }
                                                else if (spec_name.Length > 18)
                                                {
                                                    if (m_PddToPddSetting.SpecCutType == "CutFisrt18")
                                                    {
                                                        spec_name = spec_name.Substring(0, 18);
                                                    }
                                                    else if (m_PddToPddSetting.SpecCutType == "CutEnd18")
                                                    {
                                                        spec_name = spec_name.Substring(spec_name.Length - 18, 18);
                                                    }
                                                }
                                                #endregion

                                                //请求规格接口
                                                var specResult = APIUtil.pddGoodsSpecIdGet(new pddGoodsSpecIdGetRequest() { parent_spec_id = spec.parent_spec_id, spec_name = spec_name }, new_shopId);
                                                if (specResult != null && specResult.goods_spec_get_response != null)
                                                {
                                                    specIdDic[spec.spec_id] = specResult.goods_spec_get_response.spec_id;
                                                    spec.spec_id = specResult.goods_spec_get_response.spec_id;
                                                    spec.vvalue = spec_name;
                                                }
                                            }

                                        }
                                    }
                                    // The renamed specs go back into the properties, in both forms.
                                    old_goods_properties = Newtonsoft.Json.JsonConvert.SerializeObject(addSpecList);
                                    pddGoodsAddRequest.goods_properties = old_goods_properties.Replace("vvalue", "value").Replace("punit", "value_unit");
                                    if (specIdDic != null)
                                    {
                                        var sku_List = Newtonsoft.Json.JsonConvert.DeserializeObject<IList<PddGoodResponseSkus>>(pddGoodsAddRequest.skus_list);
                                        if (sku_List != null && sku_List.Count > 0)
                                        {
                                            foreach (var sku in sku_List)
                                            {
                                                foreach (var keys in specIdDic.Keys)
                                                {
                                                    sku.spec_id_list = sku.spec_id_list.Replace(keys, specIdDic[keys]);
                                                }
                                            }
                                            pddGoodsAddRequest.skus_list = Newtonsoft.Json.JsonConvert.SerializeObject(sku_List);
                                        }

                                    }
                                }
                            }
                        }

                        // The source mall code travels with the request along with the source
                        // goods id set above.
                        pddGoodsAddRequest.oldMallid = oldShop.ShopCode;

                        // The SKU JSON uses the internal name sku_property_list; the request text
                        // renames it to sku_properties.
                        if (pddGoodsAddRequest.skus_list.IndexOf("sku_property_list") >= 0)
                        {
                            pddGoodsAddRequest.skus_list = pddGoodsAddRequest.skus_list.Replace("sku_property_list", "sku_properties");
                        }
                        pddGoodsAddResponse _progressResult = null;
                        _progressResult = APIUtil.pddGoodsAdd(pddGoodsAddRequest, new_shopId);
                        //改分类
                        if (m_PddToPddSetting.CatChange && _progressResult != null && _progressResult.errorResponse != null && _progressResult.errorResponse.error_msg.IndexOf("分类因分类调整已失效") > 0)
                        {
                            Regex oReg = new Regex(@"(?<catName>.*?)分类因分类调整已失效");
                            MatchCollection mc = oReg.Matches(_progressResult.errorResponse.error_msg);
                            if (mc.Count > 0)
                            {
                                var catName = mc[0].Groups["catName"].Value.Trim();
                                EldaniaChangeCategoryGetResponse see = APIUtil.EldaniaChangeCategoryGet(new EldaniaChangeCategoryGetRequest()
                                {
                                    OldCategoryId = DataConvert.ToLong(result.Response.cat_id),
                                    OldCategoryName = catName
                                });
                                if (see != null && see.CategoryId > 0)
                                {
                                    pddGoodsAddRequest.cat_id = DataConvert.ToString(see.CategoryId);
                                    _progressResult = APIUtil.pddGoodsAdd(pddGoodsAddRequest, new_shopId);
                                    if (_progressResult != null && _progressResult.goods_add_response != null && !string.IsNullOrEmpty(_progressResult.goods_add_response.goods_id))
                                    {
                                        ModelDao.AddCatchange(new Catchange() { oldCatId = result.Response.cat_id, oldCatName = catName, newCatId = DataConvert.ToString(see.CategoryId), newCatName = see.CategoryName });
                                    }
                                }
                            }
                        }

                        // If the failure names both phrases, one fixed property entry is added to
                        // the saved properties. The fields are renamed, and the upload is tried
                        // once more.
                        if (_progressResult != null && _progressResult.errorResponse != null && _progressResult.errorResponse.error_msg.IndexOf("是否短保商品") > 0 && _progressResult.errorResponse.error_msg.IndexOf("该属性必须填写") > 0)
                        {
                            var goods_properties = Newtonsoft.Json.JsonConvert.DeserializeObject<List<PddGoodResponseProperty>>(old_goods_properties);
                            PddGoodResponseProperty pddProperty = new PddGoodResponseProperty();
                            pddProperty.vid = "1453707";
                            pddProperty.vvalue = "否";
                            pddProperty.ref_pid = "2650";
                            goods_properties.Add(pddProperty);
                            pddGoodsAddRequest.goods_properties = Newtonsoft.Json.JsonConvert.SerializeObject(goods_properties);
                            pddGoodsAddRequest.goods_properties = pddGoodsAddRequest.goods_properties.Replace("vvalue", "value").Replace("punit", "value_unit");
                            _progressResult = APIUtil.pddGoodsAdd(pddGoodsAddRequest, new_shopId);
                        }

                        // Storing the message makes this shop skip all later goods. When every
                        // target has a message, the check at the start of this method skips the
                        // API calls entirely. isIpLimited only stops fetching in trial mode.
                        if (_progressResult != null && _progressResult.errorResponse != null && _progressResult.errorResponse.error_code == "SXK5001")
                        {//error_code为SXK5001的时候，表示 当前ip被限制，所以要停止。
                            lock (errorMsgLocker)
                            {
                                if (m_move_ToShopIdAndErrorMsg.ContainsKey(new_shopId))
                                {
                                    m_move_ToShopIdAndErrorMsg[new_shopId] = _progressResult.errorResponse.error_msg;
                                }
                                else
                                {
                                    m_move_ToShopIdAndErrorMsg.Add(new_shopId, _progressResult.errorResponse.error_msg);
                                }
                            }
                            isIpLimited = true;
                        }

                        // A returned goods id counts as success. It is recorded and the
                        // source-to-new id mapping is reported to the service with system id 99.
                        if (_progressResult != null && _progressResult.goods_add_response != null && !string.IsNullOrEmpty(_progressResult.goods_add_response.goods_id))
                        {
                            HandleError(good, new_shopId, "", _progressResult.goods_add_response.goods_id);
                            APIUtil.EldaniaUpdateGoods(new EldaniaUpdateGoodsRequest { mallid = DataConvert.ToLong(mallId), onlinekey = good.GoodsId, sysId = 99, pddgoodId = _progressResult.goods_add_response.goods_id });

                            #region 开启实时下架
                            // The down-goods request carries the new goods id, and the target mall
                            // code when the shop is cached.
                            if (isOffsale)
                            {
                                EldaniaUploadDownGoodsRequest request = new EldaniaUploadDownGoodsRequest();
                                request.Source = 1;
                                request.GoodId = _progressResult.goods_add_response.goods_id;
                                if (m_shopDataList.ContainsKey(new_shopId))
                                    request.MallId = DataConvert.ToLong(m_shopDataList[new_shopId].ShopCode);
                                APIUtil.UploadDownGoodsRequest(request);
                            }
                            #endregion
                        }
                        else
                        {
                            // An error response supplies the message; a null response gets a
                            // generic upload-failed text.
                            string strerr = "";
                            if (_progressResult != null && _progressResult.errorResponse != null)
                            {
                                strerr = _progressResult.errorResponse.error_msg;
                            }
                            else
                            {
                                strerr = "上传失败";
                            }
                            HandleError(good, new_shopId, strerr, "");
                        }
                        #endregion

                    }
                }
                else
                {
                    // The detail could not be read, so every target is failed with the API's error
                    // message, or an empty one that HandleError replaces.
                    foreach (int new_shopId in m_PDDToPDDTaskEntity.ToShopIdAndTemplateID.Keys)
                    {
                        string errmsg = "";
                        if (result != null && result.errorResponse != null)
                        {
                            errmsg = result.errorResponse.error_msg;
                        }
                        HandleError(good, new_shopId, errmsg, "");
                    }
                }
            }
            catch (Exception ex)
            {
                // Records a failure for every target, including shops that already got a result
                // for this good before the exception.
                CommonUtil.Log.WriteLog(good.GoodsId + "，迁移出错:" + ex);
                CommonUtil.Log.WriteLog(ex);
                foreach (int new_shopId in m_PDDToPDDTaskEntity.ToShopIdAndTemplateID.Keys)
                {
                    string errmsg = "迁移出错，软件异常";
                    HandleError(good, new_shopId, errmsg, "");
                }
            }
        }


        /// <summary>
        /// 保存数据
        /// </summary>
        private async Task SavePddToPddData()
        {
            // Writes queued records in batches of 100 while the mover runs, and a smaller last
            // batch only after isMoveDone. For example, 250 records left at the end are saved as
            // 100, 100 and 50. A failed save is tried once more. A close stops the loop even if
            // records remain, and an exception ends it.
            try
            {
                while (true)
                {
                    IList<ItemMove> moveRecordList = new List<ItemMove>();
                    if (isMoveDone && movedList.Count <= 0 || CommonData.IsClose)
                    {
                        break;
                    }

                    lock (moveLocker)
                    {
                        if (movedList != null && movedList.Count > 0)
                        {
                            // While moving continues, fewer than 100 records stay in the queue, so
                            // writes happen in full batches.
                            if (movedList.Count >= 100)
                            {
                                moveRecordList = movedList.GetRange(0, 100);
                            }
                            else if (isMoveDone)
                            {
                                moveRecordList = movedList.GetRange(0, movedList.Count);
                            }
                            foreach (var item in moveRecordList)
                            {
                                movedList.Remove(item);
                            }
                        }
                    }
                    if (moveRecordList != null && moveRecordList.Count > 0)
                    {
                        if (!ModelDao.SaveItemMoveList(moveRecordList))
                            ModelDao.SaveItemMoveList(moveRecordList);
                    }

                    Application.DoEvents();
                    await Task.Delay(10);
                }
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog("保存数据失败，" + ex);
            }
        }


        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public object DeleteMoveLog(params object[] obj)
        {
            // obj[0] must be a List<ItemMove>. The ids are grouped 500 at a time, one delete call
            // per group; for example, 1200 records give groups of 500, 500 and 200. The method
            // always returns null.
            List<ItemMove> moveRecordList = obj[0] as List<ItemMove>;

            Dictionary<int, IList<int>> models = new Dictionary<int, IList<int>>();
            int jlAndLIndex = 0;
            foreach (var item in moveRecordList)
            {
                if (models.ContainsKey(jlAndLIndex))
                {
                    if (models[jlAndLIndex].Count >= 500)
                    {
                        jlAndLIndex++;
                        models.Add(jlAndLIndex, new List<int>() { item.Id });
                    }
                    else
                        models[jlAndLIndex].Add(item.Id);
                }
                else
                    models.Add(jlAndLIndex, new List<int>() { item.Id });


            }

            if (models.Count > 0)
            {
                foreach (var item in models.Keys)
                {
                    string ids = string.Join(",", models[item]);
                    ModelDao.DeleteItemMove(ids);
                }

            }
            return null;
        }

        /// <summary>
        /// 获取商城集合
        /// </summary>
        /// <returns></returns>
        public IList<Bean> GetShops()
        {
            // Lists the shops registered under the 拼多多 system. Each shop's display text is its
            // name, followed by Remark2 in parentheses when set, and its value is the shop id as
            // text. For example, 店A with remark 主店 shows as 店A(主店).
            IList<Shop> list = Service.GetShopBySysid((int)SysidEnum.拼多多);
            IList<Bean> ret_list = new List<Bean>();
            if (list != null)
            {
                foreach (var vo in list)
                {
                    Bean bean = new Bean(vo.ShopName + (string.IsNullOrEmpty(vo.Remark2) ? "" : "(" + vo.Remark2 + ")"), DataConvert.ToString(vo.Id));
                    ret_list.Add(bean);
                }
            }
            return ret_list;
        }

        /// <summary>
        /// 根据店铺编码获取店铺信息
        /// </summary>
        /// <param name="shopCode"></param>
        /// <returns></returns>
        public Shop GetShopByCode(string shopCode)
        {
            return Service.GetShopByCode(shopCode);
        }
        /// <summary>
        /// 根据条件获取商品信息
        /// </summary>
        /// <param name="state"></param>
        /// <param name="shopOldId"></param>
        /// <param name="shopNewId"></param>
        /// <param name="page"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="totalPageCount"></param>
        /// <param name="keywords"></param>
        /// <returns></returns>
        public IList<ItemMove> GetItemsByCondition(int state, int shopOldId, int shopNewId, int page, int pageSize, out int totalCount, out int totalPageCount, string keywords)
        {
            totalCount = 0; totalPageCount = 0;
            // The query runs through the progress-bar helper, which only hands back the list. The
            // out totals are copied from the fields that GetItemsByConditionInThread fills.
            var list = CommonUtil.ExcuteUseProgessBar.Excute("查询商品信息", false, GetItemsByConditionInThread, state, shopOldId, shopNewId, page, pageSize, keywords) as IList<ItemMove>;

            totalCount = m_TotalCountByGetItemsByCondition;
            totalPageCount = m_TotalPageCountGetItemsByCondition;
            return list;
        }


        /// <summary>
        /// The parameters must arrive in the order state, old shop, new shop, page, page size,
        /// keywords, matching the Excute call above. The totals are cleared first, so a failed
        /// query reports 0.
        /// </summary>
        private object GetItemsByConditionInThread(params object[] param)
        {
            m_TotalCountByGetItemsByCondition = 0;
            m_TotalPageCountGetItemsByCondition = 0;
            int state = CommonUtil.DataConvert.ToInt(param[0]),
                shopOldId = CommonUtil.DataConvert.ToInt(param[1]),
                shopNewId = CommonUtil.DataConvert.ToInt(param[2]),
                page = CommonUtil.DataConvert.ToInt(param[3]),
                pageSize = CommonUtil.DataConvert.ToInt(param[4]);
            string keywords = CommonUtil.DataConvert.ToString(param[5]);
            int totalCount = 0, totalPageCount = 0;

            var list = ModelDao.GetItemsByCondition(state, shopOldId, shopNewId, page, pageSize, out totalCount, out totalPageCount, keywords);
            m_TotalCountByGetItemsByCondition = totalCount;
            m_TotalPageCountGetItemsByCondition = totalPageCount;

            return list;
        }
        /// <summary>
        /// 根据主键删除数据
        /// </summary>
        /// <param name="id"></param>
        public void DeleteGood(int id)
        {
            ModelDao.DeleteGood(id);
        }

        //预设属性参数
        public ItemMovePropertyPreset GetItemMovePropertyPresetByCatid(int catid)
        {
            return ModelDao.GetItemMovePropertyPresetByCatid(catid);
        }

        //修改预设属性参数
        public void UpdateItemMovePropertyPresetByCatid(ItemMovePropertyPreset itemMovePropertyPreset)
        {
            ModelDao.UpdateItemMovePropertyPresetByCatid(itemMovePropertyPreset);
        }
        //查询预设属性参数
        public IList<ItemMovePropertyPreset> GetAllItemMovePropertyPreset()
        {
            return ModelDao.GetAllItemMovePropertyPreset();
        }

        //删除预设属性参数
        public void DelItemMovePropertyPresetByCatid(int catid)
        {
            ModelDao.DelItemMovePropertyPresetByCatid(catid);
        }

        /// <summary>
        /// Builds a string of pwdlen characters, each picked at random from lower-case letters,
        /// digits and upper-case letters. A length of 0 gives an empty string.
        /// </summary>
        public static string MakePassword(int pwdlen)
        {
            string s = "";

            int i;

            string sourcestr = "abcdefghijklmnopqrstuvwxyz0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";

            for (int pos = 0; pos < pwdlen; pos++)
            {

                i = CommonUtil.SxkRandom.Next(0, sourcestr.Length - 1);

                s += sourcestr[i];

            }

            return s;
        }
    }
}
