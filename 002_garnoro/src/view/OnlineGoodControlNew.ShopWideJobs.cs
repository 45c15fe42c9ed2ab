/*
 * Whole-shop batch jobs for the online goods form. Most handlers follow the same steps: pick a
 * shop in a selection dialog, load the Shop, check its paid tier, ask for confirmation, write a
 * usage log, then hand the work to a batch service and show the message it returns. The tier check
 * branches on CommonData.AppType. A value of 0 uses ShopUtil.isHighVer on the Shop, and any other
 * value uses IsHighVerSpYh with the numeric shop code and id. Most jobs call StartShopModify with
 * an integer job code. Carousel filling and duplicate delisting work on lists of goods instead and
 * reload the grid afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CommonUtil;
using Newtonsoft.Json;
using garnoro.common;
using garnoro.entity;
using garnoro.service;
using garnoro.view;

namespace garnoro.view
{
    partial class OnlineGoodControlNew
    {
        //全店下架无品牌商品
        async Task btn_quandianbuquanpinpai_ClickAsync(object sender, EventArgs e)
        {
            var shopName = string.Empty;
            int shopId = 0;
            var shopForm = new SelectShopView();
            if (shopForm.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(shopForm.ShopName))
            {
                shopName = shopForm.ShopName;
                shopId = shopForm.ShopId;
            }
            // shopId stays 0 when the dialog is cancelled or returns an empty shop name, so the
            // handler quits without a message.
            if (shopId == 0) return;
            var shop = GetShopService().GetShopById(shopId);
            bool isVip = false;
            if (CommonData.AppType == 0) isVip = ShopUtil.isHighVer(shop);
            else isVip = ShopUtil.IsHighVerSpYh(DataConvert.ToLong(shop.ShopCode), shop.Id);
            if (!isVip)
            {
                MessageBox.Show("当前功能仅支持高级版及以上版本可用，请订购后再进行操作");
                // Non-premium shops get a message, then the purchase page opens in the default
                // browser, and the job is abandoned.
                CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser(CommonInfo.GoodBuyUrl);
                return;
            }
            if (MessageBox.Show($"是否全店下架店铺‘{shopName}’中的无品牌商品？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) return;

            APIUtil.UseLog(shop.ShopCode, "整店下架无品牌商品");
            // Job code 3 with state "1" and both numeric arguments 0. The awaited result string is
            // shown to the user unchanged.
            var msg = await GetBatchEditShopSaleStateService().StartShopModify(3, "1", 0, 0, shopId);
            MessageBox.Show(msg);
        }

        //全店批量补全轮播图
        async Task btn_Batch_BuquanLBT_Click(object sender, EventArgs e)
        {
            var list = GetSelectedGoods();
            if (list != null && list.Count > 0)
            {
                // Keeps only goods that still need images: those with empty LunboUrls, or whose
                // JSON URL list has fewer than 10 entries. For example, a good with 7 URLs stays
                // in the list and one with 10 is dropped.
                list = list.ToList().FindAll(p =>
                {
                    if (!string.IsNullOrEmpty(p.LunboUrls))
                    {
                        var lbt = JsonConvert.DeserializeObject<IList<string>>(p.LunboUrls);
                        if (lbt.Count >= 10)
                        {
                            return false;
                        }
                    }
                    return true;
                });

                if (list != null && list.Count > 0)
                {
                    // The version check runs on the filtered list. A false result stops the job
                    // before logging or any service call.
                    if (!ShopUtil.CheckShopVersoin(list)) return;
                    // Usage is logged against the first good's shop id only, even if the selection
                    // spans several shops.
                    UseLog(list[0].ShopId, "补全轮播图");

                    await GetOnlineGoodControlNewService().BatchSetLunBoImg(list);
                    // Reloads the current page at the same page size so the grid shows the
                    // filled-in images.
                    LoadGoods(dgvItem.PageNum, pageSize);
                }
                else
                {
                    MessageBox.Show("无需补全轮播图的商品");
                }
            }
            else
            {
                MessageBox.Show("请选择需要补全轮播图的商品");
            }
        }

        //全店清理草稿箱
        async Task btn_ClearDrafts_ClickAsync(object sender, EventArgs e)
        {
            var shopName = string.Empty;
            int shopId = 0;
            IList<int> list = null;
            // This dialog variant also returns DraftsStatus, the draft states chosen by the user.
            var shopForm = new SelectShopView(false, true);
            if (shopForm.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(shopForm.ShopName))
            {
                shopName = shopForm.ShopName;
                shopId = shopForm.ShopId;
                list = shopForm.DraftsStatus;
            }
            // The status check comes before the shopId check. A cancelled dialog leaves list null,
            // so the user sees the missing-status message instead of a silent return.
            if (list == null || list.Count == 0)
            {
                MessageBox.Show("未选择商品状态！");
                return;
            }

            if (shopId == 0) return;
            var shop = GetShopService().GetShopById(shopId);
            bool isVip = false;
            if (CommonData.AppType == 0) isVip = ShopUtil.isHighVer(shop);
            else isVip = ShopUtil.IsHighVerSpYh(DataConvert.ToLong(shop.ShopCode), shop.Id);
            if (!isVip)
            {
                MessageBox.Show("当前功能仅支持高级版及以上版本可用，请订购后再进行操作");
                CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser(CommonInfo.GoodBuyUrl);
                return;
            }

            APIUtil.UseLog(shop.ShopCode, "整店清理草稿箱");

            // GetCommitGoods runs under a progress bar with the shop and status list as arguments.
            // Any result that is not a Dictionary<string, string> becomes null through the "as"
            // cast.
            var dic = CommonUtil.ExcuteUseProgessBar.Excute("获取草稿箱商品", false, GetOnlineGoodControlNewService().GetCommitGoods, new object[] { shop, list }) as Dictionary<string, string>;
            if (dic != null && dic.Count > 0)
            {
                if (MessageBox.Show("共获取到" + dic.Count.ToString() + "条商品数据，是否全部清除？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                    return;

                // The whole dictionary is deleted in one awaited call. No message follows it here.
                await GetBatchEditShopSaleStateService().DelCommitItemList(dic, shopId);
            }
            else MessageBox.Show("全店删除草稿成功！");
        }

        //整店上架下架
        async Task OnGoodItemSelectClick(int type, int status)
        {
            // type 1 is worded as listing ("上") and any other value as delisting ("下"). status 1
            // is sent as state "0", and any other status as "1".
            ShopMultipleView shopFormMulti = new ShopMultipleView();
            if (shopFormMulti.ShowDialog() == DialogResult.OK)
            {
                if (shopFormMulti.SelectedList == null || shopFormMulti.SelectedList.Count == 0)
                {
                    MessageBox.Show("请先选择店铺");
                    return;
                }
                // Holds one entry per shop, either a rejection reason or the service's returned
                // message. Later writes for the same shop replace earlier ones.
                var errDic = new Dictionary<Shop, string>();
                var uphalfStr = type == 1 ? "上" : "下";
                if (MessageBox.Show($"是否整店{uphalfStr}架所选的{shopFormMulti.SelectedList.Count}家店铺中的商品？", "提示",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    foreach (var itemShop in shopFormMulti.SelectedList)
                    {
                        bool isVip = false;
                        if (CommonData.AppType == 0) isVip = ShopUtil.isHighVer(itemShop);
                        else isVip = ShopUtil.IsHighVerSpYh(DataConvert.ToLong(itemShop.ShopCode), itemShop.Id);
                        // Non-premium shops are not rejected outright. Trial shops are refused.
                        // Other shops are refused only when the count from GetShopGoodsCount
                        // (called with type != 1) exceeds 5000. For example, a non-premium shop
                        // with 3000 goods still proceeds.
                        if (!isVip)
                        {
                            if (ShopUtil.IsTest(itemShop.Id))
                            {
                                errDic[itemShop] = "当前功能不支持试用，5000以内商品需订购正式版，5000以上商品需订购高级版，请订购后再进行操作";
                                continue;
                            }
                            else if (ShopUtil.GetShopGoodsCount(itemShop.Id, type != 1) > 5000)
                            {
                                errDic[itemShop] = "当前店铺商品超过5000，需高级版可用，请订购后再进行操作";
                                continue;
                            }
                        }

                        APIUtil.UseLog(itemShop.ShopCode, "整店" + uphalfStr + "架");

                        // Shops are processed one after another, and each modification is awaited
                        // before the next shop starts.
                        var msg = await GetBatchEditShopSaleStateService().StartShopModify(type, status == 1 ? "0" : "1", status, 0, itemShop.Id);
                        errDic[itemShop] = msg;
                    }
                    var str = "";
                    // Builds one "ShopName:message" line per shop with a non-empty entry.
                    foreach (var StoreName in errDic.Keys)
                    {
                        if (!string.IsNullOrEmpty(errDic[StoreName]))
                        {
                            str += $"{StoreName.ShopName}:{errDic[StoreName]}{Environment.NewLine}";
                        }
                    }
                    // The summary is shown even when every entry was empty.
                    MessageBox.Show(str);
                }
            }
        }

        //全店设置满两件折扣
        async Task btn_Batch_2jianzhekou_Click(object sender, EventArgs e)
        {
            var shopName = string.Empty;
            int shopId = 0;
            int zhekou = 0;
            var shopForm = new SelectShopView(true, false);
            if (shopForm.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(shopForm.ShopName))
            {
                shopName = shopForm.ShopName;
                shopId = shopForm.ShopId;
                // The discount value is read only when the dialog succeeds. If it does not, shopId
                // is still 0 and the handler returns at the next check.
                zhekou = shopForm.Liangjianzhekou;
            }
            if (shopId == 0) return;
            var shop = GetShopService().GetShopById(shopId);
            bool isVip = false;
            if (CommonData.AppType == 0) isVip = ShopUtil.isHighVer(shop);
            else isVip = ShopUtil.IsHighVerSpYh(DataConvert.ToLong(shop.ShopCode), shop.Id);
            if (!isVip)
            {
                MessageBox.Show("当前功能仅支持高级版及以上版本可用，请订购后再进行操作");
                CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser(CommonInfo.GoodBuyUrl);
                return;
            }
            if (MessageBox.Show($"是否全店修改店铺‘{shopName}’中上架商品的两件折扣数据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                return;

            APIUtil.UseLog(shop.ShopCode, "整店满两件折扣");

            // Job code 2, with the chosen discount passed as the fourth argument.
            var msg = await GetBatchEditShopSaleStateService().StartShopModify(2, "1", 0, zhekou, shopId);
            MessageBox.Show(msg);
        }

        //整店修改预售状态
        async Task btn_zhengdianYushou_Click(object sender, EventArgs e)
        {
            var shopName = "";
            int shopId = 0;
            var shopForm = new SelectShopView(false, false);
            if (shopForm.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(shopForm.ShopName))
            {
                shopName = shopForm.ShopName;
                shopId = shopForm.ShopId;
            }
            if (shopId == 0) return;
            var shop = GetShopService().GetShopById(shopId);
            // Unlike the other single-shop handlers, this one asks for confirmation before the
            // tier check. A non-premium user confirms first and is refused afterwards.
            if (MessageBox.Show($"是否确定整店修改店铺{shopName}中的商品预售状态？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                return;
            bool isVip = false;
            if (CommonData.AppType == 0) isVip = ShopUtil.isHighVer(shop);
            else isVip = ShopUtil.IsHighVerSpYh(DataConvert.ToLong(shop.ShopCode), shop.Id);
            if (!isVip)
            {
                MessageBox.Show("当前功能仅支持高级版及以上版本可用，请订购后再进行操作");
                CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser(CommonInfo.GoodBuyUrl);
                return;
            }

            // The pre-sale settings dialog must be accepted to continue. Nothing is read from it
            // here, and the service call below uses fixed arguments.
            PreSaleSetView frm = new PreSaleSetView();
            if (frm.ShowDialog() != DialogResult.OK) return;

            APIUtil.UseLog(shop.ShopCode, "整店预售");

            // Job code 4, with state "1" and status 1.
            var msg = await GetBatchEditShopSaleStateService().StartShopModify(4, "1", 1, 0, shopId);
            MessageBox.Show(msg);
        }

        //全店重复商品智能下架
        async Task btn_QuandianchongfuxiaJia_ClickAsync(object sender, EventArgs e)
        {
            var shopName = "";
            int shopId = 0;
            var shopForm = new SelectShopView();
            if (shopForm.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(shopForm.ShopName))
            {
                shopName = shopForm.ShopName;
                shopId = shopForm.ShopId;
            }
            if (shopId == 0) return;

            // This job checks only for a trial shop. No premium-tier check is made.
            if (ShopUtil.IsTest(shopId))
            {
                MessageBox.Show("当前店铺为试用店铺，试用店铺无法进行全店操作。请订购后在进行操作");
                CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser(CommonInfo.GoodBuyUrl);
                return;
            }

            if (MessageBox.Show($"是否开始检测‘{shopName}’中的重复商品（检测前请先同步店铺商品）？", "提示",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                return;
            // LoadRepeatGoods runs under a progress bar with the shop id, and its result is cast
            // to a list of SpyhGood.
            var list = CommonUtil.ExcuteUseProgessBar.Excute($"正在检测'{shopName}'的重复商品", false, LoadRepeatGoods, new object[] { shopId }) as IList<SpyhGood>;
            // Maps each GoodsName to the first good seen with that name. Later goods with the same
            // name leave the entry unchanged.
            Dictionary<string, SpyhGood> dir = new Dictionary<string, SpyhGood>();
            if (list != null && list.Count > 0)
            {
                foreach (var item in list)
                {
                    if (!dir.ContainsKey(item.GoodsName))
                        dir.Add(item.GoodsName, item);
                }
            }
            else
            {
                MessageBox.Show("未检测到重名商品");
                return;
            }

            foreach (var key in dir.Keys)
            {
                // Removing the kept good for each name leaves only the extra copies. For example,
                // three goods named A and two named B give 2 dictionary entries and leave 3 goods
                // to delist.
                list.Remove(dir[key]);
            }

            if (MessageBox.Show("检测到" + list.Count.ToString() + "条重名商品，是否智能下架(仅保留一条重复商品)？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                return;

            // The remaining duplicates are passed with 0 and true to the batch on-sale setter.
            await GetOnlineGoodControlNewService().BatchOnsaleSetAsync(list, 0, true);
            // Reloads the first page, since delisting can shrink the result set.
            LoadGoods(1, pageSize);
        }
    }
}
