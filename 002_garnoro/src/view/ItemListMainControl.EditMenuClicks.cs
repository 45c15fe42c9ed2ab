/*
 * Handles the item list control's edit-menu, toolbar and paging events. Most batch-edit handlers
 * follow one path: take the checked rows from GetSelectedItems, stop with a message if there are
 * none, open a modal form seeded with that list, then call RefreshDataGridView on the same list
 * once the form closes. Delete, paging, page-size and import handlers instead reload through
 * Search(page, pageSize), sharing the pageSize field and dgvItem.PageNum. The multi-shop upload
 * and copy handlers require every selected item to come from one shop and drop that shop from the
 * targets before calling ExcuteUpload or CopyItems. The image handlers upload a chosen file, then
 * hand the returned URL to ItemService.UpdateImg.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using garnoro.entity;
using garnoro.service;

using System.Collections;
using System.Net.Http;
using CatchUtil;
using PDDSDK.Response;

namespace garnoro.view
{
    public partial class ItemListMainControl : UserControl
    {
        //EventHandler 删除商品
        private void deteleItemClick(object sender, EventArgs e)
        {
            // GetSelectedItems is the only source of items here; the null-or-empty check below
            // guards every later use of the list.
            IList<Item> getItemList = GetSelectedItems();
            if (getItemList == null || getItemList.Count == 0)
            {
                MessageBox.Show("请先勾选需要删除的商品");
                return;
            }

            // Deletion runs only when the user answers OK; on Cancel nothing is deleted, but
            // control still reaches the Search call at the end, so page 1 is reloaded anyway.
            if (MessageBox.Show("是否确定要删除商品信息（本地信息，不影响线上商品状态）", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // Excute runs DeleteItems on the selected list behind a titled progress bar; its
                // return value is turned into a string, and any non-empty result is treated as an
                // error message.
                string errortip = CommonUtil.DataConvert.ToString(CommonUtil.ExcuteUseProgessBar.Excute("删除商品信息", false, DeleteItems, getItemList));

                if (!string.IsNullOrEmpty(errortip))
                {
                    MessageBox.Show(errortip);
                    // Returning on error skips the reload below, so the grid keeps showing the
                    // rows as they were.
                    return;
                }
            }

            // Reloads from page 1 with the current pageSize, after a successful delete or after a
            // cancelled confirmation.
            Search(1, pageSize);
        }

        //EventHandler 复制下所有商品链接
        private void copyAllItemUrlClick(object sender, EventArgs e)
        {
            IList<Item> getItemList = GetSelectedItems();
            if (getItemList == null || getItemList.Count == 0)
            {
                MessageBox.Show("请先勾选需要复制的商品");
                return;
            }
            // Each URL is followed by CRLF, so two items give "urlA\r\nurlB\r\n", including the
            // trailing break.
            string txt = "";
            foreach (Item item in getItemList)
            {
                txt += item.CatchUrl + "\r\n";
            }
            Clipboard.SetText(txt);
            MessageBox.Show("已经复制所选商品源链接，直接粘贴即可");
        }


        //EventHandler 高级补充类目信息
        private void supplyItemCatClick(object sender, EventArgs e)
        {
            IList<Item> getItemList = GetSelectedItems();
            if (getItemList == null || getItemList.Count == 0)
            {
                MessageBox.Show("请先勾选需要修改的商品");
                return;
            }

            // This dialog must return Yes, not OK, to go on; any other result leaves the items
            // untouched.
            SetPropertyTipView setPropertyTipView = new SetPropertyTipView();
            if (setPropertyTipView.ShowDialog() != DialogResult.Yes)
            {
                return;
            }

            // BatchSetProperty works on the selected list itself, and RefreshDataGridView then
            // redraws those same rows.
            SetPropertyTipService.BatchSetProperty(getItemList);
            RefreshDataGridView(getItemList);
            MessageBox.Show("补全完成");
        }

        //EventHandler 上一页点击事件
        private void lastPageClick(object sender, EventArgs e)
        {
            // No bounds check is done here: on page 1 the requested page is 0, so any range limit
            // on the page number has to be applied in Search.
            Search(dgvItem.PageNum - 1, pageSize);
        }

        //EventHandler 下一页点击事件
        private void nextPageClick(object sender, EventArgs e)
        {
            // The upper bound is likewise not checked here; PageNum + 1 goes straight to Search.
            Search(dgvItem.PageNum + 1, pageSize);
        }

        //EventHandler 批量修改商品类型
        private void updateItemTypeClick(object sender, EventArgs e)
        {
            IList<Item> getItemList = GetSelectedItems();
            if (getItemList == null || getItemList.Count == 0)
            {
                MessageBox.Show("请先勾选需要修改的商品");
                return;
            }
            // ShowDialog blocks until the form closes, so the grid refresh always runs afterwards,
            // whatever result the form returns.
            BatchUpdateGoodsTypeView updateForm = new BatchUpdateGoodsTypeView();
            updateForm.IntitalView(getItemList);
            updateForm.ShowDialog();
            RefreshDataGridView(getItemList);
        }

        //EventHandler 批量修改商品预售信息
        private void updatePresaleInfoClick(object sender, EventArgs e)
        {
            IList<Item> getItemList = GetSelectedItems();
            if (getItemList == null || getItemList.Count == 0)
            {
                MessageBox.Show("请先勾选需要修改的商品");
                return;
            }
            // Same modal batch-edit pattern: seed the form with the selection, wait for it to
            // close, then redraw the selected rows.
            BatchUpdatePresaleInfoView updateForm = new BatchUpdatePresaleInfoView();
            updateForm.IntitalView(getItemList);
            updateForm.ShowDialog();
            RefreshDataGridView(getItemList);
        }

        //EventHandler 上传商品
        private void uploadItemClick(object sender, EventArgs e)
        {
            // Stores the upload mode under ItemUpload/UploadType before uploading; the multi-shop
            // handler writes "ToMore" to the same key, so the stored value follows the last upload
            // mode started.
            ConfigUtil.SaveUserConfig("ItemUpload", "UploadType", "NotToMore");
            // Compared with the multi-shop call below, the arguments here fix the nostock flag to
            // true, mark the upload as not multi-shop, pass no shop-to-template map, and set
            // presale to false.
            ExcuteUpload(true, false, null, false);
        }

        private void tsAddGoodGoods_Click(object sender, EventArgs e)
        {
        }

        private void btnGoodGoods_Click(object sender, EventArgs e)
        {
        }

        //EventHandler 批量修改商品运费模板
        private void updateGoodsFreightTemplateClick(object sender, EventArgs e)
        {
            IList<Item> getItemList = GetSelectedItems();
            if (getItemList == null || getItemList.Count == 0)
            {
                MessageBox.Show("请先勾选需要修改的商品");
                return;
            }
            // The freight-template form gets the whole selection; the rows are redrawn after it
            // closes.
            BatchUpdateTemplateView updateForm = new BatchUpdateTemplateView();
            updateForm.IntitalView(getItemList);
            updateForm.ShowDialog();
            RefreshDataGridView(getItemList);
        }



        //EventHandler 批量修改商品详情
        private void updateItemDescClick(object sender, EventArgs e)
        {
            IList<Item> getItemList = GetSelectedItems();
            if (getItemList == null || getItemList.Count == 0)
            {
                MessageBox.Show("请先勾选需要修改的商品");
                return;
            }
            // The property editor is not given items directly; it gets the category-grouped
            // dictionary built below.
            BatchUpdateItemDescView updateForm = new BatchUpdateItemDescView(false);
            updateForm.IntitalView(getItemList);
            updateForm.ShowDialog();

            RefreshDataGridView(getItemList);
        }

        //EventHandler 批量修改商品属性
        private void updateItemPropClick(object sender, EventArgs e)
        {
            IList<Item> getItemList = GetSelectedItems();

            if (getItemList == null || getItemList.Count == 0)
            {
                MessageBox.Show("请先勾选需要修改的商品");
                return;
            }
            //判断属性是否为空
            Dictionary<int, BatchEditPropertyEntity> dicBatchEditProperty = new Dictionary<int, BatchEditPropertyEntity>();

            // Groups the selection by category id, with one BatchEditPropertyEntity per category
            // holding distinct item ids and shop ids. For example, items (id 1, cat 50, shop 3),
            // (id 2, cat 50, shop 4) and (id 3, cat 60, shop 3) give 50 -> items [1,2], shops
            // [3,4] and 60 -> items [3], shops [3].
            foreach (Item item in getItemList)
            {
                int catId = CommonUtil.DataConvert.ToInt(item.CatId);
                BatchEditPropertyEntity entity = null;
                //判断是否已经存在类目
                if (dicBatchEditProperty.ContainsKey(catId))
                {
                    entity = dicBatchEditProperty[catId];
                }
                else
                {
                    // An entity is created only for the first item of each category, so its CatID
                    // and CatName come from that item alone.
                    entity = new BatchEditPropertyEntity();

                    entity.ItemIdList = new List<int>();
                    entity.ShopIdList = new List<int>();

                    entity.CatID = CommonUtil.DataConvert.ToInt(item.CatId);
                    string CatName = string.Empty;
                    // The path joins three levels with ">>", giving "A>>B>>C", and adds the fourth
                    // level only when FouthCname is non-empty, giving "A>>B>>C>>D".
                    if (!string.IsNullOrEmpty(item.FouthCname))
                    {
                        CatName = item.FirstCname + ">>" + item.SecondCname + ">>" + item.ThirdCname + ">>" + item.FouthCname;
                    }
                    else
                    {
                        CatName = item.FirstCname + ">>" + item.SecondCname + ">>" + item.ThirdCname;
                    }

                    entity.CatName = CatName;
                    dicBatchEditProperty.Add(catId, entity);
                }


                // Contains checks keep both id lists free of duplicates when the same item or shop
                // appears again within a category.
                if (!entity.ItemIdList.Contains(item.Id))
                {
                    entity.ItemIdList.Add(item.Id);
                }

                if (!entity.ShopIdList.Contains(item.Shopid))
                {
                    entity.ShopIdList.Add(item.Shopid);
                }

            }

            BatchUpdatePropertyView updateForm = new BatchUpdatePropertyView();
            // The form receives the dictionary, but the refresh below uses the original item list,
            // so every selected row is redrawn.
            updateForm.IntitalView(dicBatchEditProperty);
            updateForm.ShowDialog();

            RefreshDataGridView(getItemList);
        }

        //批量上传多个店铺
        private void uploadItemToMoreShopClick(object sender, EventArgs e)
        {
            IList<int> shopIdList = new List<int>();
            IList<Item> getItemList = GetSelectedItems();
            if (getItemList == null || getItemList.Count == 0)
            {
                MessageBox.Show("请先勾选需要上传的商品");
                return;
            }

            // Collects distinct shop ids and stops as soon as a second one appears, because the
            // check only needs to know whether there is more than one.
            foreach(Item item in getItemList)
            {
                if (!shopIdList.Contains(item.Shopid))
                    shopIdList.Add(item.Shopid);


                if (shopIdList.Count > 1)
                {
                    break;
                }
            }

            // All selected items must share one shop; from here on, getItemList[0].Shopid stands
            // for that source shop.
            if(shopIdList.Count > 1)
            {
                MessageBox.Show("使用多店铺上传功能时请勿选择多个店铺商品!");
                return;
            }


            // The mode is saved as "ToMore" before the dialog opens, so it stays stored even if
            // the user cancels.
            ConfigUtil.SaveUserConfig("ItemUpload", "UploadType", "ToMore");

            UploadMoreShopView uploadMoreShopView = new UploadMoreShopView();
            //先获取所有店铺
            IList<Shop> shopList = ShopService.GetShopBySysid((int)SysidEnum.拼多多);
            //排除当前店铺
            IList<Shop> copyshopList = new List<Shop>();
            // Matching shops are collected first and removed in a second loop, because removing
            // from a list while a foreach enumerates it throws InvalidOperationException.
            foreach (Shop shop in shopList)
            {
                if (shop.Id == getItemList[0].Shopid)
                {
                    copyshopList.Add(shop);
                }
            }
            foreach (Shop shop in copyshopList)
            {
                shopList.Remove(shop);
            }
            
            // The dialog lists every shop of that sysid except the source shop, together with the
            // shop groups.
            uploadMoreShopView.Initshop(shopList, ShopService.GetShopGroupList());

            Dictionary<int, string> DicShopIdAndTemplateId = null;
            if (uploadMoreShopView.ShowDialog() == DialogResult.OK)
            {
                // The returned map is keyed by target shop id, with a template id string as the
                // value.
                DicShopIdAndTemplateId = uploadMoreShopView.DicShopIdAndTemplateId;
                //排除已选择店铺
                if (DicShopIdAndTemplateId.ContainsKey(getItemList[0].Shopid))
                {
                    // The source shop is removed from the returned map as well, so it is never an
                    // upload target even if the dialog includes it.
                    DicShopIdAndTemplateId.Remove(getItemList[0].Shopid);
                }

                //是否暂时下架
                bool isNostock = uploadMoreShopView.IsEdit;

                //是否预售
                bool isPresale = uploadMoreShopView.IsOffsale;

                //执行上传
                ExcuteUpload(isNostock, true, DicShopIdAndTemplateId, isPresale);
                // The dialog's IsEdit value is passed as the nostock flag and IsOffsale as the
                // presale flag, and this call marks the upload as multi-shop.
                return;
            }
        }

        //高清视频教程点击事件
        private void videoHelpLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the help page in the default browser; nothing in the control changes.
            CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser("http://www.vendor-help.example/help/detail?id=7");
        }

        private void btn_rule_help_video_Click(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the rule help video in the default browser.
            CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser("https://www.bilibili.com/video/BV1Gg411G7go");
        }

        //导出商品主图点击
        private void exportItemUrlClick(object sender, EventArgs e)
        {
            IList<Item> getItemList = GetSelectedItems();
            if (getItemList == null || getItemList.Count == 0)
            {
                MessageBox.Show("请先勾选需要导出的商品");
                return;
            }
            // The list is handed over through the ItemList property before ShowDialog, so the
            // export form has it when it opens.
            ExportView exportView = new ExportView();
            exportView.ItemList = getItemList;
            exportView.ShowDialog();
        }

        //导出商品图片
        private void exportItemPicClick(object sender, EventArgs e)
        {
            IList<Item> getItemList = GetSelectedItems();
            if (getItemList == null || getItemList.Count == 0)
            {
                MessageBox.Show("请先勾选需要导出的商品");
                return;
            }
            // showView receives the selection and takes care of displaying the picture export
            // itself.
            ExportPIcView exportPIcView = new ExportPIcView();
            exportPIcView.showView(getItemList);
        }

        private void btn_batch_catch_Click(object sender, EventArgs e)
        {
        }

        //EventHandler 删除商品
        private void delteItemClick(object sender, EventArgs e)
        {
            // Follows the same flow as deteleItemClick: confirm, delete through the progress bar,
            // show any error text, otherwise reload page 1.
            IList<Item> getItemList = GetSelectedItems();
            if (getItemList == null || getItemList.Count == 0)
            {
                MessageBox.Show("请先勾选需要删除的商品");
                return;
            }

            if (MessageBox.Show("是否确定要删除商品信息（本地信息，不影响线上商品状态）", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                string errortip = CommonUtil.DataConvert.ToString(CommonUtil.ExcuteUseProgessBar.Excute("删除商品信息", false, DeleteItems, getItemList));

                if (!string.IsNullOrEmpty(errortip))
                {
                    MessageBox.Show(errortip);
                    return;
                }
            }

            Search(1, pageSize);
        }

        //EventHandler 高级选品
        private void btn_advance_item_Click(object sender, EventArgs e)
        {
            //检查店铺是否是高级版本
            IList<Shop> shopList = ShopService.GetShopBySysid((int)SysidEnum.拼多多);
            // The feature unlocks if any one shop of this sysid passes ShopUtil.isHighVer; the
            // loop stops at the first match, and with no shops the flag stays false.
            bool isHigVer = false;
            foreach (Shop shop in shopList)
            {
                if (ShopUtil.isHighVer(shop))
                {
                    isHigVer = true;
                    break;
                }
            }

            if (isHigVer)
            {
                CatchAllView catchMoreView = new CatchAllView();
                if (catchMoreView.ShowDialog() == DialogResult.OK)
                {
                    // The URLs returned by the dialog replace the whole contents of txbUrl rather
                    // than being appended.
                    txbUrl.Text = catchMoreView.Urls;
                }
            }
            else
            {
                MessageBox.Show("当前功能为高级版以上功能，请店铺订购高级版以上并配置店铺后。方可使用当前功能");
            }
        }

        //EventHandler按规则获取商品
        private void btn_item_rule_Click(object sender, EventArgs e)
        {
            UrlSearchView urlSearchView = new UrlSearchView();
            if (urlSearchView.ShowDialog() == DialogResult.OK)
            {
                // As with the advanced selection dialog, the returned URLs overwrite txbUrl.
                txbUrl.Text = urlSearchView.Urls;
            }
        }

        //EventHandler 商品规则输入框Ctrl + A 全选
        private void textItemRuleKeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+A is handled by hand, and sender is cast straight to TextBox, so this handler
            // must only be attached to TextBox controls or the cast throws InvalidCastException.
            if ((e.Control) && (e.KeyCode == Keys.A))
            {
                ((TextBox)sender).SelectAll();
            }
        }



        //EventHandler 每页加载条数改变
        private void setPageSizeClick(object sender, EventArgs e)
        {
            PageSizeSetView sizeView = new PageSizeSetView();
            if (sizeView.ShowDialog() == DialogResult.OK)
            {
                // The new size is saved as a string under Setting/PageSize, assigned to the field,
                // and the list reloads from page 1, because the old page number counted pages of
                // the old size.
                ConfigUtil.SaveUserConfig("Setting", "PageSize", CommonUtil.DataConvert.ToString(sizeView.PageSize));
                this.pageSize = sizeView.PageSize;
                Search(1, pageSize);
            }

        }

        //EventHandler 绘制SystemTools
        private void toolStrip2Paint(object sender, PaintEventArgs e)
        {
            // With the System renderer, drawing is clipped 2 pixels short of toolStrip1's height.
            if ((sender as ToolStrip).RenderMode == ToolStripRenderMode.System)
            {
                // The clip rectangle is sized from toolStrip1, not from the sender, and is applied
                // only in System render mode; other render modes draw without clipping. The "as"
                // cast gives null for a non-ToolStrip sender, so this handler must stay on a
                // ToolStrip.
                Rectangle rect = new Rectangle(0,
                    0,
                    toolStrip1.Width,
                    toolStrip1.Height - 2);
                e.Graphics.SetClip(rect);
            }
        }

        //EventHandler 切换店铺
        private void cb_SelectShop_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Assumes a shop is selected: with no selection, SelectedValue is null and ToString
            // throws.
            int shopId = CommonUtil.DataConvert.ToInt(cmbShop.SelectedValue.ToString());
            Shop shop = ShopService.GetShopById(shopId);
            bool isHighVer = ShopUtil.isHighVer(shop);
        }

        //EventHandler 批量修改商品规格
        private void updateItemSpecClick(object sender, EventArgs e)
        {
            IList<Item> getItemList = GetSelectedItems();
            if (getItemList == null || getItemList.Count == 0)
            {
                MessageBox.Show("请先勾选需要修改的商品");
                return;
            }
            BatchUpdateItemSpecView updateForm = new BatchUpdateItemSpecView();
            updateForm.IntitalView(getItemList);
            updateForm.ShowDialog();
            RefreshDataGridView(getItemList);
        }

        //修改主图
        private void 修改开头主图ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        //修改主图
        private void update_first_imgClick(object sender, EventArgs e)
        {
            IList<Item> getItemList = GetSelectedItems();
            if (getItemList == null || getItemList.Count == 0)
            {
                MessageBox.Show("请先勾选需要修改的商品");
                return;
            }

            // The first filter entry combines every listed image extension, followed by separate
            // jpg, gif and png choices.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "所有图片类型|*.bmp;*.ico;*.gif;*.jpeg;*.jpg;*.png;*.tif;*.tiff" +
                "|jpg(*.jpg)|*.jpg|gif(*.gif)|*.gif|png(*.png)|*.png";

            // Both an OK result and an existing file are needed; otherwise the handler ends with
            // no message.
            if (openFileDialog.ShowDialog() == DialogResult.OK && File.Exists(openFileDialog.FileName))
            {
                // The file is sent as a base64 data URI, and the first selected item's Shopid
                // chooses the shop used for the upload call, even when the selection spans several
                // shops.
                pddGoodsPictureUploadResponse pddGoodsPictureUploadResponse =
                    APIUtil.pddGoodsPictureUpload(new PDDSDK.Request.pddGoodsPictureUploadRequest()
                    {
                        image = "data:image/jpeg;base64," + ImageUtil.ImgToBase64String(openFileDialog.FileName),
                    }, getItemList[0].Shopid);

                // Continues only when the response, its UploadResult and a non-empty url are all
                // present; otherwise nothing is changed and no message appears.
                if (pddGoodsPictureUploadResponse != null && pddGoodsPictureUploadResponse.UploadResult != null && !string.IsNullOrEmpty(pddGoodsPictureUploadResponse.UploadResult.url))
                {
                    // UpdateImg gets the selected list, the slot key "firstLunbo" and the uploaded
                    // URL, and runs behind a progress bar; the four image handlers differ only in
                    // this key.
                    CommonUtil.ExcuteUseProgessBar.Excute("修改商品信息", false, ItemService.UpdateImg,
                        getItemList, "firstLunbo", pddGoodsPictureUploadResponse.UploadResult.url);
                }
            }
        }

        //修改主图
        private void update_end_imgClick(object sender, EventArgs e)
        {
            IList<Item> getItemList = GetSelectedItems();
            if (getItemList == null || getItemList.Count == 0)
            {
                MessageBox.Show("请先勾选需要修改的商品");
                return;
            }

            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "所有图片类型|*.bmp;*.ico;*.gif;*.jpeg;*.jpg;*.png;*.tif;*.tiff" +
                "|jpg(*.jpg)|*.jpg|gif(*.gif)|*.gif|png(*.png)|*.png";

            if (openFileDialog.ShowDialog() == DialogResult.OK && File.Exists(openFileDialog.FileName))
            {
                pddGoodsPictureUploadResponse pddGoodsPictureUploadResponse =
                    APIUtil.pddGoodsPictureUpload(new PDDSDK.Request.pddGoodsPictureUploadRequest()
                    {
                        image = "data:image/jpeg;base64," + ImageUtil.ImgToBase64String(openFileDialog.FileName),
                    }, getItemList[0].Shopid);

                if (pddGoodsPictureUploadResponse != null && pddGoodsPictureUploadResponse.UploadResult != null && !string.IsNullOrEmpty(pddGoodsPictureUploadResponse.UploadResult.url))
                {
                    // Same flow as the first-image handler, with the slot key "endLunbo".
                    CommonUtil.ExcuteUseProgessBar.Excute("修改商品信息", false, ItemService.UpdateImg,
                        getItemList, "endLunbo", pddGoodsPictureUploadResponse.UploadResult.url);
                }
            }
        }

        //修改详情图
        private void update_first_desc_imgClick(object sender, EventArgs e)
        {
            IList<Item> getItemList = GetSelectedItems();
            if (getItemList == null || getItemList.Count == 0)
            {
                MessageBox.Show("请先勾选需要修改的商品");
                return;
            }

            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "所有图片类型|*.bmp;*.ico;*.gif;*.jpeg;*.jpg;*.png;*.tif;*.tiff" +
                "|jpg(*.jpg)|*.jpg|gif(*.gif)|*.gif|png(*.png)|*.png";

            if (openFileDialog.ShowDialog() == DialogResult.OK && File.Exists(openFileDialog.FileName))
            {
                pddGoodsPictureUploadResponse pddGoodsPictureUploadResponse =
                    APIUtil.pddGoodsPictureUpload(new PDDSDK.Request.pddGoodsPictureUploadRequest()
                    {
                        image = "data:image/jpeg;base64," + ImageUtil.ImgToBase64String(openFileDialog.FileName),
                    }, getItemList[0].Shopid);

                if (pddGoodsPictureUploadResponse != null && pddGoodsPictureUploadResponse.UploadResult != null && !string.IsNullOrEmpty(pddGoodsPictureUploadResponse.UploadResult.url))
                {
                    // Same upload flow, with the slot key "firstXiangqing" for the detail images.
                    CommonUtil.ExcuteUseProgessBar.Excute("修改商品信息", false, ItemService.UpdateImg,
                        getItemList, "firstXiangqing", pddGoodsPictureUploadResponse.UploadResult.url);
                }
            }
        }

        //修改详情图
        private void update_end_desc_imgClick(object sender, EventArgs e)
        {
            IList<Item> getItemList = GetSelectedItems();
            if (getItemList == null || getItemList.Count == 0)
            {
                MessageBox.Show("请先勾选需要修改的商品");
                return;
            }

            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "所有图片类型|*.bmp;*.ico;*.gif;*.jpeg;*.jpg;*.png;*.tif;*.tiff" +
                "|jpg(*.jpg)|*.jpg|gif(*.gif)|*.gif|png(*.png)|*.png";

            if (openFileDialog.ShowDialog() == DialogResult.OK && File.Exists(openFileDialog.FileName))
            {
                pddGoodsPictureUploadResponse pddGoodsPictureUploadResponse =
                    APIUtil.pddGoodsPictureUpload(new PDDSDK.Request.pddGoodsPictureUploadRequest()
                    {
                        image = "data:image/jpeg;base64," + ImageUtil.ImgToBase64String(openFileDialog.FileName),
                    }, getItemList[0].Shopid);

                if (pddGoodsPictureUploadResponse != null && pddGoodsPictureUploadResponse.UploadResult != null && !string.IsNullOrEmpty(pddGoodsPictureUploadResponse.UploadResult.url))
                {
                    // Same upload flow, with the slot key "endXiangqing".
                    CommonUtil.ExcuteUseProgessBar.Excute("修改商品信息", false, ItemService.UpdateImg,
                        getItemList, "endXiangqing", pddGoodsPictureUploadResponse.UploadResult.url);
                }
            }
        }

        //修改拼单相关
        private void updateItemPdClick(object sender, EventArgs e)
        {
            IList<Item> getItemList = GetSelectedItems();
            if (getItemList == null || getItemList.Count == 0)
            {
                MessageBox.Show("请先勾选需要修改的商品");
                return;
            }
            // Same modal batch-edit pattern, here for the group-buy settings form.
            BatchUpdateGoodsTwoPieceDiscountView updateForm = new BatchUpdateGoodsTwoPieceDiscountView();
            updateForm.IntitalView(getItemList);
            updateForm.ShowDialog();
            RefreshDataGridView(getItemList);
        }

        //EventHandler 批量上传到其他店铺
        private void updateItemToOtherShopClick(object sender, EventArgs e)
        {
            IList<int> shopIdList = new List<int>();
            IList<Item> getItemList = GetSelectedItems();
            if (getItemList == null || getItemList.Count == 0)
            {
                MessageBox.Show("请先勾选需要复制的商品");
                return;
            }

            // Applies the same single-source-shop rule as the multi-shop upload, with its own
            // error message.
            foreach (Item item in getItemList)
            {
                if (!shopIdList.Contains(item.Shopid))
                    shopIdList.Add(item.Shopid);


                if (shopIdList.Count > 1)
                {
                    break;
                }
            }

            if (shopIdList.Count > 1)
            {
                MessageBox.Show("使用复制到其他店铺功能时请勿选择多个店铺商品!");
                return;
            }


            // Unlike the upload dialog, this copy dialog is given only the shop list, with no shop
            // groups.
            CopyToMoreShopView copyToMoreShopView = new CopyToMoreShopView();
            //先获取所有店铺
            IList<Shop> shopList = ShopService.GetShopBySysid((int)SysidEnum.拼多多);
            //排除当前店铺
            IList<Shop> copyshopList = new List<Shop>();
            foreach(Shop shop in shopList)
            {
                if(shop.Id == getItemList[0].Shopid)
                {
                    copyshopList.Add(shop);
                }
            }
            foreach(Shop shop in copyshopList)
            {
                shopList.Remove(shop);
            }

            // The shop list has already had the source shop removed in two passes, as in the
            // upload handler.
            copyToMoreShopView.Initshop(shopList);

            Dictionary<int, string> DicShopIdAndTemplateId = null;
            if (copyToMoreShopView.ShowDialog() == DialogResult.OK)
            {
                DicShopIdAndTemplateId = copyToMoreShopView.DicShopIdAndTemplateId;
                //排除已选择店铺
                if (DicShopIdAndTemplateId.ContainsKey(getItemList[0].Shopid))
                {
                    // The source shop is dropped from the returned map so items are never copied
                    // onto their own shop.
                    DicShopIdAndTemplateId.Remove(getItemList[0].Shopid);
                }

                // CopyItems receives only the target map; unlike the upload path, no upload mode
                // is written to the config here.
                CopyItems(DicShopIdAndTemplateId);
            }
        }

        //EventHandler 批量修改商品价格
        private void updateItemPriceClick(object sender, EventArgs e)
        {
            IList<Item> getItemList = GetSelectedItems();
            if (getItemList == null || getItemList.Count == 0)
            {
                MessageBox.Show("请先勾选需要修改的商品");
                return;
            }

            // Same modal batch-edit pattern for prices; the rows are redrawn after the form
            // closes.
            BatchUpdateItemPriceView updateForm = new BatchUpdateItemPriceView();
            updateForm.IntitalView(getItemList);
            updateForm.ShowDialog();
            RefreshDataGridView(getItemList);
        }

        private void goodsImportOfCompetingProductsToPDDClick(object sender, EventArgs e)
        {
            // The view gets the shops with sysid 9 as its first list and the SysidEnum.拼多多 shops
            // as its second, then the item list reloads from page 1 after it closes.
            IList<Shop> pddShopList = ShopService.GetShopBySysid((int)SysidEnum.拼多多);
            IList<Shop> ksShopList = ShopService.GetShopBySysid(9);
            KSToPddView ksToPddView = new KSToPddView();
            ksToPddView.InitView(ksShopList, pddShopList);
            ksToPddView.ShowDialog();
            Search(1, pageSize);
        }


        //EventHandler 同行商品导入
        private void tsmi_hysstoPdd_Click(object sender, EventArgs e)
        {
            CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser("http://cdn.vendor-cdn.example/web/html/hyss.html");
        }
        //EventHandler 保活功能
        private void crossPlatformShopCopyClick(object sender, EventArgs e)
        {
            // SysName chooses one of three import views, each given a different first shop list
            // (sysid 9, 10 or 998) and the same SysidEnum.拼多多 list; any other SysName, or a non-OK
            // result, does nothing and skips the reload.
            SelectSysView sysView = new SelectSysView();
            if (sysView.ShowDialog() == DialogResult.OK)
            {
                if (sysView.SysName == "KS")
                {
                    IList<Shop> pddShopList = ShopService.GetShopBySysid((int)SysidEnum.拼多多);
                    IList<Shop> ksShopList = ShopService.GetShopBySysid(9);
                    KSToPddView ksToPddView = new KSToPddView();
                    ksToPddView.InitView(ksShopList, pddShopList);
                    ksToPddView.ShowDialog();
                    Search(1, pageSize);
                }
                else if (sysView.SysName == "DY")
                {
                    IList<Shop> pddShopList = ShopService.GetShopBySysid((int)SysidEnum.拼多多);
                    IList<Shop> dyShopList = ShopService.GetShopBySysid(10);
                    DYToPddView ksToPddView = new DYToPddView();
                    ksToPddView.InitView(dyShopList, pddShopList);
                    ksToPddView.ShowDialog();
                    Search(1, pageSize);
                }
                else if (sysView.SysName == "XHS")
                {
                    IList<Shop> pddShopList = ShopService.GetShopBySysid((int)SysidEnum.拼多多);
                    IList<Shop> dyShopList = ShopService.GetShopBySysid(998);
                    XHSToPddView ksToPddView = new XHSToPddView();
                    ksToPddView.InitView(dyShopList, pddShopList);
                    ksToPddView.ShowDialog();
                    Search(1, pageSize);
                }
            }
        }

        //快手绑定淘宝上架
        private void 快手绑定淘宝上架toolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        //抖音绑定淘宝上架
        private void 抖音绑定淘宝上架toolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        //批量修改SKU商家编码
        private void 编辑菜单_批量修改SKU商家编码(object sender, EventArgs e)
        {
            // This form opens without checking the selection and is not followed by a grid
            // refresh.
            BatchUpdateSkuCode batchUpdateSkuCode = new BatchUpdateSkuCode();

            batchUpdateSkuCode.ShowDialog();
        }
    }
}
