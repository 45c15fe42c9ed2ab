/*
 * Clones existing listings of one shop into several new listings each, and records the outcome of
 * every attempt. ItemFission resets the shared run state and starts two thread-pool tasks.
 * DoWorkerFission runs DoGoodFission for up to five source goods at a time. UploadLog drains the
 * in-memory record queue that SaveLog fills and writes it to the database in batches. ItemFission
 * polls both tasks while pumping the UI message loop, then reports the per-shop success and
 * failure counts. The remaining public methods query, delete and clear stored records, list shops
 * for selection, and build the relation payload sent with each new listing.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CommonUtil;
using HtmlAgilityPack;
using Newtonsoft.Json;
using PDDSDK.common;
using PDDSDK.Request;
using PDDSDK.Request.Eldania;
using PDDSDK.Response;
using garnoro.common;
using garnoro.dao;
using garnoro.entity;

namespace garnoro.service
{
    /// <summary>
    /// 商品裂变
    /// </summary>
    public class ItemFissionService
    {
        /// <summary>
        /// Created on first use by GetItemFissionDao and reused for every later save, delete and
        /// query made by this instance.
        /// </summary>
        private ItemFissionDao itemFissionDao;
        /// <summary>
        /// Guards the itemFission queue. SaveLog appends under it from the parallel workers while
        /// UploadLog takes and removes batches under it, so a batch is never cut while another
        /// thread is appending.
        /// </summary>
        private readonly object _objLock = new object(); //线程锁，调用队列锁，防止在上传列表的同时删除
        /// <summary>
        /// Static, so it is shared by every instance; it serializes the += updates on sucDic and
        /// errDic, which are plain Dictionary objects written from several worker threads at once.
        /// </summary>
        private static object _countLock = new object(); //计数锁

        private ShopService shopService;
        private CheckItemService checkItemService;
        /// <summary>
        /// Set to the number of source goods at the start of a run; the final report multiplies it
        /// by FissionNum, so 3 goods with FissionNum 5 report 15 planned copies.
        /// </summary>
        private int totalAmt; //商品总数量
        /// <summary>
        /// Advanced with Interlocked.Increment once per source good, whether that good succeeded or
        /// threw, and read to build the progress bar text.
        /// </summary>
        private int threadFlag; //已处理的商品数
        /// <summary>
        /// Set true only in the finally block of DoWorkerFission; UploadLog uses it both to flush a
        /// final batch smaller than 100 and to know when it may stop.
        /// </summary>
        private bool isThreadFilterOver; //核对任务是否结束
        /// <summary>
        /// Pending records produced by SaveLog and not yet written; ItemFission replaces it with a
        /// new empty list at the start of each run.
        /// </summary>
        private List<ItemFission> itemFission = new List<ItemFission>(); //筛选商品列表
        /// <summary>
        /// Read from user config each run; when true, successful copies are still counted but not
        /// queued for the database, while failures are always queued.
        /// </summary>
        private bool notSaveSucLog;
        /// <summary>
        /// Category rule cache keyed by cat_id, recreated per run and shared by all parallel
        /// workers, so a category's rule is normally fetched once per run for both title trimming
        /// and spec renaming.
        /// </summary>
        private ConcurrentDictionary<int, GetGoodsCatRuleResponse> catDic;//修改商品内容能用
        /// <summary>
        /// Keyed by shop id; ItemFission sets the entry to 0 before work starts, which the += in
        /// SaveLog relies on, since reading a missing key through the indexer throws.
        /// </summary>
        private Dictionary<int, int> sucDic = new Dictionary<int, int>();//不同店铺成功处理的数量
        private Dictionary<int, int> errDic = new Dictionary<int, int>();//不同店铺失败处理的数量
        private EldaniaProgressBar sxkProgressBar = new EldaniaProgressBar();
        /// <summary>
        /// Assigned 5 in ItemFission and passed as MaxDegreeOfParallelism to the per-good loop in
        /// DoWorkerFission.
        /// </summary>
        private int _maxParalismCount;//最大任务并行数
                                      /// <summary>
                                      /// 转移数据库服务
                                      /// </summary>
        private ItemFissionDao GetItemFissionDao()
        {
            if (this.itemFissionDao == null)
            {
                this.itemFissionDao = new ItemFissionDao();
            }
            return this.itemFissionDao;
        }

        /// <summary>
        /// 店铺服务
        /// </summary>
        private ShopService GetShopService()
        {
            if (this.shopService == null)
            {
                this.shopService = new ShopService();
            }
            return this.shopService;
        }

        /// <summary>
        /// 核对服务
        /// </summary>
        private CheckItemService GetCheckItemService()
        {
            if (this.checkItemService == null)
            {
                this.checkItemService = new CheckItemService();
            }
            return this.checkItemService;
        }

        /// <summary>
        /// 开始裂变
        /// </summary>
        /// <returns></returns>
        public async Task<string> ItemFission(int shopId, IList<string> goodsidsList, ItemFissionSetting itemFissionSetting)
        {
            string endMsg = "";
            // Clears the global close flag first, because UploadLog exits as soon as it sees
            // CommonData.IsClose set, which would leave queued records unwritten.
            CommonData.IsClose = false;
            this.totalAmt = goodsidsList.Count;
            List<int> shopIds = new List<int>();   //记录执行的店铺，执行完需要释放事件，解决页面显示错乱和未知异常问题
            //重置进度条
            sxkProgressBar.InitProgressBarView(this.totalAmt);
            this.threadFlag = 0;
            this.itemFission = new List<ItemFission>();
            this.isThreadFilterOver = false;
            // Re-read on every run, so a config change takes effect at the next start without
            // recreating the service.
            notSaveSucLog = DataConvert.ToBoolean(ConfigUtil.GetUserConfig("ItemFission", "NotSaveSucLog"));
            // Both counters must exist before the workers start, since SaveLog increments them
            // with += on the indexer.
            sucDic[shopId] = 0;
            errDic[shopId] = 0;
            shopIds.Add(shopId);
            // Fixed at five parallel goods; each good in turn makes several sequential network
            // calls per copy.
            _maxParalismCount = 5;
            // Both tasks run on the thread pool at the same time: the worker produces records and
            // UploadLog consumes them, linked only through the itemFission queue and the
            // isThreadFilterOver flag.
            Task task1 = Task.Run(() => this.DoWorkerFission(shopId, goodsidsList, itemFissionSetting));  //采集数据
            Task task2 = Task.Run(this.UploadLog);              //更新数据库
            // Waits for the worker by polling every 100 ms while calling Application.DoEvents, so
            // the window keeps processing messages; DoWorkerFission catches its own exceptions, so
            // it normally ends as RanToCompletion.
            while (true)
            {
                Application.DoEvents();
                await Task.Delay(100);
                if (task1.Status == TaskStatus.Canceled || task1.Status == TaskStatus.RanToCompletion)
                {
                    break;
                }
            }
            //结束转移数据库
            while (true)
            {
                Application.DoEvents();
                await Task.Delay(100);
                if (task2.Status == TaskStatus.Canceled || task2.Status == TaskStatus.RanToCompletion)
                {
                    break;
                }
            }
            //关闭进度条
            sxkProgressBar.CloseProgressBar();
            // The planned total is source goods times FissionNum, e.g. 4 goods × 3 copies = 12. A
            // good whose detail fetch fails, or which throws, adds one failure rather than
            // FissionNum, so success plus failure can differ from this total.
            string msg = "总裂变了" + (this.totalAmt * itemFissionSetting.FissionNum) + "个商品，其中\r\n\r\n";

            msg += "裂变成功" + this.sucDic[shopId] + "个，失败" + this.errDic[shopId] + "个\r\n\r\n";
            
            Log.WriteLog("裂变结果：" + msg);
            endMsg = msg;
            return endMsg;
        }

        /// <summary>
        ///  异步采集当前的商品所有店铺数据
        /// </summary>
        private async Task DoWorkerFission(int shopId, IList<string> goodsidsList, ItemFissionSetting itemFissionSetting)
        {
            // A fresh cache each run, so category rules fetched during an earlier run are not
            // reused.
            catDic = new ConcurrentDictionary<int, GetGoodsCatRuleResponse>();
            // With LunboType 1, LunboList is padded in place by cycling its original entries until
            // it holds FissionNum items, so copy j can take LunboList[j]; e.g. [a,b,c] with
            // FissionNum 5 becomes [a,b,c,a,b]. An empty list, or one already at or above
            // FissionNum, is left unchanged. The caller's setting object is modified.
            if (itemFissionSetting.LunboType == 1)
            {
                // Snapshot of the original entries, so the loop cycles only through them and never
                // through the items it appends.
                IList<string> currLunboListOld = itemFissionSetting.LunboList.Select(p => p).ToList();
                int indexCount = 0;
                while (currLunboListOld.Count > 0 && itemFissionSetting.LunboList.Count < itemFissionSetting.FissionNum)   //补全数组
                {
                    itemFissionSetting.LunboList.Add(currLunboListOld[indexCount]);
                    // After the last original entry the index wraps back to 0; in the [a,b,c]
                    // example, c is followed by a.
                    if (indexCount >= currLunboListOld.Count - 1)
                    {
                        indexCount = 0;
                        continue;
                    }

                    indexCount = indexCount + 1;
                }
            }
            Stopwatch sw = Stopwatch.StartNew();
            try
            {   
                // A null or empty list skips all work; the finally block still sets
                // isThreadFilterOver so UploadLog can end.
                if (goodsidsList != null && goodsidsList.Count > 0)
                {
                    //获取店铺信息
                    var shop = this.GetShopService().GetShopById(shopId);    //获得所有该系统店铺信息
                    // Without the shop record nothing can be sent, so every planned copy is
                    // counted as failed at once, e.g. 3 goods × 5 copies = 15 failures and 0
                    // successes.
                    if (shop==null)
                    {
                        this.errDic[shopId] = this.totalAmt * itemFissionSetting.FissionNum;
                        this.sucDic[shopId] = 0;
                        
                    }
                    else
                    {
                        ParallelOptions parallelOptions = new ParallelOptions();
                        parallelOptions.MaxDegreeOfParallelism = this._maxParalismCount; // 指定最大并行度
                        // Parallel.ForEach blocks this thread until every good has been processed,
                        // so the finally block below runs only after all records have been handed
                        // to SaveLog.
                        Parallel.ForEach(goodsidsList, parallelOptions, (goodid) =>
                        {
                            try
                            {
                                this.DoGoodFission(goodid, shop, itemFissionSetting);
                                //更新进度条
                                this.sxkProgressBar.RunProgressBar(threadFlag, "共" + totalAmt + "条,正在裂变第" + (threadFlag + 1) + "条");

                            }
                            catch (Exception ex) //任何异常都让其正常工作
                            {
                                Log.WriteLog(goodid + "裂变出错00:" + ex);
                                Log.WriteLog(ex);
                            }
                            finally
                            {
                                // Counted in finally so a good that throws still advances the
                                // processed count and the progress bar.
                                Interlocked.Increment(ref threadFlag);
                            }
                        });
                    }
                }
                // Gives the async method an await; the parallel loop above runs synchronously.
                await Task.Delay(1);
            }
            catch (Exception ex)
            {
                Log.WriteLog("裂变出错，" + ex);
            }
            finally
            {
                sw.Stop();
                CommonUtil.Log.WriteLog("当前商品裂变商品总数量：" + totalAmt + ",总耗时：" + DataConvert.ToDecimal(sw.Elapsed.TotalMinutes, 2) + " 分钟");
                // Set last, after all workers have returned, so when UploadLog sees it no further
                // records can be added to the queue.
                isThreadFilterOver = true;
            }
        }

        /// <summary>
        /// 执行单个商品裂变任务
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private void DoGoodFission(string goodid, Shop shop, ItemFissionSetting itemFissionSetting)
        {
            // Any exception anywhere in the method is caught at the end and recorded as a single
            // failure for the good, with no new goods id and no further copies attempted.
            try
            {
                // Fetches the source good's full detail; every later field is copied from or
                // derived from this response.
                var response = APIUtil.PddGoodsDetailGet(new PddGoodsDetailGetRequest
                {
                    goods_id = goodid,
                    mallid = shop.ShopCode
                }, shop.Id);
                if (response != null && response.Response != null)
                {
                    var response1 = response.Response;
                    // One request object is built here and reused for every copy in the loop
                    // below. Each copy overwrites only some fields, so a field changed by one copy
                    // stays changed for the next unless it is set again.
                    var request1 = new pddGoodsAddRequest();
                    request1.bad_fruit_claim = response1.bad_fruit_claim; //售后服务
                    request1.buy_limit = response1.buy_limit;
                    // Image lists are sent as JSON array strings.
                    request1.carousel_gallery = JsonConvert.SerializeObject(response1.carousel_gallery_list); //轮播图
                    request1.cat_id = response1.cat_id;
                    // Cleared here and set from the source good further down, after the
                    // card-coupon block.
                    request1.cost_template_id = "";//运费模板
                    request1.country_id = response1.country_id;
                    request1.customer_num = response1.customer_num;
                    request1.customs = response1.customs;
                    request1.delivery_one_day = response1.delivery_one_day;
                    request1.delivery_type = response1.delivery_type;
                    request1.detail_gallery = JsonConvert.SerializeObject(response1.detail_gallery_list); //商品详情主图
                    request1.goods_desc = response1.goods_desc;
                    request1.goods_name = response1.goods_name;
                    request1.package_label_gallery = JsonConvert.SerializeObject(response1.package_label_gallery_list);
                    //替换标题
                    if (Encoding.GetEncoding("GBK").GetByteCount(request1.goods_name) > 60 && response1.goods_property_list != null)
                    {
                        // Looks up the cached category rule first. On a miss it calls
                        // GetGoodsCatRule and stores the result with TryAdd; if two workers miss
                        // at once both fetch, and the first add is kept.
                        this.catDic.TryGetValue(DataConvert.ToInt(response1.cat_id), out var goodsCatRuleResponse);
                        if (goodsCatRuleResponse == null)
                        {
                            goodsCatRuleResponse = APIUtil.GetGoodsCatRule(new GetGoodsCatRuleRequest
                            {
                                cat_id = response1.cat_id
                            }, shop.Id);
                            this.catDic.TryAdd(DataConvert.ToInt(response1.cat_id), goodsCatRuleResponse);
                        }

                        if (goodsCatRuleResponse != null && goodsCatRuleResponse.Response != null &&
                            goodsCatRuleResponse.Response.SpuRule != null &&
                            goodsCatRuleResponse.Response.SpuRule.KeyProps != null &&
                            goodsCatRuleResponse.Response.SpuRule.KeyProps.Count > 0)
                        {
                            // Collects the source good's value for each key property, matched on
                            // ref_pid; key properties the good lacks are skipped.
                            IList<string> keyRefPids = new List<string>();
                            foreach (var keyProp in goodsCatRuleResponse.Response.SpuRule.KeyProps)
                            {
                                var good =
                                    response1.goods_property_list.FirstOrDefault(p => p.ref_pid == keyProp.RefPid);
                                if (good != null)
                                {
                                    keyRefPids.Add(good.vvalue);
                                }

                            }

                            // The title is split on single spaces, and each matching word is
                            // removed once; e.g. "Brand Cotton Red Shirt" with key value "Red"
                            // becomes "Brand Cotton Shirt". A value joined to other text without a
                            // space stays in the title.
                            IList<string> goodsNames = request1.goods_name.Split(' ').ToList();
                            foreach (var name in keyRefPids)
                            {
                                if (goodsNames.Contains(name))
                                {
                                    goodsNames.Remove(name);
                                }
                            }

                            request1.goods_name = String.Join(" ", goodsNames);
                        }
                    }




                    // The detail response names these fields vvalue and punit while the add
                    // request expects value and value_unit, so the serialized JSON is renamed by
                    // plain text replacement across the whole string, property values included.
                    request1.goods_properties =
                        JsonConvert.SerializeObject(response1.goods_property_list)
                            .Replace("vvalue", "value")
                            .Replace("punit", "value_unit"); //商品属性
                    request1.goods_type = response1.goods_type;
                    // The source sends these flags as "1"; any other value, including null or
                    // empty, becomes "false".
                    request1.is_folt = !string.IsNullOrEmpty(response1.is_folt) && response1.is_folt == "1"
                        ? "true"
                        : "false"; //假一赔十
                    request1.is_refundable = !string.IsNullOrEmpty(response1.is_refundable) &&
                                             response1.is_refundable == "1"
                        ? "true"
                        : "false"; //退货服务
                    request1.market_price = response1.market_price;
                    request1.order_limit = response1.order_limit;
                    request1.outer_goods_id = response1.outer_goods_id; //外部商品编码
                    request1.second_hand = !string.IsNullOrEmpty(response1.second_hand) &&
                                           response1.second_hand == "1"
                        ? "true"
                        : "false"; //是否二手
                    request1.shipment_limit_second = response1.shipment_limit_second; //发货时间
                    request1.two_pieces_discount = response1.two_pieces_discount; //赠送优惠券
                    // This first value is always overwritten by one of the two branches below,
                    // which both map "1" to "true".
                    request1.is_pre_sale = CommonUtil.DataConvert.ToString(CommonUtil.DataConvert.ToBoolean(response1.is_pre_sale));  //预售
                    // pre_sale_time is copied only for a presale that is not a group presale; for
                    // a group presale only the is_group_pre_sale flag is passed on.
                    if (response1.is_group_pre_sale == "1")
                    {
                        request1.is_group_pre_sale = response1.is_group_pre_sale;   //成团预售
                        request1.is_pre_sale = !string.IsNullOrEmpty(response1.is_pre_sale) &&
                                               response1.is_pre_sale == "1"
                            ? "true"
                            : "false";
                    }
                    else
                    {
                        request1.is_pre_sale = !string.IsNullOrEmpty(response1.is_pre_sale) &&
                                               response1.is_pre_sale == "1"
                            ? "true"
                            : "false";
                        if (!string.IsNullOrEmpty(response1.is_pre_sale) && response1.is_pre_sale == "1")
                        {
                            request1.pre_sale_time = response1.pre_sale_time;
                        }

                    }
                    //优惠券是否替换时间
                    if (request1.goods_type == "15" || request1.goods_type == "19")
                    {
                        var kaquan_prop_type_str = ConfigUtil.GetUserConfig("Kaquan", "KaquanPropType");
                        var kaquan_prop_begin_time = ConfigUtil.GetUserConfig("Kaquan", "KaquanPropBeginTime");
                        var kaquan_prop_end_time = ConfigUtil.GetUserConfig("Kaquan", "KaquanPropEndTime");
                        var kaquan_prop_day_time = ConfigUtil.GetUserConfig("Kaquan", "KaquanPropDayTime");
                        if (!string.IsNullOrEmpty(kaquan_prop_type_str))
                        {
                            // time_type decides which fields are kept: 1 keeps begin and end, 2
                            // keeps only end, 3 keeps only days; any other value keeps all three.
                            if (kaquan_prop_type_str == "1")
                            {
                                kaquan_prop_day_time = "";
                            }
                            else if (kaquan_prop_type_str == "2")
                            {
                                kaquan_prop_begin_time = "";
                                kaquan_prop_day_time = "";
                            }
                            else if (kaquan_prop_type_str == "3")
                            {
                                kaquan_prop_begin_time = "";
                                kaquan_prop_end_time = "";
                            }

                            request1.elec_goods_attributes = "{\"begin_time\":\"" + kaquan_prop_begin_time + "\",\"days_time\":\"" + kaquan_prop_day_time + "\",\"end_time\":\"" + kaquan_prop_end_time + "\",\"time_type\":\"" + kaquan_prop_type_str + "\"}";
                        }
                        else
                        {
                            // Same clearing rules, applied to the source good's own time values
                            // instead of the config.
                            if (response1.elec_goods_attributes != null)
                            {
                                kaquan_prop_type_str = response1.elec_goods_attributes.time_type;
                                kaquan_prop_begin_time = response1.elec_goods_attributes.begin_time;
                                kaquan_prop_end_time = response1.elec_goods_attributes.end_time;
                                kaquan_prop_day_time = response1.elec_goods_attributes.days_time;
                                if (kaquan_prop_type_str == "1")
                                {
                                    kaquan_prop_day_time = "";
                                }
                                else if (kaquan_prop_type_str == "2")
                                {
                                    kaquan_prop_begin_time = "";
                                    kaquan_prop_day_time = "";
                                }
                                else if (kaquan_prop_type_str == "3")
                                {
                                    kaquan_prop_begin_time = "";
                                    kaquan_prop_end_time = "";
                                }

                                request1.elec_goods_attributes = "{\"begin_time\":\"" + kaquan_prop_begin_time + "\",\"days_time\":\"" + kaquan_prop_day_time + "\",\"end_time\":\"" + kaquan_prop_end_time + "\",\"time_type\":\"" + kaquan_prop_type_str + "\"}";
                            }
                        }
                    }
                    request1.cost_template_id = response1.cost_template_id;
                    // specDirc maps a spec_id to its property image, and skuIamgeList holds each
                    // distinct image once. Both are filled only when SKU4To1 is on, and they
                    // supply the per-SKU 4-in-1 picture built inside the copy loop.
                    Dictionary<string, string> specDirc = new Dictionary<string, string>();

                    IList<string> skuIamgeList = new List<string>();
                    if (itemFissionSetting.SKU4To1)
                    {
                        foreach (var good in response1.goods_property_list)
                        {
                            if (!string.IsNullOrEmpty(good.img_url))
                            {
                                specDirc[good.spec_id] = good.img_url;
                                if (!skuIamgeList.Contains(good.img_url))
                                {
                                    skuIamgeList.Add(good.img_url);
                                }
                            }
                        }
                    }

                    // Rebuilds each SKU's spec_id_list from its spec entries on the source
                    // response itself. E.g. ids 11 and 22 give "[11,22," → trimmed to "[11,22" →
                    // "[11,22]"; a SKU without specs gets "[]".
                    foreach (var sku in response1.sku_list)
                    {
                        string specIds = "[";
                        if (sku.spec != null && sku.spec.Count > 0)
                        {
                            foreach (var spec in sku.spec)
                            {
                                specIds = specIds + spec.spec_id + ",";
                            }

                        }
                        specIds = specIds.Trim(',') + "]";
                        sku.spec_id_list = specIds;
                    }
                    // Serialized after the rebuild, so the request carries the new spec_id_list
                    // values.
                    request1.skus_list = JsonConvert.SerializeObject(response1.sku_list); //sku

                    if (response1.video_gallery != null && response1.video_gallery.Count > 0)
                    {
                        request1.carousel_video = JsonConvert.SerializeObject(response1.video_gallery);
                    }

                    // SpecType 1 renames sale specs with SpecStart and SpecEnd, obtains a new spec
                    // id for each new name through pddGoodsSpecIdGet, and rewrites the SKU spec
                    // ids to match.
                    if (itemFissionSetting.SpecType == 1)   //完全匹配
                    {
                        int catId = DataConvert.ToInt(response1.cat_id);
                        // Same cache pattern as the category rule lookup for title trimming.
                        this.catDic.TryGetValue(catId, out var rule);
                        if (rule == null)
                        {
                            rule = APIUtil.GetGoodsCatRule(new GetGoodsCatRuleRequest
                            {
                                cat_id = response1.cat_id
                            }, shop.Id);
                            this.catDic.TryAdd(catId, rule);
                        }
                        IList<GoodsProperty> lists = new List<GoodsProperty>();
                        bool isonlyOne = false;
                        if (rule != null && rule.Response != null && rule.Response.GoodsPropertiesRule != null &&
                            rule.Response.GoodsPropertiesRule.properties != null &&
                            rule.Response.GoodsPropertiesRule.properties.Count > 0)
                        {
                            // Sale properties of the category. When there are none, the SKU specs
                            // themselves are renamed (isonlyOne); otherwise only sale properties
                            // with a non-zero input_max_num are handled.
                            lists = rule.Response.GoodsPropertiesRule.properties.Where(p => CommonUtil.DataConvert.ToBoolean(p.is_sale)).ToList();
                            if (lists == null || lists.Count == 0)
                            {
                                isonlyOne = true;
                            }

                            if (!isonlyOne)
                            {
                                lists = rule.Response.GoodsPropertiesRule.properties.Where(p => CommonUtil.DataConvert.ToBoolean(p.is_sale) && CommonUtil.DataConvert.ToInt(p.input_max_num) != 0).ToList();
                            }


                        }
                        if (isonlyOne)//当前商品不支持自定义场景--规格：尺码-自动规格名生成场景
                        {
                            // The SKU list is copied through a JSON round trip, so the renames do
                            // not alter response1.sku_list, which GetRelationRequest reads later.
                            IList<PddGoodResponseSkus> skus1 =
                                JsonConvert.DeserializeObject<IList<PddGoodResponseSkus>>(
                                    JsonConvert.SerializeObject(response1.sku_list));
                            if (skus1 != null && skus1.Count > 0)
                            {
                                Dictionary<string, string> specIdDic = new Dictionary<string, string>();     //规格的修改
                                Dictionary<string, string> specNameDic = new Dictionary<string, string>();     //规格名的修改
                                foreach (var sku in skus1)
                                {
                                    foreach (var spec in sku.spec)
                                    {
                                        // Each distinct original spec_id is looked up once, and
                                        // SKUs sharing it reuse the result; a failed lookup leaves
                                        // that spec's id and name unchanged.
                                        if (!specIdDic.ContainsKey(spec.spec_id))
                                        {
                                            //完整规格
                                            string specName = spec.spec_name;
                                            // E.g. SpecStart "New " and SpecEnd " 2" turn "Red"
                                            // into "New Red 2".
                                            if (!string.IsNullOrEmpty(itemFissionSetting.SpecStart))
                                            {
                                                specName = itemFissionSetting.SpecStart + specName;
                                            }

                                            if (!string.IsNullOrEmpty(itemFissionSetting.SpecEnd))
                                            {
                                                specName = specName + itemFissionSetting.SpecEnd;
                                            }
                                            var resp = APIUtil.pddGoodsSpecIdGet(new pddGoodsSpecIdGetRequest()
                                            {
                                                parent_spec_id = spec.parent_id,
                                                spec_name = specName
                                            }, shop.Id);
                                            if (resp != null && resp.goods_spec_get_response != null)
                                            {
                                                specIdDic[spec.spec_id] = resp.goods_spec_get_response.spec_id;     //存储新的规格ID
                                                specNameDic[spec.spec_name] = resp.goods_spec_get_response.spec_name;     //存储新的规格名

                                            }
                                        }

                                        if (specIdDic != null)
                                        {
                                            if (specIdDic.ContainsKey(spec.spec_id))
                                            {
                                                spec.spec_id = specIdDic[spec.spec_id];
                                            }
                                        }

                                        if (specNameDic != null)
                                        {
                                            if (specNameDic.ContainsKey(spec.spec_name))
                                            {
                                                spec.spec_name = specNameDic[spec.spec_name];
                                            }
                                        }
                                    }
                                    // spec_id_list is updated by text replacement of every old id
                                    // recorded so far with its new id.
                                    if (specIdDic != null)
                                    {
                                        foreach (var speckey in specIdDic.Keys)
                                        {
                                            sku.spec_id_list = sku.spec_id_list.Replace(speckey, specIdDic[speckey]);
                                        }
                                    }
                                }
                                request1.skus_list = JsonConvert.SerializeObject(skus1);
                            }
                        }
                        else if(lists!=null && lists.Count>0)//完整场景--规格：颜色--自动生成文字-
                        {
                            // Collects the ref_pid of each sale property to be renamed.
                            List<string> refPids = new List<string>();
                            foreach (var good in lists)
                            {
                                refPids.Add(good.ref_pid);
                            }

                            // Reverses the earlier renaming to read the properties back;
                            // value_unit must be replaced before value, or it would become
                            // vvalue_unit.
                            List<PddGoodResponseProperty> goods =
                                JsonConvert.DeserializeObject<List<PddGoodResponseProperty>>(
                                    request1.goods_properties
                                        .Replace("value_unit", "punit")
                                        .Replace("value", "vvalue"));
                            if (goods != null && goods.Count > 0)
                            {
                                //性质为文本且值为0的规格，修改规格名
                                Dictionary<string, string> specDic = new Dictionary<string, string>();
                                foreach (var good in goods)
                                {
                                    // Only text-valued entries are renamed: a vid of "0" with no
                                    // unit. Each gets a new spec id for its decorated value.
                                    if (refPids.Contains(good.ref_pid) && good.vid == "0" &&
                                        string.IsNullOrEmpty(good.punit))
                                    {
                                        //完整规格
                                        string specName = good.vvalue;
                                        if (!string.IsNullOrEmpty(itemFissionSetting.SpecStart))
                                        {
                                            specName = itemFissionSetting.SpecStart + specName;
                                        }

                                        if (!string.IsNullOrEmpty(itemFissionSetting.SpecEnd))
                                        {
                                            specName = specName + itemFissionSetting.SpecEnd;
                                        }

                                        var resp = APIUtil.pddGoodsSpecIdGet(new pddGoodsSpecIdGetRequest()
                                        {
                                            parent_spec_id = good.parent_spec_id,
                                            spec_name = specName
                                        }, shop.Id);
                                        if (resp != null && resp.goods_spec_get_response != null)
                                        {
                                            // specDic maps old spec ids to new ones for rewriting
                                            // the SKU lists below.
                                            specDic[good.spec_id] = resp.goods_spec_get_response.spec_id;

                                            good.spec_id = resp.goods_spec_get_response.spec_id;
                                            good.vvalue = specName;
                                        }
                                    }
                                }

                                // Re-serialized, then renamed back to the field names the add
                                // request expects.
                                request1.goods_properties = JsonConvert.SerializeObject(goods);
                                request1.goods_properties = request1.goods_properties
                                    .Replace("vvalue", "value")
                                    .Replace("punit", "value_unit");
                                if (specDic != null)
                                {
                                    // Copied from response1.sku_list, whose spec_id_list was
                                    // rebuilt above, then updated by text replacement of each old
                                    // id.
                                    IList<PddGoodResponseSkus> skus =
                                        JsonConvert.DeserializeObject<IList<PddGoodResponseSkus>>(
                                            JsonConvert.SerializeObject(response1.sku_list));
                                    if (skus != null && skus.Count > 0)
                                    {
                                        //性质为文本且值为0的规格，修改规格名
                                        foreach (var sku in skus)
                                        {
                                            foreach (var speckey in specDic.Keys)
                                            {
                                                sku.spec_id_list = sku.spec_id_list.Replace(speckey, specDic[speckey]);
                                            }
                                        }

                                        request1.skus_list = JsonConvert.SerializeObject(skus);
                                    }
                                }
                            }
                        }



                    }

                    // Queries the source good's type 1 and type 3 materials once; they are
                    // attached to every new good that is created in the loop.
                    var goodsRe = APIUtil.PddGoodsMaterialQuery(new pddGoodsMaterialQueryRequest()
                    {
                        goods_id_list = "[" + goodid + "]",
                        type_list = "[1,3]"
                    }, shop.Id);

                    //开始请求裂变接口
                    string sourceGoodsName = request1.goods_name;
                    // Each copy restarts from sourceGoodsName, the title after key-property
                    // trimming, so shuffles and prefixes do not pile up from one copy to the next.
                    for (int j = 0; j < itemFissionSetting.FissionNum; j++)
                    {
                        request1.goods_name = sourceGoodsName;
                        //标题AI重新编排
                        if (itemFissionSetting.ShuffleGoodsName)
                        {
                            // Sends the title to EldaniaWordAIShuffle; a missing response or empty
                            // text keeps the current title.
                            var shuffleGoodsResponse = APIUtil.EldaniaWordAIShuffle(new EldaniaWordAIShuffleRequest()
                            {
                                Source = 1,
                                MallId = DataConvert.ToLong(shop.ShopCode),
                                WordText = request1.goods_name
                            });
                            if (shuffleGoodsResponse != null && !string.IsNullOrEmpty(shuffleGoodsResponse.WordText))
                            {
                                request1.goods_name = shuffleGoodsResponse.WordText;
                            }
                        }

                        // Applied after the shuffle, so the prefix and suffix stay at the ends of
                        // the reordered title.
                        if (!string.IsNullOrEmpty(itemFissionSetting.TitleStart) || !string.IsNullOrEmpty(itemFissionSetting.TitleEnd))
                        {
                            // The prefix and suffix are applied to this copy's title, which starts
                            // from the source title.
                            request1.goods_name = itemFissionSetting.TitleStart + request1.goods_name + itemFissionSetting.TitleEnd;
                        }

                        //组装轮播图
                        IList<string> currGoodList = response1.carousel_gallery_list.Take(response1.carousel_gallery_list.Length).ToList();
                        // currGoodList is a new list copied from the source carousel for this
                        // copy, so inserting into it or removing from it leaves
                        // carousel_gallery_list untouched; IsLunboRandom reorders it for each
                        // copy.
                        if (itemFissionSetting.IsLunboRandom)
                        {
                            currGoodList.Shuffle();
                        }


                        //SKU主图4合1
                        if (itemFissionSetting.SKU4To1)
                        {
                            // Works on the SKUs as they currently stand in request1.skus_list,
                            // including any spec renames, and writes them back after updating
                            // thumb_url.
                            var skus = JsonConvert.DeserializeObject<IList<PddGoodResponseSkus>>(request1.skus_list);
                            foreach (var sku in skus)
                            {
                                IList<Bitmap> list = new List<Bitmap>();    //存储4个图片
                                string mainPic = "";
                                // Picks the SKU's main picture: its thumb_url when no property
                                // images exist, otherwise the image of its first spec id found in
                                // specDirc. A SKU with a null or empty spec_id_list falls back to
                                // thumb_url.
                                if (!string.IsNullOrEmpty(sku.spec_id_list))
                                {
                                    if (skuIamgeList.Count == 0 && !string.IsNullOrEmpty(sku.thumb_url))
                                    {
                                        mainPic = sku.thumb_url;
                                        var bitmap = ImageUtil.GetImgBitmap(mainPic);
                                        list.Add(bitmap);
                                    }
                                    else
                                    {
                                        // Picks the first spec id of the SKU that has an image.
                                        // The brackets are trimmed before the split, so each
                                        // piece is a bare spec id.
                                        string[] specIds = sku.spec_id_list.Trim('[', ']').Split(',');
                                        foreach (var specId in specIds)
                                        {
                                            if (specDirc != null && specDirc.ContainsKey(specId))
                                            {
                                                mainPic = specDirc[specId];
                                                var bitmap = ImageUtil.GetImgBitmap(specDirc[specId]);
                                                list.Add(bitmap);
                                                break;
                                            }
                                        }
                                    }
                                }
                                else if (!string.IsNullOrEmpty(sku.thumb_url))
                                {
                                    mainPic = sku.thumb_url;
                                    var bitmap = ImageUtil.GetImgBitmap(mainPic);
                                    list.Add(bitmap);
                                }

                                // Adds up to four pictures from the other property images in
                                // random order, skipping the main one.
                                skuIamgeList.Shuffle();
                                foreach (var skuImg in skuIamgeList)
                                {
                                    if (skuImg == mainPic)
                                    {
                                        continue;
                                    }

                                    // The cap is checked before each add, so this loop never goes
                                    // past four pictures.
                                    if (list.Count >= 4)
                                    {
                                        break;
                                    }

                                    var bitmap = ImageUtil.GetImgBitmap(skuImg);
                                    list.Add(bitmap);
                                }

                                // If still short, takes source carousel images until there are
                                // four; e.g. the main picture plus two property images make 3, so
                                // one carousel image is added.
                                if (list.Count < 4)
                                {
                                    response1.carousel_gallery_list.Shuffle();
                                    for (int j1 = 0; j1 < 4 && j1 < response1.carousel_gallery_list.Length; j1++)
                                    {
                                        var bitmap = ImageUtil.GetImgBitmap(response1.carousel_gallery_list[j1]);
                                        list.Add(bitmap);

                                        if (list.Count >= 4)
                                        {
                                            break;
                                        }
                                    }
                                }

                                // Only a full set of four is combined and uploaded; with fewer the
                                // SKU keeps its current thumb_url.
                                if (list.Count >= 4)
                                {
                                    var ms = ImageUtil.CombineSquareImages(list);
                                    if (ms != null)
                                    {
                                        // The combined image is sent as a JPEG data URI. On
                                        // success the uploaded URL becomes the SKU's thumb_url; on
                                        // failure the error is logged and the old thumb stays.
                                        var pictureUploadResponse = APIUtil.pddGoodsPictureUpload(
                                            new pddGoodsPictureUploadRequest
                                            {
                                                image = "data:image/jpeg;base64," + ImageUtil.ImgToBase64StringByMs(ms)
                                            }, shop.Id);
                                        if (pictureUploadResponse != null &&
                                            pictureUploadResponse.UploadResult != null &&
                                            !string.IsNullOrEmpty(pictureUploadResponse.UploadResult.url))
                                        {
                                            sku.thumb_url = pictureUploadResponse.UploadResult.url;
                                        }
                                        else if (pictureUploadResponse != null &&
                                                 pictureUploadResponse.errorResponse != null)
                                        {
                                            Log.WriteLog(pictureUploadResponse.errorResponse.error_msg);
                                        }
                                        else
                                        {
                                            Log.WriteLog("AI拼图失败");
                                        }
                                    }
                                }
                            }

                            request1.skus_list = JsonConvert.SerializeObject(skus);
                        }


                        //轮播图4合1
                        if (itemFissionSetting.Lunbo4To1 && response1.carousel_gallery_list.Length > 4)
                        {
                            IList<Bitmap> list = new List<Bitmap>();    //存储前4个图片
                            response1.carousel_gallery_list.Shuffle();
                            for (int j1 = 0; j1 < 4; j1++)
                            {
                                var bitmap = ImageUtil.GetImgBitmap(response1.carousel_gallery_list[j1]);
                                list.Add(bitmap);
                            }

                            var ms = ImageUtil.CombineSquareImages(list);
                            if (ms != null)
                            {
                                var pictureUploadResponse = APIUtil.pddGoodsPictureUpload(
                                    new pddGoodsPictureUploadRequest
                                    {
                                        image = "data:image/jpeg;base64," + ImageUtil.ImgToBase64StringByMs(ms)
                                    }, shop.Id);
                                if (pictureUploadResponse != null &&
                                    pictureUploadResponse.UploadResult != null &&
                                    !string.IsNullOrEmpty(pictureUploadResponse.UploadResult.url))
                                {
                                    currGoodList.Insert(0, pictureUploadResponse.UploadResult.url);
                                }
                                else if (pictureUploadResponse != null &&
                                         pictureUploadResponse.errorResponse != null)
                                {
                                    Log.WriteLog(pictureUploadResponse.errorResponse.error_msg);
                                }
                                else
                                {
                                    Log.WriteLog("AI拼图失败");
                                }




                            }
                            // Keeps the carousel at ten images by dropping the last one after the
                            // insert, e.g. 10 images + composite = 11, trimmed back to 10.
                            if (currGoodList.Count > 10)
                            {
                                currGoodList.RemoveAt(currGoodList.Count - 1);
                            }
                           
                        }
                        //轮播图URL替换
                        if (itemFissionSetting.LunboType == 1)
                        {
                            // LunboList was padded in DoWorkerFission, so each copy j gets its own
                            // custom image whenever the list had any entries.
                            if (itemFissionSetting.LunboList.Count > j)
                            {
                                if (itemFissionSetting.CustomLunboType == 0)   //不覆盖
                                {
                                    // Inserted first, pushing the last image out once the list
                                    // exceeds ten.
                                    currGoodList.Insert(0, itemFissionSetting.LunboList[j]);

                                    if (currGoodList.Count > 10)
                                    {
                                        currGoodList.RemoveAt(currGoodList.Count - 1);
                                    }

                                }
                                else if (itemFissionSetting.CustomLunboType == 1)  //覆盖原始图
                                {
                                    // Overwrite mode replaces the first image; the carousel must
                                    // not be empty here, since RemoveAt(0) on an empty list
                                    // throws.
                                    currGoodList.RemoveAt(0);
                                    currGoodList.Insert(0, itemFissionSetting.LunboList[j]);
                                }
                            }
                            //替换详情主图
                            if (itemFissionSetting.IsReplaceXiangqing && currGoodList.Count > 0)
                            {
                                // Detail replacement runs only under LunboType 1 and sets the
                                // detail gallery to a single image, the first one of this copy's
                                // carousel.
                                IList<string> detailGalleryList = new List<string>();
                                detailGalleryList.Add(currGoodList[0]);
                                request1.detail_gallery = JsonConvert.SerializeObject(detailGalleryList.ToArray());   //选择第一个轮播图作为详情主图
                            }
                        }

                        request1.carousel_gallery = JsonConvert.SerializeObject(currGoodList.ToArray());   //轮播图组装好
                        //标题的替换
                        if (itemFissionSetting.TitleType == 1 && itemFissionSetting.TitleList.Count > j)
                        {
                            // TitleType 1 replaces the whole title with TitleList[j] after the
                            // shuffle and prefix, so those steps have no effect on that copy;
                            // copies beyond the end of the list keep the built title.
                            request1.goods_name = itemFissionSetting.TitleList[j];
                        }
                        //提交上传
                        request1.mallid = shop.ShopCode;
                        request1.oldproductId = goodid;
                        request1.oldMallid = shop.ShopCode;
                        // Relation data is built from the source good's detail, including its SKU
                        // price range.
                        var requestrel = GetRelationRequest(response1);
                        var sxkrequest = new EldaniaShGoogsAddRequest();
                        // Both payloads are serialized and encrypted with EncryptDES before
                        // EldaniaShGoogsAdd sends them together with the shop's code.
                        sxkrequest.goodsadd = PDDTransEncryHelper.EncryptDES(JsonConvert.SerializeObject(request1));
                        sxkrequest.goodsrelation = PDDTransEncryHelper.EncryptDES(JsonConvert.SerializeObject(requestrel));
                        sxkrequest.mallid = DataConvert.ToInt(shop.ShopCode);
                        var goodsAddResponse = APIUtil.EldaniaShGoogsAdd(sxkrequest, shop.Id);
                        // Two known rejections are each retried once with a corrected field: the
                        // privacy-delivery error sets privacy_delivery to "1", and the second
                        // matched text sets is_folt to "true". Both changes stay on request1 for
                        // later copies.
                        if (goodsAddResponse != null && goodsAddResponse.errorResponse != null && goodsAddResponse.errorResponse.error_msg.Contains("必选保密发货"))
                        {
                            request1.privacy_delivery = "1";   //直接修改
                            sxkrequest.goodsadd = PDDTransEncryHelper.EncryptDES(JsonConvert.SerializeObject(request1));
                            sxkrequest.goodsrelation = PDDTransEncryHelper.EncryptDES(JsonConvert.SerializeObject(requestrel));
                            goodsAddResponse = APIUtil.EldaniaShGoogsAdd(sxkrequest, shop.Id);
                        }
                        if (goodsAddResponse != null && goodsAddResponse.errorResponse != null && goodsAddResponse.errorResponse.error_msg.Contains("假一罚十必选"))
                        {
                            request1.is_folt = "true";   //直接修改
                            sxkrequest.goodsadd = PDDTransEncryHelper.EncryptDES(JsonConvert.SerializeObject(request1));
                            sxkrequest.goodsrelation = PDDTransEncryHelper.EncryptDES(JsonConvert.SerializeObject(requestrel));
                            goodsAddResponse = APIUtil.EldaniaShGoogsAdd(sxkrequest, shop.Id);
                        }
                        // Success requires a non-empty goods_id; the new id is logged, and the
                        // source good's materials are then attached to the new good.
                        if (goodsAddResponse != null && goodsAddResponse.goods_add_response != null && !string.IsNullOrEmpty(goodsAddResponse.goods_add_response.goods_id)) //成功
                        {
                            SaveLog(response1.goods_name, response1.goods_id, shop.Id, "", goodsAddResponse.goods_add_response.goods_id);
                            if (goodsRe != null && goodsRe.material_list != null)
                            {
                                //主图视频
                                foreach (var material in goodsRe.material_list)
                                {
                                    // A type 1 material takes its file_id from the file info
                                    // lookup, while type 3 below uses the material's own
                                    // material_id, though it still requires the lookup to return
                                    // an entry.
                                    if (material.type == "1") //主图视频
                                    {
                                        var fileresponse = APIUtil.pddGoodsFileInfoGet(
                                            new pddGoodsFileInfoGetRequest
                                            {
                                                url_list = "[\"" + material.content + "\"]"
                                            }, shop.Id);
                                        if (fileresponse != null && fileresponse.Response != null &&
                                            fileresponse.Response.list != null && fileresponse.Response.list.Count > 0)
                                        {
                                            //存储主图视频信息
                                            APIUtil.pddGoodsMaterialCreate(new pddGoodsMaterialCreateRequest
                                            {
                                                file_id = DataConvert.ToLong(fileresponse.Response.list[0].file_id),
                                                content = material.content,
                                                material_type = 1,
                                                goods_id = DataConvert.ToLong(goodsAddResponse.goods_add_response.goods_id)
                                            }, shop.Id);
                                        }
                                    }
                                    else if (material.type == "3") //商品详情
                                    {
                                        var fileresponse = APIUtil.pddGoodsFileInfoGet(
                                            new pddGoodsFileInfoGetRequest
                                            {
                                                url_list = "[\"" + material.content + "\"]"
                                            }, shop.Id);
                                        if (fileresponse != null && fileresponse.Response != null &&
                                            fileresponse.Response.list != null && fileresponse.Response.list.Count > 0)
                                        {
                                            //存储商品详情主图视频信息
                                            APIUtil.pddGoodsMaterialCreate(new pddGoodsMaterialCreateRequest
                                            {
                                                file_id = DataConvert.ToLong(material.material_id),
                                                content = material.content,
                                                material_type = 3,
                                                goods_id = DataConvert.ToLong(goodsAddResponse.goods_add_response.goods_id)
                                            }, shop.Id);
                                        }
                                    }
                                }

                            }
                        }
                        else
                        {
                            // The failure record carries the service's error text, or a generic
                            // message when there is none.
                            string errMsg = "";
                            if (goodsAddResponse != null && goodsAddResponse.errorResponse != null)
                            {
                                errMsg = goodsAddResponse.errorResponse.error_msg;
                            }
                            else
                            {
                                errMsg = "上传失败";
                            }
                            SaveLog(response1.goods_name, response1.goods_id, shop.Id, errMsg, "");   //存储裂变失败日志
                        }
                    }
                }
                else
                {
                    // A failed detail fetch is recorded once for the good, with an empty name and
                    // the service's error text if any, rather than once per copy.
                    string errmsg = "";
                    if (response != null && response.errorResponse != null)
                    {
                        errmsg = response.errorResponse.error_msg;
                    }
                    SaveLog("", goodid, shop.Id, errmsg, "");   //存储裂变失败日志
                }
            }
            catch (Exception e)
            {
                // Any exception ends the whole good: the remaining copies are not attempted, and
                // one failure is recorded.
                CommonUtil.Log.WriteLog(goodid + "，裂变出错:" + e);
                CommonUtil.Log.WriteLog(e);
                string errMsg = "裂变出错，软件异常";
                SaveLog("", goodid, shop.Id, errMsg, "");   //存储裂变失败日志
                return;
            }
        }


        /// <summary>
        /// 保存采集下来的数据
        /// </summary>
        private void SaveLog(string name, string goodId, int shopId, string errMsg, string newGoodId)
        {
            // Success is decided only by a non-empty newGoodId; errMsg is ignored in that case.
            ItemFission itemFission = new ItemFission();

            if (!string.IsNullOrEmpty(newGoodId))
            {
                itemFission.CreateTime = DateTime.Now;
                itemFission.UpdateTime = DateTime.Now;
                itemFission.state = 1;
                itemFission.errMsg = "";
                itemFission.goodsName = name;
                itemFission.oldGoodsId = goodId;
                itemFission.ShopId = DataConvert.ToString(shopId);
                itemFission.newGoodsId = newGoodId;
                // Queued under _objLock so UploadLog never takes a batch in the middle of an
                // append; skipped when notSaveSucLog is set, though the success count below still
                // rises.
                lock (this._objLock)
                {
                    if (!this.notSaveSucLog)
                    {
                        this.itemFission.Add(itemFission);      //保存到本地等待更新
                    }

                }
                lock (_countLock)
                {
                    //保存成功数
                    sucDic[shopId] += 1;
                }


            }
            else
            {
                itemFission.CreateTime = DateTime.Now;
                itemFission.UpdateTime = DateTime.Now;
                itemFission.state = 0;
                itemFission.goodsName = name;
                itemFission.ShopId = DataConvert.ToString(shopId);
                itemFission.oldGoodsId = goodId;
                // Empty error text gets a default message, so every failure record stored has one.
                if (!string.IsNullOrEmpty(errMsg))
                {
                    itemFission.errMsg = errMsg;
                }
                else
                {
                    itemFission.errMsg = "裂变商品失败";
                }

                lock (this._objLock)
                {
                    this.itemFission.Add(itemFission);      //保存到本地等待更新
                }
                lock (_countLock)
                {
                    //保存失败数
                    errDic[shopId] += 1;
                }


            }



        }

        private async Task UploadLog()
        {
            try
            {
                // Runs until the worker is over and the queue is empty, or until
                // CommonData.IsClose is set; in the IsClose case, records still queued are not
                // written.
                while (true)
                {
                    IList<ItemFission> list = new List<ItemFission>();
                    if ((isThreadFilterOver && this.itemFission.Count <= 0) || CommonData.IsClose)
                    {
                        break;
                    }
                    lock (this._objLock)
                    {
                        if (this.itemFission != null && this.itemFission.Count > 0)
                        {
                            // Takes 100 records at a time while work continues. Fewer than 100
                            // wait until the worker is over and are then taken all at once; e.g.
                            // 250 pending gives 100, 100, then 50 after the end.
                            if (this.itemFission.Count >= 100)
                            {
                                list = this.itemFission.GetRange(0, 100);   //取最前面的长度位
                            }
                            else if (isThreadFilterOver)
                            {
                                //一次性上传完成
                                list = this.itemFission.GetRange(0, this.itemFission.Count);     //剩余数量较少
                            }
                            // Removes the taken records from the queue before releasing the lock,
                            // so no record is taken twice.
                            foreach (var i in list)
                            {
                                this.itemFission.Remove(i);
                            }
                        }
                    }

                    //将文件上传到服务器ing
                    if (list != null && list.Count > 0)
                    {
                        // The database write happens outside the lock, so workers can keep
                        // queueing. A failed save is tried once more, and the records are already
                        // off the queue either way.
                        if (!this.GetItemFissionDao().SaveItemFissionList(list))
                        {
                            //尝试第二次保存
                            this.GetItemFissionDao().SaveItemFissionList(list);
                        }
                    }
                    Application.DoEvents();
                    // Short pause between polls, so the loop does not spin while the queue is
                    // below a full batch.
                    await Task.Delay(TimeSpan.FromMilliseconds(10));
                }



            }
            catch (Exception e)
            {
                Log.WriteLog("保存数据失败，" + e);
            }
        }

        /// <summary>
        /// 删除商品列表
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public object DeleteMoveLog(params object[] obj)
        {
            //执行删除
            List<ItemFission> taskItems = obj[0] as List<ItemFission>;
            // Expects obj[0] to be a List<ItemFission>. Ids are grouped 500 per key, 0, 1, 2…;
            // e.g. 1,200 records give groups of 500, 500 and 200, each deleted by one
            // DeleteItemFission call with comma-joined ids.
            int j = 0;
            Dictionary<int, IList<int>> dir = new Dictionary<int, IList<int>>();
            foreach (var task in taskItems)
            {
                if (dir.ContainsKey(j))
                {
                    if (dir[j].Count >= 500)
                    {
                        j++;
                        dir.Add(j, new List<int>() {task.Id});
                    }
                    else
                    {
                        dir[j].Add(task.Id);
                    }
                }
                else
                {
                    dir.Add(j, new List<int>() {task.Id});
                }
            }

            if (dir.Count > 0)
            {

                foreach (var key in dir.Keys)
                {
                    string ids = string.Join(",", dir[key]);
                    this.GetItemFissionDao().DeleteItemFission(ids);
                }
            }


            // Returns null in every case; the result carries no information.
            return null;
        }


        /// <summary>
        /// 获取店铺
        /// </summary>
        /// <returns></returns>
        public IList<Bean> GetShops()
        {
            // Lists the shops for the system id given by SysidEnum. Each Bean shows ShopName, plus
            // Remark2 in parentheses when set, e.g. "Shop A(main)", and carries the shop id as
            // text.
            var shopList = GetShopService().GetShopBySysid((int)SysidEnum.拼多多);
            IList<Bean> beans = new List<Bean>();
            if (shopList != null)
            {
                foreach (var shop in shopList)
                {
                    Bean bean = new Bean(shop.ShopName + (string.IsNullOrEmpty(shop.Remark2) ? "" : "(" + shop.Remark2 + ")"), CommonUtil.DataConvert.ToString(shop.Id));
                    beans.Add(bean);
                }
            }

            return beans;
        }

        /// <summary>
        /// 通过店铺编号获取该店铺
        /// </summary>
        /// <param name="shopCode"></param>
        /// <returns></returns>
        public Shop GetShopByCode(string shopCode)
        {
            return this.GetShopService().GetShopByCode(shopCode);        //获取店铺名称
        }
        /// <summary>
        /// 获取商品信息
        /// </summary>
        /// <param name="state">状态</param>
        /// <param name="page">第几页</param>
        /// <param name="pageSize">每页数量</param>
        /// <param name="totalCount">总数量</param>
        /// <param name="totalPageCount">总页数</param>
        /// <param name="keywords">关键词</param>
        /// <returns></returns>
        public IList<ItemFission> GetItemsByCondition(int state, int page, int pageSize, out int totalCount,
            out int totalPageCount, string keywords)
        {
            totalCount = 0;
            totalPageCount = 0;
            // Runs the private overload through ExcuteUseProgessBar.Excute. That call returns only
            // an object, so the overload passes its counts back through totalAmt2 and
            // totalpageCount2, which are read right after it returns.
            var result = ExcuteUseProgessBar.Excute("查询商品信息", false, this.GetItemsByCondition, state, page, pageSize, keywords);
            totalCount = totalAmt2;
            totalPageCount = totalpageCount2;
            return result as IList<ItemFission>;
        }

        /// <summary>
        /// Hold the counts from the last query for the public GetItemsByCondition; each query
        /// resets them to 0 before filling them.
        /// </summary>
        private int totalAmt2 = 0;
        private int totalpageCount2 = 0;
        private object GetItemsByCondition(params object[] param)
        {
            totalAmt2 = 0;
            totalpageCount2 = 0;
            // Parameters arrive in the order state, page, pageSize, keywords, as passed by the
            // public overload.
            int state = CommonUtil.DataConvert.ToInt(param[0]);
            int page = CommonUtil.DataConvert.ToInt(param[1]);
            int pageSize = CommonUtil.DataConvert.ToInt(param[2]);
            string keywords = CommonUtil.DataConvert.ToString(param[3]);
            int totalCount = 0;
            int totalPageCount = 0;
            var result = this.GetItemFissionDao().GetItemsByCondition(state, page, pageSize,
                out totalCount, out totalPageCount, keywords);
            totalAmt2 = totalCount;
            totalpageCount2 = totalPageCount;

            return result;

        }

        /// <summary>
        /// 删除本地商品
        /// </summary>
        /// <param name="id"></param>
        public void DeleteGood(int id)
        {
            this.GetItemFissionDao().DeleteGood(id);

        }

        /// <summary>
        /// 采集日志清除
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public object ClearFissionLog(params object[] obj)
        {
            //执行删除
            this.GetItemFissionDao().ClearFissionLog();

            // Returns null after clearing; the params are not read.
            return null;
        }




  

        /// <summary>
        /// 返回当前裂变的商品属性上传关系表示
        /// </summary>
        /// <returns></returns>
        public  GoodsRelationAddRequest GetRelationRequest(PddGoodResponse PddGoodResponse)
        {
            // low and high become the lowest and highest multi_price over all SKUs, with 0 meaning
            // not set yet; e.g. prices 1200, 990, 1500 give low 990 and high 1500.
            int low = 0;//低价
            int high = 0; //高价
            if (PddGoodResponse != null)
            {


                if (PddGoodResponse.sku_list != null)
                {
                    foreach (var pddGoodResponseSkus in PddGoodResponse.sku_list)
                    {
                        if (low > DataConvert.ToInt(pddGoodResponseSkus.multi_price) || low == 0)
                        {
                            low = DataConvert.ToInt(pddGoodResponseSkus.multi_price);
                        }
                        if (high < DataConvert.ToInt(pddGoodResponseSkus.multi_price) || high == 0)
                        {
                            high = DataConvert.ToInt(pddGoodResponseSkus.multi_price);
                        }
                    }
                }


            }


           

           
                // postage and source_type are fixed values; the outer fields carry the source
                // good's id and its price range as text.
                return new GoodsRelationAddRequest
                {
                    outer_detail_url = "https://mobile.yangkeduo.com/goods.html?goods_id=" + PddGoodResponse.goods_id,
                    outer_goods_id = PddGoodResponse.goods_id,
                    outer_high_goods_price = DataConvert.ToString(high),
                    outer_low_goods_price = DataConvert.ToString(low),
                    postage = "0",
                    source_type = "10000"
                };
            
        }


    }
}
