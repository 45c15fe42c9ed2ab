/*
 * Runs bulk changes to online goods through the goods update API. One batch switches presale or
 * group-presale settings for each item from user configuration, and the other rewrites titles.
 * Each batch method checks a static busy flag, shows a progress bar and processes items in
 * parallel through its per-item method, then counts results and shows one summary box. Each
 * per-item method fetches goods detail, builds a pddGoodsInformationUpdateRequest, sends it and
 * returns an empty string on success or an error text. Only a successful title change is also
 * written to local storage through OnlineGoodDao.
 */
using garnoro.common;
using garnoro.dao;
using garnoro.entity;
using PDDSDK.Response;
using System;
using System.Collections.Generic;
using PDDSDK.Request;
using garnoro.view;
using CommonUtil;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using System.Windows.Forms;
using System.Threading;

namespace garnoro.service
{
    public class PreSaleService
    {
        private OnlineGoodDao onlineGoodDao;
        /// <summary>
        /// Built on first use; only the title update writes through it.
        /// </summary>
        private OnlineGoodDao OnlineGoodDao
        {
            get
            {
                if (onlineGoodDao == null)
                {
                    onlineGoodDao = new OnlineGoodDao();
                }
                return onlineGoodDao;
            }
            set { onlineGoodDao = value; }
        }
        /// <summary>
        /// One progress bar per instance, used by both batch methods.
        /// </summary>
        private EldaniaProgressBar _sxkProgressBar = new EldaniaProgressBar();
        /// <summary>
        /// Starting value only; the constructor always replaces it.
        /// </summary>
        private int _tasknum = 5;
        /// <summary>
        /// Static, so it is shared by every PreSaleService instance. Both BatchPresale and the
        /// title batch check it, so only one batch of either kind runs at a time.
        /// UpdateTemplateService keeps its own separate flag.
        /// </summary>
        private static bool _isexcute = false;

        public PreSaleService()
        {
            int coreCount = Environment.ProcessorCount;
            // Example: 4 logical processors give at most 8 items in progress at once.
            _tasknum = coreCount * 2;
        }

