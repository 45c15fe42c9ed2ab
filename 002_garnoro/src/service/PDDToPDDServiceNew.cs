/*
 * Holds per-run state for a service that moves goods between shops, and shows one shop-checking
 * step that uses it. Four helper services are created lazily through private properties backed by
 * fields in the Field region. UpDataOrIsExist loads each requested shop by id, records the shops
 * that belong to the run in updateShopDic, and asks a remote API about each loaded shop's mall.
 * From each reply it keeps a running maximum in hLQBffEqeU0. Any exception in that step is logged
 * and swallowed, so whatever was recorded before the failure stays in place.
 */
using CSkin;
using LMTopSdk.domain;
using LMTopSdk.request;
using LMTopSdk.response;

using Newtonsoft.Json;
using NPOI.HSSF.Record.Aggregates;
using garnoro.dao;
using garnoro.Databus;
using garnoro.entity;
using garnoro.utils;
using garnoro.view.shop_manage;
using garnoro.view.warehouse;
using garnoro.vo;
using PDDSDK.Request;
using PDDSDK.Response;
using PDDSDK.Response.itemGest;

using RedBookSDK.Response;
using RedBookSDK.Response.Note;
using sxk.DYSDK.Response;
using sxk.DYSDK.Response.Global;

using sxk.KSSDK.Response;
using sxk.KSSDK.Response.Shop;
using sxk.PDDSDK;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Web;
using System.Windows.Forms;
using static GetShopUrlUtil.RergainItemUrl;
using static GetShopUrlUtil.RergainOrderUrl;
using static garnoro.utils.CookieUtils;
using static garnoro.utils.FilterSensitiveWords;
using static garnoro.utils.HTTPHelperCls;
using static garnoro.utils.SHThelper;
using static garnoro.view.pddtopdd.PDDToPDDFormNew;

namespace garnoro.service
{
    public partial class PDDToPDDServiceNew
    {
        /// <summary>
        /// The first read creates a PddToPddDao; the setter can replace it, and setting null makes
        /// the next read create a fresh one. The next three properties follow the same pattern.
        /// </summary>
        private garnoro.dao.PddToPddDao pddToPddDao
        {
            get
            {
                if (pddToPddDaoField == null)
                    pddToPddDaoField = new garnoro.dao.PddToPddDao();
                return pddToPddDaoField;
            }

            set
            {
                pddToPddDaoField = value;
            }
        }
        private ShopService shopService
        {
            get
            {
                if (shopServiceField == null)
                    shopServiceField = new ShopService();
                return shopServiceField;
            }

            set
            {
                shopServiceField = value;
            }
        }
        private CheckItemService checkItemService
        {
            get
            {
                if (checkItemServiceField == null)
                    checkItemServiceField = new CheckItemService();
                return checkItemServiceField;
            }

            set
            {
                checkItemServiceField = value;
            }
        }
        private OnlineGoodNewService onlineGoodsService
        {
            get
            {
                if (onlineGoodsServiceField == null)
                    onlineGoodsServiceField = new OnlineGoodNewService();
                return onlineGoodsServiceField;
            }

            set
            {
                onlineGoodsServiceField = value;
            }
        }
        #region Field
        private garnoro.dao.PddToPddDao pddToPddDaoField;

        private ShopService shopServiceField;

        private CheckItemService checkItemServiceField;

        private OnlineGoodNewService onlineGoodsServiceField;

