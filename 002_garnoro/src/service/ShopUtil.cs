/*
 * Answers licensing questions about a shop by querying several remote sources: the Eldania version
 * lookups, the user service reached through UserClient, and the marketplace's service-contract and
 * VAS order searches. IsTest decides whether a shop is on a trial, and both CheckShopVersoin
 * overloads use it to block batch operations for trial shops. isHighVer and IsHighVerSpYh try the
 * sources one after another and return true at the first one that proves the advanced tier;
 * isHighVer also reports an order it finds on the marketplace to the user service through
 * EldaniaUploadOrder. UserPermit subscribes a shop and records success in user config under
 * "isPermit", the only state these methods keep between calls.
 */
using CommonUtil;
using PDDSDK.Request;
using garnoro.common;
using garnoro.entity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Common.EldaniaUserUtil.request;
using Common.EldaniaUserUtil.response;
using Common.EldaniaUserUtil;

namespace garnoro.service
{
    /// <summary>
    /// 店铺操作
    /// </summary>
    public static class ShopUtil
    {
        /// <summary>
        /// 是否试用店铺
        /// </summary>
        /// <param name="shopid"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsTest(int shopid)
        {
            // The shop's ShopCode is the mall id sent to the remote services, and its numeric Id
            // is passed as the second argument to the APIUtil calls.
            ShopService shopService = new ShopService();
            Shop shop = shopService.GetShopById(shopid);
            // flag stays false unless the contract search finds the trial spec.
            var flag = false;
            // AppType 1 uses the SpyhSh version lookup and any other value uses the Sh lookup;
            // both branches apply the same rule.
            if (CommonData.AppType == 1)
            {
                //判断用户是否属于订单处理系统
                var permit = APIUtil.EldaniaSpyhShGetVession(new PDDSDK.Request.EldaniaSPYHGetVessionRequest() { mallid = DataConvert.ToLong(shop.ShopCode) });
                // Any positive Vession means the shop is known to the Eldania system, so it is not
                // a trial and the contract search is skipped.
                if (permit != null && permit.Vession > 0)
                {
                    return false;
                }
            }
            else
            {
                //判断用户是否属于订单处理系统
                var permit = APIUtil.EldaniaShGetVession(new PDDSDK.Request.EldaniaShGetVessionRequest() { mallid = DataConvert.ToLong(shop.ShopCode) });
                if (permit != null && permit.Vession > 0)
                {
                    return false;
                }
            }

            var result = APIUtil.pddServicemarketContractSearch(new pddServicemarketContractSearchRequest() { mallId = shop.ShopCode }, shop.Id);
            // Only a shop with exactly one contract order number is checked for the trial spec;
            // zero order numbers, or two or more, leave flag false.
            if (result != null && result.GetpddServicemarketContractSearchResponse != null && result.GetpddServicemarketContractSearchResponse.OrderSns != null && result.GetpddServicemarketContractSearchResponse.OrderSns.Length == 1)
            {
                foreach (var item in result.GetpddServicemarketContractSearchResponse.SpecValue.SpecValueList)
                {
                    // An exact match on the trial-version spec text "试用版" settles the answer, and
                    // the first match ends the loop.
                    if (item.SpecValue == "试用版")
                    {
                        flag = true;
                        break;
                    }
                }
            }

            return flag;
        }