        /// <summary>
        /// 批量修改预售
        /// </summary>
        public void BatchPresale(System.Collections.Generic.IList<Good> goodList)
        {
            // A second request is rejected with a message rather than queued.
            if (_isexcute)
            {
                MessageBox.Show("当前存在进行中的批量修改任务，请等待任务完毕或重启软件后再进行抓取。");
                return;
            }
            _isexcute = true;
            try
            {
                int successNum = 0;
                int failNum = 0;
                int currenIndex = 0;
                int totalNum = goodList.Count;
                // For an empty list the loop does nothing, and the summary reports 0 of 0.
                _sxkProgressBar.InitProgressBarView(totalNum);

                ConcurrentBag<string> errMsgList = new ConcurrentBag<string>();
                // Iterations run concurrently, so the shared counters change only through
                // Interlocked.
                Parallel.ForEach(goodList, new ParallelOptions() { MaxDegreeOfParallelism = _tasknum }, good =>
                {
                    // The displayed position is the number of items finished so far plus one, not
                    // the index of this item.
                    _sxkProgressBar.RunProgressBar(currenIndex, "共" + totalNum + "条,正在修改第" + (currenIndex + 1) + "条商品预售信息");

                    // An empty result means success, and any other text is the failure reason.
                    string errmsg = Presale(good.GoodsId, good.ShopId);
                    if (!string.IsNullOrEmpty(errmsg))
                    {
                        errMsgList.Add(errmsg);
                        Interlocked.Increment(ref failNum);
                    }
                    else
                    {
                        Interlocked.Increment(ref successNum);
                    }
                    Interlocked.Increment(ref currenIndex);
                });
                // Parallel.ForEach returns only after all iterations end, so the counts read below
                // are final.
                _sxkProgressBar.CloseProgressBar();
                string tips = "";
                if (errMsgList.Count > 0)
                {
                    // ConcurrentBag gives no ordering, so reasons may not appear in list order.
                    tips = "\r\n失败原因：" + string.Join("\r\n", errMsgList.ToArray());
                }
                MessageBox.Show(string.Format("共修改{0}条商品的预售信息，成功{1}条，失败{2}条", totalNum, successNum, failNum) + tips);
            }
            catch (Exception ex)
            {
                // An exception from any item surfaces here, wrapped by Parallel.ForEach, and the
                // per-item summary is then skipped.
                CommonUtil.Log.WriteLog("批量修改预售失败，原因：", ex);
                MessageBox.Show($"批量修改预售失败，软件异常错误，请联系在线客服");
            }
            finally
            {
                // Runs whether or not the batch threw, so a later batch can start.
                _isexcute = false;
            }
        }
        public string Presale(string goodId, int shopId)
        {
            // Stays empty unless a step below fails, and empty means success to the batch caller.
            string str = string.Empty;

            // The detail is needed for the item's current is_group_pre_sale and
            // shipment_limit_second.
            PddGoodsDetailGetResponse goodsDetailGetResponse = GoodsDetailGet(goodId, shopId);
            if (goodsDetailGetResponse != null && goodsDetailGetResponse.Response != null)
            {
                // Settings count as on only when they equal the literal "true"; any other value,
                // including empty, counts as off.
                string Presale = ConfigUtil.GetUserConfig("Presale", "PresaleValue");

                // Read from its own "groupPresale" section, while the other presale settings come
                // from "Presale".
                string groupPresale = ConfigUtil.GetUserConfig("groupPresale", "groupPresale");
                string groupPresaleDay = ConfigUtil.GetUserConfig("Presale", "groupPresaleDay");
                DateTime PresaleTime = CommonUtil.DataConvert.ToDateTime(ConfigUtil.GetUserConfig("Presale", "PresaleTime"));
                DateTime nowDate;

                // The date check applies only when plain presale is chosen without group presale.
                if (Presale == "true" && groupPresale != "true")
                {
                    //发货时间 = 现在时间 + 1天，  预售时间要大于   发货时间
                    nowDate = DateTime.Now;
                    nowDate = nowDate.AddDays(1);
                    // Timestamp for one second before the same time tomorrow.
                    long PresaleTimeSecond = CommonUtil.DataConvert.ToLong(CommonHelper.ConvertDateTimeInt(nowDate.AddSeconds(-1)));

                    long shipment_limit_secondTemp = CommonUtil.DataConvert.ToLong(goodsDetailGetResponse.Response.shipment_limit_second);
                    // An item already in group presale is measured against 172800 seconds (48
                    // hours), the same limit sent for it further down.
                    if (CommonUtil.DataConvert.ToBoolean(goodsDetailGetResponse.Response.is_group_pre_sale) == true)
                    {
                        shipment_limit_secondTemp = 172800;
                    }
                    long nowDateAndTempTime = PresaleTimeSecond + shipment_limit_secondTemp;
                    // Example: with a 172800-second limit, the configured time must be at least 1
                    // day minus 1 second plus 48 hours from now. An earlier time returns this
                    // message and skips the update call.
                    if (CommonUtil.DataConvert.ToLong(CommonHelper.ConvertDateTimeInt(PresaleTime)) < nowDateAndTempTime)
                    {
                        str = "预售时间不能小于当前时间+承诺发货时间+1天之和";
                        return str;
                    }
                }


                // Only goods_id and the presale-related fields are set, and the rest of the
                // request stays unset.
                pddGoodsInformationUpdateRequest pddGoodsInformationUpdateRequest = new pddGoodsInformationUpdateRequest();
                pddGoodsInformationUpdateRequest.goods_id = goodId;
                //交易类型  预售
                //关闭之前开启的预售，并设置正常承诺发货时间
                if (CommonUtil.DataConvert.ToBoolean(goodsDetailGetResponse.Response.is_group_pre_sale) == false)
                {
                    #region 之前开启的正常预售


                    if (Presale == "true" && groupPresale != "true")
                    {
                        // Moves the configured time to the end of its day: 10:30 becomes 23:59:59
                        // on the same date.
                        nowDate = CommonUtil.DataConvert.ToDateTime(PresaleTime.ToString("yyyy-MM-dd"));
                        nowDate = nowDate.AddDays(1);
                        PresaleTime = nowDate.AddSeconds(-1);

                        // In this mode the shipment limit is left unset, unlike the switch from
                        // group presale further down.
                        pddGoodsInformationUpdateRequest.is_pre_sale = "true";
                        pddGoodsInformationUpdateRequest.pre_sale_time = CommonHelper.ConvertDateTimeInt(PresaleTime);
                        pddGoodsInformationUpdateRequest.is_group_pre_sale = "0";       //非拼单模式

                    }
                    else if (Presale == "true" && groupPresale == "true")
                    {
                        // Group presale sends no presale time; the shipment limit comes from the
                        // groupPresaleDay setting.
                        pddGoodsInformationUpdateRequest.is_pre_sale = "false";
                        pddGoodsInformationUpdateRequest.is_group_pre_sale = "1";       //是拼单模式
                        pddGoodsInformationUpdateRequest.shipment_limit_second = groupPresaleDay;
                    }
                    else
                    {
                        // With presale off, the shipment limit is restored from the user's stored
                        // setting.
                        pddGoodsInformationUpdateRequest.is_pre_sale = "false";
                        pddGoodsInformationUpdateRequest.is_group_pre_sale = "0";       //非拼单模式
                        pddGoodsInformationUpdateRequest.shipment_limit_second = ConfigUtil.GetUserConfig("Presale", "shipment_limit_second");   //用户之前设置的时间
                    }
                    #endregion
                }
                else if (CommonUtil.DataConvert.ToBoolean(goodsDetailGetResponse.Response.is_group_pre_sale) == true)
                {

                    #region 之前开启的拼团预售
                    // Switching from group to plain presale also forces the shipment limit to
                    // 172800 seconds.
                    if (Presale == "true" && groupPresale != "true")
                    {
                        nowDate = CommonUtil.DataConvert.ToDateTime(PresaleTime.ToString("yyyy-MM-dd"));
                        nowDate = nowDate.AddDays(1);
                        PresaleTime = nowDate.AddSeconds(-1);

                        pddGoodsInformationUpdateRequest.is_pre_sale = "true";              //开启预售
                        pddGoodsInformationUpdateRequest.pre_sale_time = CommonHelper.ConvertDateTimeInt(PresaleTime);
                        pddGoodsInformationUpdateRequest.shipment_limit_second = "172800";  //预售必须大于48小时
                        pddGoodsInformationUpdateRequest.is_group_pre_sale = "0"; //关闭拼团
                    }
                    else if (Presale == "true" && groupPresale == "true")
                    {
                        // Staying in group mode leaves is_pre_sale unset and only refreshes the
                        // shipment limit.
                        pddGoodsInformationUpdateRequest.is_group_pre_sale = "1";//开启预拼团
                        pddGoodsInformationUpdateRequest.shipment_limit_second = groupPresaleDay;

                    }
                    else
                    {
                        pddGoodsInformationUpdateRequest.shipment_limit_second = ConfigUtil.GetUserConfig("Presale", "shipment_limit_second");   //用户之前设置的时间
                        pddGoodsInformationUpdateRequest.is_pre_sale = "false";
                        pddGoodsInformationUpdateRequest.is_group_pre_sale = "0";
                    }
                    #endregion
                }

                // One update call per item; nothing is saved locally for presale changes.
                pddGoodsInformationUpdateResponse pddGoodsInformationUpdateResponse = APIUtil.pddGoodsInformationUpdate(pddGoodsInformationUpdateRequest, shopId);
                // The update counts only when a commit id comes back. Otherwise the API's
                // error_msg is used when present, and a fixed failure text when it is not.
                if (pddGoodsInformationUpdateResponse == null || pddGoodsInformationUpdateResponse.goods_update_response == null || string.IsNullOrEmpty(pddGoodsInformationUpdateResponse.goods_update_response.goods_commit_id))
                {
                    str = pddGoodsInformationUpdateResponse != null && pddGoodsInformationUpdateResponse.errorResponse != null ? pddGoodsInformationUpdateResponse.errorResponse.error_msg : "修改预售失败";
                }
            }
            else
            {
                str = "获取商品详情失败";
            }
            return str;
        }

