/*
 * Handles the menu, toolbar and control events of the item list control. Most handlers take the
 * checked rows from GetSelectedItems and stop with a message when none are checked. They then open
 * a modal dialog or run a service call through ExcuteUseProgessBar.Excute, and afterwards reload
 * either the edited rows via RefreshDataGridView or page 1 via LoadPage, using the page size kept
 * in KVi3WlOcoT. The upload and copy handlers require every checked item to come from one shop and
 * offer only the other shops of the platform as targets. The image handlers upload one chosen file
 * under the first checked item's shop and apply the returned url to all checked items. Search and
 * QueryItems work as a pair: Search reads the filter controls and runs QueryItems under the
 * progress bar; QueryItems fills the pager's totals before Search binds the rows and has the pager
 * display them.
 */
using CommonUtil;
using garnoro.common;
using garnoro.dao;
using garnoro.entity;
using garnoro.service;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using PDDSDK.Request;
using CommonControl;

namespace garnoro.view
{
    public partial class ItemListMainFenxiaoControl : UserControl
    {
        /// <summary>
        /// 批量修改属性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BatchEditPropertyClick(object sender, EventArgs e)
        {
            // 首先获取用于查询和修改类目的商品（因为不能做到修改其他类目商品的属性数据）
            IList<Item> itemList = GetSelectedItems();
            // A null or empty selection ends the handler here, so no grouping is done and the
            // dialog is never opened with nothing to edit.
            if (itemList == null || itemList.Count == 0)
            {
                MessageBox.Show("请先勾选需要修改的商品");
                return;
            }
            // 1.通过选中的商品，在控制层进行处理传给视图层修改的数据
            var result = new Dictionary<int, BatchEditPropertyEntity>();
            foreach (var item in itemList)
            {
                // Items whose CatId converts to the same number share one entry, so the dialog
                // shows one group per category.
                int catId = CommonUtil.DataConvert.ToInt(item.CatId);
                BatchEditPropertyEntity model = null;
                if (result.ContainsKey(catId))
                {
                    model = result[catId];
                }
                else
                {
                    model = new BatchEditPropertyEntity();
                    model.ItemIdList = new List<int>();
                    model.ShopIdList = new List<int>();
                    //设置类目id和类目名称
                    model.CatID = CommonUtil.DataConvert.ToInt(item.CatId);
                    // The category path is joined with >>, and the fourth level is added only when
                    // FouthCname is non-empty; a three-level category yields First>>Second>>Third.
                    string catName = string.Empty;
                    if (!string.IsNullOrEmpty(item.FouthCname))
                    {
                        catName = $"{item.FirstCname}>>{item.SecondCname}>>{item.ThirdCname}>>{item.FouthCname}";
                    }
                    else
                    {
                        catName = $"{item.FirstCname}>>{item.SecondCname}>>{item.ThirdCname}";
                    }
                    model.CatName = catName;
                    result.Add(catId, model);
                }
                // The Contains checks keep both lists free of duplicates when several items share
                // a shop or the selection repeats an item.
                if (!model.ItemIdList.Contains(item.Id))
                {
                    model.ItemIdList.Add(item.Id);
                }
                if (!model.ShopIdList.Contains(item.Shopid))
                {
                    model.ShopIdList.Add(item.Shopid);
                }
            }

            // 2.直接拼接好数据传给view 显示出来
            var view = new BatchUpdatePropertyView();
            // ShowDialog blocks until the dialog closes. The checked rows are then reloaded
            // whatever the dialog returned, so any changes saved inside it appear in the grid.
            view.IntitalView(result);
            view.ShowDialog();
            RefreshDataGridView(itemList);
        }