        /// <summary>
        /// 是否高级版
        /// </summary>
        /// <param name="shop"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool isHighVer(Shop shop)
        {
            //判断用户是否属于订单处理系统
            var xlsuser = APIUtil.EldaniaShGetVession(new PDDSDK.Request.EldaniaShGetVessionRequest() { mallid = DataConvert.ToLong(shop.ShopCode) });
            // Vession above 1, for example 2, counts as advanced at once; a Vession of 1 only
            // marks a known user and falls through to the order checks, unlike IsTest, which stops
            // at any value above 0.
            if (xlsuser != null && xlsuser.Vession > 1)
            {
                return true;
            }

            // Second source: the order list held by the user service at CommonInfo.UserUrl. The
            // same client is reused later to upload orders found on the marketplace.
            var spReq = new EldaniaPddOrderListGetRequest();
            spReq.mallId = DataConvert.ToLong(shop.ShopCode);
            var client = new UserClient(CommonInfo.UserUrl);
            var spResp = client.Execute(spReq);
            if (spResp != null && !spResp.IsError && spResp.Success)
            {
                if (spResp.OrderList != null && spResp.OrderList.Count > 0)
                {
                    foreach (var item in spResp.OrderList)
                    {
                        // An order is live while Pay_time plus TimeLength seconds is later than
                        // now; for example, an order paid at 10:00 with a TimeLength of 3600 is
                        // valid until 11:00. Its SkuSpec must also contain the advanced-edition
                        // text "高级版".
                        if (DataConvert.ToDateTime(item.Pay_time).AddSeconds(DataConvert.ToLong(item.TimeLength)) > DateTime.Now && item.SkuSpec.Contains("高级版"))
                        {
                            return true;
                        }
                    }
                }
            }

            // Third source: each contract order number is looked up among the VAS orders created
            // within the last year.
            var result = APIUtil.pddServicemarketContractSearch(new pddServicemarketContractSearchRequest() { mallId = shop.ShopCode }, shop.Id);
            if (result != null && result.GetpddServicemarketContractSearchResponse != null && result.GetpddServicemarketContractSearchResponse.OrderSns != null)
            {
                foreach (var sn in result.GetpddServicemarketContractSearchResponse.OrderSns)
                {
                    // Appending "000" to the number returned by ConvertDateTimeInt multiplies it
                    // by 1000, so 12345 becomes "12345000" in the request.
                    var r = APIUtil.pddVasOrderSearch(new PDDSDK.Request.PddVasOrderSearchRequest()
                    {
                        OrderSn = sn,
                        Page = 1,
                        PageSize = 10,
                        CreateTimeStart = CommonHelper.ConvertDateTimeInt(DateTime.Now.AddYears(-1)) + "000",
                        CreateTimeEnd = CommonHelper.ConvertDateTimeInt(DateTime.Now) + "000",
                    }, shop.Id);

                    // Only the first returned order is examined, and its expiry is not tested on
                    // this path.
                    if (r != null && r.Response != null && r.Response.Orders != null && r.Response.Orders.Count > 0 && r.Response.Orders[0] != null && r.Response.Orders[0].SkuSpec.IndexOf("高级版") >= 0)
                    {
                        // The matching order is pushed to the user service before returning true.
                        // Upload failures are logged inside EldaniaUploadOrder and do not change
                        // the result.
                        EldaniaUploadOrder(r.Response.Orders[0], client);
                        return true;
                    }

                }
            }

            // Last source: VAS orders filtered by mall id instead of order number, with the same
            // one-year window.
            var r1 = APIUtil.pddVasOrderSearch(new PDDSDK.Request.PddVasOrderSearchRequest()
            {
                Page = 1,
                PageSize = 10,
                CreateTimeStart = CommonHelper.ConvertDateTimeInt(DateTime.Now.AddYears(-1)) + "000",
                CreateTimeEnd = CommonHelper.ConvertDateTimeInt(DateTime.Now) + "000",
                MallId = shop.ShopCode
            }, shop.Id);

            if (r1 != null && r1.Response != null && r1.Response.Orders != null && r1.Response.Orders.Count > 0)
            {
                foreach (var d in r1.Response.Orders)
                {
                    // Both the advanced ("高级版") and deluxe ("豪华版") specs qualify here, provided
                    // the order is still unexpired; the first such order is uploaded and ends the
                    // search.
                    if (d.SkuSpec.IndexOf("高级版") >= 0 || d.SkuSpec.IndexOf("豪华版") >= 0)
                    {
                        if (DataConvert.ToDateTime(d.Pay_time).AddSeconds(DataConvert.ToLong(d.TimeLength)) > DateTime.Now)
                        {
                            EldaniaUploadOrder(d, client);
                            return true;
                        }
                    }
                }
            }

            // None of the four sources proved the advanced tier.
            return false;
        }

        /// <summary>
        /// 获取商品数
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="isOnsale">true-出售中 false-未出售</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetShopGoodsCount(int shopId, bool isOnsale)
        {
            // is_onsale is sent as the string "1" for goods on sale and "0" for the rest.
            var request = new pddGoodsListGetRequest();
            if (isOnsale)
            {
                request.is_onsale = "1";
            }
            else
            {
                request.is_onsale = "0";
            }
            // Only total_count is read from the reply, so these paging values just form a
            // single-page request and the listed goods themselves are ignored.
            request.page_size = 100;
            request.page = 1;

            var result = APIUtil.pddGoodsListGet(request, shopId);
            if (result != null && result.Response != null)
            {
                return result.Response.total_count;
            }

            // -1 marks a failed call, which keeps it apart from a real count of 0.
            return -1;
        }

