/*
 * Splits one existing listing into several new listings on the shop platform, one per edit entity,
 * each with its own title, carousel and detail images and a reduced SKU set, and records a success
 * or failure row for every attempt. ItemSplit fetches the source goods detail and its material
 * list once, runs ItemSplitDetail for the entities in parallel, and at the same time runs
 * SaveItemSplits to drain the shared ItemSplitList into the database in batches. The isCountinue
 * flag, set when the split task ends, is what lets the saver flush its last partial batch and
 * exit. Per-shop counters filled by SaveItemSplit feed the summary string that ItemSplit returns.
 * The remaining public methods page, delete and clear split records and list shops, delegating to
 * lazily created DAO and service objects.
 */
using CommonUtil;
using Newtonsoft.Json;
using PDDSDK;
using PDDSDK.common;
using PDDSDK.Request;
using PDDSDK.Response;
using garnoro.common;
using garnoro.dao;
using garnoro.entity;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;

namespace garnoro.service
{
    /// <summary>
    /// 拆分
    /// </summary>
    public class ItemSplitService
    {

        /// <summary>
        /// Stays null until GetItemSplitDao first runs, so other members reach the DAO through that
        /// getter rather than reading this field.
        /// </summary>
        private ItemSplitDao itemSplitDao;

        private ItemSplitDao GetItemSplitDao()
        {
            if (itemSplitDao == null)
            {
                itemSplitDao = new ItemSplitDao();
            }
            return itemSplitDao;
        }

        private ShopService shopService;

        /// <summary>
        /// Creates the shop service on first use and then returns the same instance; GetShops and
        /// GetShopByCode go through it.
        /// </summary>
        private ShopService GetShopService()
        {
            if (shopService == null)
            {
                shopService = new ShopService();
            }
            return shopService;
        }
        private CheckItemService checkItemService;

        private CheckItemService GetCheckItemService()
        {
            if (checkItemService == null)
            {
                checkItemService = new CheckItemService();
            }
            return checkItemService;
        }

        /// <summary>
        /// totalCount and pageCount carry the query results out of the progress-bar callback in
        /// GetItemsByCondition, because that lambda cannot assign the method's out parameters.
        /// </summary>
        private int totalCount = 0;
        private int pageCount = 0;
        private int pageSize = 20000;
        private int totalSplitNumber = 0;   //总拆分数量
        /// <summary>
        /// Advanced with Interlocked in the finally block of each parallel iteration, so it counts
        /// finished entities, failed ones included.
        /// </summary>
        private int currentSplitIndex = 0;  //当前拆分的第几个商品，正在拆分第几个商品（从0开始计算）
        private int threadCount = 0;    //线程数量
        List<SpyhGood> MasterGoodsList;
        /// <summary>
        /// Queue shared by the parallel producers (SaveItemSplit) and the single consumer
        /// (SaveItemSplits); every add and remove on it is done under Lock.
        /// </summary>
        private List<ItemSplit> ItemSplitList;

        /// <summary>
        /// Set to true in the finally block of the split task. SaveItemSplits reads it to know that
        /// no more records will arrive, which allows it to take a batch of fewer than 100 and to
        /// leave its loop once the list is empty.
        /// </summary>
        private bool isCountinue = false;

        /// <summary>
        /// Reloaded from user config at the start of each ItemSplit run. When it is true, successes
        /// are still counted in successCountDic but are not queued for saving.
        /// </summary>
        private bool notSaveSucLog = false;    //拆分成功的商品不记录

        /// <summary>
        /// Set to 5 in ItemSplit, and passed as MaxDegreeOfParallelism, so at most five entities
        /// are split at once.
        /// </summary>
        private int MaxThreadCount;

        /// <summary>
        /// Static, so it is shared by every instance of this service; it guards the increments of
        /// successCountDic and failCountDic.
        /// </summary>
        private static object locker = new object();

