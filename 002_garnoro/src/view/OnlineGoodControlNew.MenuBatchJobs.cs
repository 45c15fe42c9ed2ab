/*
 * Handles the batch menu actions of the online goods control. Each handler takes the goods checked
 * in the grid from GetSelectedGoods, checks the shop selection or shop version, and opens a
 * settings dialog. After OK it records the action through UseLog and awaits a CurAppUtil batch
 * call with the dialog's values. Two handlers then reload the first page through LoadGoods. Every
 * handler wraps its work in try/catch and passes the exception message to ShowErrorMsg, so
 * failures appear as a message box instead of leaving the awaited task. Title-based delisting
 * differs: it picks a shop in its own dialog and finds goods by name instead of using the grid
 * selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using garnoro.common;
using garnoro.entity;
using garnoro.service;
using CommonUtil;

namespace garnoro.view
{
    /// <summary>
    /// 线上宝贝界面（拼多多宝贝Tab）
    /// ①读取并展示数据;
    /// ②数据操作处理（下载修改等）
    /// </summary>
    public partial class OnlineGoodControlNew : UserControl
    {
        /// <summary>
        /// 批量换图、加图
        /// </summary>
        private async Task 批量换图ToolStripMenuItem_ClickAsync(int type, int operateType)
        {
            try
            {
                // operateType 1 means adding images and any other value means replacing them. The
                // text is used only in the prompts below.
                string typeStr2 = operateType == 1 ? "添加图片" : "换图";
                // The value stays -1 when the shop combo has nothing selected. A converted value
                // of zero or less is rejected by the same check, so both cases show one prompt.
                int shopId = -1;
                if (cmbSearchShop.SelectedValue != null)
                {
                    shopId = CommonUtil.DataConvert.ToInt(cmbSearchShop.SelectedValue.ToString());
                }
                if (shopId <= 0)
                {
                    MessageBox.Show("请选择需商品" + typeStr2 + "的店铺");
                    return;
                }

                // Trial shops are refused here whatever the number of checked goods. The freight
                // template handler below still allows a trial shop to change a single item. The
                // purchase page opens in the default browser before returning.
                if (ShopUtil.IsTest(shopId))
                {
                    MessageBox.Show("当前选择的店铺为试用店铺，试用店铺仅可使用单条操作。请订购后在进行批量操作");
                    CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser(CommonInfo.GoodBuyUrl);
                    return;
                }

                IList<SpyhGood> selGoods = GetSelectedGoods();
                if (selGoods == null || selGoods.Count == 0)
                {
                    MessageBox.Show("请先勾选需要" + typeStr2 + "的商品");
                    return;
                }

                // The dialog gets type, operateType and shopId. After OK, its Type, ImageList and
                // Num are passed on together with the handler's own type and operateType.
                ItemImgReplaceOrAddView replaceOrAddView = new ItemImgReplaceOrAddView(type, operateType, shopId);
                if (replaceOrAddView.ShowDialog() == DialogResult.OK)
                {
                    // The log uses the first selected good's ShopId, not the shopId read from the
                    // combo. This code does not compare the two.
                    UseLog(selGoods[0].ShopId, "批量换图/加图");
                    await CurAppUtil.BatchReplaceOrAddImgs(selGoods, type, operateType, replaceOrAddView.Type, replaceOrAddView.ImageList, replaceOrAddView.Num);
                }
            }
            catch (Exception ex)
            {
                this.ShowErrorMsg(ex.Message);
            }
        }

        /// <summary>
        ///批量修改属性
        /// </summary>
        private async Task 批量修改属性ToolStripMenuItem_ClickAsync(object sender, EventArgs e)
        {
            try
            {
                IList<SpyhGood> sGoods = GetSelectedGoods();
                if (sGoods == null || sGoods.Count <= 0)
                {
                    MessageBox.Show("请先勾选需要批量移除商品属性的商品");
                    return;
                }

                // When the version check fails, the handler returns without showing a message of
                // its own.
                if (!ShopUtil.CheckShopVersoin(sGoods))
                {
                    return ;
                }

                BatchRemoveOnlinePropertyView batchRemoveOnlinePropertyView = new BatchRemoveOnlinePropertyView();
                if (batchRemoveOnlinePropertyView.ShowDialog() == DialogResult.OK)
                {
                    // Even after OK, a null or empty name/value dictionary stops the batch. The
                    // prompt tells the user to separate several names with English commas.
                    if (batchRemoveOnlinePropertyView.PropNameAndValueDic == null || batchRemoveOnlinePropertyView.PropNameAndValueDic.Count <= 0)
                    {
                        MessageBox.Show("请填写正确的属性名，多个用英文逗号(,)隔开");
                        return;
                    }
                    UseLog(sGoods[0].ShopId, "批量修改属性");
                    await CurAppUtil.UpdateItemProperty(sGoods, batchRemoveOnlinePropertyView.PropNameAndValueDic);
                }
            }
            catch (Exception ex)
            {
                this.ShowErrorMsg(ex.Message);
            }
        }

        /// <summary>
        /// 批量修改库存
        /// </summary>
        private async Task 批量修改库存ToolStripMenuItem_ClickAsync(object sender, EventArgs e)
        {
            try
            {
                IList<SpyhGood> sGoods = GetSelectedGoods();
                if (sGoods == null || sGoods.Count <= 0)
                {
                    MessageBox.Show("请先勾选需要批量修改库存的商品");
                    return;
                }

                if (!ShopUtil.CheckShopVersoin(sGoods))
                {
                    return;
                }

                var batchUpdateItemStockView = new BatchUpdateItemStockView();
                if (batchUpdateItemStockView.ShowDialog() == DialogResult.OK)
                {
                    // These three values are read from the dialog only after it returns OK. They
                    // go to BatchUpdateStock unchanged.
                    int Update_Type = batchUpdateItemStockView.Update_Type;
                    int Quantity = batchUpdateItemStockView.Quantity;
                    string OuterId = batchUpdateItemStockView.OuterId;
                    UseLog(sGoods[0].ShopId, "批量修改库存");
                    await CurAppUtil.BatchUpdateStock(sGoods, Update_Type, Quantity, OuterId);
                }
            }
            catch (Exception ex)
            {
                this.ShowErrorMsg(ex.Message);
            }
        }

        /// <summary>
        /// 批量修改预售
        /// </summary>
        private async Task 批量预售ToolStripMenuItem_ClickAsync(object sender, EventArgs e)
        {
            try
            {
                IList<SpyhGood> sGoods = GetSelectedGoods();
                if (sGoods == null || sGoods.Count == 0)
                {
                    MessageBox.Show("请先勾选需要批量预售的商品");
                    return;
                }

                if (!ShopUtil.CheckShopVersoin(sGoods))
                {
                    return;
                }

                PreSaleSetView preSaleSetView = new PreSaleSetView();
                if (preSaleSetView.ShowDialog() == DialogResult.OK)
                {
                    UseLog(sGoods[0].ShopId, "批量修改预售");
                    // Only the goods list is passed on. The dialog's OK result decides whether the
                    // presale call runs at all.
                    await CurAppUtil.Presale(sGoods);
                }
            }
            catch (Exception ex)
            {
                this.ShowErrorMsg(ex.Message);
            }
        }

        /// <summary>
        /// 批量规格预售
        /// </summary>
        private async Task 批量规格预售ToolStripMenuItem_ClickAsync(object sender, EventArgs e)
        {
            try
            {
                IList<SpyhGood> selGoods = GetSelectedGoods();
                if (selGoods == null || selGoods.Count == 0)
                {
                    MessageBox.Show("请先勾选需要批量规格预售的商品");
                    return;
                }

                if (!ShopUtil.CheckShopVersoin(selGoods))
                {
                    return;
                }


                PreSaleSkuSetView preSaleSkuSetView = new PreSaleSkuSetView();
                if (preSaleSkuSetView.ShowDialog() == DialogResult.OK)
                {
                    UseLog(selGoods[0].ShopId, "批量规格预售");
                    // The SKU presale settings come from the dialog's PreSaleSkuEntity. After the
                    // await the grid reloads page 1, so the current page position is lost.
                    await CurAppUtil.PresaleSKU(selGoods, preSaleSkuSetView.PreSaleSkuEntity);
                    //刷新商品
                    LoadGoods(1, pageSize);
                }
            }
            catch (Exception ex)
            {
                this.ShowErrorMsg(ex.Message);
            }
        }

        /// <summary>
        /// 批量修改宝贝上下架状态
        /// </summary>
        /// <param name="saleStatus">1:上架 0：下架</param>
        private async Task 批量宝贝下架_Click(int saleStatus)
        {
            try
            {
                string status = saleStatus == 1 ? "上架" : "下架";
                IList<SpyhGood> selGoods = GetSelectedGoods();
                if (selGoods.Count > 0)
                {
                    // This keeps only goods whose IsOnsale is the opposite of the target state.
                    // For example, with three checked goods at IsOnsale 1, 0, 1 and saleStatus 0,
                    // the two listed goods remain. If none remain, the same prompt appears as when
                    // nothing was checked.
                    selGoods = selGoods.ToList().FindAll(p => p.IsOnsale == (saleStatus == 1 ? 0 : 1));
                }
                if (selGoods.Count <= 0) 
                {
                    MessageBox.Show("请先勾选需要批量" + status + "的商品");
                    return;
                }

                if (!ShopUtil.CheckShopVersoin(selGoods))
                {
                    return;
                }

                UseLog(selGoods[0].ShopId, "批量" + status);
                // The third argument is true here but false in the title-based delist below. After
                // the await the first page is reloaded.
                await CurAppUtil.BatchOnsaleSetAsync(selGoods, saleStatus, true);
                //刷新商品
                LoadGoods(1, pageSize);
            }
            catch (Exception ex)
            {
                this.ShowErrorMsg(ex.Message);
            }
        }

        /// <summary>
        /// 按标题下架商品
        /// </summary>
        private async Task FunIdEdit_按标题下架商品_Click(object sender, EventArgs e)
        {
            try
            {
                // shopId stays 0 when the shop dialog is cancelled or returns an empty ShopName.
                // In that case the handler exits without a message.
                int shopId = 0;
                SelectShopView selShopForm = new SelectShopView();
                if (selShopForm.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(selShopForm.ShopName))
                {
                    shopId = selShopForm.ShopId;
                }
                if (shopId == 0)
                {
                    return;
                }

                Shop shop = ShopDBUtil.GetShopById(shopId);
                bool bl = false;
                // With AppType 0 the high-version check takes the Shop entity. Any other app type
                // converts ShopCode to a long and passes it with the shop Id.
                if (CommonData.AppType == 0)
                {
                    bl = ShopUtil.isHighVer(shop);
                }
                else 
                {
                    bl = ShopUtil.IsHighVerSpYh((CommonUtil.DataConvert.ToLong(shop.ShopCode)), shop.Id);
                }

                // Without the high version the user is told to subscribe, and the purchase page
                // opens before returning.
                if (bl == false)
                {
                    MessageBox.Show("当前功能需订购高级版，请订购后再进行操作");
                    CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser(CommonInfo.GoodBuyUrl);
                    return;
                }

                GoodsNameSetView setView = new GoodsNameSetView();
                if (setView.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                // An OK result with a null or empty title list shows the "no title entered" prompt
                // from the else branch.
                if (setView.GoodsNameList != null && setView.GoodsNameList.Count > 0)
                {
                    // Goods are looked up by the chosen shop and the entered titles. The matches
                    // fill a selection grid so the user can narrow down the list before anything
                    // is delisted.
                    IList<SpyhGood> selGoods = await CurGoodsQueryUtil.GetGoodsByName(shopId, setView.GoodsNameList);
                    if (selGoods != null && selGoods.Count > 0)
                    {
                        SPYHItemSelectView itemSelectForm = new SPYHItemSelectView();
                        itemSelectForm.BindDataGridView(selGoods);
                        if (itemSelectForm.ShowDialog() == DialogResult.OK)
                        {
                            // The selection form can return OK with nothing chosen. That case is
                            // stopped here so the batch never runs on an empty list.
                            if (itemSelectForm.SpyhGoods == null || itemSelectForm.SpyhGoods.Count == 0)
                            {
                                MessageBox.Show("未检测到有待下架商品");
                                return;
                            }
                            UseLog(itemSelectForm.SpyhGoods[0].ShopId, "批量按标题下架商品");
                            // saleStatus 0 delists only the goods chosen in the selection form.
                            // The goods checked in the main grid are not touched.
                            await CurAppUtil.BatchOnsaleSetAsync(itemSelectForm.SpyhGoods, 0, false);
                        }
                    }
                    else
                    {
                        MessageBox.Show("根据商品标题没有匹配到对应商品，请检查商品标题");
                    }
                }
                else
                {
                    MessageBox.Show("未检测到输入的商品标题，请重新输入");
                }
            }
            catch (Exception ex)
            {
                this.ShowErrorMsg(ex.Message);
            }
        }

        /// <summary>
        /// 批量修改运费模板
        /// </summary>
        private async Task 批量修改运费模板_Click(object sender, EventArgs e)
        {
            try
            {
                IList<SpyhGood> sGoods = GetSelectedGoods();
                // The checked goods are validated before the shop combo, so an empty selection is
                // reported first. Unlike the other handlers, this check has no null guard.
                if (sGoods.Count <= 0)
                {
                    MessageBox.Show("请先勾选需要批量修改运费模板的商品");
                    return;
                }

                int shopId = -1;
                if (cmbSearchShop.SelectedValue != null)
                {
                    shopId = CommonUtil.DataConvert.ToInt(cmbSearchShop.SelectedValue.ToString());
                }
                if (shopId <= 0)
                {
                    MessageBox.Show("请先选择需要修改运费模板的店铺");
                    return;
                }

                // A trial shop may still change a single good. For example, with two checked goods
                // the handler shows the trial message, opens the purchase page and stops.
                if (ShopUtil.IsTest(shopId) && sGoods.Count > 1)
                {
                    MessageBox.Show("当前选择的店铺为试用店铺，试用店铺仅可使用单条操作。请订购后在进行批量操作");
                    CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser(CommonInfo.GoodBuyUrl);
                    return;
                }

                // The template dialog is built for the combo's shop. Its TemplateId, read after
                // OK, is applied to every selected good.
                TemplateSetView templateSetView = new TemplateSetView(shopId);
                if (templateSetView.ShowDialog() == DialogResult.OK)
                {
                    UseLog(sGoods[0].ShopId, "批量修改运费模板");
                    await CurAppUtil.BatchUpdateTemplate(sGoods, templateSetView.TemplateId);
                }
            }
            catch (Exception ex)
            {
                this.ShowErrorMsg(ex.Message);
            }
        }

        /// <summary>
        /// All handlers send caught exception messages here, and each message is shown as a plain
        /// message box.
        /// </summary>
        private void ShowErrorMsg(string msg)
        {
            MessageBox.Show(msg);
        }
    }
}