        /// <summary>
        /// 是否商品优化高级版
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsHighVerSpYh(long shopId, int id)
        {
            //判断用户是否属于额外版用户
            var permit = APIUtil.EldaniaSpyhShGetVession(new PDDSDK.Request.EldaniaSPYHGetVessionRequest() { mallid = shopId });
            // Follows the same order of sources as isHighVer, but uses the SpyhSh version lookup
            // and never uploads orders.
            if (permit != null && permit.Vession > 1)
            {
                return true;
            }

            // shopId is the mall id, converted to a string for the request, and id is the value
            // passed where the other methods pass shop.Id.
            var result = APIUtil.pddServicemarketContractSearch(new pddServicemarketContractSearchRequest() { mallId = DataConvert.ToString(shopId) }, id);
            if (result != null && result.GetpddServicemarketContractSearchResponse != null && result.GetpddServicemarketContractSearchResponse.OrderSns != null)
            {
                foreach (var sn in result.GetpddServicemarketContractSearchResponse.OrderSns)
                {
                    var r = APIUtil.pddVasOrderSearch(new PDDSDK.Request.PddVasOrderSearchRequest()
                    {
                        OrderSn = sn,
                        Page = 1,
                        PageSize = 10,
                        CreateTimeStart = CommonHelper.ConvertDateTimeInt(DateTime.Now.AddYears(-1)) + "000",
                        CreateTimeEnd = CommonHelper.ConvertDateTimeInt(DateTime.Now) + "000",
                    }, id);
                    // As in isHighVer, only the first order is examined and its expiry is not
                    // tested.
                    if (r != null && r.Response != null && r.Response.Orders != null && r.Response.Orders.Count > 0 && r.Response.Orders[0] != null && r.Response.Orders[0].SkuSpec.IndexOf("高级版") >= 0)
                    {
                        return true;
                    }
                }
            }

            var r1 = APIUtil.pddVasOrderSearch(new PDDSDK.Request.PddVasOrderSearchRequest()
            {
                Page = 1,
                PageSize = 10,
                CreateTimeStart = CommonHelper.ConvertDateTimeInt(DateTime.Now.AddYears(-1)) + "000",
                CreateTimeEnd = CommonHelper.ConvertDateTimeInt(DateTime.Now) + "000",
                MallId = DataConvert.ToString(shopId)
            }, id);

            if (r1 != null && r1.Response != null && r1.Response.Orders != null && r1.Response.Orders.Count > 0)
            {
                foreach (var d in r1.Response.Orders)
                {
                    // Only the advanced spec counts here; the deluxe spec accepted by isHighVer
                    // does not.
                    if (d.SkuSpec.IndexOf("高级版") >= 0)
                    {
                        if (DataConvert.ToDateTime(d.Pay_time).AddSeconds(DataConvert.ToLong(d.TimeLength)) > DateTime.Now)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 是否可以使用
        /// </summary>
        /// <param name="shopId"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsCanUse(long shopId)
        {
            //判断用户是否属于额外版用户
            var permit = APIUtil.EldaniaSpyhShGetVession(new PDDSDK.Request.EldaniaSPYHGetVessionRequest() { mallid = shopId });
            // Returns false only when the lookup succeeds with no errorResponse and CanRun is
            // false. A null reply or an error reply lets the shop run.
            if (permit != null && permit.errorResponse == null && !permit.CanRun)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 向管理后台上传订单
        /// </summary>
        /// <param name="order"></param>
        /// <param name="client"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void EldaniaUploadOrder(PDDSDK.Response.VasOrders order, UserClient client)
        {
            // Any exception while building or sending the request is logged and swallowed, so the
            // caller's result is never affected.
            try
            {
                var xlsuser = new EldaniaPddOrderUpRequest();
                xlsuser.PddOrderInfoData = new Common.EldaniaUserUtil.response.PddOrderInfoData();
                // Amount is always sent as "0".
                xlsuser.PddOrderInfoData.Amount = "0";
                // CreateTime and Pay_time are numeric values turned into DateTime by
                // CommonHelper.GetTime and sent in "yyyy-MM-dd HH:mm:ss" form; the other fields
                // are copied as they are.
                xlsuser.PddOrderInfoData.CreateTime = CommonHelper.GetTime(DataConvert.ToLong(order.CreateTime)).ToString("yyyy-MM-dd HH:mm:ss");
                xlsuser.PddOrderInfoData.TimeLength = order.TimeLength;
                xlsuser.PddOrderInfoData.Source = order.Source;
                xlsuser.PddOrderInfoData.SkuSpec = order.SkuSpec;
                xlsuser.PddOrderInfoData.SkuId = order.SkuId;
                xlsuser.PddOrderInfoData.ServiceName = order.ServiceName;
                xlsuser.PddOrderInfoData.ServiceId = order.ServiceId;
                xlsuser.PddOrderInfoData.Pay_time = CommonHelper.GetTime(DataConvert.ToLong(order.Pay_time)).ToString("yyyy-MM-dd HH:mm:ss");
                xlsuser.PddOrderInfoData.PayStatus = order.PayStatus;
                xlsuser.PddOrderInfoData.OrderSn = order.OrderSn;
                xlsuser.PddOrderInfoData.MallId = order.MallId;
                // The reply from Execute is not checked.
                client.Execute(xlsuser);
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
            }
        }

        /// <summary>
        /// 用户订阅
        /// </summary>
        /// <param name="mallId"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UserPermit(long mallId, int shopid)
        {
            //只有商品优化需要
            if (CommonData.AppType != 1)
            {
                // Other app types return without any remote call.
                return;
            }

            try
            {
                // The isPermit flag is stored per mall id. Once "true" is saved, later calls skip
                // every remote call.
                var isok = DataConvert.ToBoolean(ConfigUtil.GetUserConfig("isPermit", DataConvert.ToString(mallId)));
                //没订阅过
                if (!isok)
                {
                    var isNeed = false;

                    //订阅之前需要先判断是否需要
                    var resp = APIUtil.PddPmcUserGet(new PDDSDK.Request.PddPmcUserGetRequest() { OwnerId = mallId.ToString() }, shopid);
                    // A subscription is needed when the user lookup fails or returns an error,
                    // returns no user, or reports a nonzero IsExpire; only a user found with
                    // IsExpire 0 skips it.
                    if (resp != null && resp.errorResponse == null)
                    {
                        if (resp.Response == null || resp.Response.PmcUser == null || resp.Response.PmcUser.IsExpire != 0)
                        {
                            isNeed = true;
                        }
                    }
                    else
                    {
                        isNeed = true;
                    }

                    if (isNeed)
                    {
                        // isPermit is saved only when IsSuccess is true, so a failed subscription
                        // is attempted again on the next call.
                        var permitResp = APIUtil.PmcUserPermit(new PDDSDK.Request.PddPmcUserPermitRequest(), shopid);
                        if (permitResp != null && permitResp.Response != null && permitResp.Response.IsSuccess)
                        {
                            ConfigUtil.SaveUserConfig("isPermit", DataConvert.ToString(mallId), "true");
                        }
                        else
                        {
                            // The failure log differs for an unsuccessful reply and for a null
                            // reply.
                            if (permitResp != null)
                            {
                                Log.WriteLog(mallId.ToString() + "店铺订阅失败！");
                            }
                            else
                            {
                                Log.WriteLog(mallId.ToString() + "店铺订阅失败，结果:" + resp.Body);
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged, not rethrown, so callers carry on unsubscribed.
                Log.WriteLog("店铺订阅失败，" + ex);
            }
        }

        /// <summary>
        /// 检查店铺是否试用店铺
        /// </summary>
        /// <param name="goods"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckShopVersoin(IList<Good> goods)
        {
            var msg = "";
            // Grouping by ShopId makes IsTest, with its remote calls, run once per distinct shop;
            // the Select is an identity step.
            var dic = goods.GroupBy(p => p.ShopId).Select(s => s).ToDictionary(s => s.Key, s => s.ToList());
            foreach (var shop in dic.Keys)
            {
                if (ShopUtil.IsTest(shop))
                {
                    // A trial shop only blocks the operation when more than one selected good
                    // belongs to it. With goods from shops 5, 5 and 7, the operation is blocked if
                    // shop 5 is a trial, but not if only shop 7 is.
                    if (dic[shop].Count > 1)
                    {
                        msg = "当前选择的商品中存在店铺为试用店铺，试用店铺仅可使用单条操作。请订购后在进行批量操作";
                        // The first offending shop ends the loop, and the remaining shops are not
                        // checked.
                        break;
                    }
                }
            }
            if (!string.IsNullOrEmpty(msg))
            {
                // The message says trial shops allow only single-item operations and asks the user
                // to order before using batch operations. The purchase page then opens in the
                // default browser, and false tells the caller to stop.
                System.Windows.Forms.MessageBox.Show(msg);
                UrlUtil.OpenUrlUseDefaultBrowser(CommonInfo.GoodBuyUrl);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 检查店铺是否试用店铺
        /// </summary>
        /// <param name="goods"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckShopVersoin(IList<SpyhGood> goods)
        {
            // Same rule for SpyhGood lists; changes here should match the Good overload.
            var msg = "";
            var dic = goods.GroupBy(p => p.ShopId).Select(s => s).ToDictionary(s => s.Key, s => s.ToList());
            foreach (var shop in dic.Keys)
            {
                if (ShopUtil.IsTest(shop))
                {
                    if (dic[shop].Count > 1)
                    {
                        msg = "当前选择的商品中存在店铺为试用店铺，试用店铺仅可使用单条操作。请订购后在进行批量操作";
                        break;
                    }
                }
            }
            if (!string.IsNullOrEmpty(msg))
            {
                System.Windows.Forms.MessageBox.Show(msg);
                UrlUtil.OpenUrlUseDefaultBrowser(CommonInfo.GoodBuyUrl);
                return false;
            }

            return true;
        }
    }
}