        /// <summary>
        /// Sends a detail request carrying only goods_id and returns the API response as is;
        /// callers check it and its Response for null.
        /// </summary>
        public PddGoodsDetailGetResponse GoodsDetailGet(string goodsId, int shopid)
        {
            return APIUtil.PddGoodsDetailGet(new PddGoodsDetailGetRequest()
            {
                goods_id = goodsId

            }, shopid);
        }

        #region 标题操作
        /// <summary>
        /// 批量修改标题
        /// </summary>
        public void UpdateItemname(System.Collections.Generic.IList<Good> goods, UpdateItemNameSettingEntity updateItemNameSettingEntity)
        {
            // Shares the static flag with BatchPresale, so a title batch and a presale batch block
            // each other.
            if (_isexcute)
            {
                MessageBox.Show("当前存在进行中的批量修改任务，请等待任务完毕或重启软件后再进行抓取。");
                return;
            }
            _isexcute = true;
            try
            {
                int successNum = 0;
                int failNum = 0;
                int currenIndex = 0;
                int totalNum = goods.Count;
                _sxkProgressBar.InitProgressBarView(totalNum);

                ConcurrentBag<string> errMsgList = new ConcurrentBag<string>();
                Parallel.ForEach(goods, new ParallelOptions() { MaxDegreeOfParallelism = _tasknum }, good =>
                {
                    _sxkProgressBar.RunProgressBar(currenIndex, "共" + totalNum + "条,正在修改第" + (currenIndex + 1) + "条商品标题");

                    // Calls the per-item overload, whose empty result counts as success.
                    string errmsg = UpdateItemname(good, updateItemNameSettingEntity);
                    if (!string.IsNullOrEmpty(errmsg))
                    {
                        errMsgList.Add(errmsg);
                        Interlocked.Increment(ref failNum);
                    }
                    else
                    {
                        Interlocked.Increment(ref successNum);
                    }
                    Interlocked.Increment(ref currenIndex);
                });
                _sxkProgressBar.CloseProgressBar();
                string tips = "";
                if (errMsgList.Count > 0)
                {
                    tips = "\r\n失败原因：" + string.Join("\r\n", errMsgList.ToArray());
                }
                MessageBox.Show(string.Format("共修改{0}条商品的标题，成功{1}条，失败{2}条", totalNum, successNum, failNum) + tips);
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog("批量修改商品标题失败，原因：", ex);
                MessageBox.Show($"批量修改商品标题失败，软件异常错误，请联系在线客服");
            }
            finally
            {
                _isexcute = false;
            }
        }