        /// <summary>
        /// Per-instance lock for ItemSplitList. It is taken separately from locker and never nested
        /// with it here, so no lock order has to be kept.
        /// </summary>
        private readonly object Lock = new object();
        /// <summary>
        /// Category rule responses cached by numeric cat_id and recreated per run. A miss fetches
        /// the rule and TryAdd stores it, so two threads that miss together both fetch and only the
        /// first entry is kept; a stored null is treated as a miss again on the next lookup.
        /// </summary>
        private ConcurrentDictionary<int, GetGoodsCatRuleResponse> keyPropRatesDic;
        /// <summary>
        /// 拆分标题上传
        /// </summary>
        /// <param name="shop"></param>
        /// <param name="goodsid"></param>
        /// <param name="itemSplitEditEntities"></param>
        public async Task<string> ItemSplit(Shop shop, string goodsid, IList<ItemSplitEditEntity> itemSplitEditEntities)
        {
            // Cleared before the saver task starts, because SaveItemSplits exits at once while
            // CommonData.IsClose is true.
            CommonData.IsClose = false;
            MasterGoodsList = new List<SpyhGood>();
            currentSplitIndex = 0;
            // One new-listing attempt per edit entity; this count sizes the progress bar and heads
            // the returned summary.
            totalSplitNumber = itemSplitEditEntities.Count;//总商品数
            int shopId = shop.Id;
            skpb.InitProgressBarView(totalSplitNumber);
            threadCount = 0;    //当前成功线程数量
            ItemSplitList = new List<ItemSplit>();     //拆分结果成功或失败
            isCountinue = false;
            notSaveSucLog = DataConvert.ToBoolean(ConfigUtil.GetUserConfig("ItemSplit", "NotSaveSucLog"));
            // Resets this shop's counters for the run. SaveItemSplit increments them with ++,
            // which needs both keys to exist before any split finishes.
            failCountDic[shopId] = 0;
            successCountDic[shopId] = 0;

            MaxThreadCount = 5;
            // The split work runs off the calling thread, while the method below pumps UI messages
            // until this task and the saver task are both done.
            Task tsplit = Task.Run(async () =>
            {
                PddGoodsDetailGetResponse pddGoodsDetailGetResponse = null;
                pddGoodsMaterialQueryResponse pddGoodsMaterialQueryResponse = null;
                // A new cache per run, so category rules fetched in a previous run are fetched
                // again.
                keyPropRatesDic = new ConcurrentDictionary<int, GetGoodsCatRuleResponse>();
                Stopwatch sp = Stopwatch.StartNew();
                try
                {
                    PddGoodsDetailGetRequest pddGoodsDetailGetRequest = new PddGoodsDetailGetRequest();
                    pddGoodsDetailGetRequest.goods_id = goodsid;
                    pddGoodsDetailGetRequest.mallid = shop.ShopCode;
                    // The source detail is fetched once and shared by every parallel iteration,
                    // and every new listing is built from it.
                    pddGoodsDetailGetResponse = APIUtil.PddGoodsDetailGet(pddGoodsDetailGetRequest, shop.Id);
                    // With no detail, nothing is split and no records are written. The finally
                    // block still sets isCountinue, so the saver stops and the summary reports
                    // zero successes and failures.
                    if (pddGoodsDetailGetResponse == null || pddGoodsDetailGetResponse.Response == null)
                        return;

                    pddGoodsMaterialQueryRequest queryRequest = new pddGoodsMaterialQueryRequest();
                    // Wraps the single id in brackets to send it as a one-element JSON array.
                    queryRequest.goods_id_list = "[" + goodsid + "]";
                    queryRequest.type_list = "[1,3]";//1主图 3详情图

                    // This response may be null; ItemSplitDetail checks it before copying any
                    // materials.
                    pddGoodsMaterialQueryResponse = APIUtil.PddGoodsMaterialQuery(queryRequest, shop.Id);
                    // Blocks this task's thread until every entity has been processed. Each
                    // iteration catches and logs its own exception, so one failed entity does not
                    // stop the rest.
                    Parallel.ForEach(itemSplitEditEntities, new ParallelOptions { MaxDegreeOfParallelism = MaxThreadCount }, itemSplitEditEntity =>
                    {
                        try
                        {
                            ItemSplitDetail(shop, pddGoodsDetailGetResponse, itemSplitEditEntity, pddGoodsMaterialQueryResponse);
                            // The index is read before this iteration's own increment in finally,
                            // so the label shows that count plus one.
                            skpb.RunProgressBar(currentSplitIndex, "共" + totalSplitNumber + "条,正在拆分第" + (currentSplitIndex + 1) + "条");
                        }
                        catch (Exception ex)
                        {
                            CommonUtil.Log.WriteLog(goodsid + "拆分出错00:" + ex);
                            CommonUtil.Log.WriteLog(ex);
                        }
                        finally
                        {
                            // Placed in finally so that failed entities also move the progress
                            // forward.
                            Interlocked.Increment(ref currentSplitIndex);
                        }
                    });
                    await Task.Delay(1);
                }
                catch (Exception e)
                {
                    CommonUtil.Log.WriteLog("拆分出错，" + e);
                }
                finally
                {
                    if (sp != null)
                    {
                        sp.Stop();
                        CommonUtil.Log.WriteLog("当前商品拆分总数量：" + totalSplitNumber + ",总耗时：" + DataConvert.ToDecimal(sp.Elapsed.TotalMinutes, 2) + " 分钟");
                    }
                    // Set in finally so the saver is released on success, on early return and on
                    // exception alike.
                    isCountinue = true;

                }
            });

            // Task.Run with an async delegate returns a task that completes only when the
            // SaveItemSplits loop ends, not when it first awaits.
            Task tsave = Task.Run(SaveItemSplits);
            // Polls every 100 ms and calls Application.DoEvents so the UI stays responsive. Both
            // task bodies catch their own exceptions, so they finish as RanToCompletion.
            while (tsplit.Status != TaskStatus.Canceled && tsplit.Status != TaskStatus.RanToCompletion)
            {
                Application.DoEvents();
                await Task.Delay(100);
            }
            // The saver is awaited after the splitter so that every queued record is written
            // before the summary is built.
            while (tsave.Status != TaskStatus.Canceled && tsave.Status != TaskStatus.RanToCompletion)
            {
                Application.DoEvents();
                await Task.Delay(100);
            }

            skpb.CloseProgressBar();
            // For example, 10 entities with 7 successes and 3 failures give "总拆分出了10个商品，其中"
            // followed by "拆分成功7个，失败3个".
            string res = "总拆分出了" + totalSplitNumber + "个商品，其中\r\n\r\n";
            res += ("拆分成功" + successCountDic[shopId] + "个，失败" + failCountDic[shopId] + "个\r\n\r\n");
            CommonUtil.Log.WriteLog("拆分结果：" + res);
            return res;

        }