        /// <summary>
        /// Uploads the checked items of a single shop to other shops and templates chosen in a
        /// dialog.
        /// </summary>
        private void UploadToMoreShopClick(object sender, EventArgs e)
        {
            IList<int> shopIdList = new List<int>();

            // 首先检查商品是否都是一个商家的
            IList<Item> itemList = GetSelectedItems();

            if (itemList == null || itemList.Count == 0)
            {
                MessageBox.Show("请先勾选需要上传的商品");

                return;
            }
            // The loop stops once a second distinct shop id is found, since only the count
            // matters. For checked items from shops 3, 3 and 4 it stops at the third item with two
            // ids, and the message below ends the handler.
            foreach (var item in itemList)
            {
                if (!shopIdList.Contains(item.Shopid))
                {
                    shopIdList.Add(item.Shopid);
                }
                if (shopIdList.Count > 1)
                {
                    break;
                }
            }
            if (shopIdList.Count > 1)
            {
                MessageBox.Show("使用多店铺上传功能时请勿选择多个店铺商品!");

                return;
            }

            // The upload mode is written to the user config before the dialog opens.
            ConfigUtil.SaveUserConfig("ItemUpload", "UploadType", "ToMore");

            var uploadView = new UploadMoreShopView();

            // Lists the platform's shops and removes the shop the checked items belong to, so the
            // dialog offers only other shops. Matches are collected first and removed in a second
            // loop so the list is not changed while the first loop walks it.
            IList<Shop> shopList = HgrtDKpong().GetShopBySysid((int)SysidEnum.拼多多);

            IList<Shop> removeShopList = new List<Shop>();

            foreach (Shop item in shopList)
            {
                if (item.Id == itemList[0].Shopid)
                {
                    removeShopList.Add(item);
                }
            }

            foreach (Shop item in removeShopList)
            {
                shopList.Remove(item);
            }



            // Unlike the copy dialog, this one also receives the shop groups from
            // GetShopGroupList.
            uploadView.Initshop(shopList, HgrtDKpong().GetShopGroupList());

            Dictionary<int, string> shopTemplateResult = null;

            // Only an OK result continues. The source shop is dropped from the returned
            // shop-to-template map a second time, then mnjtuctSyq is called with the dialog's
            // IsEdit flag, true, and the map.
            if (uploadView.ShowDialog() == DialogResult.OK)
            {
                shopTemplateResult = uploadView.DicShopIdAndTemplateId;

                if (shopTemplateResult.ContainsKey(itemList[0].Shopid))
                {
                    shopTemplateResult.Remove(itemList[0].Shopid);
                }
                bool isEdit = uploadView.IsEdit;
                mnjtuctSyq(isEdit, true, shopTemplateResult);
            }
        }





        private void HelpLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens a fixed help page in the default browser.
            CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser("http://www.shop-tools.example/help/detail?id=7");
        }

