/*
 * Runs two button-driven workflows of the item list control: capturing products from pasted links
 * and uploading the selected items to shops. The capture path reads shop, template, price factors
 * and categories from the form, turns the link text into CatchInfo records with no repeated
 * product ids, checks the shop's quota and version through ShopService, saves the settings and
 * then awaits CatchNew. The upload path counts the selected items per shop, blocks shops on
 * probation that would pass a five-item limit, filters the items through CheckItemService.Check
 * and then awaits UploadNew. The shared flags taskRunning and isUploading stop the two workflows
 * from overlapping.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mime;
using System.Windows.Forms;
using CommonUtil;
using GetShopUrlUtil;
using Newtonsoft.Json;
using garnoro.entity;
using garnoro.service;
using CatchInfo = garnoro.entity.CatchInfo;
using ConfigUtil = garnoro.service.ConfigUtil;
using Log = CommonUtil.Log;

namespace garnoro.view
{
    public partial class ItemListMainControl : UserControl
    {
        #region 抓取商品

        /// <summary>
        /// Async void handler: each failed check shows a message box and returns from inside the
        /// try, which skips the flag reset and list refresh at the end; only a finished capture or
        /// a logged exception reaches them.
        /// </summary>
        private async void btnCaptureGoods_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CheckCanOperate("抓取商品"))
                    return;

                if (!HasEnoughDiskSpace())
                {
                    MessageBox.Show("硬盘空间不足，请清理后再操作");
                    return;
                }

                if (!ckbImportant.Checked)
                {
                    MessageBox.Show("请先仔细阅读并勾选软件使用协议");
                    return;
                }
                int shopid = CommonUtil.DataConvert.ToInt(cmbShop.SelectedValue);
                // A shop id of zero or below is treated as no shop selected.
                if (shopid <= 0)
                {
                    MessageBox.Show("未选择抓取店铺，请先选择！");
                    return;
                }
                Shop shopInfo = ShopService.GetShopById(shopid);
                if (shopInfo == null)
                {
                    MessageBox.Show("检测店铺信息失败！");
                    return;
                }
                // ShopCode is stamped on every captured record as Mallid and is also the key for
                // the version and quota query below.
                string shopCode = shopInfo == null ? "0" : shopInfo.ShopCode;
                string templateid = CommonUtil.DataConvert.ToString(cmbTemplate.SelectedValue);
                // The "-1" entry is the combo's placeholder for no template chosen.
                if (string.IsNullOrEmpty(templateid) || templateid == "-1")
                {
                    MessageBox.Show("未选择运费模板，请先选择！");
                    return;
                }

                // The multiplier is capped: typing 1.2 rewrites the box to 1.08 before the value
                // is read.
                if (CommonUtil.DataConvert.ToDouble(txbMultipliedBy.Text) > 1.08)
                {
                    txbMultipliedBy.Text = "1.08";
                }

                string multipliedBy = txbMultipliedBy.Text;
                // A multiplier of exactly 1.08, whether typed or produced by the cap, forces the
                // added amount to 0, so the maximum factor is never combined with an addition.
                if (CommonUtil.DataConvert.ToDouble(multipliedBy) == 1.08)
                {
                    txbAddTo.Text = "0";
                }


                string addTo = txbAddTo.Text;

                if (String.IsNullOrEmpty(multipliedBy))
                {
                    MessageBox.Show("未填入抓取价格乘的数据，请先填写！");
                    return;
                }
                if (String.IsNullOrEmpty(addTo))
                {
                    MessageBox.Show("未填入抓取价格加的数据，请先填写！");
                    return;
                }

                if (CommonUtil.DataConvert.ToDecimal(multipliedBy) < 0)
                {
                    MessageBox.Show("价格不可设置为乘以负数,请重新填写！");
                    return;
                }
                // Both price factors are saved here, before the link and category checks, so they
                // are kept even if a later check stops the capture.
                ConfigUtil.SaveUserConfig("item", "itemmultipliedby", multipliedBy);
                ConfigUtil.SaveUserConfig("item", "itemaddto", addTo);

                string itemsUrl = txbUrl.Text.Trim();
                if (String.IsNullOrEmpty(itemsUrl))
                {
                    MessageBox.Show("未填入商品链接，请先填写！");
                    return;
                }

                // The source service turns the raw link text into the list of candidate URLs.
                List<string> urlList = GetSourceSelectService().GetUrlList(itemsUrl);
                if (urlList == null || urlList.Count < 0)
                {
                    MessageBox.Show("当前识别到待抓取商品链接数量为0，请按照填写规则填写商品链接！");
                    return;
                }
                List<CatchInfo> sourceInfo = new List<CatchInfo>();

                //是否是1688
                bool flag = false;
                //是否是淘特
                bool isTaoTe = false;
                List<String> setProIds = new List<string>();
                // Each URL is resolved to a CatchInfo, and its two source-kind flags are OR-ed
                // into flag and isTaoTe, so one matching URL marks the whole batch.
                foreach (string p in urlList)
                {
                    bool  isT1688 = false;
                    bool isTaoTes = false;
                    CatchInfo catchIn = GetSourceSelectService().GetSourceProductId(p, out isT1688, out isTaoTes);
                    if (flag == false)
                    {
                        flag = isT1688;
                    }

                    if (isTaoTe == false)
                    {
                        isTaoTe = isTaoTes;
                    }
                    
                    // Records with no product id are dropped, and setProIds removes repeats: two
                    // links to the same product id give one record.
                    if (catchIn != null && !string.IsNullOrEmpty(catchIn.ProductId) && !setProIds.Contains(catchIn.ProductId))
                    {
                        catchIn.Mallid = shopCode;

                        sourceInfo.Add(catchIn);
                        setProIds.Add(catchIn.ProductId);
                    }
                }

                // This is the count check that matters, since it runs after empty and repeated ids
                // are removed.
                if (sourceInfo == null || sourceInfo.Count <= 0)
                {
                    MessageBox.Show("当前识别到待抓取商品链接数量为0，请按照填写规则填写商品链接！");
                    return;
                }
                
                string cat1id = "";
                string cat2id = "";
                string cat3id = "";
                string cat4id = "";
                string cat1name = "";
                string cat2name = "";
                string cat3name = "";
                string cat4name = "";
                // With auto category on, the category ids and names stay empty and the manual
                // checks are skipped.
                bool isAutoCategory = chkAutoCategory.Checked;

                if (!isAutoCategory)
                {
                    CommonUtil.Bean c1 = cmbCat1.SelectedItem as Bean;
                    CommonUtil.Bean c2 = cmbCat2.SelectedItem as Bean;
                    CommonUtil.Bean c3 = cmbCat3.SelectedItem as Bean;
                    CommonUtil.Bean c4 = cmbCat4.SelectedItem as Bean;
                    if (c1 != null)
                    {
                        cat1id = c1.Value;
                        cat1name = c1.Name;
                    }

                    if (c2 != null)
                    {
                        cat2id = c2.Value;
                        cat2name = c2.Name;
                    }

                    if (c3 != null)
                    {
                        cat3id = c3.Value;
                        cat3name = c3.Name;
                    }

                    if (c4 != null)
                    {
                        cat4id = c4.Value;
                        cat4name = c4.Name;
                    }

                    // "-1" is the placeholder entry; the deepest level is checked first, so when
                    // several levels are unset the fourth-level prompt is shown.
                    if (cat4id == "-1")
                    {
                        MessageBox.Show("请选择四级类目");
                        return;
                    }

                    if (cat3id == "-1")
                    {
                        MessageBox.Show("请选择三级类目");
                        return;
                    }

                    if (cat2id == "-1")
                    {
                        MessageBox.Show("请选择二级类目");
                        return;
                    }

                    if (cat1id == "-1")
                    {
                        MessageBox.Show("请选择商品类目");
                        return;
                    }
                }

                CatchSetEntity csent = new CatchSetEntity();

                // When a stored setting row exists, its JSON replaces the default instance; a null
                // result from deserialization stops the capture.
                PddItemSettingInfo pis = PddItemSettingInfoService.GetSettingInfo();
                if (pis != null)
                {
                    csent = JsonConvert.DeserializeObject<CatchSetEntity>(pis.Value);
                }

                if (csent == null)
                {
                    MessageBox.Show("获取抓取设置信息失败，请扫码微信二维码联系在线客服！");
                    return;
                }

                //是否预售
                bool ispreSale = rdbIsPreSale.Checked;
                bool isgroupPreSale = rdbIsGroupPreSale.Checked;
                //是否设置属性
                bool isSetPro = ckbAutoSetProperty.Checked;
                int vession = 0;

                PDDSDK.Response.EldaniaShGetVessionResponse excuteRes = ShopService.GetEldaniaShGetVession(shopCode);
                // A response with AllMaxCount above zero counts as a successful lookup; anything
                // else falls to the final error message.
                if (excuteRes != null && excuteRes.AllMaxCount > 0)
                {
                    // Each source kind found in the batch is refused unless the shop's matching
                    // whitelist flag is set.
                    if (flag && excuteRes.IsWhite == false)
                    {
                        MessageBox.Show("当前链接采集仅支持1688链接。");
                        return;
                    }
                    
                    if (isTaoTe && excuteRes.IsTaoteWhite == false)
                    {
                        MessageBox.Show("当前链接采集仅支持1688链接。");
                        return;
                    }

                    vession = excuteRes.Vession;
                    // The usable amount is the smaller of the remaining catch and update quotas:
                    // catch 50 and update 30 give 30, so 40 links are refused.
                    int availableCount = excuteRes.RemainingCatchNumber > excuteRes.RemainingUpdateNumber ? excuteRes.RemainingUpdateNumber : excuteRes.RemainingCatchNumber;
                    int availableAllCount = excuteRes.RemainingCatchAllNumber > excuteRes.RemainingUpdateAllNumber
                        ? excuteRes.RemainingUpdateAllNumber : excuteRes.RemainingCatchAllNumber;
                    // Both quotas positive leads to the count comparison; an exhausted overall
                    // quota shows the monthly message; otherwise the per-period quota is the one
                    // used up.
                    if (availableCount > 0 && availableAllCount > 0)
                    {
                        if (sourceInfo.Count > availableCount)
                        {
                            MessageBox.Show("当前剩余抓取额度不足，剩余：" + availableCount + "，当前抓量为：" + sourceInfo.Count + "请删除多余商品链接后再进行抓取！");
                            return;
                        }
                    }
                    else if (availableAllCount <= 0)
                    {
                        MessageBox.Show("当前月抓取抓取额度已用完，共使用了" + availableAllCount + "条抓取额度！");
                        return;
                    }
                    else
                    {
                        MessageBox.Show("当前剩余抓取额度不足，剩余：" + availableCount + "，当前抓量为：" + sourceInfo.Count + "，请删除多余商品链接后再进行抓取！");
                        return;
                    }

                    // Vession 0 limits a run to 10 products and opens the purchase page; other
                    // versions are capped at 2000 per run.
                    if (excuteRes.Vession == 0 && sourceInfo.Count > 10)
                    {
                        MessageBox.Show("店铺" + shopInfo.ShopName + "为试用版，试用版每次最多抓取10个商品" + Environment.NewLine + "订购正式版本后将解除限制，并累加试用订购时间。");
                        CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser(garnoro.common.CommonInfo.GoodBuyUrl);
                        return;
                    }
                    else if (sourceInfo != null && sourceInfo.Count > 2000)
                    {
                        MessageBox.Show("单次抓取限量2000条，请删除多余商品链接后再进行抓取！");
                        return;
                    }

                }
                else
                {
                    MessageBox.Show("检测店铺数量失败，请扫码微信二维码联系在线客服解决！");
                    return;
                }

                // Formatting to a date string and parsing it back drops the time, and adding a day
                // minus one second gives the end of the picked day, so a pick at 15:30 becomes
                // 23:59:59 of that day.
                DateTime ddd = this.dtpresaleTime.Value;
                ddd = CommonUtil.DataConvert.ToDateTime(ddd.ToString("yyyy-MM-dd"));
                ddd = ddd.AddDays(1);
                DateTime presaleTime = ddd.AddSeconds(-1);

                // Stored goods type and group number default to "1" and "2" when empty.
                int countryid = CommonUtil.DataConvert.ToInt(csent.Countryid);
                string goodyType = csent.ItemGoodsType;
                if (string.IsNullOrEmpty(goodyType))
                {
                    goodyType = "1";
                }

                string grougeNum = csent.GroupNum;

                grougeNum = string.IsNullOrEmpty(grougeNum) ? "2" : grougeNum;

                // Carries the choices for this run to CatchNew and, when enabled, to
                // SaveCatchTask.
                CatchCommonEntity catchItem = new CatchCommonEntity();

                catchItem.Cat1Id = cat1id;
                catchItem.Cat2Id = cat2id;
                catchItem.Cat3Id = cat3id;
                catchItem.Cat4Id = cat4id;
                catchItem.Cat1Name = cat1name;
                catchItem.Cat2Name = cat2name;
                catchItem.Cat3Name = cat3name;
                catchItem.Cat4Name = cat4name;

                catchItem.AddTo = addTo;
                catchItem.MultipliedBy = multipliedBy;
                catchItem.ShopId = shopid;
                catchItem.TemplateId = templateid;
                catchItem.GoodsType = goodyType;
                catchItem.GroupNum = grougeNum;
                catchItem.IsAutoCategory = isAutoCategory;
                catchItem.CountryId = countryid;
                catchItem.IsPreSale = ispreSale;
                catchItem.PreSaleTime = presaleTime;
                catchItem.IsAutoSetProperty = isSetPro;
                catchItem.Warehouse = ConfigUtil.GetUserConfig("item", "itemwarehouse");
                catchItem.IsGroupPreSale = isgroupPreSale;
                catchItem.GroupPreSaleSendDay = CommonUtil.DataConvert.ToString(cmbSendDay.SelectedValue);
                catchItem.Vession = vession;

                // The current choices are written back into the stored settings so the next
                // capture starts from them.
                csent.AutoSetProperty = isSetPro;
                csent.IsPresale = ispreSale;
                csent.PreSaleTime = presaleTime.ToString();
                csent.GroupNum = grougeNum;
                csent.ItemGoodsType = goodyType;
                csent.Countryid = countryid.ToString();

                //保存抓取设置信息
                pis.Value = Newtonsoft.Json.JsonConvert.SerializeObject(csent);
                pis.Modifytime = DateTime.Now;
                PddItemSettingInfoService.SavePddItemSettingInfo(pis);

                // When IsStartTask is set, the records and run options are first passed to
                // SaveCatchTask under a progress bar.
                if (csent.IsStartTask)
                {
                    ExcuteUseProgessBar.Excute("分拣商品链接", false, new ExcuteDelegate(SaveCatchTask), new object[] { sourceInfo, catchItem });
                }

                // Set only after all checks pass and just before the await, so UploadProce refuses
                // to start while the capture runs.
                taskRunning = true;
                //开始抓取
                await GetSourceSelectService().CatchNew(sourceInfo, catchItem, false, csent);
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the flag reset and refresh below
                // still run.
                Log.WriteLog("抓取商品出错，" + ex);
            }

            // Clears the capture flag and reloads the first page to show the result.
            taskRunning = false;
            Search(1, pageSize);
        }

        #endregion
        
        #region 上传商品

        /// <summary>
        /// 上传商品
        /// </summary>
        /// <param name="isToEdit">是否修改上次中断商品</param>
        private async void UploadProce(bool isToEdit, Dictionary<int, string> DicShopIdAndTemplateId,bool isOffsale=false)
        {
            // Records that this call found another upload already running, so the finally block
            // leaves isUploading set for that upload.
            bool isAlreadyUploading = false;
            try
            {
                // A running capture blocks uploads; this return happens before isUploading is set.
                if (taskRunning)
                {
                    MessageBox.Show("当前正在进行抓取商品任务操作，请等待抓取商品任务后再进行上传商品操作！");
                    return;
                }

                if (isUploading)
                {
                    MessageBox.Show("当前正在进行上传商品操作，请等待上传商品完成后再继续进行上传其他商品！");
                    isAlreadyUploading = true;
                    return;
                }

                // Set before the selection is read, so every later return passes through finally,
                // which clears it.
                isUploading = true;

                IList<Item> items = GetSelectedItems();
                if (items == null || items.Count == 0)
                {
                    MessageBox.Show("请先选择商品再执行上传;");
                    return;
                }

                int allCount = items.Count;
                //检测试用版本商品数量
                Dictionary<int, int> shopGooodsCount = new Dictionary<int, int>();
                // Counts the selected items per shop: items from shops 3, 3 and 7 give {3: 2, 7:
                // 1}.
                foreach (Item item in items)
                {
                    if (shopGooodsCount.ContainsKey(item.Shopid))
                    {
                        shopGooodsCount[item.Shopid] = shopGooodsCount[item.Shopid] + 1;
                    }
                    else
                    {
                        shopGooodsCount[item.Shopid] = 1;
                    }
                }

                foreach (int k in shopGooodsCount.Keys)
                {
                    string trueShopName = "";
                    string userMalliId = "";
                    // When the probation check returns true with a mall id, the shop's already
                    // uploaded count is fetched for the limit check.
                    bool rr = GetSourceSelectService().CheckShopOnprobation(k,out trueShopName,out userMalliId);
                    if (rr && !string.IsNullOrEmpty(userMalliId))
                    {
                        PDDSDK.Response.EldaniaShNumCheckResponse  excuteRes
                            = APIUtil.EldaniaShNumCheck(new PDDSDK.Request.Goods.EldaniaShNumCheckRequest() { mallid = CommonUtil.DataConvert.ToLong(userMalliId) });
                        if (excuteRes != null && excuteRes.TotalCount >=0)
                        {
                            // Remaining slots are 5 minus the uploaded total: a total of 3 leaves
                            // 2, so selecting 4 is refused. A total of 7 gives -2, shown as 0, and
                            // the return stops the upload for every shop.
                            int remainingCount = 5 - CommonUtil.DataConvert.ToInt(excuteRes.TotalCount);
                            if (remainingCount < shopGooodsCount[k])
                            {
                                if (remainingCount < 0)
                                {
                                    remainingCount = 0;
                                }
                                MessageBox.Show("店铺" + trueShopName + "为试用版，试用版最多上传5个商品，当前剩余" + remainingCount + "个商品，选择" + shopGooodsCount[k] + "个商品。" + Environment.NewLine + "订购付费版本后将解除限制，并累加试用订购时间，高级版以上抓取速度更快。");
                                CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser(garnoro.common.CommonInfo.GoodBuyUrl);
                                 return;
                                 
                            }
                        }
                        
                    }
                    
                }

                string checkShopName = string.Empty;
                // The check runs under a progress bar; a non-empty dictionary result replaces
                // items with the list under the first key enumerated, and that key becomes the
                // message text.
                object res = ExcuteUseProgessBar.Excute("检测商品信息", false, new ExcuteDelegate(CheckItemService.Check), new object[] { items });
                if (res != null && res is Dictionary<string, IList<Item>> && (res as Dictionary<string, IList<Item>>).Keys != null && (res as Dictionary<string, IList<Item>>).Keys.Count > 0)
                {
                    foreach (string k in (res as Dictionary<string, IList<Item>>).Keys)
                    {
                        items = (res as Dictionary<string, IList<Item>>)[k];
                        checkShopName = k;
                        break;
                    }
                }

                // An empty list after the check shows the key text; Trim(',') removes the leading
                // comma when that text is empty.
                if (items.Count > 0)
                {
                    // Success is read from index 1 only when the result has more than two
                    // elements; a single element equal to 0 ends the method without a summary.
                    int[] count = await GetUploadSourceService().UploadNew(items, isToEdit, DicShopIdAndTemplateId,isOffsale);
                    int success = 0;
                    if (count.Length > 2)
                    {
                        success = count[1];
                    }

                    if (count.Length == 1 && count[0] == 0)
                    {
                        return;
                    }

                    // With 10 selected, 8 left after the check and 6 successes, the summary
                    // reports 2 filtered and 2 failed.
                    MessageBox.Show("共选择了" + allCount + "条商品，其中检测过滤了" + (allCount - items.Count) + "条，总共上传" + items.Count + "条，成功" + success + "条，失败" + (items.Count - success) + "条" + Environment.NewLine + Environment.NewLine + "请点击“确定”后根据错误信息进行修改后重新上传");

                    items = null;
                }
                else
                {
                    MessageBox.Show((checkShopName + ",请修改后再重新上传！").Trim(','));
                }
                
            }
            catch (Exception r)
            {
                Log.WriteLog(r);
            }
            finally
            {
                // Only the call that set isUploading clears it.
                if (!isAlreadyUploading)
                {
                    isUploading = false;
                }
                
                // Runs on every exit, including early returns, so the list is always refreshed
                // after an upload attempt.
                Search(1, pageSize);
            }

           
        }

        #endregion
    }
}
