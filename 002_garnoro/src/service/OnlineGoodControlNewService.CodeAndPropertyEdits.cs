/*
 * Runs single and batch edits on online goods on the PDD platform: it deletes one gallery image,
 * replaces the merchant goods code, marks SKUs as presale, rewrites goods properties and toggles
 * the second-hand flag. Every edit except the second-hand toggle first fetches the live goods
 * detail with GoodsDetailGet and builds a pddGoodsInformationUpdateRequest. It sends the request
 * through APIUtil.pddGoodsInformationUpdate and treats a non-empty goods_commit_id as success. On
 * success the local SpyhGood is changed and stored through onlineGoodDao.SaveOnlineGood; otherwise
 * a platform error_msg or a fixed message is returned, and an empty string means no error.
 * Property edits read the class-wide catDic category-rule dictionary under _listLock.
 */
using PDDSDK.Request;
using PDDSDK.Response;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace garnoro.service
{
    /// <summary>
    /// pdd在线商品控制服务类
    /// </summary>
    public partial class OnlineGoodControlNewService
    {
        #region 操作图片相关
        /// <summary>
        /// 删除商品图片
        /// </summary>
        /// <param name="good"></param>
        /// <param name="imageType"></param>
        /// <param name="optType"></param>
        /// <param name="imageIndex"></param>
        private string DeleteGoodImage(entity.SpyhGood good, int imageType, int optType, int imageIndex)
        {
            // Returns the empty string on success. Otherwise it returns the platform error
            // message, a fixed failure text, or 软件异常 when an exception escapes, for example when
            // RemoveAt rejects an imageIndex of 0 or below.
            string errorInfo = "";
            try
            {
                //先调用接口获取商品基本信息

                var goodDetail = GoodsDetailGet(good.GoodsId, good.ShopId);
                if (goodDetail != null && goodDetail.Response != null)
                {
                    // imageType 1 edits the detail gallery; any other value edits the carousel
                    // gallery.
                    var uploadImagesList = imageType == 1 ? goodDetail.Response.detail_gallery_list : goodDetail.Response.carousel_gallery_list;

                    PDDSDK.Request.pddGoodsInformationUpdateRequest updateRequest = new PDDSDK.Request.pddGoodsInformationUpdateRequest();
                    updateRequest.goods_id = good.GoodsId;
                    // Copies the array into a list so RemoveAt can work on it, while
                    // uploadImagesList keeps the original length used for the bounds check and the
                    // reverse index.
                    var imageUrlList = uploadImagesList.Select(i => i).ToList();
                    switch (optType)
                    {
                        // optType 0 counts imageIndex from the front, starting at 1: imageIndex 2
                        // removes element 1, the second image. An index past the end skips the
                        // removal and the gallery is sent back unchanged.
                        case 0:
                            if (imageIndex <= uploadImagesList.Length)
                            {
                                imageUrlList.RemoveAt(imageIndex - 1);
                            }
                            break;
                        // optType 1 counts from the back: with 5 images and imageIndex 2 the
                        // removed position is 5 - 1 - 1 = 3, the second image from the end. Any
                        // optType other than 0 or 1 removes nothing.
                        case 1:
                            if (imageIndex <= uploadImagesList.Length)
                            {
                                imageUrlList.RemoveAt(uploadImagesList.Length - 1 - (imageIndex - 1));
                            }
                            break;
                    }



                    // The carousel edit sends only carousel_gallery. The other branch sends the
                    // edited list as detail_gallery together with the carousel list exactly as it
                    // was fetched.
                    if (imageType == 0)
                    {
                        updateRequest.carousel_gallery = Newtonsoft.Json.JsonConvert.SerializeObject(imageUrlList);
                    }
                    else
                    {
                        updateRequest.detail_gallery = Newtonsoft.Json.JsonConvert.SerializeObject(imageUrlList);

                        updateRequest.carousel_gallery = Newtonsoft.Json.JsonConvert.SerializeObject(goodDetail.Response.carousel_gallery_list);

                    }
                    var response = APIUtil.pddGoodsInformationUpdate(updateRequest, good.ShopId);
                    // A non-empty goods_commit_id is the only success signal; a null response or
                    // one without goods_update_response goes to the error branch.
                    if (response != null && response.goods_update_response != null && !string.IsNullOrEmpty(response.goods_update_response.goods_commit_id))
                    {//修改成功
                        // LunboUrls receives the edited list only when the carousel changed.
                        if (imageType == 0)
                        {
                            good.LunboUrls = Newtonsoft.Json.JsonConvert.SerializeObject(imageUrlList);
                        }

                        onlineGoodDao.SaveOnlineGood(good);
                    }
                    else
                    {
                        // Uses the platform's error_msg when there is one; a null response gets
                        // the generic image failure text.
                        errorInfo = response != null && response.errorResponse != null ? response.errorResponse.error_msg : "操作图片失败";
                    }
                }
                else
                {
                    // The detail lookup failed, so no update was sent; the lookup's own error
                    // message is used when there is one.
                    errorInfo = goodDetail != null && goodDetail.errorResponse != null ? goodDetail.errorResponse.error_msg : "操作图片失败";
                }
                // Runs after both the success and failure branches, so the good is stored even
                // when nothing changed on the platform. An exception skips this save.
                onlineGoodDao.SaveOnlineGood(good);

            }
            catch (Exception ex)
            {
                // Logs the full exception but returns only a generic marker to the caller.
                CommonUtil.Log.WriteLog("操作图片失败，", ex);
                errorInfo = "软件异常";
            }
            return errorInfo;
        }


        #endregion
        /// <summary>
        /// 更改商品的编码
        /// </summary>
        /// <param name="goods"></param>
        /// <param name="goodsidAndNewCodeDic"></param>
        /// <returns></returns>
        public async Task UpdateItemCode(IList<entity.SpyhGood> goods, Dictionary<string, string> goodsidAndNewCodeDic)
        {
            string errorMsg = "";
            // StartNew moves the loop off the caller's thread. The awaited task finishes only
            // after every good has been tried, one at a time in list order.
            await Task.Factory.StartNew(() =>
            {
                foreach (var good in goods)
                {
                    errorMsg = ModifyItemCode(good, goodsidAndNewCodeDic);
                    // The 100 ms pause spaces out platform calls, so 50 goods spend at least 5
                    // seconds sleeping.
                    System.Threading.Thread.Sleep(100);
                }
            });
        }

        /// <summary>
        /// 修改商品编码
        /// </summary>
        /// <param name="good"></param>
        /// <param name="goodsidAndNewCodeDic"></param>
        /// <returns></returns>
        private string ModifyItemCode(entity.SpyhGood good, Dictionary<string, string> goodsidAndNewCodeDic)
        {
            string errorInfo = string.Empty;
            try
            {

                // A good with no entry in the dictionary is rejected before any platform call.
                if (!goodsidAndNewCodeDic.ContainsKey(good.GoodsId))
                {
                    return "编码不存在";
                }
                // The fetched detail serves only as a gate: when the lookup fails, no update is
                // sent and the empty string is returned.
                var goodDetail = GoodsDetailGet(good.GoodsId, good.ShopId);
                if (goodDetail != null && goodDetail.Response != null)
                {//修改编码
                    // Only goods_id, outer_goods_id and sync_goods_operate are assigned here, so
                    // the request carries just the new code.
                    var updateResp = APIUtil.pddGoodsInformationUpdate(new pddGoodsInformationUpdateRequest
                    {
                        goods_id = good.GoodsId,
                        outer_goods_id = goodsidAndNewCodeDic[good.GoodsId],
                        sync_goods_operate = "1"
                    }, good.ShopId);
                    if (updateResp != null && updateResp.goods_update_response != null && !string.IsNullOrEmpty(updateResp.goods_update_response.goods_commit_id))
                    {//修改成功
                        // The local GoodsCode changes only after the platform confirms the edit,
                        // which keeps the saved record in step with the platform.
                        good.GoodsCode = goodsidAndNewCodeDic[good.GoodsId];
                        onlineGoodDao.SaveOnlineGood(good);
                    }
                    else
                    {
                        errorInfo = updateResp != null && updateResp.errorResponse != null ? updateResp.errorResponse.error_msg : "修改商品编码失败！";
                    }

                }
            }

            catch (Exception ex)
            {
                // Any exception, including a failed detail fetch that throws, is logged and
                // reported as 软件异常.
                CommonUtil.Log.WriteLog("修改商品编码失败，", ex);
                errorInfo = "软件异常";
            }
            return errorInfo;
        }

        #region 修改sku预售

        /// <summary>
        /// 修改SKU预售
        /// </summary>
        /// <param name="goods"></param>
        /// <param name="preSaleSkuEntity"></param>
        /// <returns></returns>
        public async Task PresaleSKU(IList<entity.SpyhGood> goods, entity.PreSaleSkuEntity preSaleSkuEntity)
        {
            string errorMsg = "";
            await Task.Factory.StartNew(() =>
            {
                foreach (var good in goods)
                {
                    // Calls the private overload for each good in order, pausing 100 ms between
                    // goods.
                    errorMsg = PresaleSKU(good, preSaleSkuEntity);
                    System.Threading.Thread.Sleep(100);
                }
            });
        }

        private string PresaleSKU(entity.SpyhGood good, entity.PreSaleSkuEntity preSaleSkuEntity)
        {
            // Returns the empty string on success. Unlike the other edits, an exception returns
            // its own message, and that is how the missing-spec error reaches the caller.
            string errorInfo = string.Empty;
            try
            {
                var goodDetail = GoodsDetailGet(good.GoodsId, good.ShopId);
                if (goodDetail != null && goodDetail.Response != null)
                {
                    PDDSDK.Request.pddGoodsInformationUpdateRequest updateRequest = new PDDSDK.Request.pddGoodsInformationUpdateRequest();
                    updateRequest.goods_id = good.GoodsId;
                    updateRequest.sync_goods_operate = "1";
                    // skusList is the fetched array. The loops below change its items in place and
                    // the whole array is serialized again, so unmatched SKUs are sent back too.
                    var skusList = goodDetail.Response.sku_list;
                    // These flags are sent for every good: SKU-level presale on, goods-level
                    // presale off with an empty time, group presale off, and shipment_limit_second
                    // 172800, which is 48 hours.
                    updateRequest.is_sku_pre_sale = "1";
                    updateRequest.is_pre_sale = "false";
                    updateRequest.pre_sale_time = "";
                    updateRequest.is_group_pre_sale = "0";
                    updateRequest.shipment_limit_second = "172800";
                    var isExist = false;
                    // Type 0 needs an exact match of SkuValue and Type 1 a substring match. Any
                    // other Type leaves skus_list unset while the presale flags above are still
                    // sent.
                    switch (preSaleSkuEntity.Type)
                    {
                        case 0:
                            foreach (var sku in skusList)
                            {
                                // SkuType 0 compares against spec names, SkuType 1 against the
                                // outer SKU code; a null out_sku_sn never matches in the
                                // type 1 branch.
                                if (preSaleSkuEntity.SkuType == 0)
                                {
                                    foreach (var spec in sku.spec)
                                    {
                                        if (spec.spec_name == preSaleSkuEntity.SkuValue)
                                        {
                                            // Every matching SKU gets the same presale time,
                                            // converted from PreTime by ConvertDateTimeInt and
                                            // sent as a string.
                                            sku.sku_pre_sale_time = CommonUtil.DataConvert.ToString(garnoro.common.CommonHelper.ConvertDateTimeInt(preSaleSkuEntity.PreTime));
                                            isExist = true;
                                        }
                                    }
                                }
                                else if (preSaleSkuEntity.SkuType == 1)
                                {
                                    if (sku.out_sku_sn == preSaleSkuEntity.SkuValue)
                                    {
                                        sku.sku_pre_sale_time = CommonUtil.DataConvert.ToString(garnoro.common.CommonHelper.ConvertDateTimeInt(preSaleSkuEntity.PreTime));
                                        isExist = true;
                                    }
                                }
                                // Every SKU, matched or not, is sent with quantity 0 and with its
                                // spec ids as a JSON array of longs; spec ids "10" and "20" become
                                // [10,20].
                                sku.quantity = "0";
                                sku.spec_id_list = Newtonsoft.Json.JsonConvert.SerializeObject(sku.spec.Select(s => CommonUtil.DataConvert.ToLong(s.spec_id)));
                            }
                            updateRequest.skus_list = Newtonsoft.Json.JsonConvert.SerializeObject(skusList);
                            // Throwing after skus_list is built stops the update, and the catch
                            // turns the message into the returned error.
                            if (!isExist)
                            {
                                throw new Exception("当前商品不存在需要修改预售的规格");
                            }
                            break;
                        case 1:
                            foreach (var sku in skusList)
                            {
                                if (preSaleSkuEntity.SkuType == 0)
                                {
                                    foreach (var spec in sku.spec)
                                    {
                                        // Substring match: SkuValue "Red" also hits a spec named
                                        // "Dark Red", so several SKUs can receive the time.
                                        if (spec.spec_name.Contains(preSaleSkuEntity.SkuValue))
                                        {
                                            sku.sku_pre_sale_time = CommonUtil.DataConvert.ToString(garnoro.common.CommonHelper.ConvertDateTimeInt(preSaleSkuEntity.PreTime));
                                            isExist = true;
                                        }
                                    }
                                }
                                else if (preSaleSkuEntity.SkuType == 1)
                                {
                                    if (sku.out_sku_sn != null && sku.out_sku_sn.Contains(preSaleSkuEntity.SkuValue))
                                    {
                                        sku.sku_pre_sale_time = CommonUtil.DataConvert.ToString(garnoro.common.CommonHelper.ConvertDateTimeInt(preSaleSkuEntity.PreTime));
                                        isExist = true;
                                    }
                                }
                                sku.quantity = "0";
                                sku.spec_id_list = Newtonsoft.Json.JsonConvert.SerializeObject(sku.spec.Select(s => CommonUtil.DataConvert.ToLong(s.spec_id)));
                            }
                            updateRequest.skus_list = Newtonsoft.Json.JsonConvert.SerializeObject(skusList);
                            if (!isExist)
                            {
                                throw new Exception("当前商品不存在需要修改预售的规格");
                            }
                            break;
                    }


                    var updateResp = APIUtil.pddGoodsInformationUpdate(updateRequest, good.ShopId);
                    if (updateResp != null && updateResp.goods_update_response != null && !string.IsNullOrEmpty(updateResp.goods_update_response.goods_commit_id))
                    {//修改成功
                        // isPreSale 2 marks the local record as presale and is set only after the
                        // platform confirms.
                        good.isPreSale = 2;//预售状态
                        onlineGoodDao.SaveOnlineGood(good);
                    }
                    else
                    {
                        errorInfo = updateResp != null && updateResp.errorResponse != null ? updateResp.errorResponse.error_msg : "修改预售信息失败";
                    }
                }


            }

            catch (Exception ex)
            {
                // The exception message is returned as the error text, so the caller sees the
                // specific reason.
                CommonUtil.Log.WriteLog("修改sku预售失败，", ex);
                errorInfo = ex.Message;
            }
            return errorInfo;
        }
        #endregion

        #region 更改商品属性值
        /// <summary>
        /// 批量更新属性名
        /// </summary>
        /// <param name="goods">需要更新属性的商品列表</param>
        /// <param name="propNameAndValueDic">需要更新的属性名和属性值对照表</param>
        /// <returns></returns>
        public async Task UpdateItemProperty(IList<entity.SpyhGood> goods, Dictionary<string, string> propNameAndValueDic)
        {
            string errorMsg = "";
            await Task.Factory.StartNew(() =>
            {
                foreach (var good in goods)
                {
                    errorMsg = ModifyItemProperty(good, propNameAndValueDic);
                    System.Threading.Thread.Sleep(100);
                }
            });
        }

        /// <summary>
        /// 修改商品的属性名
        /// </summary>
        /// <param name="good">商品</param>
        /// <param name="propNameAndValueDic">属性名属性值列表</param>
        /// <returns></returns>
        private string ModifyItemProperty(entity.SpyhGood good, Dictionary<string, string> propNameAndValueDic)
        {
            string errorInfo = string.Empty;
            try
            {
                var goodDetail = GoodsDetailGet(good.GoodsId, good.ShopId);
                if (goodDetail != null && goodDetail.Response != null)
                {
                    GetGoodsCatRuleResponse ruleresp = null;
                    // The lock makes reads of the shared catDic one at a time. A category missing
                    // from it triggers a platform rule fetch inside the lock, so other callers
                    // wait for that request.
                    lock (_listLock)
                    {
                        if (!catDic.ContainsKey(CommonUtil.DataConvert.ToInt(goodDetail.Response.cat_id)))
                        {
                            ruleresp = APIUtil.GetGoodsCatRule(new GetGoodsCatRuleRequest
                            {
                                cat_id = goodDetail.Response.cat_id,
                            }, good.ShopId);
                        }
                        else
                        {
                            ruleresp = catDic[CommonUtil.DataConvert.ToInt(goodDetail.Response.cat_id)];
                        }
                    }

                    // Without the category's property rules nothing can be matched, so the good is
                    // left untouched.
                    if (ruleresp != null && ruleresp.Response != null)
                    {
                        PDDSDK.Request.pddGoodsInformationUpdateRequest updateRequest = new PDDSDK.Request.pddGoodsInformationUpdateRequest();
                        updateRequest.goods_id = good.GoodsId;
                        // Each key selects the first rule property whose name contains it, so
                        // "Color" also matches "Main Color". Keys that match no property are
                        // skipped without an error.
                        foreach (var propName in propNameAndValueDic.Keys)
                        {
                            var property = ruleresp.Response.GoodsPropertiesRule.properties.FirstOrDefault(p => p.name.Contains(propName));
                            if (property != null)
                            {
                                // A null or empty value means delete: the good's property with the
                                // same ref_pid is removed, if there is one.
                                if (string.IsNullOrEmpty(propNameAndValueDic[propName]))
                                {//分两种情况：1.没有属性值的值，直接删除
                                    var delProp = goodDetail.Response.goods_property_list.FirstOrDefault(p => p.ref_pid == property.ref_pid);
                                    if (delProp != null)
                                    {
                                        goodDetail.Response.goods_property_list.Remove(delProp);
                                    }
                                }
                                else
                                {//有属性值，则修改
                                    // A property with listed values accepts only an exact match
                                    // from the rule's list; an unlisted value leaves the property
                                    // unchanged.
                                    if (property.values != null && property.values.Count > 0)
                                    {//如果属性里面有属性值，找出相匹配的属性值，设置进去
                                        var value = property.values.FirstOrDefault(v => v.value == propNameAndValueDic[propName]);
                                        if (value != null)
                                        {//匹配属性值成功
                                            var newProp = goodDetail.Response.goods_property_list.FirstOrDefault(p => p.ref_pid == property.ref_pid);
                                            // Any existing entry for this ref_pid is removed and
                                            // the edited one is appended, so each ref_pid stays
                                            // once in the list and edited properties move to the
                                            // end.
                                            if (newProp == null)
                                            {
                                                newProp = new PddGoodResponseProperty();
                                            }
                                            else
                                            {
                                                goodDetail.Response.goods_property_list.Remove(newProp);
                                            }
                                            newProp.vid = value.vid;
                                            newProp.vvalue = value.value;
                                            newProp.ref_pid = property.ref_pid;
                                            goodDetail.Response.goods_property_list.Add(newProp);
                                        }
                                    }
                                    else
                                    {//直接设置
                                        // A property without listed values takes the given text as
                                        // its value.
                                        var newProp = goodDetail.Response.goods_property_list.FirstOrDefault(p => p.ref_pid == property.ref_pid);
                                        if (newProp == null)
                                        {
                                            newProp = new PddGoodResponseProperty();
                                        }
                                        else
                                        {
                                            goodDetail.Response.goods_property_list.Remove(newProp);
                                        }
                                        newProp.vvalue = propNameAndValueDic[propName];
                                        newProp.ref_pid = property.ref_pid;
                                        // A unit from value_unit at the end of the value is split
                                        // off into punit: with units ["g"], "500g" becomes vvalue
                                        // "500" and punit "g".
                                        if (property.value_unit != null)
                                        {
                                            foreach (var unit in property.value_unit)
                                            {
                                                if (!string.IsNullOrEmpty(unit) && newProp.vvalue.EndsWith(unit))
                                                {
                                                    newProp.punit = unit;
                                                    newProp.vvalue = newProp.vvalue.Replace(unit, "");
                                                }
                                            }
                                        }
                                        goodDetail.Response.goods_property_list.Add(newProp);
                                    }
                                }
                            }
                        }
                        // The full property list, including entries that were not edited, is
                        // serialized into the request.
                        updateRequest.goods_properties = Newtonsoft.Json.JsonConvert.SerializeObject(goodDetail.Response.goods_property_list);
                        // The local property type names its fields vvalue and punit; this text
                        // replace renames them to value and value_unit in the JSON before sending.
                        updateRequest.goods_properties = updateRequest.goods_properties.Replace("vvalue", "value").Replace("punit", "value_unit");
                        updateRequest.sync_goods_operate = "1";
                        var updateResp = APIUtil.pddGoodsInformationUpdate(updateRequest, good.ShopId);
                        if (updateResp != null && updateResp.goods_update_response != null && !string.IsNullOrEmpty(updateResp.goods_update_response.goods_commit_id))
                        {//修改成功
                            // Result holds the last outcome for the good: it is cleared on
                            // success, set to the message on failure, and saved in both cases.
                            good.Result = "";
                            onlineGoodDao.SaveOnlineGood(good);
                        }
                        else
                        {
                            if (updateResp != null && updateResp.errorResponse != null)
                            {
                                errorInfo = updateResp.errorResponse.error_msg;
                            }
                            else
                            {
                                errorInfo = "修改商品编码失败！";
                            }
                            good.Result = errorInfo;
                            onlineGoodDao.SaveOnlineGood(good);
                        }
                    }
                    else
                    {
                        // Rule and detail failures return their message without touching Result or
                        // saving the good.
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
                CommonUtil.Log.WriteLog("修改商品属性失败，", ex);
                // Any exception is logged in full and reported to the caller only as 软件异常.
                errorInfo = "软件异常";
            }
            return errorInfo;
        }
        #endregion 更改商品属性值

        /// <summary>
        /// 设置或取消二手
        /// </summary>
        /// <param name="goodList"></param>
        /// <param name="isSecondHand"></param>
        /// <returns></returns>
        public async Task BatchUpdateSecondHand(IList<entity.SpyhGood> goodList, bool isSecondHand)
        {
            // Runs on the caller's thread with no pause between goods, unlike the other batch
            // methods.
            foreach (var good in goodList)
            {
                UpdateSecondHande(good.GoodsId, isSecondHand, good.ShopId);
            }
        }
        /// <summary>
        /// 更改商品是不是二手
        /// </summary>
        /// <param name="goodId"></param>
        /// <param name="isSecondHand"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public string UpdateSecondHande(string goodId, bool isSecondHand, int shopId)
        {
            var errorInfo = string.Empty;
            try
            {
                // No detail fetch is done: the update carries only the id, the flag and
                // sync_goods_operate, and the flag is sent as the lowercased string form of the
                // bool.
                var updateResp = APIUtil.pddGoodsInformationUpdate(new pddGoodsInformationUpdateRequest
                {
                    goods_id = goodId,
                    second_hand = CommonUtil.DataConvert.ToString(isSecondHand).ToLower(),
                    sync_goods_operate = "1"
                }, shopId);

                // Success leaves errorInfo empty, and no local record is saved by this method.
                if (updateResp == null || updateResp.goods_update_response == null || string.IsNullOrEmpty(updateResp.goods_update_response.goods_commit_id))
                {
                    errorInfo = updateResp != null && updateResp.errorResponse != null ? updateResp.errorResponse.error_msg : "修改商品是否二手失败";
                }
            }
            catch (Exception ex)
            {
                // The fixed message is both logged with the exception and returned.
                errorInfo = "修改商品是否二手失败，异常错误";
                CommonUtil.Log.WriteLog(errorInfo, ex);
            }
            return errorInfo;
        }
    }
}
