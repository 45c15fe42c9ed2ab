/*
 * Copies Pinduoduo goods from one source shop to one or more target shops and keeps a log of each
 * attempt. MoveItem resets the shared per-run state and then starts two tasks. One runs
 * MoveItemDetail, which calls MoveGoodDeatil for each good in parallel. The other runs
 * SaveItemMoveByGoodList, which drains the shared datas queue into the database in batches. For
 * each target shop, MoveGoodDeatil reads the good's detail, builds an add request, calls the API,
 * and reports the outcome through ItemMoveLog, which queues a log row and bumps that shop's
 * counter. The remaining public methods page through a shop's goods, list shops, and query or
 * delete stored move logs.
 */
using CommonUtil;
using Newtonsoft.Json;
using garnoro.common;
using garnoro.dao;
using garnoro.entity;
using PDDSDK.Request;
using PDDSDK.Response;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace garnoro.service
{
    public class PDDToPDDService
    {
        private PddToPddDao _pddToPddDao;
        /// <summary>
        /// Creates the DAO on first read; the setter lets a caller supply its own instance.
        /// </summary>
        private PddToPddDao pddToPddDao
        {
            get
            {
                if (_pddToPddDao == null)
                {
                    _pddToPddDao = new PddToPddDao();
                }
                return _pddToPddDao;
            }
            set
            {
                _pddToPddDao = value;
            }
        }
        private ShopService _ShopService;
    /// <summary>
    /// Created lazily on first read, like the DAO above; used to look up shops by system id, id or
    /// code.
    /// </summary>
    private ShopService ShopService
        {
            get
            {
                if (_ShopService == null)
                {
                    _ShopService = new ShopService();
                }
                return _ShopService;
            }
            set
            {
                _ShopService = value;
            }
        }
        private CheckItemService _CheckItemService;
        /// <summary>
        /// Created lazily; used only for the duplicate-upload check before each target shop's add
        /// call.
        /// </summary>
        private CheckItemService CheckItemService
        {
            get
            {
                if (_CheckItemService == null)
                {
                    _CheckItemService = new CheckItemService();
                }
                return _CheckItemService;
            }
            set
            {
                _CheckItemService = value;
            }
        }
        /// <summary>
        /// Total goods in the current run; used for the progress bar text and the summary message.
        /// </summary>
        int totalGoods = 0;
        /// <summary>
        /// Count of goods processed so far, shared across parallel workers and advanced with
        /// Interlocked.Increment.
        /// </summary>
        int index = 0;
        /// <summary>
        /// Task settings for the current run: the source shop id and a map from each target shop id
        /// to its cost template id.
        /// </summary>
        PDDToPDDTaskEntity pddToPddTaskEntity = null;
        /// <summary>
        /// Log rows waiting to be saved; workers add to it and the saver task removes from it, both
        /// under objLock.
        /// </summary>
        List<ItemMove> datas = null;
        /// <summary>
        /// Set once the move work has ended, so the saver flushes any partial batch and then stops.
        /// </summary>
        bool isClose = false;
        /// <summary>
        /// Every Pinduoduo shop keyed by shop Id, used for both the source and the target shops
        /// despite its name; the summary message needs every target shop id present here.
        /// </summary>
        Dictionary<int, Shop> fromShopInfo = null;
        /// <summary>
        /// When true, ItemMoveLog queues no row for either outcome, but the per-shop counters still
        /// change.
        /// </summary>
        bool notSaveSucLog = false;
        /// <summary>
        /// Target shops that returned error SXK5001, mapped to that error text; later goods for
        /// those shops are logged as failed without calling the add API.
        /// </summary>
        Dictionary<int, string> eroDir = null;
     
        EldaniaProgressBar pb = new EldaniaProgressBar();
        public PDDToPDDService()
        { }
        /// <summary>
        /// Guards every access to datas made by the workers and by the saver.
        /// </summary>
        readonly object objLock = new object();
        /// <summary>
        /// 迁移商品
        /// </summary>
        /// <param name="goodsidsList"></param>
        /// <param name="pDDToPDDTaskEntity">迁移信息实体</param>
        /// <returns></returns>
        public string MoveItem(IList<SpyhGood> goodsidsList, PDDToPDDTaskEntity pDDToPDDTaskEntity)
        {


            // The task entity and the fields below are instance state for one run, so concurrent
            // MoveItem calls on the same instance would share them.
            pddToPddTaskEntity = pDDToPDDTaskEntity;

            totalGoods = goodsidsList.Count;
            pb.InitProgressBarView(totalGoods);

            index = 0;
            isClose = false;
            datas = new List<ItemMove>();

            eroDir = new Dictionary<int, string>();

            // Read once per run from the ItemMove/NotSaveSucLog user setting.
            notSaveSucLog = CommonUtil.DataConvert.ToBoolean(ConfigUtil.GetUserConfig("ItemMove", "NotSaveSucLog"));
            fromShopInfo = new Dictionary<int, Shop>();
            // The shop map has to be filled before any worker starts, because both the log rows
            // and the summary look shops up in it.
            CheckFromShopsZYBBuy();
            // Only the current target shops are reset to zero; entries left from earlier runs for
            // other shops stay in the dictionaries. ItemMoveLog's ++ needs these keys to exist.
            foreach (int toShopId in pddToPddTaskEntity.ToShopIdAndTemplateID.Keys)
            {
                shopErrCountDir[toShopId] = 0;
                shopSucCountDir[toShopId] = 0;
            }
            string msg = "";
            // The closure captures msg, so the summary built by MoveItemDetail comes back through
            // this local after task.Wait.
            var task = Task.Run(() =>
            {
                msg = MoveItemDetail(goodsidsList);
            });
            // The saver runs alongside the move task and polls datas until isClose is set and the
            // queue is empty.
            var t1= Task.Run(() => SaveItemMoveByGoodList());
            // The finally runs even if task.Wait throws. It sets isClose first, so the saver
            // flushes what is left, and waits for the saver before closing the progress bar.
            try
            {
                task.Wait();
            }
            finally
            {
                isClose = true;
                t1.Wait();
                pb.CloseProgressBar();
            }
            return msg;
        }
        /// <summary>
        /// 迁移商品
        /// </summary>
        /// <param name="goodsList"></param>
        public string MoveItemDetail(IList<SpyhGood> goodsList)
        {
            string msg = "";
            DateTime dt = DateTime.Now;
            try
            {
                // The worker count is the processor count capped at 5. For example, 8 cores give 5
                // workers and 2 cores give 2.
                int corenum = Environment.ProcessorCount;
                if (corenum > 5)
                {
                    corenum = 5;
                }

                // MoveGoodDeatil does all its work before its only await, so each call returns to
                // the loop only after that good has been handled for every target shop.
                Parallel.ForEach(goodsList, new ParallelOptions { MaxDegreeOfParallelism = corenum }, (e) =>
                {
                    MoveGoodDeatil(e);
                });
            }
            catch (Exception ex)
            {
                Log.WriteLog("迁移出错，" + ex);
            }
            finally
            {
                CommonUtil.Log.WriteLog("当前迁移数量：" + totalGoods + ",总耗时：" + DataConvert.ToDecimal((DateTime.Now - dt).TotalMinutes, 2) + " 分钟");

            }
            // The summary has one line per target shop with that shop's name and its success and
            // failure counts from this run.
            msg = "总迁移了" + totalGoods + "个商品，其中\r\n\r\n";
            foreach (int toShopId in pddToPddTaskEntity.ToShopIdAndTemplateID.Keys)
            {
                msg += fromShopInfo[toShopId].ShopName + "迁移成功" + shopSucCountDir[toShopId] + "个，失败" + shopErrCountDir[toShopId] + "个\r\n\r\n";
            }
            return msg;

        }
        /// <summary>
        /// 加载店铺信息
        /// </summary>
        private void CheckFromShopsZYBBuy()
        {
            // Fills fromShopInfo with all Pinduoduo shops. A failure is only logged, which leaves
            // the map empty or partial.
            try
            {
                var shops = ShopService.GetShopBySysid((int)SysidEnum.拼多多);
                if (shops != null && shops.Count > 0)
                {
                    foreach (var shop in shops)
                    {
                        fromShopInfo[shop.Id] = shop;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog("检测失败，" + ex);
            }
        }

        /// <summary>
        /// 删除迁移日志
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public object DeleteMoveLog(params object[] obj)
        {
            // obj[0] is expected to be a List<ItemMove>; only the Id of each entry is used.
            List<ItemMove> gIds = obj[0] as List<ItemMove>;
            Dictionary<int, IList<int>> ids = new Dictionary<int, IList<int>>();
            // Ids are split into groups of at most 500, each sent as one comma-joined string. For
            // example, 1201 rows become groups of 500, 500 and 201, giving three DeleteItemMove
            // calls.
            int groupIndex = 0;
            foreach (var item in gIds)
            {
                if (ids.ContainsKey(groupIndex))
                {
                    if (ids[groupIndex].Count >= 500)
                    {
                        groupIndex++;
                        ids.Add(groupIndex, new List<int> { item.Id });
                    }
                    else
                        ids[groupIndex].Add(item.Id);
                }
                else
                {
                    ids.Add(groupIndex, new List<int> { item.Id });
                }
            }

            if (ids.Count > 0)
            {
                foreach (var dataKeys in ids.Keys)
                {
                    var idStr = string.Join(",", ids[dataKeys]);
                    pddToPddDao.DeleteItemMove(idStr);
                }
            }
            // Always returns null; the object/params signature fits callers that pass delegates of
            // this shape.
            return null;
        }
        /// <summary>
        /// 清空迁移日志
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public object ClearMoveLog(params object[] obj)
        {
            pddToPddDao.ClearMoveLog();
            return null;
        }
        private async void MoveGoodDeatil(SpyhGood gidItem)
        {
            // Any exception for this good is logged with its goods id; the finally still advances
            // index so the run keeps counting.
            try
            {
                #region 商品详情
                //如果所有目标店铺都已记录建品报错
                if (pddToPddTaskEntity.ToShopIdAndTemplateID.Count == eroDir.Count)
                {
                    foreach (int toShopId in pddToPddTaskEntity.ToShopIdAndTemplateID.Keys)
                    {
                       
                        var errorMsg = eroDir[toShopId];
                        ItemMoveLog(gidItem, toShopId, errorMsg, "");
                    }
                }
                else
                {

                    var fromShop = new Shop();

                    #region 获取商品详情
                    PddGoodsDetailGetRequest goodsInfoRequest = new PddGoodsDetailGetRequest
                    {
                        goods_id = gidItem.GoodsId
                    };

                    // The source shop is read by id for every good; its ShopCode is the mallid for
                    // the detail call and later becomes oldMallid on the add request.
                    fromShop = ShopService.GetShopById(pddToPddTaskEntity.FromShopId);
                    goodsInfoRequest.mallid = fromShop.ShopCode;
                    
                    // 拼多多 -查询拼多多商品详情
                    var goodInfoResp = APIUtil.PddGoodsDetailGet(goodsInfoRequest, pddToPddTaskEntity.FromShopId);

                    #endregion

                    #region 商品上传

                    if (goodInfoResp != null && goodInfoResp.Response != null)
                    {

                        // One request object is reused for all target shops, so every per-shop
                        // field below is reassigned on each pass of the target loop.
                        pddGoodsAddRequest goodsAddEntity = new pddGoodsAddRequest();
                        goodsAddEntity.bad_fruit_claim = goodInfoResp.Response.bad_fruit_claim;
                        goodsAddEntity.buy_limit = goodInfoResp.Response.buy_limit;
                        goodsAddEntity.carousel_gallery = JsonConvert.SerializeObject(goodInfoResp.Response.carousel_gallery_list);
                        goodsAddEntity.cat_id = goodInfoResp.Response.cat_id;
                        // Left empty here; each target shop's cost template is filled in inside
                        // the loop.
                        goodsAddEntity.cost_template_id = "";
                        goodsAddEntity.country_id = goodInfoResp.Response.country_id;
                        goodsAddEntity.customer_num = goodInfoResp.Response.customer_num;
                        goodsAddEntity.customs = goodInfoResp.Response.customs;
                        goodsAddEntity.delivery_one_day = goodInfoResp.Response.delivery_one_day;
                        goodsAddEntity.delivery_type = goodInfoResp.Response.delivery_type;
                        goodsAddEntity.detail_gallery = JsonConvert.SerializeObject(goodInfoResp.Response.detail_gallery_list);
                        goodsAddEntity.goods_desc = goodInfoResp.Response.goods_desc;
                        goodsAddEntity.goods_name = goodInfoResp.Response.goods_name;
                        goodsAddEntity.goods_properties = JsonConvert.SerializeObject(goodInfoResp.Response.goods_property_list);
                        goodsAddEntity.goods_type = goodInfoResp.Response.goods_type;
                        // The detail response gives flags as "1" or other; the add request takes
                        // them as "true"/"false" strings. The same conversion is used for
                        // refundable, second hand and pre-sale.
                        goodsAddEntity.is_folt = goodInfoResp.Response.is_folt == "1" ? "true" : "false";
                        goodsAddEntity.is_refundable = goodInfoResp.Response.is_refundable == "1" ? "true" : "false";
                        goodsAddEntity.market_price = goodInfoResp.Response.market_price;
                        goodsAddEntity.order_limit = goodInfoResp.Response.order_limit;
                        goodsAddEntity.outer_goods_id = goodInfoResp.Response.outer_goods_id;
                        goodsAddEntity.second_hand = goodInfoResp.Response.second_hand == "1" ? "true" : "false";
                        goodsAddEntity.shipment_limit_second = goodInfoResp.Response.shipment_limit_second;
                        goodsAddEntity.two_pieces_discount = goodInfoResp.Response.two_pieces_discount;

                        // Goods types 15 and 19 get electronic-voucher attributes, built from the
                        // Kaquan user settings.
                        if (goodsAddEntity.goods_type == "15" || goodsAddEntity.goods_type == "19")
                        {
                            //卡劵
                            string KaquanPropType = ConfigUtil.GetUserConfig("Kaquan", "KaquanPropType"); //卡券码类型
                            string KaquanPropBeginTime = ConfigUtil.GetUserConfig("Kaquan", "KaquanPropBeginTime");  //开始时间
                            string KaquanPropEndTime = ConfigUtil.GetUserConfig("Kaquan", "KaquanPropEndTime");  //结束时间
                            string KaquanPropDayTime = ConfigUtil.GetUserConfig("Kaquan", "KaquanPropDayTime");// 有效期 天

                            // The time type decides which fields are blanked. Type 1 keeps begin
                            // and end time, type 2 keeps only end time, and type 3 keeps only the
                            // day count. Any other value keeps all three.
                            if (KaquanPropType == "1")
                            {
                                KaquanPropDayTime = "";
                            }
                            else if (KaquanPropType == "2")
                            {
                                KaquanPropBeginTime = "";
                                KaquanPropDayTime = "";
                            }
                            else if (KaquanPropType == "3")
                            {
                                KaquanPropBeginTime = "";
                                KaquanPropEndTime = "";
                            }

                            //卡券信息 必传
                            goodsAddEntity.elec_goods_attributes = "{\"begin_time\":\"" + KaquanPropBeginTime + "\",\"days_time\":\"" + KaquanPropDayTime + "\",\"end_time\":\"" + KaquanPropEndTime + "\",\"time_type\":\"" + KaquanPropType + "\"}";

                        }
                        // For group pre-sale the raw is_group_pre_sale value is passed on and
                        // pre_sale_time is not copied. Otherwise pre_sale_time is copied only when
                        // is_pre_sale is "1".
                        if (goodInfoResp.Response.is_group_pre_sale == "1")
                        {
                            goodsAddEntity.is_group_pre_sale = goodInfoResp.Response.is_group_pre_sale;
                            goodsAddEntity.is_pre_sale = goodInfoResp.Response.is_pre_sale == "1" ? "true" : "false";
                        }
                        else
                        {
                            goodsAddEntity.is_pre_sale = goodInfoResp.Response.is_pre_sale == "1" ? "true" : "false";
                            if (goodInfoResp.Response.is_pre_sale == "1")
                            {
                                goodsAddEntity.pre_sale_time = goodInfoResp.Response.pre_sale_time;
                            }
                        }
                       
                        if (goodInfoResp.Response.sku_list != null)
                        {
                            // Each SKU's spec_id_list is set in place on the response objects
                            // before they are serialized. For example, specs 11 and 22 give
                            // "[11,22," which is trimmed to "[11,22" and closed to "[11,22]". A
                            // SKU with no specs gets "[]".
                            foreach (var sku in goodInfoResp.Response.sku_list)
                            {
                                var spec_id_list = "[";
                                if (sku.spec != null)
                                {
                                    foreach (var spec in sku.spec)
                                    {
                                        spec_id_list += spec.spec_id + ",";
                                    }
                                }
                             
                                spec_id_list = spec_id_list.Trim(new Char[] { ',' }) + "]";
                                sku.spec_id_list = spec_id_list;

                            }
                            goodsAddEntity.skus_list =JsonConvert.SerializeObject(goodInfoResp.Response.sku_list);
                        }

                        // Skipping goods already uploaded is on by default: an empty setting
                        // counts as true, and otherwise the setting is parsed as a boolean.
                        bool PassSameItem = string.IsNullOrEmpty(ConfigUtil.GetUserConfig("ItemMove", "PassSameItem")) || CommonUtil.DataConvert.ToBoolean(ConfigUtil.GetUserConfig("ItemMove", "PassSameItem"));
                        // Keeps the unchanged property JSON, which still uses the response's
                        // vvalue/punit keys, so each target shop starts from it and not from the
                        // previous shop's edited and renamed copy.
                        var goodsPropertiesOrig = goodsAddEntity.goods_properties;
                        foreach (var toShopId in pddToPddTaskEntity.ToShopIdAndTemplateID.Keys)
                        {
                            var itemmoveLog = new ItemMove();
                            // The duplicate check uses the source goods id and the target shop's
                            // ShopCode parsed as a long. A hit logs a failure for this shop only
                            // and moves on to the next target.
                            if (PassSameItem && CheckItemService.CheckGoodLog(gidItem.GoodsId, 99, CommonUtil.DataConvert.ToLong(fromShopInfo[toShopId].ShopCode)))
                            {
                                string msg = "商品已重复上传";
                                ItemMoveLog(gidItem, toShopId, msg, "");
                                continue;
                            }


                            goodsAddEntity.goods_properties = goodsPropertiesOrig;
                            //放在循环里保证每次新增修改都是最新的
                            var brandSettings = Newtonsoft.Json.JsonConvert.DeserializeObject<List<BrandSetEntity>>(ConfigUtil.GetUserConfig("BrandSetting", "BrandSetting_" + toShopId));

                            #region 修改品牌数据
                            if (brandSettings != null)
                            {
                                // Only the first setting whose CatId matches the good's category
                                // is used. Every exit from that branch breaks, so at most one
                                // brand is applied per target shop.
                                foreach (var brand in brandSettings)
                                {
                                    if (brand.CatId == DataConvert.ToInt(goodsAddEntity.cat_id))
                                    {
                                        // The category rule is fetched with the target shop's
                                        // credentials to find which ref_pid holds the property
                                        // named 品牌.
                                        var pLists = APIUtil.GetGoodsCatRule(new GetGoodsCatRuleRequest { cat_id = DataConvert.ToString(brand.CatId) }, toShopId);
                                        if (pLists == null || pLists.Response == null || pLists.Response.GoodsPropertiesRule == null || pLists.Response.GoodsPropertiesRule.properties == null)
                                        {
                                            break;
                                        }
                                        var brandRefPid = "";
                                        foreach (var x in pLists.Response.GoodsPropertiesRule.properties)
                                        {
                                            if (x.name == "品牌")
                                            {
                                                brandRefPid = x.ref_pid;
                                                break;
                                            }

                                        }
                                        if (string.IsNullOrEmpty(brandRefPid))
                                        {
                                            break;
                                        }
                                        // This works on the still-unrenamed JSON, because
                                        // PddGoodResponseProperty reads vvalue. The rename to
                                        // value further down must therefore come after this step.
                                        var goodsPropertiesNow = Newtonsoft.Json.JsonConvert.DeserializeObject<List<PddGoodResponseProperty>>(goodsAddEntity.goods_properties);
                                        var goodsPropertiesBrand = goodsPropertiesNow.Find(p => p.ref_pid == brandRefPid);
                                        if (goodsPropertiesBrand != null)//存在则修改
                                        {
                                            goodsPropertiesBrand.vid = DataConvert.ToString(brand.BrandId);
                                            goodsPropertiesBrand.vvalue = brand.BrandValue;
                                        }
                                        else//不存在则添加
                                        {
                                            PddGoodResponseProperty property = new PddGoodResponseProperty();
                                            property.ref_pid = brandRefPid;
                                            property.vid = DataConvert.ToString(brand.BrandId);//很关键 如果vid随便填一个值 会导致修改无效 添加也无效
                                            property.vvalue = brand.BrandValue;
                                            goodsPropertiesNow.Add(property);


                                        }
                                        goodsAddEntity.goods_properties = Newtonsoft.Json.JsonConvert.SerializeObject(goodsPropertiesNow);
                                        break;
                                    }


                                }
                            }
                            #endregion

                            // Per-shop fields: the template comes from the task map, and mallid is
                            // the target shop's ShopCode.
                            goodsAddEntity.cost_template_id = pddToPddTaskEntity.ToShopIdAndTemplateID[toShopId];
                            goodsAddEntity.mallid = fromShopInfo[toShopId].ShopCode;
                            goodsAddEntity.oldproductId = gidItem.GoodsId;
                            if (!string.IsNullOrEmpty(goodsAddEntity.goods_properties))
                            {
                                // Renames the property keys to the names the add request uses.
                                // This is a plain text replace, so any occurrence of these
                                // substrings in the JSON, values included, is changed too.
                                goodsAddEntity.goods_properties = goodsAddEntity.goods_properties.Replace("vvalue", "value").Replace("punit", "value_unit");
                            }
                            
                            #region 通过报错信息 判断是否是本次还是历史上传的
                            // Checked after the request is built but before the API call, so a
                            // shop that hit SXK5001 earlier in the run, on any worker, is not
                            // called again.
                            if (eroDir.ContainsKey(toShopId))
                            {
                                var msg = eroDir[toShopId];
                                ItemMoveLog(gidItem, toShopId, msg, "");
                                continue;
                            }
                            #endregion
                            goodsAddEntity.oldMallid = fromShop.ShopCode;
                            var goodAddResp = APIUtil.pddGoodsAdd(goodsAddEntity, toShopId);

                            #region 如果是建品相关报错
                            if (goodAddResp != null && goodAddResp.errorResponse != null)
                            {
                                switch (goodAddResp.errorResponse.error_code)
                                {
                                    // SXK5001 marks this target shop as failed for the rest of the
                                    // run. The current good is still logged below with the same
                                    // error text.
                                    case "SXK5001":
                                        lock (objLockTime)
                                        {
                                            eroDir[toShopId] = goodAddResp.errorResponse.error_msg;
                                        }
                                        break;
                                    default:
                                        break;
                                }

                            }
                            #endregion


                            #region 获取新品的ID
                            // The upload counts as successful only when the add response carries a
                            // new goods id. Otherwise the API's error text is logged, or 上传失败 when
                            // there is no error response.
                            if (goodAddResp != null && goodAddResp.goods_add_response != null && goodAddResp.goods_add_response.goods_id != null)
                            {

                                ItemMoveLog(gidItem, toShopId, "", goodAddResp.goods_add_response.goods_id);
                            }
                            else
                            {
                                string errmsg = "";
                                if (goodAddResp != null && goodAddResp.errorResponse != null)
                                {
                                    errmsg = goodAddResp.errorResponse.error_msg;
                                }
                                else
                                    errmsg = "上传失败";
                                ItemMoveLog(gidItem, toShopId, errmsg, "");
                            }
                            #endregion

                        }
                    }
                    else
                    {
                        // The detail fetch failed, so the good is logged as failed for every
                        // target shop. An empty message becomes 迁移商品失败 in ItemMoveLog.
                        foreach (var toShopId in pddToPddTaskEntity.ToShopIdAndTemplateID.Keys)
                        {
                            var itemmoveLog = new ItemMove();
                            string errmsg = "";
                            if (goodInfoResp != null && goodInfoResp.errorResponse != null)
                            {
                                errmsg = goodInfoResp.errorResponse.error_msg;
                            }
                            ItemMoveLog(gidItem, toShopId, errmsg, "");
                        }
                    }

                    #endregion
                }



                #endregion

                // The bar is updated only when no exception was thrown; index is read here, while
                // the increment happens separately in the finally.
                pb.RunProgressBar(index, "共" + totalGoods + "条,正在迁移第" + (index + 1) + "条");
            }

            catch (Exception ex)
            {
                Log.WriteLog(gidItem.GoodsId + "迁移出错:" + ex);
            }
            finally
            {
                Interlocked.Increment(ref index);
            }
            await Task.Delay(TimeSpan.FromMilliseconds(10));
        }

        /// <summary>
        /// 记录日志
        /// </summary>
        /// <param name="gidItem">原商品</param>
        /// <param name="toShopId">要复制到的店铺的id</param>
        /// <param name="errMsg">迁移失败原因</param>
        /// <param name="toGoodsId">新商品id</param>
        private void ItemMoveLog(SpyhGood gidItem, int toShopId, string errMsg, string toGoodsId)
        {
            var itemmoveLog = new ItemMove();
            if (!string.IsNullOrEmpty(toGoodsId))
            {


                itemmoveLog.CreateTime = DateTime.Now;
                itemmoveLog.UpdateTime = DateTime.Now;
                itemmoveLog.state = 1;
                itemmoveLog.errMsg = "";
                itemmoveLog.goodsName = gidItem.GoodsName;
                itemmoveLog.oldGoodsId = gidItem.GoodsId;
                if (fromShopInfo.ContainsKey(pddToPddTaskEntity.FromShopId))
                    itemmoveLog.oldShopId = fromShopInfo[pddToPddTaskEntity.FromShopId].ShopCode;
                if (fromShopInfo.ContainsKey(toShopId))
                    itemmoveLog.newShopId = fromShopInfo[toShopId].ShopCode;
                itemmoveLog.newGoodsId = toGoodsId;
                lock (objLock)
                {
                    // Queueing is skipped when notSaveSucLog is set, but the counter below is
                    // still bumped.
                    if (!notSaveSucLog)

                        datas.Add(itemmoveLog);
                }

                // The counter dictionaries are plain Dictionary objects shared by the parallel
                // workers, so increments are done under this lock.
                lock (failCountLocker)
                {
                    shopSucCountDir[toShopId]++;
                }
            }
            else
            {
                itemmoveLog.CreateTime = DateTime.Now;
                itemmoveLog.UpdateTime = DateTime.Now;
                itemmoveLog.state = 0;  //迁移失败
                itemmoveLog.goodsName = gidItem.GoodsName;
                itemmoveLog.oldGoodsId = gidItem.GoodsId;
                if (fromShopInfo.ContainsKey(pddToPddTaskEntity.FromShopId))
                    itemmoveLog.oldShopId = fromShopInfo[pddToPddTaskEntity.FromShopId].ShopCode;
                if (fromShopInfo.ContainsKey(toShopId))
                    itemmoveLog.newShopId = fromShopInfo[toShopId].ShopCode;
                if (!string.IsNullOrEmpty(errMsg))
                {
                    itemmoveLog.errMsg = errMsg;
                }
                else
                {
                    itemmoveLog.errMsg = "迁移商品失败";
                }
                lock (objLock)
                {
                    if (!notSaveSucLog)

                        datas.Add(itemmoveLog);
                }
                lock (failCountLocker)
                {
                    shopErrCountDir[toShopId]++;
                }
            }
        }

        /// <summary>
        /// Per-target-shop success counts for the current run; shopSucCountDir is just a property
        /// over this field.
        /// </summary>
        private Dictionary<int, int> okCountDir = new Dictionary<int, int>();
        private Dictionary<int, int> shopSucCountDir { get => okCountDir; set => okCountDir = value; }
        /// <summary>
        /// Per-target-shop failure counts; shopErrCountDir is a property over this field.
        /// </summary>
        private Dictionary<int, int> failCountDir = new Dictionary<int, int>();
        private Dictionary<int, int> shopErrCountDir { get => failCountDir; set => failCountDir = value; }
        /// <summary>
        /// Static, so the lock is shared by every instance of the service.
        /// </summary>
        private static object failCountLocker = new object();
        /// <summary>
        /// Static lock used only when writing to eroDir.
        /// </summary>
        private static object objLockTime = new object();

        /// <summary>
        /// 保存迁移的数据
        /// </summary>
        async Task SaveItemMoveByGoodList()
        {
            try
            {
                while (true)
                {

                    IList<ItemMove> ItemMovea = new List<ItemMove>();
                    // CommonData.IsClose only lets the loop exit on an empty queue; partial
                    // batches are flushed only when isClose is set.
                    if (isClose == true || CommonData.IsClose)
                    {
                        if (datas.Count <= 0)
                        {
                            break;
                        }
                    }
                    lock (objLock)
                    {
                        if (datas != null && datas.Count > 0)
                        {
                            if (datas.Count >= 100)
                                ItemMovea = datas.GetRange(0, 100);
                            else if (isClose == true)
                            {
                                ItemMovea = datas.GetRange(0, datas.Count);
                            }

                            // Rows are removed inside the same lock they were copied under, so
                            // workers cannot add in between and no row is saved twice.
                            foreach (var qw in ItemMovea)
                                datas.Remove(qw);
                        }
                    }
                    if (ItemMovea != null && ItemMovea.Count > 0)
                    {
                        // A failed save is retried once with the same batch; if the retry also
                        // fails, the batch is not queued again.
                        if (!pddToPddDao.SaveItemMoveList(ItemMovea))
                        {
                            pddToPddDao.SaveItemMoveList(ItemMovea);
                        }
                    }
                    await Task.Delay(TimeSpan.FromMilliseconds(10));
                }

            }
            catch (Exception ex)
            {
                Log.WriteLog("保存数据失败，" + ex);
            }

        }

        /// <summary>
        /// 获取拼多多商品列表信息
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public object GetGoodsList(object[] obj)
        {
            // obj[0] is the source shop id.
            int fromShopId = DataConvert.ToInt(obj[0]);

            int count = 0;                                      //总数量
            // The first request is used only to read total_count; its goods are not kept, and page
            // 1 is fetched again below.
            pddGoodsListGetRequest requ = new pddGoodsListGetRequest();
            requ.page = 1;
            requ.page_size = 100;
            requ.is_onsale = "1";

            pddGoodsListGetResponse response = null;

            response = APIUtil.pddGoodsListGet(requ, fromShopId);


            if (response != null && response.Response != null)
            {
                count = response.Response.total_count;
            }

            int Page = 1;                                         //拼多多开始
            int PageCount = 0;                                      //店铺总数量

            // Page count is the ceiling of count/100. For example, 250 goods give 2 + 1 = 3 pages
            // and 200 give 2. With 0 goods, page 1 is still requested once.
            PageCount = count / 100 + (count % 100 > 0 ? 1 : 0);

            // The first argument 1 is passed on as is_onsale, so only goods on sale are listed.
            IList<SpyhGood> list = GetPageList(1, fromShopId, Page);

            while (Page < PageCount)
            {
                Page++;
                foreach (var item in GetPageList(1, fromShopId, Page))
                {
                    list.Add(item);

                }
            }
            return list;
        }

        /// <summary>
        /// Converts one page of up to 100 goods into SpyhGood entries with only the id and name
        /// set; an empty or failed response gives an empty list.
        /// </summary>
        private IList<SpyhGood> GetPageList(int sate, int fromShopId, int Page)
        {
            IList<SpyhGood> list = new List<SpyhGood>();

            pddGoodsListGetRequest requ = new pddGoodsListGetRequest();           //拼多多
            pddGoodsListGetResponse response = null;
            requ.page = Page;
            requ.page_size = 100;
            requ.is_onsale = DataConvert.ToString(sate);

            response = APIUtil.pddGoodsListGet(requ, fromShopId);

            if (response != null && response.Response != null && response.Response.GoodsList != null && response.Response.GoodsList.Count > 0)
            {
                foreach (var item in response.Response.GoodsList)
                {
                    SpyhGood entity = new SpyhGood();
                    entity.GoodsId = item.goods_id;
                    entity.GoodsName = item.goods_name;
                    list.Add(entity);
                }
            }
            return list;
        }

        /// <summary>
        /// 获取店铺列表
        /// </summary>
        /// <returns></returns>
        public IList<CommonUtil.Bean> GetShops()
        {
            var shops = ShopService.GetShopBySysid((int)SysidEnum.拼多多);

            IList<CommonUtil.Bean> beans = new List<CommonUtil.Bean>();
            if (shops != null)
            {
                foreach (var shop in shops)
                {
                    // Display text is the shop name, with Remark2 in brackets when it is set; the
                    // value is the shop Id as a string.
                    var bean = new CommonUtil.Bean(shop.ShopName + (string.IsNullOrEmpty(shop.Remark2) ? "" : "(" + shop.Remark2 + ")"), DataConvert.ToString(shop.Id));
                    beans.Add(bean);
                }
            }

            return beans;
        }
        /// <summary>
        /// 获取店铺信息
        /// </summary>
        /// <returns></returns>
        public Shop GetShopByCode(string shopCode)
        {
            return ShopService.GetShopByCode(shopCode);
        }

        /// <summary>
        /// 通过条件获取数据集合
        /// </summary>
        /// <param name="state"></param>
        /// <param name="shopOldId"></param>
        /// <param name="shopNewId"></param>
        /// <param name="page"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="totalPageCount"></param>
        /// <returns></returns>
        public IList<ItemMove> GetItemsByCondition(int state, int shopOldId, int shopNewId, int page, int pageSize, out int totalCount, out int totalPageCount, string keywords)
        {
            // GetItems runs under a progress-bar helper that returns only the list, so the counts
            // come back through queryTotalCount and queryTotalPageCount, which are read right
            // after it returns.
            totalCount = 0;
            totalPageCount = 0;
            // The argument order here must match the param indexes 0 to 5 that GetItems reads.
            IList<ItemMove> list = CommonUtil.ExcuteUseProgessBar.Excute("查询商品信息", false, GetItems, state, shopOldId, shopNewId, page, pageSize, keywords) as IList<ItemMove>;
            totalCount = queryTotalCount;
            totalPageCount = queryTotalPageCount;
            return list;
        }

        /// <summary>
        /// Hold the totals from the latest GetItems call, since its delegate form cannot return out
        /// parameters.
        /// </summary>
        private int queryTotalCount = 0;
        private int queryTotalPageCount = 0;
        /// <summary>
        /// 从数据库获取数据 剥出方便统一加心跳
        /// </summary>
        /// <returns></returns>
        private object GetItems(params object[] param)
        {
            // Reset first so a failed DAO call does not leave totals from an earlier query.
            queryTotalCount = 0;
            queryTotalPageCount = 0;
            int state = CommonUtil.DataConvert.ToInt(param[0]);
            int shopOldId = CommonUtil.DataConvert.ToInt(param[1]);
            int shopNewId = CommonUtil.DataConvert.ToInt(param[2]);
            int page = CommonUtil.DataConvert.ToInt(param[3]);
            int pageSize = CommonUtil.DataConvert.ToInt(param[4]);
            string keywords = CommonUtil.DataConvert.ToString(param[5]);
            int totalCount = 0;
            int totalPageCount = 0;

            IList<ItemMove> list = pddToPddDao.GetItemsByCondition(state, shopOldId, shopNewId, page, pageSize, out totalCount, out totalPageCount, keywords);
            queryTotalCount = totalCount;
            queryTotalPageCount = totalPageCount;
            return list;
        }

        /// <summary>
        /// 删除当前数据以及未成功上传的任务
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public void DeleteGood(int id)
        {
            // Delegates entirely to the DAO with the given row id.
            pddToPddDao.DeleteGood(id);


        }
        
    }
}