        /// <summary>
        /// Keyed by shop id, so adding the same shop twice keeps one entry holding the latest
        /// object.
        /// </summary>
        private Dictionary<int, garnoro.entity.Shop> updateShopDic = new Dictionary<int, garnoro.entity.Shop>();
        private Dictionary<int, string> updateShopNameDic = new Dictionary<int, string>();
        private int resFailShopcount = 0;
        private int oldShopId = 0;
        private PDDToPDDTaskEntity pDDToPDDTaskEntity;
        private int totalCount = 0;
        private bool isAbortSynSpiderTask = false;
        private bool isAbortMoveItem = false;
        private List<SpyhGood> RatGoodsidsList = new List<SpyhGood>();
        private List<string> NoAutoMatchGoodsidsList = new List<string>();
        private bool addGroupIdSuccess = false;
        private bool isOldShopHasService = false;
        private List<ItemMove> itemMovesList = new List<ItemMove>();
        private bool isMoveAllItem = false;
        /// <summary>
        /// Concurrent dictionaries keyed by int, so several threads can read and add entries
        /// without extra locking.
        /// </summary>
        private ConcurrentDictionary<int, ItemMovePropertyPreset> propertyPresetConcurrentDictionary = new ConcurrentDictionary<int, ItemMovePropertyPreset>();
        private ConcurrentDictionary<int, PDDSDK.Response.GetGoodsCatRuleResponse> catRuleByCatIdConcurrentDictionary = new ConcurrentDictionary<int, PDDSDK.Response.GetGoodsCatRuleResponse>();
        private ConcurrentDictionary<int, PDDSDK.Response.pddMallInfoBondedWarehouseGetResponse> MallInfoBondedWarehouseGetResponseConcurrentDictionary = new ConcurrentDictionary<int, PDDSDK.Response.pddMallInfoBondedWarehouseGetResponse>();
        private Dictionary<string, string> cookieKeyDic;
        private PddToPddSetting pddToPddSetting = new PddToPddSetting();
        private Dictionary<string, string> tkidAndNickName;
        private Dictionary<string, string> CsidAndNickName;
        private List<string> csidList;
        private List<string> tkidList;
        private int resFailClItemCount = 0;
        private bool isPinCodeErrored = false;
        private bool is715 = false;
        private bool is717 = false;
        private int oldpriceshuchu = 0;
        private int oldnumshuchu = 0;
        #endregion

        /// <summary>
        /// Runs the shop lookups, then the per-shop API calls, all inside one try block. Nothing is
        /// returned, so callers see the result only through updateShopDic and hLQBffEqeU0.
        /// </summary>
        private void UpDataOrIsExist(IList<int> list)
        {
            try
            {
                // A null or empty list does nothing and leaves both updateShopDic and hLQBffEqeU0
                // unchanged.
                if (list != null)
                {
                    if (list.Count > 0)
                    {
                        // Every lookup result is added even if it is null, and null entries are
                        // skipped in the loop below. For ids [5, 5], the list holds two entries
                        // and both are processed.
                        IList<garnoro.entity.Shop> shopList = new List<garnoro.entity.Shop>();
                        foreach (var l in list)
                        {
                            garnoro.entity.Shop model = shopService.GetShopById(l);
                            shopList.Add(model);
                        }
                        if (shopList.Count > 0)
                        {
                            foreach (var shop in shopList)
                            {
                                if (shop != null)
                                {
                                    // FirstOrDefault returns 0 when nothing matches, so this
                                    // passes only for a positive shop Id found in list, or for the
                                    // task's source shop. A shop with Id 0 or below therefore
                                    // counts only when it is the source shop. pDDToPDDTaskEntity
                                    // must be set before this runs, or the right side throws and
                                    // the catch below ends the whole loop.
                                    if (list.FirstOrDefault(d => d == shop.Id) > 0 || pDDToPDDTaskEntity.FromShopId == shop.Id)
                                    {
                                        updateShopDic[shop.Id] = shop;
                                    }
                                    // ShopCode is converted to a long mall id, so the shop code is
                                    // expected to be numeric.
                                    PDDSDK.Request.vas.EldaniaSPYHCheckUpdateCountRequest redParams = new PDDSDK.Request.vas.EldaniaSPYHCheckUpdateCountRequest()
                                    {
                                        mallid = CommonUtil.DataConvert.ToLong(shop.ShopCode),
                                    };
                                    var shxrda = APIUtil.EldaniaSPYHCheckUpdateCount(redParams);
                                    // A null reply leaves hLQBffEqeU0 as it was, and the loop goes
                                    // on to the next shop.
                                    if (shxrda != null)
                                    {
                                        // MallName is Base64-decoded and converted to an int, and
                                        // hLQBffEqeU0 keeps the larger of its current value and
                                        // this number. If earlier replies gave 3 and 7 and this
                                        // one gives 4, the value stays 7.
                                        hLQBffEqeU0 = hLQBffEqeU0 > CommonUtil.DataConvert.ToInt(CommonUtil.Base64.FromBase64(shxrda?.MallName)) ? hLQBffEqeU0 : CommonUtil.DataConvert.ToInt(CommonUtil.Base64.FromBase64(shxrda?.MallName));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is only logged, so an error partway through keeps the shops
                // already added to updateShopDic and any maximum found so far.
                CommonUtil.Log.WriteLog("检测店铺数量失败，" + ex?.ToString());
            }
        }
    }
}
