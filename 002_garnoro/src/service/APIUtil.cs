/*
 * Wraps several platform SDK clients behind static methods that turn a request, plus a shop id, a
 * raw token or nothing, into a typed response. Most PDDSDK calls go through GetResponse. It loads
 * the shop through ShopDao, runs the request with the shop's access token and, when the reply body
 * reports a bad token, steps through stored auth info, then ShopService.RefreshToken, then the
 * ShopSetView edit dialog. KSSDK, DYXDSDK and RedBookSDK calls retry once after a token dialog.
 * GetPageCode stores CommonInfo.PddPageCode, which every PDDSDK client reads when it is built.
 */
using CommonUtil;
using KSSDK.Common;
using KSSDK.Request;
using KSSDK.Response;
using Newtonsoft.Json.Linq;
using PDDSDK.Request;
using garnoro.common;
using garnoro.dao;
using garnoro.entity;
using garnoro.session;
using garnoro.view;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace garnoro.service
{
    public static partial class APIUtil
    {
        /// <summary>
        /// 获取一个拼多多接口对象，PDD正式
        /// </summary>
        /// <param name="isUploadImageSpace"></param>
        static PDDSDK.PDDClient GetPDDClient(bool isUploadImageSpace = false)
        {
            // Builds a client with an empty token, for calls that need no shop authorization, such
            // as the token create and refresh calls and the Eldania family. A new client is built
            // on every call, so CommonInfo.PddPati and CommonInfo.PddPageCode are read fresh each
            // time; a page code fetched by GetPageCode is used by clients built after it.
            PDDSDK.PDDClient client = null;
            // The flag only selects the base address: true uses Prompt.ApiUrl and false uses
            // Prompt.ApiPddUrl. Every other constructor argument is the same in both branches.
            if (isUploadImageSpace)
            {
                client = new PDDSDK.PDDClient(Prompt.ApiUrl, Prompt.ClientId, Prompt.ClientSecret, "", "json", "", CommonInfo.PddPati, CommonInfo.PddPageCode);
            }
            else
            {
                client = new PDDSDK.PDDClient(Prompt.ApiPddUrl, Prompt.ClientId, Prompt.ClientSecret, "", "json", "", CommonInfo.PddPati, CommonInfo.PddPageCode);
            }
            return client;
        }

        /// <summary>
        /// 获取一个拼多多接口对象，PDD正式
        /// </summary>
        /// <param name="token"></param>
        static PDDSDK.PDDClient GetPDDClient(string token, bool isUploadImageSpace = false)
        {
            // Same as the token-less overload, except that the given access token is passed into
            // the client. A null or empty token is passed on as it is, with no check here.
            PDDSDK.PDDClient client = null;
            if (isUploadImageSpace)
            {
                client = new PDDSDK.PDDClient(Prompt.ApiUrl, Prompt.ClientId, Prompt.ClientSecret, token, "json", "", CommonInfo.PddPati, CommonInfo.PddPageCode);
            }
            else
            {
                client = new PDDSDK.PDDClient(Prompt.ApiPddUrl, Prompt.ClientId, Prompt.ClientSecret, token, "json", "", CommonInfo.PddPati, CommonInfo.PddPageCode);
            }
            return client;
        }

        /// <summary>
        /// Shared by every method in this class for shop lookups and saves, including GetShopById,
        /// GetPageCode and the token save in GetResponse.
        /// </summary>
        static ShopDao sd = new ShopDao();

        /// <summary>
        /// Lock taken only around the dialog stage of GetResponse. It keeps concurrent calls that
        /// all hit a failed refresh from opening several edit dialogs at once; the earlier recovery
        /// steps run without it.
        /// </summary>
        static object obje = new object();

        /// <summary>
        /// 通用接口请求
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public static T GetResponse<T>(PDDSDK.Request.IPDDRequest<T> request, int shopId, bool isUploadImageSpace = false) where T : PDDSDK.Response.PDDResponse
        {
            // Result contract: the method does not return null as long as an instance of T can be
            // created. Missing shops, null replies and exceptions all come back as a T whose
            // errorResponse holds code "100" or "101" and a message.
            T ret = default(T);
            try
            {
                // The shop is read from storage on every call, so a token saved by an earlier call
                // or by another thread is picked up here.
                var shop = GetShopById(shopId);
                if (shop != null)
                {
                    // First attempt, using the token as stored. Token recovery starts only when
                    // the reply has a Body containing one of the two token messages below; other
                    // errors are returned unchanged.
                    ret = GetPDDClient(shop.AccessToken, isUploadImageSpace).Execute(request);
                    if (ret != null && ret.Body != null)
                    {
                        // Recovery is driven by text matching on the raw body. A token error
                        // reported with different wording skips all of the recovery below.
                        if (ret.Body.Contains("access_token已过期") || ret.Body.Contains("access_token或client_id错误"))
                        {
                            // goout means the auth-info step has nothing usable, so go on to the
                            // refresh-token step. It is set when there is no auth info, when the
                            // stored token already equals the auth-info token, or when the
                            // auth-info token still fails.
                            bool goout = false;
                            // Asks ShopService for auth info keyed by ShopCode. This may hold a
                            // token that is newer than the one stored on the shop.
                            var res = ss.GetAuthInfo(shop.ShopCode);
                            if (res != null)
                            {
                                // Identical non-empty tokens mean the auth info offers nothing
                                // new, so retrying with it would fail the same way. An empty
                                // auth-info token does not count as a match and is adopted on the
                                // next lines.
                                if (!string.IsNullOrEmpty(res.AccessToken) && shop.AccessToken == res.AccessToken)
                                {
                                    goout = true;
                                }
                                if (!goout)
                                {
                                    // The in-memory shop takes both tokens before the retry, so a
                                    // later refresh step works from the auth-info refresh token
                                    // rather than the stored one.
                                    shop.AccessToken = res.AccessToken;
                                    shop.RefreshToken = res.RefreshToken;
                                    // Retry with the adopted token.
                                    ret = GetPDDClient(shop.AccessToken, isUploadImageSpace).Execute(request);
                                    // If the same token messages come back, the adopted token is
                                    // no better, so move on to refreshing. Any other outcome,
                                    // including a null reply or an unrelated error, takes the else
                                    // branch and persists the adopted tokens.
                                    if (ret != null && ret.Body != null
                                        && (ret.Body.Contains("access_token已过期") || ret.Body.Contains("access_token或client_id错误")))
                                    {
                                        goout = true;
                                    }
                                    else
                                    {
                                        // Persists the adopted access and refresh tokens, so later
                                        // calls start from them without repeating this lookup.
                                        sd.SaveShop(shop);
                                    }
                                }                                
                            }
                            else
                            {
                                goout = true;
                            }
                            if (goout)
                            {
                                // Uses the shop's current refresh token, which may have just been
                                // replaced with the auth-info value above.
                                string refreshToken = shop.RefreshToken;
                                // An empty or null return from RefreshToken is treated as success,
                                // and the request is retried with shop.AccessToken as it stands
                                // after that call. A non-empty return falls through to the manual
                                // edit dialog.
                                if (string.IsNullOrEmpty(ss.RefreshToken(shop, refreshToken)))
                                {
                                    ret = GetPDDClient(shop.AccessToken, isUploadImageSpace).Execute(request);
                                }
                                else
                                {
                                    // Only the dialog stage is serialized. A second thread that
                                    // arrives while the dialog is open waits here, then shows its
                                    // own dialog after the first one closes.
                                    lock (obje)
                                    {
                                        // The result of EditShop is ignored. The shop is reloaded
                                        // from storage whether the user confirmed or cancelled,
                                        // and the request is retried with whatever token is stored
                                        // then.
                                        EditShop(shop);
                                        // Re-reads the record rather than trusting the in-memory
                                        // object, because the dialog edits the stored shop. If the
                                        // record is gone, an error with code "100" is synthesized
                                        // instead.
                                        shop = GetShopById(shopId);
                                        if (shop != null)
                                        {
                                            ret = GetPDDClient(shop.AccessToken, isUploadImageSpace).Execute(request);
                                        }
                                        else
                                        {
                                            // Activator.CreateInstance needs T to have a public
                                            // parameterless constructor. Every synthesized error
                                            // in this method depends on that.
                                            ret = (T)Activator.CreateInstance(typeof(T));
                                            ret.errorResponse = new PDDSDK.Response.errorResponse();
                                            ret.errorResponse.error_code = "100";
                                            ret.errorResponse.error_msg = "店铺信息不存在";
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Covers any path where the SDK returned null, including the first call, a
                    // retry, or the post-dialog retry. The caller then gets code "100" with a
                    // generic interface-failure message.
                    if (ret == null)
                    {
                        ret = (T)Activator.CreateInstance(typeof(T));
                        ret.errorResponse = new PDDSDK.Response.errorResponse();
                        ret.errorResponse.error_code = "100";
                        ret.errorResponse.error_msg = "接口异常";
                    }
                }
                else
                {
                    // No shop record for the id: nothing is sent to the remote API, and the caller
                    // gets code "100" with the shop-not-found message.
                    ret = (T)Activator.CreateInstance(typeof(T));
                    ret.errorResponse = new PDDSDK.Response.errorResponse();
                    ret.errorResponse.error_code = "100";
                    ret.errorResponse.error_msg = "店铺信息不存在";
                }
            }
            catch (Exception ex)
            {
                // Any exception from lookup, execution, refresh or the dialog ends here. It is
                // logged with the API name and reported as code "101", so callers can tell system
                // failures from the "100" cases.
                Log.WriteLog(request.GetApiName() + "接口请求异常，" + ex);
                ret = (T)Activator.CreateInstance(typeof(T));
                ret.errorResponse = new PDDSDK.Response.errorResponse();
                ret.errorResponse.error_code = "101";
                ret.errorResponse.error_msg = "请求异常，系统错误";
            }
            return ret;
        }

        /// <summary>
        /// 修改授权信息
        /// </summary>
        /// <param name="shop"></param>
        /// <returns></returns>
        public static bool EditShop(Shop shop)
        {
            // Opens the shop settings view in edit mode for this shop. The view is created with a
            // null argument, so it is not tied to any other window here.
            ShopSetView view = new ShopSetView(null);
            view.ShowEditView(shop);
            // Success is read from the view's DialogResult after ShowEditView returns. Any result
            // other than OK yields false.
            if (view.DialogResult == DialogResult.OK)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取拼多多登录码
        /// </summary>
        public static void GetPageCode()
        {
            // Collects every stored shop of the SysidEnum.拼多多 kind. With no such shops, nothing is
            // requested and CommonInfo.PddPageCode keeps its previous value.
            IList<Shop> shops = sd.GetShopBySysid((int)SysidEnum.拼多多);
            if (shops != null && shops.Count > 0)
            {
                // One request carries the ShopCode of every shop found, so a single page code
                // covers all of them. The fixed httpReferer and userId values are sent as they
                // stand.
                var ret = PddCloudIsvPageCodeGet(new PDDSDK.Request.PddCloudIsvPageCodeRequest()
                {
                    mallIdList = shops.Select(p => p.ShopCode).ToList(),
                    httpReferer = "client",
                    userId = "0"
                });
                // A code is stored only when Success is true and PageCode is non-empty. Every
                // failure shape only writes a log entry and leaves the existing page code in
                // place: an unsuccessful Response, an SDK errorResponse, or a null reply.
                if (ret != null && ret.Response != null)
                {
                    if (ret.Response.Success && !string.IsNullOrEmpty(ret.Response.PageCode))
                    {
                        // Shared by every PDDSDK client built after this point, since both
                        // GetPDDClient overloads pass CommonInfo.PddPageCode into the constructor.
                        CommonInfo.PddPageCode = ret.Response.PageCode;
                    }
                    else
                    {
                        Log.WriteLog("获取拼多多登录码出错，" + ret.Response.ErrorMessage);
                    }
                }
                else if (ret != null && ret.errorResponse != null)
                {
                    Log.WriteLog("获取拼多多登录码出错，" + ret.errorResponse.error_msg);
                }
                else
                {
                    Log.WriteLog("获取拼多多登录码出错");
                }
            }
        }

        /// <summary>
        /// 查询店铺登录code
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.PddCloudIsvPageCodeResponse PddCloudIsvPageCodeGet(PDDSDK.Request.PddCloudIsvPageCodeRequest request)
        {
            // Uses the token-less client, because the page code is requested for a list of shops
            // rather than with one shop's token. The reply is returned without null or error
            // handling.
            PDDSDK.PDDClient client = GetPDDClient();
            return client.Execute(request);
        }

        /// <summary>
        /// 生成token
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.PddPopAuthTokenCreateResponse PddPopAuthTokenCreate(PDDSDK.Request.PddPopAuthTokenCreateRequest request)
        {
            // Token creation cannot use a shop token, so this bypasses GetResponse and its
            // recovery. It returns whatever Execute returns.
            PDDSDK.PDDClient client = GetPDDClient();
            return client.Execute(request);
        }

        /// <summary>
        /// 刷新token
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.PddPopAuthTokenRefreshResponse PddPopAuthTokenRefresh(PDDSDK.Request.pddPopAuthTokenRefreshRequest request)
        {
            // Also token-less and outside GetResponse, so a failing refresh here never triggers
            // the dialog-based recovery. ShopService can call it without recursion.
            PDDSDK.PDDClient client = GetPDDClient();
            return client.Execute(request);
        }

        /// <summary>
        /// 查询已授权的经营类目
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.pddGoodsAuthorizationCatsResponse pddGoodsAuthorizationCats(PDDSDK.Request.pddGoodsAuthorizationCatsRequest request, int shopId)
        {
            // Like most shop-bound wrappers below, this only delegates to GetResponse, so it gets
            // the shop lookup, token recovery and non-null error result described there.
            return GetResponse(request, shopId);
        }

        /// <summary>
        /// 获取物流运费模板信息
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.pddLogisticsTemplateGetResponse pddLogisticsTemplateGet(PDDSDK.Request.pddLogisticsTemplateGetRequest request, int shopId)
        {
            return GetResponse(request, shopId);
        }

        /// <summary>
        /// 获取类目上传规范
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.GetGoodsCatRuleResponse GetGoodsCatRule(PDDSDK.Request.GetGoodsCatRuleRequest request, int shopId)
        {
            return GetResponse(request, shopId);
        }

        /// <summary>
        /// 获取保税仓地址编码接口
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.pddGoodsCountryGetResponse pddGoodsCountryGet(PDDSDK.Request.pddGoodsCountryGetRequest request, int shopId)
        {
            return GetResponse(request, shopId);
        }

        /// <summary>
        /// 删除商品草稿
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.Goods.PddDeleteDraftCommitResponse PddDeleteDraftCommit(PDDSDK.Request.Goods.PddDeleteDraftCommitRequest request, int shopId)
        {
            return GetResponse(request, shopId);
        }

        /// <summary>
        /// 获取商品草稿列表
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.Goods.pddGoodsCommitListGetResponse pddGoodsCommitListGet(PDDSDK.Request.Goods.pddGoodsCommitListGetRequest request, int shopId)
        {
            return GetResponse(request, shopId);
        }

        /// <summary>
        /// 查询店铺信息
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.pddMallInfoGetResponse pddMallInfoGet(PDDSDK.Request.pddMallInfoGetRequest request, string token)
        {
            // Uses the given token directly, with no shop lookup. An expired token is not
            // recovered, and a null reply is returned as null.
            PDDSDK.PDDClient client = GetPDDClient(token);
            return client.Execute(request);
        }

        /// <summary>
        /// 根据商品分类，拉取分类参数
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.pddGoodsCatTemplateGetResponse pddGoodsCatTemplateGet(PDDSDK.Request.pddGoodsCatTemplateGetRequest request, int shopId)
        {
            return GetResponse(request, shopId);
        }

        /// <summary>
        /// 商家获取商品属性值拍平版
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.pddGoodsTemplatePropertyValueSearchResponse pddGoodsTemplatePropertyValueSearch(PDDSDK.Request.pddGoodsTemplatePropertyValueSearchRequest request, int shopId)
        {
            return GetResponse(request, shopId);
        }

        /// <summary>
        /// 商家查询外部分类映射关系
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.pddGoodsOuterCatMappingGetResponse pddGoodsOuterCatMappingGet(PDDSDK.Request.pddGoodsOuterCatMappingGetRequest request, int shopId)
        {
            return GetResponse(request, shopId);
        }

        /// <summary>
        /// 商家查询商品规格列表
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.pddGoodsSpecGetResponse pddGoodsSpecGet(PDDSDK.Request.pddGoodsSpecGetRequest request, int shopId)
        {
            return GetResponse(request, shopId);
        }

        /// <summary>
        /// 图片空间上传图片
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.pddGoodsFilespaceImageUploadResponse pddGoodsFilespaceImageUpload(PDDSDK.Request.pddGoodsFilespaceImageUploadRequest request, int shopId)
        {
            // The only wrapper that passes true, so image-space uploads go to Prompt.ApiUrl while
            // other shop calls use Prompt.ApiPddUrl.
            return GetResponse(request, shopId, true);
        }

        /// <summary>
        /// 生成短视频素材
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.pddGoodsMaterialCreateResponse pddGoodsMaterialCreate(PDDSDK.Request.pddGoodsMaterialCreateRequest request, int shopId)
        {
            return GetResponse(request, shopId);
        }

        /// <summary>
        /// 查询素材
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.pddGoodsMaterialQueryResponse PddGoodsMaterialQuery(PDDSDK.Request.pddGoodsMaterialQueryRequest request, int shopId)
        {
            return GetResponse(request, shopId);
        }

        /// <summary>
        /// 商家查询代发订单列表
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.trade.PddOrderBasicListGetResponse PddOrderListGet(PDDSDK.Request.trade.PddOrderBasicListGetRequest request, int shopId)
        {
            return GetResponse(request, shopId);
        }

        /// <summary>
        /// 商家上传图片
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.pddGoodsPictureUploadResponse pddGoodsPictureUpload(PDDSDK.Request.pddGoodsPictureUploadRequest request, int shopId)
        {
            return GetResponse(request, shopId);
        }

        /// <summary>
        /// 商家生成规格ID
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.pddGoodsSpecIdGetResponse pddGoodsSpecIdGet(PDDSDK.Request.pddGoodsSpecIdGetRequest request, int shopId)
        {
            return GetResponse(request, shopId);
        }

        /// <summary>
        /// 商家上传视频
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.pddGoodsVideoUploadResponse pddGoodsVideoUpload(PDDSDK.Request.pddGoodsVideoUploadRequest request, int shopId)
        {
            return GetResponse(request, shopId);
        }

        /// <summary>
        /// 商品新增
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.pddGoodsAddResponse pddGoodsAdd(PDDSDK.Request.pddGoodsAddRequest request, int shopId)
        {
            // Retries while the platform answers with error code "SXK3066". The counter is checked
            // before each wait, so the retries run with cs = 0 through 5. That is at most 6
            // retries, 7 calls in total and about 3 seconds of Thread.Sleep on the calling thread.
            var ret = GetResponse(request, shopId);
            int cs = 0;
            // Any other error code, or a successful reply, ends the loop at once. After the last
            // retry the reply is returned even if it still carries "SXK3066".
            while (ret != null && ret.errorResponse != null && ret.errorResponse.error_code == "SXK3066")
            {
                if (cs > 5)
                {
                    break;
                }
                System.Threading.Thread.Sleep(500);
                ret = GetResponse(request, shopId);
                cs++;
            }
            return ret;
        }

        /// <summary>
        /// 关联商品分类
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.GoodsRelationAddResponse GoodsRelationAdd(PDDSDK.Request.GoodsRelationAddRequest request, int shopId)
        {
            return GetResponse(request, shopId);
        }

        /// <summary>
        /// 查询商品关联分类
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.GoodsGetRelationResponse GoodsGetRelation(PDDSDK.Request.Goods.GoodsGetRelationRequest request, int shopId)
        {
            return GetResponse(request, shopId);
        }

        /// <summary>
        /// 根据会员类目ID获取签约状态
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.pddServicemarketContractSearchResponse pddServicemarketContractSearch(PDDSDK.Request.pddServicemarketContractSearchRequest request, int shopId)
        {
            return GetResponse(request, shopId);
        }

        /// <summary>
        /// 卡货商品新增
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.pddGoodsAddResponse EldaniaShGoogsAdd(PDDSDK.Request.EldaniaShGoogsAddRequest request, int shopId)
        {
            return GetResponse(request, shopId);
        }

        /// <summary>
        /// 商家提交商品编辑，生成编辑草稿
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.GoodsEditGoodsCommitResponse EldaniaShGoogsCommit(PDDSDK.Request.EldaniaShGoogsCommitRequest request, int shopId)
        {
            return GetResponse(request, shopId);
        }

        /// <summary>
        /// 获取商品发货出仓国家
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.pddMallInfoBondedWarehouseGetResponse pddMallInfoBondedWarehouseGet(PDDSDK.Request.pddMallInfoBondedWarehouseGetRequest request, int shopId)
        {
            return GetResponse(request, shopId);
        }

        /// <summary>
        /// 独立非标spu信息查询
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.pddGoodsSpuGetResponse PddGoodsSpuGet(PDDSDK.Request.PddGoodsSpuGetRequest request, int shopId)
        {
            return GetResponse(request, shopId);
        }

        /// <summary>
        /// 独立非标spu查询
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.PddGoodsSpuSearchResponse PddGoodsSpuSearch(PDDSDK.Request.PddGoodsSpuSearchRequest request, int shopId)
        {
            return GetResponse(request, shopId);
        }

        /// <summary>
        /// 查询服务订单
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.PddVasOrderSearchResponse pddVasOrderSearch(PDDSDK.Request.PddVasOrderSearchRequest request, int shopId)
        {
            return GetResponse(request, shopId);
        }

        /// <summary>
        /// 商家查询外部属性映射关系
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.PddGoodsOutPropertyMappingGetResponse pddGoodsOutPropertyMappingGet(PDDSDK.Request.PddGoodsOutPropertyMappingGetRequest request, int shopId)
        {
            return GetResponse(request, shopId);
        }

        #region 商品管理接口~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~

        /// <summary>
        /// 商品列表
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.pddGoodsListGetResponse pddGoodsListGet(PDDSDK.Request.pddGoodsListGetRequest request, int shopId)
        {
            return GetResponse(request, shopId);
        }

        /// <summary>
        /// 商品上/下架
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.pddGoodsStatusSetResponse pddGoodsStatusSet(PDDSDK.Request.pddGoodsStatusSetRequest request, int shopId)
        {
            return GetResponse(request, shopId);
        }

        /// <summary>
        /// 商品删除
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.pddGoodsDeleteResponse pddGoodsDelete(PDDSDK.Request.pddGoodsDeleteRequest request, int shopId)
        {
            return GetResponse(request, shopId);
        }

        /// <summary>
        /// 获取商品信息（含提交Id）
        /// </summary>
        public static PDDSDK.Response.pddGoodsInformationGetResponse pddGoodsInformationGet(long goodsId, int shopId)
        {
            // Builds the request from the goods id alone. Every other field of
            // pddGoodsInformationGetRequest keeps its default.
            return GetResponse(new pddGoodsInformationGetRequest() { goods_id = goodsId }, shopId);
        }

        /// <summary>
        /// 根据商品fileid获取商品详情内使用的图片url地址
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.pddGoodsFileInfoGetResponse pddGoodsFileInfoGet(PDDSDK.Request.pddGoodsFileInfoGetRequest request, int shopId)
        {
            return GetResponse(request, shopId);
        }

        /// <summary>
        /// 商品详情
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.PddGoodsDetailGetResponse PddGoodsDetailGet(PDDSDK.Request.PddGoodsDetailGetRequest request, int shopId)
        {
            // Unlike GetResponse, a missing shop returns null here, because the shop is needed
            // before the request is sent.
            PDDSDK.Response.PddGoodsDetailGetResponse ret = null;
            var shop = GetShopById(shopId);
            if (shop != null)
            {
                // Writes the shop's ShopCode into the caller's request object, so the mallid the
                // caller passed is overwritten and the change is visible to the caller afterwards.
                request.mallid = shop.ShopCode;
                ret = GetResponse(request, shopId);
                // Counting starts at 1 and the check comes after each retry. cs goes 2, 3, 4, 5, 6
                // and the loop breaks at 6, giving at most 5 retries (6 calls) with 500 ms waits,
                // one fewer retry than pddGoodsAdd.
                int cs = 1;
                while (ret != null && ret.errorResponse != null && ret.errorResponse.error_code == "SXK3066")
                {
                    System.Threading.Thread.Sleep(500);
                    ret = GetResponse(request, shopId);
                    cs++;
                    if (cs > 5)
                    {
                        break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 修改商品信息
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.pddGoodsInformationUpdateResponse pddGoodsInformationUpdate(PDDSDK.Request.pddGoodsInformationUpdateRequest request, int shopId)
        {
            // Forces sync_goods_operate to "1" on the caller's request before sending, replacing
            // any value the caller set.
            request.sync_goods_operate = "1";
            return GetResponse(request, shopId);
        }

        /// <summary>
        /// 修改商品库存
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.pddGoodsQuantityUpdateResponse GetPddGoodsQuantityUpdate(PDDSDK.Request.pddGoodsQuantityUpdateRequest request, int shopId)
        {
            return GetResponse(request, shopId);
        }
        #endregion

        #region 活动管理~~~~~~~~~~~~~~

        /// <summary>
        /// 返回运营计划商品内容
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.PddPmcUserGetResponse PddPmcUserGet(PDDSDK.Request.PddPmcUserGetRequest request, int shopId)
        {
            // Operation-plan reads and submissions are shop-bound, so both go through GetResponse
            // with its token recovery.
            return GetResponse(request, shopId);
        }

        /// <summary>
        /// 提交运营计划申报
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.PddPmcUserPermitResponse PmcUserPermit(PDDSDK.Request.PddPmcUserPermitRequest request, int shopId)
        {
            return GetResponse(request, shopId);
        }

        #endregion

        #region 卡货商品接口~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~

        /// <summary>
        /// 商品合规检查
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.EldaniaCheckGoodsResponse EldaniaCheckGoods(PDDSDK.Request.EldaniaCheckGoodsRequest request)
        {
            // Every Eldania wrapper in this region uses the token-less client at Prompt.ApiPddUrl
            // and skips GetResponse. No shop token is sent, nothing is recovered, and the SDK
            // result, null included, reaches the caller unchanged.
            PDDSDK.PDDClient client = GetPDDClient();
            return client.Execute(request);
        }

        /// <summary>
        /// 修改商品接口
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.EldaniaUpdateGoodsResponse EldaniaUpdateGoods(PDDSDK.Request.EldaniaUpdateGoodsRequest request)
        {
            PDDSDK.PDDClient client = GetPDDClient();
            return client.Execute(request);
        }

        /// <summary>
        /// 卡货商品-商品提交
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.Goods.EldaniaShGoodgoodsAddResponse EldaniaShGoodgoodsAdd(PDDSDK.Request.Goods.EldaniaShGoodgoodsAddRequest request)
        {
            PDDSDK.PDDClient client = GetPDDClient();
            return client.Execute(request);
        }

        /// <summary>
        /// 删除商品
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.Goods.EldaniaShGoodgoodsDeleteResponse EldaniaShGoodgoodsDelete(PDDSDK.Request.Goods.EldaniaShGoodgoodsDeleteRequest request)
        {
            PDDSDK.PDDClient client = GetPDDClient();
            return client.Execute(request);
        }


        /// <summary>
        /// 获取商品详情
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.Goods.EldaniaShGoodgoodsGetResponse EldaniaShGoodgoodsGet(PDDSDK.Request.Goods.EldaniaShGoodgoodsGetRequest request)
        {
            PDDSDK.PDDClient client = GetPDDClient();
            return client.Execute(request);
        }

        /// <summary>
        /// 获取商品列表
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.Goods.EldaniaShGoodgoodsListGetResponse EldaniaShGoodgoodsListGet(PDDSDK.Request.Goods.EldaniaShGoodgoodsListGetRequest request)
        {
            PDDSDK.PDDClient client = GetPDDClient();
            return client.Execute(request);
        }

        /// <summary>
        /// 绑定生成上下架清仓订单并审核
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.Eldania.EldaniaSpyhCreateClearNoSaleResponse EldaniaSpyhCreateClearNoSale(PDDSDK.Request.Eldania.EldaniaSpyhCreateClearNoSaleRequest request)
        {
            // Creating and reviewing clearance orders goes through the same token-less path as
            // reading them, so no shop context is attached on the client side.
            PDDSDK.PDDClient client = GetPDDClient();
            return client.Execute(request);
        }

        /// <summary>
        /// 拉取清仓商品列表API
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.Eldania.EldaniaSpyhGetClearNoSaleListResponse EldaniaSpyhGetClearNoSaleList(PDDSDK.Request.Eldania.EldaniaSpyhGetClearNoSaleListRequest request)
        {
            PDDSDK.PDDClient client = GetPDDClient();
            return client.Execute(request);
        }

        /// <summary>
        /// 获取清仓商品列表页
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.Eldania.EldaniaSpyhGetClearNoSaleRecordListResponse EldaniaSpyhGetClearNoSaleRecordList(PDDSDK.Request.Eldania.EldaniaSpyhGetClearNoSaleRecordListRequest request)
        {
            PDDSDK.PDDClient client = GetPDDClient();
            return client.Execute(request);
        }

        /// <summary>
        /// 商品数量检查
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.EldaniaShNumCheckResponse EldaniaShNumCheck(PDDSDK.Request.Goods.EldaniaShNumCheckRequest request)
        {
            PDDSDK.PDDClient client = GetPDDClient();
            return client.Execute(request);
        }


        /// <summary>
        /// 店铺授权
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.Goods.EldaniaShGoodgoodsShopAuthResponse EldaniaShGoodgoodsShopAuth(PDDSDK.Request.Goods.EldaniaShGoodgoodsShopAuthRequest request)
        {
            PDDSDK.PDDClient client = GetPDDClient();
            return client.Execute(request);
        }

        /// <summary>
        /// 保存全局特殊字符规则
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.EldaniaUpdateSpecialCharactersInfoResponse EldaniaUpdateSpecialCharactersInfo(PDDSDK.Request.EldaniaUpdateSpecialCharactersInfoRequest request)
        {
            // The save and read of the special-character rules are separate calls with no caching
            // here. A read right after a save goes back to the API.
            PDDSDK.PDDClient client = GetPDDClient();
            return client.Execute(request);
        }

        /// <summary>
        /// 获取全局特殊字符规则
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.EldaniaGetSpecialCharactersInfoResponse EldaniaGetSpecialCharactersInfo(PDDSDK.Request.EldaniaGetSpecialCharactersInfoRequest request)
        {
            PDDSDK.PDDClient client = GetPDDClient();
            return client.Execute(request);
        }

        /// <summary>
        /// 获取卡货的上下级权限
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.EldaniaShGetVessionResponse EldaniaShGetVession(PDDSDK.Request.EldaniaShGetVessionRequest request)
        {
            PDDSDK.PDDClient client = GetPDDClient();
            return client.Execute(request);
        }

        /// <summary>
        /// 绑定卡货上下级关系
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.EldaniaSPYHGetVessionResponse EldaniaSpyhShGetVession(PDDSDK.Request.EldaniaSPYHGetVessionRequest request)
        {
            PDDSDK.PDDClient client = GetPDDClient();
            return client.Execute(request);
        }

        /// <summary>
        /// 商品sku数量数据检查
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.EldaniaShCatchNumCheckResponse EldaniaShCatchNumCheck(PDDSDK.Request.Goods.EldaniaShCatchNumCheckRequest request)
        {
            PDDSDK.PDDClient client = GetPDDClient();
            return client.Execute(request);
        }

        /// <summary>
        /// 卡货身份验证
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.Goods.EldaniaShCheckWhiteResponse EldaniaShCheckWhite(PDDSDK.Request.Goods.EldaniaShCheckWhiteRequest request)
        {
            PDDSDK.PDDClient client = GetPDDClient();
            return client.Execute(request);
        }

        /// <summary>
        /// 商品检查接口
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.vas.EldaniaSPYHCheckUpdateCountResponse EldaniaSPYHCheckUpdateCount(PDDSDK.Request.vas.EldaniaSPYHCheckUpdateCountRequest request)
        {
            PDDSDK.PDDClient client = GetPDDClient();
            return client.Execute(request);
        }

        /// <summary>
        /// 保存素材
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.Eldania.EldaniaShopMaterialUpdateResponse EldaniaShopMaterialUpdate(PDDSDK.Request.Eldania.EldaniaShopMaterialUpdateRequest request)
        {
            PDDSDK.PDDClient client = GetPDDClient();
            return client.Execute(request);
        }

        /// <summary>
        /// 获取素材列表
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.Eldania.EldaniaShopMaterialListGetResponse EldaniaShopMaterialListGet(PDDSDK.Request.Eldania.EldaniaShopMaterialListGetRequest request)
        {
            PDDSDK.PDDClient client = GetPDDClient();
            return client.Execute(request);
        }

        /// <summary>
        /// 字符随机组合
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.Eldania.EldaniaWordAIShuffleResponse EldaniaWordAIShuffle(PDDSDK.Request.Eldania.EldaniaWordAIShuffleRequest request)
        {
            PDDSDK.PDDClient client = GetPDDClient();
            return client.Execute(request);
        }

        /// <summary>
        /// 读取裂变次数
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.Eldania.EldaniaFissionGoodRecordCountGetResponse GetEldaniaFissionGoodRecordCount(PDDSDK.Request.Eldania.EldaniaFissionGoodRecordCountGetRequest request)
        {
            PDDSDK.PDDClient client = GetPDDClient();
            return client.Execute(request);
        }

        /// <summary>
        /// 一键上下架接口
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.Eldania.EldaniaUploadDownGoodsResponse UploadDownGoodsRequest(PDDSDK.Request.Eldania.EldaniaUploadDownGoodsRequest request)
        {
            PDDSDK.PDDClient client = GetPDDClient();
            // Despite its name, this returns the response of executing an
            // EldaniaUploadDownGoodsRequest, like the other Eldania wrappers.
            return client.Execute(request);
        }

        /// <summary>
        /// 分页获取定时规则列表
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.Eldania.EldaniaGetTimingTaskListResponse EldaniaGetTimingTaskList(PDDSDK.Request.Eldania.EldaniaGetTimingTaskListRequest request)
        {
            PDDSDK.PDDClient client = GetPDDClient();
            return client.Execute(request);
        }

        /// <summary>
        /// 创建定时上下架规则
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.EldaniaCreateTimingUpAndDownResponse EldaniaCreateTimingUpAndDown(PDDSDK.Request.Eldania.EldaniaCreateTimingUpAndDownRequest request)
        {
            // Creation, update, goods update, name and time edits, and failure-log reads of timing
            // rules are all single calls. No retry loop like the "SXK3066" handling above is
            // applied to them.
            PDDSDK.PDDClient client = GetPDDClient();
            return client.Execute(request);
        }

        /// <summary>
        /// 修改定时规则
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.Eldania.EldaniaUpdateTimingTaskResponse EldaniaUpdateTimingTask(PDDSDK.Request.Eldania.EldaniaUpdateTimingTaskRequestL request)
        {
            PDDSDK.PDDClient client = GetPDDClient();
            return client.Execute(request);
        }

        /// <summary>
        /// 批量获取商品类目信息
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.Eldania.EldaniaChangeCategoryGetResponse EldaniaChangeCategoryGet(PDDSDK.Request.Eldania.EldaniaChangeCategoryGetRequest request)
        {
            PDDSDK.PDDClient client = GetPDDClient();
            return client.Execute(request);
        }

        /// <summary>
        /// 批量修改定时商品信息
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.Eldania.EldaniaTimingTaskGoodsUpdateResponse EldaniaTimingTaskGoodsUpdate(PDDSDK.Request.Eldania.EldaniaTimingTaskGoodsUpdateRequest request)
        {
            PDDSDK.PDDClient client = GetPDDClient();
            return client.Execute(request);
        }

        /// <summary>
        /// 获取定时任务报错记录
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.Eldania.EldaniaGetTimingTaskFailLogListResponse EldaniaGetTimingTaskFailLogList(PDDSDK.Request.Eldania.EldaniaGetTimingTaskFailLogListRequest request)
        {
            PDDSDK.PDDClient client = GetPDDClient();
            return client.Execute(request);
        }

        /// <summary>
        /// 修改任务展示的名字及时间
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.Eldania.EldaniaTimingTaskTimeAndNameUpdateResponse EldaniaTimingTaskTimeAndNameUpdate(PDDSDK.Request.Eldania.EldaniaTimingTaskTimeAndNameUpdateRequest request)
        {
            PDDSDK.PDDClient client = GetPDDClient();
            return client.Execute(request);
        }

        /// <summary>
        /// 验证名片信息
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.Eldania.EldaniaVerifyCardInfoResponse EldaniaVerifyCardInfo(PDDSDK.Request.Eldania.EldaniaVerifyCardInfoRequest request)
        {
            PDDSDK.PDDClient client = GetPDDClient();
            return client.Execute(request);
        }

        /// <summary>
        /// 视频上传
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.Eldania.EldaniaUploadVedioResponse EldaniaUploadVedio(PDDSDK.Request.Eldania.EldaniaUploadVedioRequest request)
        {
            // The upload goes through the token-less client at Prompt.ApiPddUrl, not through
            // Prompt.ApiUrl as pddGoodsFilespaceImageUpload does.
            PDDSDK.PDDClient client = GetPDDClient();
            return client.Execute(request);
        }

        /// <summary>
        /// 视频上传记录列表接口
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static PDDSDK.Response.Eldania.EldaniaUploadVedioRecordListResponse EldaniaUploadVedioRecordList(PDDSDK.Request.Eldania.EldaniaUploadVedioRecordListRequest request)
        {
            PDDSDK.PDDClient client = GetPDDClient();
            return client.Execute(request);
        }
        #endregion

        /// <summary>
        /// Asks the help endpoint whether help can be hidden for the given mall ids. Every failure
        /// answers false, so callers fall back to showing help.
        /// </summary>
        public static bool NotShowHelp(IList<string> mallids)
        {
            bool ret = false;
            // A null or empty list returns false without any network call.
            if (mallids == null || mallids.Count == 0)
            {
                return false;
            }
            try
            {
                // Joins the ids with commas. Trim(',') then removes the trailing separator: the
                // list a, b becomes "a,b," and then "a,b". Commas at the ends of the ids
                // themselves are trimmed as well.
                string ids = "";
                foreach (var id in mallids)
                {
                    ids += id + ",";
                }
                ids = ids.Trim(',');
                // WebClient is disposed by the using block even when the request throws.
                using (System.Net.WebClient client = new System.Net.WebClient())
                {
                    client.Headers[System.Net.HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                    client.Headers[System.Net.HttpRequestHeader.UserAgent] = "Mozilla/5.0";
                    System.Collections.Specialized.NameValueCollection reqparm = new System.Collections.Specialized.NameValueCollection();
                    try
                    {
                        // The ids travel in the query string of the configured HelpUrl. The posted
                        // form collection is empty, so the body carries no fields.
                        byte[] responsebytes = client.UploadValues(AppConfig.GetConfig("AppConfig", "Server", "HelpUrl") + "?mallIds=" + ids, "POST", reqparm);
                        var jo = Newtonsoft.Json.JsonConvert.DeserializeObject<JObject>(System.Text.Encoding.UTF8.GetString(responsebytes));
                        // Only a top-level "result" whose text lowercases to "true" counts. A JSON
                        // true gives "True" and then "true", so it passes, and so does the string
                        // "TRUE"; a missing key, false or any other value leaves ret false.
                        if (jo != null && jo["result"] != null && jo["result"].ToString().ToLower() == "true")
                        {
                            ret = true;
                        }
                    }
                    catch (System.Net.WebException webEx)
                    {

                    }
                }
            }
            catch (Exception ex)
            {
            }
            // Network errors are swallowed by the inner catch, and parse or any other errors by
            // the outer one. Either way ret is still false at this point.
            return ret;
        }

        /// <summary>
        /// Reports one usage event to the configured LogUrl. It is a fire-and-forget call: the
        /// caller gets no result and no exception.
        /// </summary>
        public static void UseLog(string shopcode, string operate)
        {
            try
            {
                // Shop code, operation and CommonData.AppType go straight into the query string as
                // passed, with nothing added around them.
                string url = AppConfig.GetConfig("AppConfig", "Server", "LogUrl") + "?shopId=" + shopcode + "&operate=" + operate + "&type=" + CommonData.AppType;
                using (System.Net.WebClient client = new System.Net.WebClient())
                {
                    client.Headers[System.Net.HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                    client.Headers[System.Net.HttpRequestHeader.UserAgent] = "Mozilla/5.0";
                    System.Collections.Specialized.NameValueCollection reqparm = new System.Collections.Specialized.NameValueCollection();
                    try
                    {
                        // The response bytes are read and then discarded. Only whether the post
                        // throws matters, and both catches swallow that too.
                        byte[] responsebytes = client.UploadValues(url, "POST", reqparm);
                    }
                    catch (System.Net.WebException webEx)
                    {

                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 根据id获取店铺信息
        /// </summary>
        /// <param name="d"></param>
        static Shop GetShopById(int d)
        {
            // A null result means no shop with that id. Every caller in this class checks for null
            // before using the shop.
            return sd.GetShopById(d);
        }

        /// <summary>
        /// Shared ShopService used only by GetResponse, for the auth-info lookup and the
        /// refresh-token step.
        /// </summary>
        static ShopService ss = new ShopService();

        /// <summary>
        /// 快手正式
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static OpenItemListGetResponse OpenItemListGet(OpenItemListGetRequest request, int shopId)
        {
            // Returns null when the shop is missing. Other SDK results, null included, are
            // returned as they come.
            OpenItemListGetResponse ret = null;
            var shop = GetShopById(shopId);
            if (shop != null)
            {
                // A new KSSDK client is built per call, with the shop's token and the configured
                // app key, secret and API version.
                ret = new KSSDK.KSClient(Prompt.KSApiUrl, Prompt.KSAppkey, Prompt.KSSecret, shop.AccessToken, Prompt.KSApiVersion).Execute(request);
                // Recovery is triggered only by this exact text in the body. Any other failure is
                // returned without a retry.
                if (ret != null && ret.Body != null && ret.Body.Contains("TOKEN过期"))
                {
                    // Shows the token dialog modally and blocks until it closes. The shop is then
                    // reloaded and the request retried exactly once, whatever the dialog outcome.
                    SetKSTokenView odv = new SetKSTokenView();
                    odv.ShowDialog();
                    shop = GetShopById(shopId);
                    ret = new KSSDK.KSClient(Prompt.KSApiUrl, Prompt.KSAppkey, Prompt.KSSecret, shop.AccessToken, Prompt.KSApiVersion).Execute(request);
                }
            }
            return ret;
        }

        /// <summary>
        /// 快手正式
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static OpenItemGetResponse OpenItemGet(OpenItemGetRequest request, int shopId)
        {
            OpenItemGetResponse ret = null;
            var shop = GetShopById(shopId);
            if (shop != null)
            {
                // No token recovery here: an expired-token reply is returned to the caller as it
                // is.
                ret = new KSSDK.KSClient(Prompt.KSApiUrl, Prompt.KSAppkey, Prompt.KSSecret, shop.AccessToken, Prompt.KSApiVersion).Execute(request);
            }
            return ret;
        }

        /// <summary>
        /// 授权获取accesstoken
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static AccessTokenGetResponse AccessTokenGet(AccessTokenGetRequest request)
        {
            // Requests a token, so the client is built with an empty token.
            return new KSSDK.KSClient(Prompt.KSApiUrl, Prompt.KSAppkey, Prompt.KSSecret, "", Prompt.KSApiVersion).Execute(request);
        }

        /// <summary>
        /// 快手直播正式
        /// </summary>
        /// <param name="request"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static OpenUserSellerGetResponse OpenUserSellerGet(OpenUserSellerGetRequest request, string token)
        {
            // Uses the caller's token directly, without a shop lookup or recovery.
            return new KSSDK.KSClient(Prompt.KSApiUrl, Prompt.KSAppkey, Prompt.KSSecret, token, Prompt.KSApiVersion).Execute(request);
        }

        #region 抖音接口

        /// <summary>
        /// 抖音正式
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static DYSDK.Response.Product.ProductListV2Response ProductListV2(DYXDSDK.Request.ProductListV2Request request, int shopId)
        {
            // The request type comes from the DYXDSDK namespace and the response type from DYSDK.
            // The DYXDSDK client's Execute produces the DYSDK response shown.
            DYSDK.Response.Product.ProductListV2Response ret = null;
            var shop = GetShopById(shopId);
            if (shop != null)
            {
                ret = new DYXDSDK.DYClient(Prompt.DYApiUrl, Prompt.DYAppkey, Prompt.DYSecret, shop.AccessToken).Execute(request);
                if (ret != null && ret.Body != null)
                {
                    // Either of two body messages triggers recovery: SetDYTokenView is shown
                    // modally, the shop reloaded and the request sent exactly once more.
                    if (ret.Body.Contains("access_token已过期") || ret.Body.Contains("access_token不存在"))
                    {
                        SetDYTokenView odv = new SetDYTokenView();
                        odv.ShowDialog();
                        shop = GetShopById(shopId);
                        ret = new DYXDSDK.DYClient(Prompt.DYApiUrl, Prompt.DYAppkey, Prompt.DYSecret, shop.AccessToken).Execute(request);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 商品详情接口
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static DYSDK.Response.Product.ProductDetailResponse ProductDetail(DYSDK.Request.Product.ProductDetailRequest request, int shopId)
        {
            DYSDK.Response.Product.ProductDetailResponse ret = null;
            var shop = GetShopById(shopId);
            if (shop != null)
            {
                // Single attempt with the stored token. Expired-token replies are not recovered,
                // unlike ProductListV2.
                ret = new DYXDSDK.DYClient(Prompt.DYApiUrl, Prompt.DYAppkey, Prompt.DYSecret, shop.AccessToken).Execute(request);
            }
            return ret;
        }


        /// <summary>
        /// 授权获取accesstoken
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static DYSDK.Response.Token.TokenCreateResponse AccessTokenGet(DYSDK.Request.Token.TokenCreateRequest request)
        {
            // Overload of the KSSDK AccessTokenGet, told apart by parameter type. It uses an empty
            // token because it is the call that creates one.
            return new DYXDSDK.DYClient(Prompt.DYApiUrl, Prompt.DYAppkey, Prompt.DYSecret, "").Execute(request);
        }
        #endregion
        #region 小红书接口

        /// <summary>
        /// 小红书正式
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static RedBookSDK.Response.Product.ProductSearchItemListResponse ProductSearchItemList(RedBookSDK.Request.Product.ProductSearchItemListRequest request, int shopId)
        {
            // Follows the same shape as ProductListV2, including the two body messages that
            // trigger recovery.
            RedBookSDK.Response.Product.ProductSearchItemListResponse ret = null;
            var shop = GetShopById(shopId);
            if (shop != null)
            {
                ret = new RedBookSDK.RedBookClient(Prompt.RedBookApiUrl, Prompt.RedBookAppkey, Prompt.RedBookSecret, shop.AccessToken).Execute(request);
                if (ret != null && ret.Body != null)
                {
                    if (ret.Body.Contains("access_token已过期") || ret.Body.Contains("access_token不存在"))
                    {
                        // Shows the same SetDYTokenView dialog that ProductListV2 uses, then
                        // reloads the shop and retries once.
                        SetDYTokenView odv = new SetDYTokenView();
                        odv.ShowDialog();
                        shop = GetShopById(shopId);
                        ret = new RedBookSDK.RedBookClient(Prompt.RedBookApiUrl, Prompt.RedBookAppkey, Prompt.RedBookSecret, shop.AccessToken).Execute(request);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 商品详情接口
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static RedBookSDK.Response.Product.ProductGetItemInfoResponse ProductGetItemInfo(RedBookSDK.Request.Product.ProductGetItemInfoRequest request, int shopId)
        {
            RedBookSDK.Response.Product.ProductGetItemInfoResponse ret = null;
            var shop = GetShopById(shopId);
            if (shop != null)
            {
                // Single attempt; a missing shop gives null and token errors are returned
                // unchanged.
                ret = new RedBookSDK.RedBookClient(Prompt.RedBookApiUrl, Prompt.RedBookAppkey, Prompt.RedBookSecret, shop.AccessToken).Execute(request);
            }
            return ret;
        }

        /// <summary>
        /// 获取类目
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static RedBookSDK.Response.Common.CommonZdyGetCategoriesResponse CommonZdyGetCategories(RedBookSDK.Request.Common.CommonZdyGetCategoriesRequest request)
        {
            // Category lookup is sent with an empty token, so it does not depend on any shop being
            // authorized.
            return new RedBookSDK.RedBookClient(Prompt.RedBookApiUrl, Prompt.RedBookAppkey, Prompt.RedBookSecret, "").Execute(request);
        }

        /// <summary>
        /// 授权获取accesstoken
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static RedBookSDK.Response.GetAccessTokenResponse GetAccessToken(RedBookSDK.Request.GetAccessTokenRequest request)
        {
            // Obtains a token, so it too uses an empty token and no shop.
            return new RedBookSDK.RedBookClient(Prompt.RedBookApiUrl, Prompt.RedBookAppkey, Prompt.RedBookSecret, "").Execute(request);
        }
        #endregion
    }
}