        private void VideoLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens a fixed video page in the default browser.
            CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser("https://www.bilibili.com/video/BV1Gg411G7go");
        }


        private void ExportItemsClick(object sender, EventArgs e)
        {

            // 首先获取需要导出的商品列表
            IList<Item> itemList = GetSelectedItems();
            if (itemList == null || itemList.Count == 0)
            {
                MessageBox.Show("请先勾选需要导出的商品");

                return;
            }

            // ExportView gets the checked items through its ItemList property and is shown
            // modally; the grid is not refreshed afterwards.
            ExportView exportView = new ExportView();
            exportView.ItemList = itemList;
            exportView.ShowDialog();


        }








        private void ExportPicturesClick(object sender, EventArgs e)
        {
            // 首先获取需要导出的商品列表
            IList<Item> itemList = GetSelectedItems();
            if (itemList == null || itemList.Count == 0)
            {
                MessageBox.Show("请先勾选需要导出的商品");

                return;
            }

            // The picture export view receives the items through showView rather than a property.
            ExportPIcView exportView = new ExportPIcView();
            exportView.showView(itemList);
        }



        private void EmptyClick1(object sender, EventArgs e)
        {


        }
        /// <summary>
        /// Deletes the local records of the checked items after confirmation and reloads the first
        /// page.
        /// </summary>
        private void DeleteItemsClick(object sender, EventArgs e)
        {
            // 首先获取需要删除的商品列表
            IList<Item> itemList = GetSelectedItems();
            if (itemList == null || itemList.Count == 0)
            {
                MessageBox.Show("请先勾选需要删除的商品");

                return;
            }

            // Deletion runs only after the user confirms with OK. qtjtkDBDco runs under the
            // progress bar with the item list as its single argument, and its result is converted
            // to a string.
            if (MessageBox.Show("是否确定要删除商品信息（本地信息，不影响线上商品状态）", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                string message = DataConvert.ToString(CommonUtil.ExcuteUseProgessBar.Excute("删除商品信息", false, this.qtjtkDBDco, new object[] { itemList }));

                // A non-empty message is shown and ends the handler without reloading, so the grid
                // keeps its current rows.
                if (!string.IsNullOrEmpty(message))
                {
                    MessageBox.Show(message);

                    return;
                }
            }

            // This is reached after a cancel or after a delete that returned an empty message. It
            // reloads page 1 with the page size kept in KVi3WlOcoT.
            this.LoadPage(1, this.KVi3WlOcoT);
        }

        private void CatchAllClick(object sender, EventArgs e)
        {
            //首先判断店铺是否属于高级版
            IList<Shop> shopList = this.HgrtDKpong().GetShopBySysid((int)SysidEnum.拼多多);

            bool isHigh = false;

            // The bulk catch dialog opens only if at least one of the platform's shops passes
            // ShopUtil.isHighVer. The loop stops at the first such shop; when there are no shops
            // at all, the message is shown instead.
            foreach (Shop shop in shopList)
            {
                if (ShopUtil.isHighVer(shop))
                {
                    isHigh = true;

                    break;
                }
            }

            if (isHigh)
            {
                var view = new CatchAllView();
                if (view.ShowDialog() == DialogResult.OK)
                {
                    // On OK, the dialog's Urls text replaces the contents of lj13bwWbHI.
                    this.lj13bwWbHI.Text = view.Urls;

                }
            }
            else
            {
                MessageBox.Show("当前功能为高级版以上功能，请店铺订购高级版以上并配置店铺后。方可使用当前功能");
            }

        }

        private void UrlSearchClick(object sender, EventArgs e)
        {
            var view = new UrlSearchView();
            if (view.ShowDialog() == DialogResult.OK)
            {
                // As with the bulk catch dialog, the returned Urls replace the contents of
                // lj13bwWbHI only on OK.
                this.lj13bwWbHI.Text = view.Urls;

            }
        }

        private void TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+A selects all the text of the TextBox that raised the event. The cast requires
            // the handler to be attached to TextBox controls only.
            if (e.Control && e.KeyCode == Keys.A)
            {
                ((TextBox)sender).SelectAll();
            }
        }



        private void PageSizeSetClick(object sender, EventArgs e)
        {
            PageSizeSetView view = new PageSizeSetView();

            if (view.ShowDialog() == DialogResult.OK)
            {
                // The chosen page size is saved to the user config and kept in KVi3WlOcoT for
                // later reloads. It is applied at once by reloading page 1.
                ConfigUtil.SaveUserConfig("Setting", "PageSize", CommonUtil.DataConvert.ToString(view.PageSize));
                this.KVi3WlOcoT = view.PageSize;
                this.LoadPage(1, KVi3WlOcoT);
            }
        }





        // 重绘ToolStrip的边框
        private void ToolStripPaint(object sender, PaintEventArgs e)
        {
            // Only in System render mode, the clip is set to the width of b9MyBqpus4 and its
            // height minus 2. Any later drawing in this paint pass therefore skips the bottom two
            // pixel rows; for a 30-pixel-high strip, rows 0 to 27 remain.
            if ((sender as ToolStrip).RenderMode == ToolStripRenderMode.System)
            {
                Rectangle reBound = new Rectangle(0, 0, b9MyBqpus4.Width, b9MyBqpus4.Height - 2);
                e.Graphics.SetClip(reBound);
            }

        }



        private void CheckShopVersionClick(object sender, EventArgs e)
        {
            // The selected value of dDV3Qn7oAq is turned into a shop id, and the shop AZetVwnspO
            // returns for it is passed to ShopUtil.isHighVer.
            int selectedValue = CommonUtil.DataConvert.ToInt(dDV3Qn7oAq.SelectedValue.ToString());

            ShopUtil.isHighVer(AZetVwnspO.GetShopById(selectedValue));
        }

        private void BatchUpdateSpecClick(object sender, EventArgs e)
        {
            // 首先获取用于查询和修改类目的商品（因为不能做到修改其他类目商品的属性数据）
            IList<Item> itemList = GetSelectedItems();
            if (itemList == null || itemList.Count == 0)
            {
                MessageBox.Show("请先勾选需要修改的商品");
                return;
            }

            // 直接多选商品拼接好数据传给view 显示出来
            var view = new BatchUpdateItemSpecView();
            // Unlike the property editor, the spec editor receives the raw item list with no
            // grouping by category. The edited rows are reloaded after the dialog closes.
            view.IntitalView(itemList);
            view.ShowDialog();
            RefreshDataGridView(itemList);

        }

        private void EmptyClick2(object sender, EventArgs e)
        {

        }



        private void AddFirstCarouselImageClick(object sender, EventArgs e)
        {
            IList<Item> itemList = GetSelectedItems();
            if (itemList == null || itemList.Count == 0)
            {
                MessageBox.Show("请先勾选需要修改的商品");
                return;
            }

            var openFileDialog = new OpenFileDialog();
            // The first filter entry covers all listed image extensions; the other entries cover
            // jpg, gif and png separately.
            openFileDialog.Filter = "所有图片类型|*.bmp;*.ico;*.gif;*.jpeg;*.jpg;*.png;*.tif;*.tiff|jpg(*.jpg)|*.jpg|gif(*.gif)|*.gif|png(*.png)|*.png";

            // Continues only when a file was chosen and a file exists at that path.
            if (openFileDialog.ShowDialog() == DialogResult.OK && File.Exists(openFileDialog.FileName))
            {
                // The file is base64-encoded and labelled image/jpeg in the data URI whatever its
                // extension. It is uploaded once under the shop of the first checked item, and
                // that single url is then used for every checked item.
                var uploadGoodsPictureResponse = garnoro.service.APIUtil.pddGoodsPictureUpload(new PDDSDK.Request.pddGoodsPictureUploadRequest
                {
                    image = $"data:image/jpeg;base64,{garnoro.service.ImageUtil.ImgToBase64String(openFileDialog.FileName)}"
                }, itemList[0].Shopid);

                // A null response, a missing UploadResult or an empty url ends the handler with no
                // message and no item changed.
                if (uploadGoodsPictureResponse != null && uploadGoodsPictureResponse.UploadResult != null && !string.IsNullOrEmpty(uploadGoodsPictureResponse.UploadResult.url))
                {
                    // UpdateImg gets the items, the position key firstLunbo and the url. The other
                    // three image handlers differ only in this key: endLunbo, firstXiangqing and
                    // endXiangqing.
                    CommonUtil.ExcuteUseProgessBar.Excute("修改商品信息", false, xvZtJkkpeH().UpdateImg, new object[] { itemList, "firstLunbo", uploadGoodsPictureResponse.UploadResult.url });
                }
            }
        }

        private void AddLastCarouselImageClick(object sender, EventArgs e)
        {
            IList<Item> itemList = GetSelectedItems();
            if (itemList == null || itemList.Count == 0)
            {
                MessageBox.Show("请先勾选需要修改的商品");
                return;
            }

            var openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "所有图片类型|*.bmp;*.ico;*.gif;*.jpeg;*.jpg;*.png;*.tif;*.tiff|jpg(*.jpg)|*.jpg|gif(*.gif)|*.gif|png(*.png)|*.png";

            if (openFileDialog.ShowDialog() == DialogResult.OK && File.Exists(openFileDialog.FileName))
            {
                var uploadGoodsPictureResponse = garnoro.service.APIUtil.pddGoodsPictureUpload(new PDDSDK.Request.pddGoodsPictureUploadRequest
                {
                    image = $"data:image/jpeg;base64,{garnoro.service.ImageUtil.ImgToBase64String(openFileDialog.FileName)}"
                }, itemList[0].Shopid);

                if (uploadGoodsPictureResponse != null && uploadGoodsPictureResponse.UploadResult != null && !string.IsNullOrEmpty(uploadGoodsPictureResponse.UploadResult.url))
                {
                    // Same flow as the first carousel handler, but with the key endLunbo.
                    CommonUtil.ExcuteUseProgessBar.Excute("修改商品信息", false, xvZtJkkpeH().UpdateImg, new object[] { itemList, "endLunbo", uploadGoodsPictureResponse.UploadResult.url });
                }
            }
        }

        private void AddFirstDetailImageClick(object sender, EventArgs e)
        {
            IList<Item> itemList = GetSelectedItems();
            if (itemList == null || itemList.Count == 0)
            {
                MessageBox.Show("请先勾选需要修改的商品");
                return;
            }

            var openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "所有图片类型|*.bmp;*.ico;*.gif;*.jpeg;*.jpg;*.png;*.tif;*.tiff|jpg(*.jpg)|*.jpg|gif(*.gif)|*.gif|png(*.png)|*.png";

            if (openFileDialog.ShowDialog() == DialogResult.OK && File.Exists(openFileDialog.FileName))
            {
                var uploadGoodsPictureResponse = garnoro.service.APIUtil.pddGoodsPictureUpload(new PDDSDK.Request.pddGoodsPictureUploadRequest
                {
                    image = $"data:image/jpeg;base64,{garnoro.service.ImageUtil.ImgToBase64String(openFileDialog.FileName)}"
                }, itemList[0].Shopid);

                if (uploadGoodsPictureResponse != null && uploadGoodsPictureResponse.UploadResult != null && !string.IsNullOrEmpty(uploadGoodsPictureResponse.UploadResult.url))
                {
                    // Same flow, but with the key firstXiangqing.
                    CommonUtil.ExcuteUseProgessBar.Excute("修改商品信息", false, xvZtJkkpeH().UpdateImg, new object[] { itemList, "firstXiangqing", uploadGoodsPictureResponse.UploadResult.url });
                }
            }
        }

        private void AddLastDetailImageClick(object sender, EventArgs e)
        {
            IList<Item> itemList = GetSelectedItems();
            if (itemList == null || itemList.Count == 0)
            {
                MessageBox.Show("请先勾选需要修改的商品");
                return;
            }

            var openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "所有图片类型|*.bmp;*.ico;*.gif;*.jpeg;*.jpg;*.png;*.tif;*.tiff|jpg(*.jpg)|*.jpg|gif(*.gif)|*.gif|png(*.png)|*.png";

            if (openFileDialog.ShowDialog() == DialogResult.OK && File.Exists(openFileDialog.FileName))
            {
                var uploadGoodsPictureResponse = garnoro.service.APIUtil.pddGoodsPictureUpload(new PDDSDK.Request.pddGoodsPictureUploadRequest
                {
                    image = $"data:image/jpeg;base64,{garnoro.service.ImageUtil.ImgToBase64String(openFileDialog.FileName)}"
                }, itemList[0].Shopid);

                if (uploadGoodsPictureResponse != null && uploadGoodsPictureResponse.UploadResult != null && !string.IsNullOrEmpty(uploadGoodsPictureResponse.UploadResult.url))
                {
                    // Same flow, but with the key endXiangqing.
                    CommonUtil.ExcuteUseProgessBar.Excute("修改商品信息", false, xvZtJkkpeH().UpdateImg, new object[] { itemList, "endXiangqing", uploadGoodsPictureResponse.UploadResult.url });
                }
            }
        }

        private void BatchUpdateTwoPieceDiscountClick(object sender, EventArgs e)
        {
            IList<Item> itemList = GetSelectedItems();
            if (itemList == null || itemList.Count == 0)
            {
                MessageBox.Show("请先勾选需要修改的商品");
                return;
            }

            var view = new BatchUpdateGoodsTwoPieceDiscountView();
            // Follows the same pattern as the price and spec editors: the item list goes to the
            // view, the dialog runs modally, and the rows are reloaded afterwards.
            view.IntitalView(itemList);
            view.ShowDialog();
            RefreshDataGridView(itemList);

        }




        /// <summary>
        /// Copies the checked items of a single shop to other shops chosen in a dialog.
        /// </summary>
        private void CopyToMoreShopClick(object sender, EventArgs e)
        {
            IList<int> shopIdList = new List<int>();

            // 首先检查商品是否都是一个商家的
            IList<Item> itemList = GetSelectedItems();

            if (itemList == null || itemList.Count == 0)
            {
                MessageBox.Show("请先勾选需要复制的商品");
                return;
            }
            // The same single-shop check as the upload handler: the loop breaks as soon as two
            // distinct shop ids are seen.
            foreach (var item in itemList)
            {
                if (!shopIdList.Contains(item.Shopid))
                {
                    shopIdList.Add(item.Shopid);
                }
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

            var copyView = new CopyToMoreShopView();

            IList<Shop> shopList = HgrtDKpong().GetShopBySysid((int)SysidEnum.拼多多);

            IList<Shop> removeShopList = new List<Shop>();

            foreach (Shop item in shopList)
            {
                if (item.Id == itemList[0].Shopid)
                {
                    removeShopList.Add(item);
                }
            }

            foreach (Shop item in removeShopList)
            {
                shopList.Remove(item);
            }



            // The copy dialog receives only the filtered shop list, without shop groups.
            copyView.Initshop(shopList);

            Dictionary<int, string> shopTemplateResult = null;

            if (copyView.ShowDialog() == DialogResult.OK)
            {
                shopTemplateResult = copyView.DicShopIdAndTemplateId;

                // The source shop is removed from the returned map again before xn0tE4mRw3
                // receives it, so items are not copied back into their own shop.
                if (shopTemplateResult.ContainsKey(itemList[0].Shopid))
                {
                    shopTemplateResult.Remove(itemList[0].Shopid);
                }

                xn0tE4mRw3(shopTemplateResult);

            }
        }









        /// 该事件用于价格批量编辑
        private void BatchUpdatePriceClick(object sender, EventArgs e)
        {
            IList<Item> itemList = GetSelectedItems();
            if (itemList == null || itemList.Count == 0)
            {
                MessageBox.Show("请先勾选需要修改的商品");
                return;
            }

            var view = new BatchUpdateItemPriceView();
            // The price editor receives all checked items, and the grid rows are reloaded after
            // the dialog closes, whatever its result.
            view.IntitalView(itemList);
            view.ShowDialog();
            RefreshDataGridView(itemList);

        }


        private void KSToPddClick(object sender, EventArgs e)
        {
            // Loads the platform's shops as targets and the shops with system id 9 as sources.
            // After the dialog closes, page 1 is reloaded whatever the result.
            IList<Shop> pddShopList = HgrtDKpong().GetShopBySysid((int)SysidEnum.拼多多);
            IList<Shop> ksShopList = HgrtDKpong().GetShopBySysid(9);

            KSToPddView ksToPddView = new KSToPddView();
            ksToPddView.InitView(ksShopList, pddShopList);

            ksToPddView.ShowDialog();
            // 刷新当前商品界面
            this.LoadPage(1, KVi3WlOcoT);


        }

        private void DYToPddClick(object sender, EventArgs e)
        {
            // Same as the handler above, but the source shops are those with system id 10.
            IList<Shop> pddShopList = HgrtDKpong().GetShopBySysid((int)SysidEnum.拼多多);
            //获取抖音的店铺信息
            IList<Shop> dyShopList = HgrtDKpong().GetShopBySysid(10);

            DYToPddView dyToPddView = new DYToPddView();
            dyToPddView.InitView(dyShopList, pddShopList);

            dyToPddView.ShowDialog();
            // 刷新当前商品界面
            this.LoadPage(1, KVi3WlOcoT);


        }



        private void EmptyClick3(object sender, EventArgs e)
        {

        }


        private void EmptyClick4(object sender, EventArgs e)
        {

        }

        private void BatchUpdateSkuCodeClick(object sender, EventArgs e)
        {
            // The SKU code dialog needs no selection, and nothing is refreshed after it closes.
            var findSkuView = new BatchUpdateSkuCode();
            findSkuView.ShowDialog();
        }

        // 由定时上下架单独改成直接开启选框
        private void ScheduleRadioCheckedChanged(object sender, EventArgs e)
        {
            // Each checkbox enables its paired control: Jg8yDYDdXJ drives AYA3fGgsYj, and
            // Vpwy9BhrcL drives L8byosKQHs. The two pairs are set independently, so both, one or
            // neither control may end up enabled.
            if (Jg8yDYDdXJ.Checked)
            {
                AYA3fGgsYj.Enabled = true;
            }
            else
            {
                AYA3fGgsYj.Enabled = false;
            }


            if (Vpwy9BhrcL.Checked)
            {
                L8byosKQHs.Enabled = true;
            }
            else
            {
                L8byosKQHs.Enabled = false;
            }

        }




        private void ComboDrawItem1(object sender, DrawItemEventArgs e)
        {
            // All nine ComboDrawItem handlers pass their arguments to CommonHelper.CmbDrawItem, so
            // every combo box they serve is drawn the same way.
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void ComboDrawItem2(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void ComboDrawItem3(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void ComboDrawItem4(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void ComboDrawItem5(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void ComboDrawItem6(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void ComboDrawItem7(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);

        }

        private void ComboDrawItem8(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void ComboDrawItem9(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }


        public void RlushShopCmd()
        {
            // GkkboCFdHJ runs before UDNbj7in5O.
            GkkboCFdHJ();

            UDNbj7in5O();
        }

        /// <summary>
        /// 查询分类BU
        /// </summary>
        /// <param name="level">第几级分类</param>
        /// <param name="parentCat">父节点类目</param>
        private void LoadShopCat(string level, string parentCat)
        {
            // When no shop id above zero is selected, the service is not queried. The empty list
            // is still drawn, which clears the panel for that level.
            int shopId = DataConvert.ToInt(dDV3Qn7oAq.SelectedValue);
            IList<Bean> beanList = new List<Bean>();
            if (shopId > 0)
            {
                beanList = xvZtJkkpeH().GetShopCat(parentCat, shopId);
            }
            // A null result from GetShopCat skips the redraw and leaves the panel as it was.
            if (beanList != null)
            {
                // level selects one of four panels. Level 1 resets itemListWidth to 0 and sets no
                // selection; levels 2 to 4 select their first entry. Every matched case passes the
                // panel to qukt1ELu3m, and an unmatched level string does nothing.
                switch (level)
                {
                    case "Cat1":
                        {
                            gfr313f1EN.itemListWidth = 0;
                            gfr313f1EN.DrawPanel(beanList);
                            qukt1ELu3m(gfr313f1EN);
                            break;
                        }
                    case "Cat2":
                        {
                            JB53EEaQQa.DrawPanel(beanList);
                            JB53EEaQQa.SelectedIndex = 0;
                            qukt1ELu3m(JB53EEaQQa);
                            break;
                        }
                    case "Cat3":
                        {
                            Co53wNwYP6.DrawPanel(beanList);
                            Co53wNwYP6.SelectedIndex = 0;
                            qukt1ELu3m(Co53wNwYP6);
                            break;
                        }
                    case "Cat4":
                        {
                            muG34aF0Z9.DrawPanel(beanList);
                            muG34aF0Z9.SelectedIndex = 0;
                            qukt1ELu3m(muG34aF0Z9);
                            break;
                        }
                }
            }
            

        }


        public void Search(int page, int pageSize)
        {
            ///首先获取查询条件
            int shopId = -1;
            // Shop and status default to -1, and the title to empty, when the matching control has
            // no selected value.
            int status = -1;
            string title = string.Empty;
            if (moQ3jJ3Nxe.SelectedValue != null)
            {
                shopId = CommonUtil.DataConvert.ToInt(moQ3jJ3Nxe.SelectedValue.ToString());
            }
            if (cW13D8djid.SelectedValue != null)
            {
                status = CommonUtil.DataConvert.ToInt(cW13D8djid.SelectedValue.ToString());
            }
            // When the box holds exactly the prompt text 请输入商品标题, the title stays empty.
            if (d9d3apBYCT.Text != "请输入商品标题")
            {
                title = d9d3apBYCT.Text;
            }
            // The query runs through the progress-bar helper, and its object result is cast with
            // as, so a result of any other type is bound as null.
            IList<Item> itemList = CommonUtil.ExcuteUseProgessBar.Excute("查询商品信息", false, QueryItems, new object[] { shopId, status, title, page, pageSize }) as IList<Item>;

            BindDataGridView(itemList);

            // DisplayTotalInfo runs after QueryItems has written the pager's totals, so it shows
            // the figures of this query.
            Lp833a5acJ.DisplayTotalInfo();
        }

        private object QueryItems(object[] args)
        {
            int totalCount = 0;
            int pageCount = 0;
            // Arguments are read by position in the order Search packs them: shop id, status,
            // title, page, page size.
            int shopId = CommonUtil.DataConvert.ToInt(args[0]);
            int status = CommonUtil.DataConvert.ToInt(args[1]);
            string title = CommonUtil.DataConvert.ToString(args[2]);
            int page = CommonUtil.DataConvert.ToInt(args[3]);
            int pageSize = CommonUtil.DataConvert.ToInt(args[4]);
            // 首先统计查询数量，自动重置总数量,该方法直接重置总记录数量
            IList<Item> itemList = AmGt6Pdg5A().GetItemsByCondition(shopId, status, title, page, pageSize, out totalCount, out pageCount);

            // The pager is set from the same call that fetched the rows, so its figures match
            // them. Page 2 of size 50 over 120 rows leaves TotalCount 120, PageSize 50 and PageNum
            // 2, with PageCount as the service reports it.
            Lp833a5acJ.TotalCount = totalCount;

            Lp833a5acJ.PageCount = pageCount;

            Lp833a5acJ.PageSize = pageSize;

            Lp833a5acJ.PageNum = page;

            return itemList;
        }

        
    }

}