        /// <summary>
        /// The transformations run in a fixed order: find/replace, then prefix/suffix, then cut.
        /// The cut runs last so that added text also counts toward the length limit. If detail
        /// lookup fails or the update is not confirmed with a commit id, the method returns an
        /// error message and the item counts as a failure.
        /// </summary>
        public string UpdateItemname(Good good, UpdateItemNameSettingEntity updateItemNameSettingEntity)
        {
            string str = string.Empty;
            // The detail response only has to exist here; the new title starts from good.GoodsName
            // and not from the fetched detail.
            PddGoodsDetailGetResponse goodsDetailGetResponse = GoodsDetailGet(good.GoodsId, good.ShopId);
            if (goodsDetailGetResponse != null && goodsDetailGetResponse.Response != null)
            {

                pddGoodsInformationUpdateRequest pddGoodsInformationUpdateRequest = new pddGoodsInformationUpdateRequest();
                pddGoodsInformationUpdateRequest.goods_id = good.GoodsId;



                string title = good.GoodsName;
                #region 查找替换
                if (!(string.IsNullOrEmpty(updateItemNameSettingEntity.FindText)))
                {
                    // These five bracket wildcards match a span from an opening character to a
                    // closing one. The opening character is at index 0 of FindText and the closing
                    // one at index 2.
                    if (updateItemNameSettingEntity.FindText == "(*)" || updateItemNameSettingEntity.FindText == "（*）" || updateItemNameSettingEntity.FindText == "【*】" || updateItemNameSettingEntity.FindText == "[*]" || updateItemNameSettingEntity.FindText == "{*}")
                    {
                        string statrChar = updateItemNameSettingEntity.FindText.Substring(0, 1);
                        string endChar = updateItemNameSettingEntity.FindText.Substring(2, 1);
                        // Only the first occurrence of each character is used, and nothing is
                        // replaced if the first closing character comes before the first opening
                        // one.
                        if (title.IndexOf(endChar) >= 0 && title.IndexOf(statrChar) >= 0)
                        {
                            if (title.IndexOf(endChar) > title.IndexOf(statrChar))
                            {
                                // Example: "Coat (red) new" with "(*)" and ReplaceText "X" gives
                                // "Coat X new". Every copy of that exact span is replaced.
                                string strTemp = title.Substring(title.IndexOf(statrChar), title.IndexOf(endChar) - title.IndexOf(statrChar) + 1);
                                title = title.Replace(strTemp, updateItemNameSettingEntity.ReplaceText);
                            }


                        }


                    }

                    // The literal replacement also runs for wildcard patterns, so text that is
                    // literally "(*)" is replaced as well.
                    if (!(string.IsNullOrEmpty(updateItemNameSettingEntity.FindText)))
                        title = title.Replace(updateItemNameSettingEntity.FindText, updateItemNameSettingEntity.ReplaceText);
                }
                #endregion

                #region 添加前缀后缀


                // Prefix and suffix are added only when not empty.
                if (!(string.IsNullOrEmpty(updateItemNameSettingEntity.Prefix)))
                    title = updateItemNameSettingEntity.Prefix + title;

                if (!(string.IsNullOrEmpty(updateItemNameSettingEntity.Suffix)))
                    title = title + updateItemNameSettingEntity.Suffix;

                #endregion


                #region 截取
                // Runs only when ckbCut30 is true; the title is replaced by what GetSubString
                // returns for a limit of 60 and CutNameFromStr.
                if (updateItemNameSettingEntity.ckbCut30 == true)
                {
                    title = CommUtil.GetSubString(title, 60, updateItemNameSettingEntity.CutNameFromStr);
                }
                #endregion
                pddGoodsInformationUpdateRequest.goods_name = title;


                string json = JsonConvert.SerializeObject(pddGoodsInformationUpdateRequest);

                pddGoodsInformationUpdateResponse pddGoodsInformationUpdateResponse = APIUtil.pddGoodsInformationUpdate(pddGoodsInformationUpdateRequest, good.ShopId);
                // The local record changes only after the update is confirmed with a commit id. It
                // then gets the new title and is saved through the DAO, so local data follows the
                // remote state.
                if (pddGoodsInformationUpdateResponse != null && pddGoodsInformationUpdateResponse.goods_update_response != null && !string.IsNullOrEmpty(pddGoodsInformationUpdateResponse.goods_update_response.goods_commit_id))
                {
                    good.GoodsName = title;
                    OnlineGoodDao.SaveOnlineGood(good);
                }
                else if (pddGoodsInformationUpdateResponse != null && pddGoodsInformationUpdateResponse.errorResponse != null)
                {
                    str = pddGoodsInformationUpdateResponse.errorResponse.error_msg;
                }
                else
                {
                    str = "修改标题失败";
                }
            }
            else
            {
                str = "获取商品详情失败";
            }
            return str;
        }
        #endregion
    }
}