        /// <summary>
        /// 拆分详情
        /// </summary>
        /// <param name="shop"></param>
        /// <param name="pddGoodsDetailGetResponse"></param>
        /// <param name="itemSplitEditEntity"></param>
        private void ItemSplitDetail(Shop shop, PddGoodsDetailGetResponse pddGoodsDetailGetResponse, ItemSplitEditEntity itemSplitEditEntity, pddGoodsMaterialQueryResponse pddGoodsMaterialQueryResponse)
        {
            try
            {

                // Most fields are copied from the source detail; the title and the carousel and
                // detail galleries come from the edit entity, and SKUs and properties are filtered
                // by the entity's deleted specs.
                pddGoodsAddRequest pddGoodsAddRequest = new pddGoodsAddRequest();

                pddGoodsAddRequest.bad_fruit_claim = pddGoodsDetailGetResponse.Response.bad_fruit_claim;
                pddGoodsAddRequest.buy_limit = pddGoodsDetailGetResponse.Response.buy_limit;
                // The entity's image list is sent as a JSON array string.
                pddGoodsAddRequest.carousel_gallery = JsonConvert.SerializeObject(itemSplitEditEntity.ZhutuList);
                pddGoodsAddRequest.cat_id = pddGoodsDetailGetResponse.Response.cat_id;
                // Blanked here and later overwritten with the source's cost_template_id.
                pddGoodsAddRequest.cost_template_id = "";
                pddGoodsAddRequest.country_id = pddGoodsDetailGetResponse.Response.country_id;
                pddGoodsAddRequest.customer_num = pddGoodsDetailGetResponse.Response.customer_num;
                pddGoodsAddRequest.customs = pddGoodsDetailGetResponse.Response.customs;
                pddGoodsAddRequest.delivery_one_day = pddGoodsDetailGetResponse.Response.delivery_one_day;
                pddGoodsAddRequest.delivery_type = pddGoodsDetailGetResponse.Response.delivery_type;
                pddGoodsAddRequest.detail_gallery = JsonConvert.SerializeObject(itemSplitEditEntity.XiangqingList);
                pddGoodsAddRequest.goods_desc = pddGoodsDetailGetResponse.Response.goods_desc;
                pddGoodsAddRequest.goods_name = itemSplitEditEntity.GoodsName;
                // Length is measured in GBK bytes, where a Chinese character takes 2 bytes and
                // ASCII takes 1. For example, 25 Chinese characters plus 12 ASCII characters make
                // 62 bytes, which is over 60 and triggers the trimming below.
                if (Encoding.GetEncoding("GBK").GetByteCount(pddGoodsAddRequest.goods_name) > 60)
                {
                    if (pddGoodsDetailGetResponse.Response.goods_property_list != null)
                    {

                        // The category rule is looked up in the per-run cache first, so parallel
                        // entities of the same category usually share one fetch.
                        keyPropRatesDic.TryGetValue(DataConvert.ToInt(pddGoodsDetailGetResponse.Response.cat_id), out GetGoodsCatRuleResponse catRuleResponse);
                        if (catRuleResponse == null)
                        {
                            catRuleResponse = APIUtil.GetGoodsCatRule(new GetGoodsCatRuleRequest { cat_id = pddGoodsDetailGetResponse.Response.cat_id }, shop.Id);
                            keyPropRatesDic.TryAdd(DataConvert.ToInt(pddGoodsDetailGetResponse.Response.cat_id), catRuleResponse);
                        }
                        if (catRuleResponse != null && catRuleResponse.Response != null && catRuleResponse.Response.SpuRule != null && catRuleResponse.Response.SpuRule.KeyProps != null && catRuleResponse.Response.SpuRule.KeyProps.Count > 0)
                        {
                            IList<string> title_del_prop_list = new List<string>();
                            foreach (var keyProp in catRuleResponse.Response.SpuRule.KeyProps)
                            {
                                // For each key property in the category rule, the source property
                                // with the same ref_pid supplies the value to drop from the title.
                                var property = pddGoodsDetailGetResponse.Response.goods_property_list.ToList().FirstOrDefault(p => p.ref_pid == keyProp.RefPid);
                                if (property != null)
                                {
                                    title_del_prop_list.Add(property.vvalue);
                                }
                            }

                            // The title is split on single spaces, and only whole tokens equal to
                            // a key-property value are removed, one occurrence per value. For
                            // example, "Brand X Red Shirt" with value "X" becomes "Brand Red
                            // Shirt"; "XL" is left alone.
                            IList<string> titleSplits = pddGoodsAddRequest.goods_name.Split(' ').ToList();
                            foreach (string spu in title_del_prop_list)
                            {
                                if (titleSplits.Contains(spu))
                                {
                                    titleSplits.Remove(spu);
                                }
                            }
                            pddGoodsAddRequest.goods_name = string.Join(" ", titleSplits);
                        }

                    }
                }
                pddGoodsAddRequest.goods_type = pddGoodsDetailGetResponse.Response.goods_type;
                // Renames the vvalue and punit field names by plain text replacement over the
                // whole serialized JSON.
                pddGoodsAddRequest.goods_properties = JsonConvert.SerializeObject(pddGoodsDetailGetResponse.Response.goods_property_list).Replace("vvalue", "value").Replace("punit", "value_unit");
                // Only the exact string "1" becomes "true"; null, empty or any other value becomes
                // "false". The same mapping is used for is_refundable and second_hand.
                pddGoodsAddRequest.is_folt = !string.IsNullOrEmpty(pddGoodsDetailGetResponse.Response.is_folt) && pddGoodsDetailGetResponse.Response.is_folt == "1" ? "true" : "false";
                pddGoodsAddRequest.is_refundable = !string.IsNullOrEmpty(pddGoodsDetailGetResponse.Response.is_refundable) && pddGoodsDetailGetResponse.Response.is_refundable == "1" ? "true" : "false";
                pddGoodsAddRequest.market_price = pddGoodsDetailGetResponse.Response.market_price;
                pddGoodsAddRequest.order_limit = pddGoodsDetailGetResponse.Response.order_limit;
                pddGoodsAddRequest.outer_goods_id = pddGoodsDetailGetResponse.Response.outer_goods_id;
                pddGoodsAddRequest.second_hand = !string.IsNullOrEmpty(pddGoodsDetailGetResponse.Response.second_hand) && pddGoodsDetailGetResponse.Response.second_hand == "1" ? "true" : "false";
                pddGoodsAddRequest.shipment_limit_second = pddGoodsDetailGetResponse.Response.shipment_limit_second;
                pddGoodsAddRequest.two_pieces_discount = pddGoodsDetailGetResponse.Response.two_pieces_discount;
                // This value is replaced in both branches below, which use the "1" to "true"
                // mapping.
                pddGoodsAddRequest.is_pre_sale = DataConvert.ToString(DataConvert.ToBoolean(pddGoodsDetailGetResponse.Response.is_pre_sale));
                pddGoodsAddRequest.package_label_gallery = JsonConvert.SerializeObject(pddGoodsDetailGetResponse.Response.package_label_gallery_list);

                // A group pre-sale copies its flag as is. pre_sale_time is copied only in the
                // other branch, when is_pre_sale is "1".
                if (pddGoodsDetailGetResponse.Response.is_group_pre_sale == "1")
                {
                    pddGoodsAddRequest.is_group_pre_sale = pddGoodsDetailGetResponse.Response.is_group_pre_sale;
                    pddGoodsAddRequest.is_pre_sale = !string.IsNullOrEmpty(pddGoodsDetailGetResponse.Response.is_pre_sale) && pddGoodsDetailGetResponse.Response.is_pre_sale == "1" ? "true" : "false";
                }
                else
                {
                    pddGoodsAddRequest.is_pre_sale = !string.IsNullOrEmpty(pddGoodsDetailGetResponse.Response.is_pre_sale) && pddGoodsDetailGetResponse.Response.is_pre_sale == "1" ? "true" : "false";
                    if (!string.IsNullOrEmpty(pddGoodsDetailGetResponse.Response.is_pre_sale) && pddGoodsDetailGetResponse.Response.is_pre_sale == "1")
                    {
                        pddGoodsAddRequest.pre_sale_time = pddGoodsDetailGetResponse.Response.pre_sale_time;
                    }
                }

                //卡券属性 折扣券卡券类型15、预约类商品19
                if (pddGoodsAddRequest.goods_type == "15" || pddGoodsAddRequest.goods_type == "19")
                {
                    string ProType = ConfigUtil.GetUserConfig("Kaquan", "KaquanPropType");//1、指定用券
                    string ProBeginTime = ConfigUtil.GetUserConfig("Kaquan", "KaquanPropBeginTime");
                    string ProEndTime = ConfigUtil.GetUserConfig("Kaquan", "KaquanPropEndTime");
                    string ProDayTime = ConfigUtil.GetUserConfig("Kaquan", "KaquanPropDayTime");
                    // time_type 1 drops the day count, 2 keeps only the end time, and 3 keeps only
                    // the day count; any other value keeps all three configured fields.
                    if (ProType == "1")
                    {
                        ProDayTime = "";
                    }
                    else if (ProType == "2")
                    {
                        ProBeginTime = "";
                        ProDayTime = "";
                    }
                    else if (ProType == "3")
                    {
                        ProBeginTime = "";
                        ProEndTime = "";
                    }
                    // For example, type "3" with a day count of "30" gives
                    // {"begin_time":"","days_time":"30","end_time":"","time_type":"3"}.
                    pddGoodsAddRequest.elec_goods_attributes = "{\"begin_time\":\"" + ProBeginTime + "\",\"days_time\":\"" + ProDayTime + "\",\"end_time\":\"" + ProEndTime + "\",\"time_type\":\"" + ProType + "\"}";
                }
                pddGoodsAddRequest.cost_template_id = pddGoodsDetailGetResponse.Response.cost_template_id;
                if (pddGoodsDetailGetResponse.Response.video_gallery != null && pddGoodsDetailGetResponse.Response.video_gallery.Count > 0)
                {
                    pddGoodsAddRequest.carousel_video = JsonConvert.SerializeObject(pddGoodsDetailGetResponse.Response.video_gallery);
                }
                if (pddGoodsDetailGetResponse.Response.sku_list != null && pddGoodsDetailGetResponse.Response.sku_list.Count > 0)
                {
                    IList<PddGoodResponseSkus> skList = new List<PddGoodResponseSkus>();
                    // Spec ids that the edit entity removes; any SKU using one of them is left out
                    // of the new listing.
                    IList<long> specId = itemSplitEditEntity.DeleSpecList.Select(p => DataConvert.ToLong(p.spec_id)).ToList();
                    // A SKU is kept only if none of its specs is in the removal list. For example,
                    // with 101 removed, a SKU with specs [101,202] is dropped and one with
                    // [102,202] is kept. SKUs whose spec is null are dropped as well.
                    foreach (var sku in pddGoodsDetailGetResponse.Response.sku_list)
                    {
                        if (sku.spec != null)
                        {
                            bool FiterSku = false;
                            foreach (var item in sku.spec)
                            {
                                if (specId.Contains(DataConvert.ToLong(item.spec_id)))
                                {
                                    FiterSku = true;
                                    break;
                                }
                            }
                            if (!FiterSku)
                            {
                                string[] spec_id_list = (from p in sku.spec select p.spec_id).ToArray<string>();
                                // Writes spec_id_list onto the SKU object from the shared source
                                // response; the value is rebuilt from sku.spec each time, so every
                                // parallel iteration writes the same value for a given SKU.
                                sku.spec_id_list = JsonConvert.SerializeObject(spec_id_list);
                                skList.Add(sku);
                            }
                        }
                    }
                    pddGoodsAddRequest.skus_list = JsonConvert.SerializeObject(skList);

                    //过滤
                    var properties = JsonConvert.DeserializeObject<List<PddGoodResponseProperty>>(JsonConvert.SerializeObject(pddGoodsDetailGetResponse.Response.goods_property_list));
                    if (properties != null && properties.Count > 0)
                    {
                        foreach (var specId1 in specId)
                        {
                            // Removes at most one property per deleted spec id, namely the first
                            // one whose spec_id matches.
                            var pro = properties.FirstOrDefault(p => p.spec_id == DataConvert.ToString(specId1));
                            if (pro != null)
                            {
                                properties.Remove(pro);
                            }
                        }
                        pddGoodsAddRequest.goods_properties = JsonConvert.SerializeObject(properties);
                    }
                }
                // Renames the fields again for the list rebuilt above. On the path without SKUs
                // the text was already renamed, and the replacement leaves it unchanged.
                pddGoodsAddRequest.goods_properties = pddGoodsAddRequest.goods_properties.Replace("vvalue", "value").Replace("punit", "value_unit");

                pddGoodsAddRequest.mallid = shop.ShopCode;
                // oldproductId and oldMallid tie the new listing to the source goods; the relation
                // request carries the source's id, price range and detail URL.
                pddGoodsAddRequest.oldproductId = pddGoodsDetailGetResponse.Response.goods_id;
                pddGoodsAddRequest.oldMallid = shop.ShopCode;
                GoodsRelationAddRequest goodsRelationRequest = GetRelationRequest(pddGoodsDetailGetResponse.Response); 
                EldaniaShGoogsAddRequest sxkShGoogsAdd = new EldaniaShGoogsAddRequest();
                // Both payloads are serialized to JSON and DES-encrypted before they are sent
                // through APIUtil.EldaniaShGoogsAdd.
                sxkShGoogsAdd.goodsadd = PDDTransEncryHelper.EncryptDES(JsonConvert.SerializeObject(pddGoodsAddRequest));
                sxkShGoogsAdd.goodsrelation = PDDTransEncryHelper.EncryptDES(JsonConvert.SerializeObject(goodsRelationRequest));
                sxkShGoogsAdd.mallid = DataConvert.ToInt(shop.ShopCode);
                var pddGoodsAddResponse = APIUtil.EldaniaShGoogsAdd(sxkShGoogsAdd, shop.Id);
                // When the error text asks for privacy delivery, the request is sent once more
                // with privacy_delivery set to "1". The check below can add a third attempt, so
                // one entity can be submitted up to three times.
                if (pddGoodsAddResponse != null && pddGoodsAddResponse.errorResponse != null && pddGoodsAddResponse.errorResponse.error_msg.Contains("必选保密发货"))
                {
                    pddGoodsAddRequest.privacy_delivery = "1";
                    sxkShGoogsAdd.goodsadd = PDDTransEncryHelper.EncryptDES(JsonConvert.SerializeObject(pddGoodsAddRequest));
                    sxkShGoogsAdd.goodsrelation = PDDTransEncryHelper.EncryptDES(JsonConvert.SerializeObject(goodsRelationRequest));
                    pddGoodsAddResponse = APIUtil.EldaniaShGoogsAdd(sxkShGoogsAdd, shop.Id);
                }
                // Same retry for the error that asks for is_folt, which is then forced to "true".
                if (pddGoodsAddResponse != null && pddGoodsAddResponse.errorResponse != null && pddGoodsAddResponse.errorResponse.error_msg.Contains("假一罚十必选"))
                {
                    pddGoodsAddRequest.is_folt = "true";
                    sxkShGoogsAdd.goodsadd = PDDTransEncryHelper.EncryptDES(JsonConvert.SerializeObject(pddGoodsAddRequest));
                    sxkShGoogsAdd.goodsrelation = PDDTransEncryHelper.EncryptDES(JsonConvert.SerializeObject(goodsRelationRequest));
                    pddGoodsAddResponse = APIUtil.EldaniaShGoogsAdd(sxkShGoogsAdd, shop.Id);
                }
                // A non-empty new goods_id is the only success test. Both the success row and the
                // failure row store the source's name and id, not the new title.
                if (pddGoodsAddResponse != null && pddGoodsAddResponse.goods_add_response != null && !string.IsNullOrEmpty(pddGoodsAddResponse.goods_add_response.goods_id))
                {
                    SaveItemSplit(pddGoodsDetailGetResponse.Response.goods_name, pddGoodsDetailGetResponse.Response.goods_id, shop.Id, "", pddGoodsAddResponse.goods_add_response.goods_id);
                    if (pddGoodsMaterialQueryResponse != null && pddGoodsMaterialQueryResponse.material_list != null)
                    {
                        // Copies the source's materials onto the new goods. Type 1 uses the
                        // file_id returned by the file-info lookup, while type 3 uses the lookup
                        // only as a gate and sends the source's material_id as file_id. Results of
                        // the create calls are not checked.
                        foreach (var item in pddGoodsMaterialQueryResponse.material_list) //type1主图3详情图
                        {
                            if (item.type == "1")
                            {
                                //过滤下载
                                pddGoodsFileInfoGetRequest pddGoodsFileInfoGetRequest = new pddGoodsFileInfoGetRequest();
                                pddGoodsFileInfoGetRequest.url_list = "[\"" + item.content + "\"]";
                                var pddGoodsFileInfoGetResponse = APIUtil.pddGoodsFileInfoGet(pddGoodsFileInfoGetRequest, shop.Id);
                                if (pddGoodsFileInfoGetResponse != null && pddGoodsFileInfoGetResponse.Response != null && pddGoodsFileInfoGetResponse.Response.list != null && pddGoodsFileInfoGetResponse.Response.list.Count > 0)
                                {
                                    pddGoodsMaterialCreateRequest MaterialCreateRequest = new pddGoodsMaterialCreateRequest();
                                    MaterialCreateRequest.file_id = DataConvert.ToLong(pddGoodsFileInfoGetResponse.Response.list[0].file_id);
                                    MaterialCreateRequest.content = item.content;
                                    MaterialCreateRequest.material_type = 1;
                                    MaterialCreateRequest.goods_id = DataConvert.ToLong(pddGoodsAddResponse.goods_add_response.goods_id);
                                    APIUtil.pddGoodsMaterialCreate(MaterialCreateRequest, shop.Id);
                                }
                            }
                            else if (item.type == "3")
                            {
                                //过滤下载
                                pddGoodsFileInfoGetRequest pddGoodsFileInfoGetRequest = new pddGoodsFileInfoGetRequest();
                                pddGoodsFileInfoGetRequest.url_list = "[\"" + item.content + "\"]";
                                var pddGoodsFileInfoGetResponse = APIUtil.pddGoodsFileInfoGet(pddGoodsFileInfoGetRequest, shop.Id);
                                if (pddGoodsFileInfoGetResponse != null && pddGoodsFileInfoGetResponse.Response != null && pddGoodsFileInfoGetResponse.Response.list != null && pddGoodsFileInfoGetResponse.Response.list.Count > 0)
                                {
                                    pddGoodsMaterialCreateRequest MaterialCreateRequest = new pddGoodsMaterialCreateRequest();
                                    MaterialCreateRequest.file_id = DataConvert.ToLong(item.material_id);
                                    MaterialCreateRequest.content = item.content;
                                    MaterialCreateRequest.material_type = 3;
                                    MaterialCreateRequest.goods_id = DataConvert.ToLong(pddGoodsAddResponse.goods_add_response.goods_id);
                                    APIUtil.pddGoodsMaterialCreate(MaterialCreateRequest, shop.Id);

                                }
                            }

                        }
                    }
                }
                else
                {
                    // The API's error message is kept when there is one; otherwise a generic
                    // upload-failed text is recorded.
                    string error = "";
                    if (pddGoodsAddResponse != null && pddGoodsAddResponse.errorResponse != null)
                    {
                        error = pddGoodsAddResponse.errorResponse.error_msg;
                    }
                    else { error = "上传失败"; }
                    SaveItemSplit(pddGoodsDetailGetResponse.Response.goods_name, pddGoodsDetailGetResponse.Response.goods_id, shop.Id, error, "");
                }
            }
            catch (Exception e)
            {
                CommonUtil.Log.WriteLog("拆分出错:" + e.ToString());
                CommonUtil.Log.WriteLog(e);
                string ErrMsg = "拆分出错，软件异常";
                // An exception anywhere in the build or upload still yields one failure row with a
                // fixed message and counts toward failCountDic.
                SaveItemSplit("", pddGoodsDetailGetResponse.Response.goods_id, shop.Id, ErrMsg, "");
            }
        }

        //保存拆分结果
        private void SaveItemSplit(string goodsName, string oldGoodsid, int shopId, string errMsg, string newGoodsid)
        {
            // Builds a success row when newGoodsid is non-empty and a failure row otherwise,
            // queues it for SaveItemSplits, and bumps the matching per-shop counter.
            ItemSplit itemsplit = new ItemSplit();
            if (!string.IsNullOrEmpty(newGoodsid))
            {
                itemsplit.CreateTime = System.DateTime.Now;
                itemsplit.UpdateTime = System.DateTime.Now;
                itemsplit.state = 1;
                itemsplit.errMsg = "";
                itemsplit.goodsName = goodsName;
                itemsplit.oldGoodsId = oldGoodsid;
                itemsplit.ShopId = CommonUtil.DataConvert.ToString(shopId);
                itemsplit.newGoodsId = newGoodsid;
                lock (Lock)
                {
                    // Successes are counted even when notSaveSucLog stops them from being queued,
                    // so the summary stays accurate.
                    if (!notSaveSucLog)
                    {
                        ItemSplitList.Add(itemsplit);
                    }
                }
                lock (locker)
                {
                    successCountDic[shopId]++;
                }
            }
            else
            {
                itemsplit.CreateTime = System.DateTime.Now;
                itemsplit.UpdateTime = System.DateTime.Now;
                itemsplit.state = 0;
                itemsplit.goodsName = goodsName;
                itemsplit.ShopId = CommonUtil.DataConvert.ToString(shopId);
                itemsplit.oldGoodsId = oldGoodsid;
                // An empty errMsg is replaced by a default text, so failure rows always carry a
                // message.
                if (!string.IsNullOrEmpty(errMsg))
                {
                    itemsplit.errMsg = errMsg;
                }
                else
                {
                    itemsplit.errMsg = "拆分商品失败";
                }
                lock (Lock)
                {
                    ItemSplitList.Add(itemsplit);
                }
                lock (locker)
                {
                    // The counter needs its shopId key, which ItemSplit creates before any split
                    // starts.
                    failCountDic[shopId]++;
                }
            }
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        private async Task SaveItemSplits()
        {
            try
            {
                while (true)
                {
                    IList<ItemSplit> itemSplits = new List<ItemSplit>();
                    // Because && binds tighter than ||, the loop ends when the run is finished and
                    // the queue is empty, or at once when CommonData.IsClose is set, even if
                    // records are still queued.
                    if (isCountinue && ItemSplitList.Count <= 0 || CommonData.IsClose)
                    {
                        break;
                    }
                    // An unlocked check to skip empty rounds; the same condition is checked again
                    // inside the lock before the list is touched.
                    if (ItemSplitList != null && ItemSplitList.Count > 0)
                    {
                        lock (Lock)
                        {
                            if (ItemSplitList != null && ItemSplitList.Count > 0)
                            {
                                // Takes 100 records at a time, and a smaller remainder only after
                                // isCountinue; until then, fewer than 100 records wait for the
                                // next round. For example, 250 records after the run ends are
                                // saved as 100, 100 and 50.
                                if (ItemSplitList.Count >= 100)
                                {
                                    itemSplits = ItemSplitList.GetRange(0, 100);
                                }
                                else if (isCountinue)
                                {
                                    itemSplits = ItemSplitList.GetRange(0, ItemSplitList.Count);
                                }
                                // Removes the taken records one by one by reference, while still
                                // holding the lock.
                                foreach (ItemSplit item in itemSplits)
                                {
                                    ItemSplitList.Remove(item);
                                }
                            }
                        }
                        if (itemSplits != null && itemSplits.Count > 0
                           )
                        {
                            // A failed batch save is retried once; the result of the retry is not
                            // checked.
                            if (!GetItemSplitDao().SaveItemSplitList(itemSplits))
                            {
                                GetItemSplitDao().SaveItemSplitList(itemSplits);
                            }
                        }

                    }
                    // The 10 ms pause between rounds keeps the loop from spinning while the
                    // producers fill the queue.
                    Application.DoEvents();
                    //每批次之间有一个空闲时间   避免同时间对数据库过多操作
                    await Task.Delay(TimeSpan.FromMilliseconds(10));
                }
            }
            catch (Exception e)
            {
                CommonUtil.Log.WriteLog("保存数据失败，" + e);
            }
        }

        /// <summary>
        /// Deletes records in chunks of at most 500 ids, each sent as one comma-joined string. For
        /// example, 1200 records become chunks of 500, 500 and 200 under keys 0, 1 and 2. obj[0]
        /// must be a List&lt;ItemSplit&gt;, otherwise the cast yields null and the loop throws. The
        /// method always returns null.
        /// </summary>
        public object DeleteMoveLog(params object[] obj)
        {
            List<ItemSplit> MoveLogList = obj[0] as List<ItemSplit>;
            Dictionary<int, IList<int>> DicMove = new Dictionary<int, IList<int>>();
            int count = 0;
            foreach (var moveLog in MoveLogList)
            {
                if (DicMove.ContainsKey(count))
                {
                    if (DicMove[count].Count >= 500)
                    {
                        count++;
                        DicMove.Add(count, new List<int> { moveLog.Id });
                    }
                    else
                    {
                        DicMove[count].Add(moveLog.Id);
                    }
                }
                else
                {
                    DicMove.Add(count, new List<int> { moveLog.Id });
                }
            }
            if (DicMove.Count > 0)
            {
                foreach (int key in DicMove.Keys)
                {
                    string idStr = string.Join(",", DicMove[key]);
                    GetItemSplitDao().DeleteItemSplit(idStr);
                }
            }
            return null;
        }

        /// <summary>
        /// 获取店铺
        /// </summary>
        /// <returns></returns>
        public IList<CommonUtil.Bean> GetShops()
        {
            // Lists the shops of this platform as beans whose label is the shop name, plus the
            // remark in parentheses when one is set, and whose value is the shop id as a string.
            // For example, "Store A" with remark "main" is shown as "Store A(main)".
            IList<Shop> Shops = GetShopService().GetShopBySysid((int)SysidEnum.拼多多);
            IList<CommonUtil.Bean> shopBeans = new List<CommonUtil.Bean>();
            if (Shops != null)
            {
                foreach (var shop in Shops)
                {
                    CommonUtil.Bean bean = new CommonUtil.Bean(shop.ShopName + (string.IsNullOrEmpty(shop.Remark2) ? "" : "(" + shop.Remark2 + ")"), CommonUtil.DataConvert.ToString(shop.Id));
                    shopBeans.Add(bean);
                }
            }
            return shopBeans;
        }

        public Shop GetShopByCode(string shopCode)
        {
            // Passes the lookup straight to ShopService.
            return GetShopService().GetShopByCode(shopCode);
        }

        /// <summary>
        /// 查询拆分记录
        /// </summary>
        public IList<ItemSplit> GetItemsByCondition(int state, int page, int pageSize, out int totalCount, out int totalPageCount, string keywords)
        {
            totalCount = 0;
            totalPageCount = 0;

            // Runs the query under a progress bar. The arguments are passed in the order state,
            // page, pageSize, keywords, and the lambda reads them back from param by those
            // positions.
            IList<ItemSplit> itemSplits = CommonUtil.ExcuteUseProgessBar.Excute("查询商品信息", false, (param) =>
            {
                this.totalCount = 0;
                pageCount = 0;
                int queryState = CommonUtil.DataConvert.ToInt(param[0]);
                int queryPage = CommonUtil.DataConvert.ToInt(param[1]);
                int queryPageSize = CommonUtil.DataConvert.ToInt(param[2]);
                string queryKeywords = CommonUtil.DataConvert.ToString(param[3]);
                int totalCount1 = 0;
                int totalPageCount1 = 0;
                IList<ItemSplit> itemSplits1 = GetItemSplitDao().GetItemsByCondition(queryState, queryPage, queryPageSize, out totalCount1, out totalPageCount1, queryKeywords);

                // Stored on the instance because the lambda cannot set the out parameters; they
                // are copied out once Excute returns.
                this.totalCount = totalCount1;
                pageCount = totalPageCount1;
                return itemSplits1;
            }, state, page, pageSize, keywords) as IList<ItemSplit>;
            totalCount = this.totalCount;
            totalPageCount = pageCount;
            return itemSplits;

        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id"></param>
        public void DeleteGood(int id)
        {
            // Deletes one record by id through the DAO.
            GetItemSplitDao().DeleteGood(id);
        }

        /// <summary>
        /// 清空
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public object ClearSplitLog(params object[] obj)
        {
           
            // Clears the whole split log through the DAO; the arguments are ignored and null is
            // returned.
            GetItemSplitDao().ClearSplitLog();
            return null;
        }

        /// <summary>
        /// Counters keyed by shop id, set to 0 at the start of each ItemSplit and incremented under
        /// locker.
        /// </summary>
        private Dictionary<int, int> successCountDic = new Dictionary<int, int>();
        private Dictionary<int, int> failCountDic = new Dictionary<int, int>();

        /// <summary>
        /// One progress bar per service instance, set up and closed by ItemSplit.
        /// </summary>
        private EldaniaProgressBar skpb = new EldaniaProgressBar();

        /// <summary>
        /// Builds the relation payload sent with each new listing, using the source goods id and
        /// the lowest and highest SKU prices.
        /// </summary>
        public PDDSDK.Request.GoodsRelationAddRequest GetRelationRequest(PDDSDK.Response.PddGoodResponse PddGoodResponse)
        {
            int proMin = 0;
            int proMax = 0;
            if (PddGoodResponse != null && PddGoodResponse.sku_list != null)
            {
                foreach (var goodSku in PddGoodResponse.sku_list)
                {
                    // multi_price is converted to int, and 0 also means "not yet set", so a SKU
                    // priced 0 is replaced by the next SKU's price. For example, prices 1990, 2590
                    // and 1590 give a minimum of 1590 and a maximum of 2590.
                    if (proMin > DataConvert.ToInt(goodSku.multi_price) || proMin == 0)
                    {
                        proMin = DataConvert.ToInt(goodSku.multi_price);
                    }
                    if (proMax < DataConvert.ToInt(goodSku.multi_price) || proMax == 0)
                    {
                        proMax = DataConvert.ToInt(goodSku.multi_price);
                    }
                }
            }
            PDDSDK.Request.GoodsRelationAddRequest goodsRelationRequest = new PDDSDK.Request.GoodsRelationAddRequest();
            // The detail URL is built from the source goods id, and the price range is sent as
            // strings.
            goodsRelationRequest.outer_detail_url = "https://mobile.yangkeduo.com/goods.html?goods_id=" + PddGoodResponse.goods_id;
            goodsRelationRequest.outer_goods_id = PddGoodResponse.goods_id;
            goodsRelationRequest.outer_high_goods_price = CommonUtil.DataConvert.ToString(proMax);
            goodsRelationRequest.outer_low_goods_price = CommonUtil.DataConvert.ToString(proMin);
            goodsRelationRequest.postage = "0";
            goodsRelationRequest.source_type = "10001";
            return goodsRelationRequest;
        }

    }

}
