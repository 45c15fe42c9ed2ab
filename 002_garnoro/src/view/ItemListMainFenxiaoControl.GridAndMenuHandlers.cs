/*
 * Handles the events of the item list control. A one-shot timer restores saved catch tasks.
 * Chained combo boxes load the categories level by level. Grid clicks open the editor, the name
 * editor, the upload message or the context menu. The remaining menu commands do batch edits,
 * local deletion, URL copying and uploads. Most batch commands follow one pattern: read the
 * checked rows through GetSelectedItems, warn and stop if there are none, open a modal view over
 * those items, then pass the same list to RefreshDataGridView so the rows update in place. Reloads
 * go through LoadPage at page 1 with the size held in KVi3WlOcoT, and grid rows carry their Item
 * in the row Tag.
 */
namespace garnoro.view
{
    using CommonUtil;
    using Newtonsoft.Json;
    using PDDSDK.Request.Goods;
    using PDDSDK.Response.Goods;
    using garnoro.entity;
    using garnoro.service;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;

    public partial class ItemListMainFenxiaoControl : UserControl
    {
        /// <summary>
        /// Runs once: the timer stops itself first, so a later tick cannot open the task dialog
        /// again. It loads page 1 and removes tasks older than a day. If any tasks remain, TaskView
        /// asks whether to resume them. On OK, each task URL is turned into a CatchInfo and a
        /// single catch runs over all of them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RestoreTaskTimerTick(object sender, EventArgs e)
        {
            (sender as System.Windows.Forms.Timer).Stop();
            u2pb9ipMYy();
            LoadPage(1, KVi3WlOcoT);
            // The cutoff passed to DeleteTask is exactly 24 hours before now; run at 10:00, it is
            // 10:00 the previous day.
            DateTime expireTime = DateTime.Now.AddDays(-1.0);
            EMttaKZtUm().DeleteTask(expireTime);
            IList<ItemTask> tasks = EMttaKZtUm().GetItemTasks();
            if (tasks != null && tasks.Count > 0)
            {
                TaskView taskView = new TaskView();
                taskView.InitView(tasks);
                if (((Form)taskView).ShowDialog() == DialogResult.OK)
                {
                    // The shared catch settings are read only from the first task that yields a
                    // product id, and later tasks reuse them, so every resumed CatchInfo gets the
                    // same shop.
                    CatchCommonEntity commonEntity = null;
                    IList<CatchInfo> catchInfos = new List<CatchInfo>();
                    foreach (ItemTask task in tasks)
                    {
                        // A task with no URL, or a URL that yields no product id, is skipped
                        // without any notice to the user.
                        if (task != null && !string.IsNullOrEmpty(task.Url))
                        {
                            CatchInfo catchInfo = xvZtJkkpeH().GetSourceProductId(task.Url);
                            if (catchInfo != null && !string.IsNullOrEmpty(catchInfo.ProductId))
                            {
                                if (commonEntity == null)
                                {
                                    commonEntity = JsonConvert.DeserializeObject<CatchCommonEntity>(task.CatchSetData);
                                }
                                // The shop is looked up again for every task, but always with the
                                // same ShopId from the shared settings, so each CatchInfo receives
                                // the same ShopCode.
                                Shop shop = HgrtDKpong().GetShopById(commonEntity.ShopId);
                                catchInfo.Mallid = shop.ShopCode;
                                catchInfos.Add(catchInfo);
                            }
                        }
                    }
                    // If no task produced a product id, nothing is caught and the grid is not
                    // searched again.
                    if (catchInfos != null && catchInfos.Count > 0)
                    {
                        CatchSetEntity setEntity = new CatchSetEntity();
                        PddItemSettingInfo setting = qmftq5dc0d().GetSettingInfo();
                        // The stored setting JSON replaces the freshly built CatchSetEntity;
                        // without a stored setting record, the catch does not start at all.
                        if (setting != null)
                        {
                            setEntity = JsonConvert.DeserializeObject<CatchSetEntity>(setting.Value);
                            // The catch receives the collected list, the shared settings and true;
                            // afterwards the search reloads page 1 so the caught items show up.
                            xvZtJkkpeH().Catch(catchInfos, commonEntity, true, setEntity);
                            Search(1, KVi3WlOcoT);
                        }
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshShopClick(object sender, EventArgs e)
        {
            // Re-reads the shop list through RlushShopCmd.
            RlushShopCmd();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResetAndLoadCat1Changed(object sender, EventArgs e)
        {
            // Calls wVvberVrVT first, then loads the Cat1 list with the fixed parent id "0".
            wVvberVrVT();
            QQ7tlGmDBR("Cat1", "0");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadCat2Changed(object sender, EventArgs e)
        {
            // Each level's change handler loads the next level, using the selected value of the
            // level above as the parent id: gfr313f1EN feeds Cat2, JB53EEaQQa feeds Cat3 and
            // Co53wNwYP6 feeds Cat4.
            string parentId = DataConvert.ToString(gfr313f1EN.SelectedValue);
            QQ7tlGmDBR("Cat2", parentId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadCat3Changed(object sender, EventArgs e)
        {
            string parentId = DataConvert.ToString(JB53EEaQQa.SelectedValue);
            QQ7tlGmDBR("Cat3", parentId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadCat4Changed(object sender, EventArgs e)
        {
            string parentId = DataConvert.ToString(Co53wNwYP6.SelectedValue);
            QQ7tlGmDBR("Cat4", parentId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SearchTitleMouseEnter(object sender, EventArgs e)
        {
            // Clears the search box only while it still shows the prompt text, so a title the user
            // typed is kept when the mouse enters the box again.
            if (d9d3apBYCT.Text == "请输入商品标题")
            {
                d9d3apBYCT.Text = string.Empty;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReloadFirstPage1(object sender, EventArgs e)
        {
            LoadPage(1, KVi3WlOcoT);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadPage(int page, int pageSize)
        {
            // Single paging entry point: page and size go straight to Search.
            Search(page, pageSize);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void C2bMBRHYZF(object sender, EventArgs e)
        {
            MSDthZFwRV();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UploadNotToMoreClick1(object sender, EventArgs e)
        {
            // The NotToMore upload type is saved in the user config before mnjtuctSyq is called,
            // so the stored choice is already set when the upload starts; this handler passes
            // false as the first argument.
            ConfigUtil.SaveUserConfig("ItemUpload", "UploadType", "NotToMore");
            mnjtuctSyq(false, false, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void u3XMrBSFtN(object sender, EventArgs e)
        {
            wVvberVrVT();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CatchSetClick(object sender, EventArgs e)
        {
            // With no shop selected, the catch settings view opens with shop id 0.
            int shopId = 0;
            if (dDV3Qn7oAq.SelectedValue != null)
            {
                shopId = DataConvert.ToInt(dDV3Qn7oAq.SelectedValue.ToString());
            }
            CatchSetView catchSetView = new CatchSetView(shopId);
            ((Form)catchSetView).ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ItemGridCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header cells report index -1 and are ignored, so only body cells reach the branches
            // below.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            // A right click opens the row context menu; a left click on colEdit opens the item
            // editor, and a left click on colUploadMsg shows the stored upload message.
            if (e.Button == MouseButtons.Right)
            {
                Item item = Lp833a5acJ.MyDataGridView.Rows[e.RowIndex].Tag as Item;
                // If any link in the chain is missing (no Item in the Tag, no shop found, a null
                // response or IsAuth false), the iAG3qW1Nmo entry stays hidden.
                bool isAuth = false;
                if (item != null)
                {
                    Shop shop = xvZtJkkpeH().GetShopById(item.Shopid);
                    if (shop != null)
                    {
                        // The auth check is requested again every time the menu opens, keyed by
                        // the shop code of the row's shop.
                        SxkShGoodgoodsShopAuthResponse authResponse = garnoro.service.APIUtil.SxkShGoodgoodsShopAuth(new SxkShGoodgoodsShopAuthRequest { mallid = shop.ShopCode});
                        if (authResponse != null && authResponse.IsAuth)
                        {
                            isAuth = true;
                        }
                    }
                }
                iAG3qW1Nmo.Visible = isAuth;
                // The menu opens at the current screen position of the cursor.
                nPL3v53NEE.Show(Control.MousePosition.X, Control.MousePosition.Y);
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                if (Lp833a5acJ.MyDataGridView.Columns[e.ColumnIndex].Name == "colEdit")
                {
                    Item editItem = Lp833a5acJ.MyDataGridView.Rows[e.RowIndex].Tag as Item;
                    if (editItem != null)
                    {
                        // Images are rebuilt from the two JSON string lists, carousel entries
                        // first with Type 1 and then detail entries with Type 2; two carousel
                        // paths and three detail paths give five ItemImg in that order.
                        IList<ItemImg> images = new List<ItemImg>();
                        IList<string> list = JsonConvert.DeserializeObject<List<string>>(editItem.Carousel_gallery);
                        foreach (string item in list)
                        {
                            ItemImg img = new ItemImg();
                            img.ImgPath = item;
                            img.Type = 1;
                            images.Add(img);
                        }
                        list = JsonConvert.DeserializeObject<List<string>>(editItem.Detail_gallery);
                        foreach (string item in list)
                        {
                            ItemImg img = new ItemImg();
                            img.ImgPath = item;
                            img.Type = 2;
                            images.Add(img);
                        }
                        // Properties and SKUs come from a separately stored record of JSON
                        // strings, not from the Item in the grid row.
                        ItemSkuAndProperty skuAndProperty = AmGt6Pdg5A().GetItemSkuAndProperty(editItem.Id);
                        IList<ItemPropertyInfo> properties = JsonConvert.DeserializeObject<IList<ItemPropertyInfo>>(skuAndProperty.Properties);
                        IList<ItemSkuInfo> skus = JsonConvert.DeserializeObject<IList<ItemSkuInfo>>(skuAndProperty.Skus);
                        // The IsOld user-config flag chooses between the older ItemView and
                        // ItemViewNew.
                        bool isOld = DataConvert.ToBoolean(ConfigUtil.GetUserConfig("EditItemView", "IsOld"));
                        DialogResult result = DialogResult.None;
                        if (isOld)
                        {
                            ItemView itemView = new ItemView();
                            itemView.EditItem(editItem, images, properties, skus);
                            result = ((Form)itemView).ShowDialog();
                        }
                        else
                        {
                            ItemViewNew itemViewNew = new ItemViewNew();
                            itemViewNew.EditItem(editItem, images, properties, skus);
                            result = ((Form)itemViewNew).ShowDialog();
                        }
                        // A dialog that closes with Abort switches to the other editor and saves
                        // that choice, so the next edit opens it directly. For example, if
                        // ItemView returns Abort, IsOld becomes false and ItemViewNew opens; the
                        // loop ends as soon as a result is not Abort.
                        while (result == DialogResult.Abort)
                        {
                            isOld = !isOld;
                            ConfigUtil.SaveUserConfig("EditItemView", "IsOld", DataConvert.ToString(isOld));
                            if (!isOld)
                            {
                                ItemViewNew newView = new ItemViewNew();
                                newView.EditItem(editItem, images, properties, skus);
                                result = ((Form)newView).ShowDialog();
                            }
                            else
                            {
                                ItemView oldView = new ItemView();
                                oldView.EditItem(editItem, images, properties, skus);
                                result = ((Form)oldView).ShowDialog();
                            }
                        }
                        // Only OK refreshes the edited row; any other result leaves the grid
                        // unchanged.
                        if (result == DialogResult.OK)
                        {
                            IList<Item> refreshItems = new List<Item>();
                            refreshItems.Add(editItem);
                            RefreshDataGridView(refreshItems);
                        }
                    }
                }
                else if (Lp833a5acJ.MyDataGridView.Columns[e.ColumnIndex].Name == "colUploadMsg")
                {
                    Item msgItem = Lp833a5acJ.MyDataGridView.Rows[e.RowIndex].Tag as Item;
                    // A row with an empty upload message shows nothing.
                    if (msgItem != null && !string.IsNullOrEmpty(msgItem.UploadMsg))
                    {
                        MessageBox.Show(msgItem.UploadMsg, "信息提示");
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ItemNameCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                // The item is reloaded by id, so the rename starts from the saved name rather than
                // the grid copy. The new name is then saved, and only that row is refreshed.
                if (Lp833a5acJ.MyDataGridView.Columns[e.ColumnIndex].Name == "colItemName")
                {
                    Item item = Lp833a5acJ.MyDataGridView.Rows[e.RowIndex].Tag as Item;
                    item = AmGt6Pdg5A().GetItemById(item.Id);
                    if (item != null)
                    {
                        EditItemNameView editView = new EditItemNameView(item.GoodsName);
                        if (((Form)editView).ShowDialog() == DialogResult.OK)
                        {
                            item.GoodsName = editView.ItemName;
                            AmGt6Pdg5A().SaveItem(item);
                            IList<Item> refreshItems = new List<Item>();
                            refreshItems.Add(item);
                            RefreshDataGridView(refreshItems);
                        }
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ItemGridSortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            // Marking a comparison handled without setting SortResult leaves it at 0, so any pair
            // with an empty cell counts as equal and empty values do not take part in ordering. A
            // null cell value counts as empty.
            if (string.IsNullOrEmpty(Convert.ToString(e.CellValue1)) || string.IsNullOrEmpty(Convert.ToString(e.CellValue2)))
            {
                e.Handled = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetFoltYesClick(object sender, EventArgs e)
        {
            // Each of these menu handlers passes one fixed key to BatchSetItemValue; the yes/no
            // pairs and the 24/48 delivery pair differ only in that key.
            BatchSetItemValue("isfoltyes");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetFoltNoClick(object sender, EventArgs e)
        {
            BatchSetItemValue("isfoltno");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetRefundYesClick(object sender, EventArgs e)
        {
            BatchSetItemValue("isrefundyes");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetRefundNoClick(object sender, EventArgs e)
        {
            BatchSetItemValue("isrefundno");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetQuanguoYesClick(object sender, EventArgs e)
        {
            BatchSetItemValue("isquanguoyes");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetQuanguoNoClick(object sender, EventArgs e)
        {
            BatchSetItemValue("isquanguono");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetDelivery24hClick(object sender, EventArgs e)
        {
            BatchSetItemValue("deliverytime24");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetDelivery48hClick(object sender, EventArgs e)
        {
            BatchSetItemValue("deliverytime48");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetHuanguoYesClick(object sender, EventArgs e)
        {
            BatchSetItemValue("ishuanguoyes");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetHuanguoNoClick(object sender, EventArgs e)
        {
            BatchSetItemValue("ishuanguono");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetSecondHandYesClick(object sender, EventArgs e)
        {
            BatchSetItemValue("issecondyes");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetSecondHandNoClick(object sender, EventArgs e)
        {
            BatchSetItemValue("issecondno");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ImportantLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens ImportantView modally; the grid is not touched afterwards.
            ImportantView importantView = new ImportantView();
            ((Form)importantView).ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BatchUpdateNameClick(object sender, EventArgs e)
        {
            // The grid is refreshed after the dialog closes, whatever result the dialog returns.
            IList<Item> items = GetSelectedItems();
            if (items == null || items.Count == 0)
            {
                MessageBox.Show("请先勾选需要修改的商品");
            }
            else
            {
                BatchUpdateItemNameView nameView = new BatchUpdateItemNameView(false);
                nameView.IntitalView(items);
                ((Form)nameView).ShowDialog();
                RefreshDataGridView(items);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BatchUpdateDescClick1(object sender, EventArgs e)
        {
            IList<Item> items = GetSelectedItems();
            if (items == null || items.Count == 0)
            {
                MessageBox.Show("请先勾选需要修改的商品");
            }
            else
            {
                // The description view is built with false, just as the name view above.
                BatchUpdateItemDescView descView = new BatchUpdateItemDescView(false);
                descView.IntitalView(items);
                ((Form)descView).ShowDialog();
                RefreshDataGridView(items);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BatchUpdateItemPriceClick(object sender, EventArgs e)
        {
            IList<Item> items = GetSelectedItems();
            if (items == null || items.Count == 0)
            {
                MessageBox.Show("请先勾选需要修改的商品");
            }
            else
            {
                // Price edits follow the same flow: check the selection, open the modal view, then
                // refresh the same items.
                BatchUpdateItemPriceView priceView = new BatchUpdateItemPriceView();
                priceView.IntitalView(items);
                ((Form)priceView).ShowDialog();
                RefreshDataGridView(items);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BatchUpdateGoodsTypeClick1(object sender, EventArgs e)
        {
            IList<Item> items = GetSelectedItems();
            if (items == null || items.Count == 0)
            {
                MessageBox.Show("请先勾选需要修改的商品");
            }
            else
            {
                BatchUpdateGoodsTypeView goodsTypeView = new BatchUpdateGoodsTypeView();
                goodsTypeView.IntitalView(items);
                ((Form)goodsTypeView).ShowDialog();
                RefreshDataGridView(items);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BatchUpdatePresaleClick1(object sender, EventArgs e)
        {
            IList<Item> items = GetSelectedItems();
            if (items == null || items.Count == 0)
            {
                MessageBox.Show("请先勾选需要修改的商品");
            }
            else
            {
                BatchUpdatePresaleInfoView presaleView = new BatchUpdatePresaleInfoView();
                presaleView.IntitalView(items);
                ((Form)presaleView).ShowDialog();
                RefreshDataGridView(items);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BatchUpdatePropertyClick(object sender, EventArgs e)
        {
            // Groups the checked items by category id, so the property view gets one entry per
            // category, each holding distinct item ids and shop ids.
            IList<Item> items = GetSelectedItems();
            if (items == null || items.Count == 0)
            {
                MessageBox.Show("请先勾选需要修改的商品");
            }
            else
            {
                Dictionary<int, BatchEditPropertyEntity> entities = new Dictionary<int, BatchEditPropertyEntity>();
                foreach (Item item in items)
                {
                    int catId = DataConvert.ToInt(item.CatId);
                    BatchEditPropertyEntity entity = null;
                    if (entities.ContainsKey(catId))
                    {
                        entity = entities[catId];
                    }
                    else
                    {
                        entity = new BatchEditPropertyEntity();
                        entity.ItemIdList = new List<int>();
                        entity.ShopIdList = new List<int>();
                        entity.CatID = DataConvert.ToInt(item.CatId);
                        string catName = string.Empty;
                        // The path has four levels only when a fourth name exists (A>>B>>C>>D),
                        // otherwise three (A>>B>>C). It is taken from the first item seen in that
                        // category.
                        if (!string.IsNullOrEmpty(item.FouthCname))
                        {
                            catName = item.FirstCname + ">>" + item.SecondCname + ">>" + item.ThirdCname + ">>" + item.FouthCname;
                        }
                        else
                        {
                            catName = item.FirstCname + ">>" + item.SecondCname + ">>" + item.ThirdCname;
                        }
                        entity.CatName = catName;
                        entities.Add(catId, entity);
                    }
                    // The Contains checks keep both lists free of duplicates; three items from one
                    // shop in one category give three item ids and one shop id.
                    if (!entity.ItemIdList.Contains(item.Id))
                    {
                        entity.ItemIdList.Add(item.Id);
                    }
                    if (!entity.ShopIdList.Contains(item.Shopid))
                    {
                        entity.ShopIdList.Add(item.Shopid);
                    }
                }
                BatchUpdatePropertyView propertyView = new BatchUpdatePropertyView();
                // The grid is refreshed after this view closes.
                propertyView.IntitalView(entities);
                ((Form)propertyView).ShowDialog();
                RefreshDataGridView(items);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetUrlByBrowserClick(object sender, EventArgs e)
        {
            // Appends the URL chosen in the browser view to the URL box, on a new line unless the
            // box is empty: an empty box becomes "u1", and then "u1\r\nu2".
            WebView webView = new WebView();
            if (((Form)webView).ShowDialog() == DialogResult.OK)
            {
                lj13bwWbHI.Text += string.IsNullOrEmpty(lj13bwWbHI.Text) ? webView.UrlStr : "\r\n" + webView.UrlStr;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddShopClick(object sender, EventArgs e)
        {
            ShopSetView shopSetView = new ShopSetView(null);
            ((Form)shopSetView).ShowDialog();
            // The shop list is re-read after the dialog closes, whether or not a shop was saved.
            RlushShopCmd();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeleteLocalItemsClick(object sender, EventArgs e)
        {
            // Deletes the checked items from local storage only, with qtjtkDBDco run behind a
            // progress bar.
            IList<Item> items = GetSelectedItems();
            if (items == null || items.Count == 0)
            {
                MessageBox.Show("请先勾选需要删除的商品");
                return;
            }
            if (MessageBox.Show("是否确定要删除商品信息（本地信息，不影响线上商品状态）", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // The item list is passed as the single element of the argument array. A non-empty
                // message returned from the run is shown and ends the handler without a reload.
                string message = DataConvert.ToString(ExcuteUseProgessBar.Excute("删除商品信息", false, new ExcuteDelegate(qtjtkDBDco), new object[] { items }));
                if (!string.IsNullOrEmpty(message))
                {
                    MessageBox.Show(message);
                    return;
                }
            }
            // Reached after a successful delete and also when the user cancels the confirmation;
            // both paths reload page 1.
            LoadPage(1, KVi3WlOcoT);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CopyCatchUrlClick(object sender, EventArgs e)
        {
            IList<Item> items = GetSelectedItems();
            if (items == null || items.Count == 0)
            {
                MessageBox.Show("请先勾选需要复制的商品");
            }
            else
            {
                // Every URL ends with CRLF, including the last, so two items give "u1\r\nu2\r\n".
                // An item without a CatchUrl adds an empty line.
                string urls = "";
                foreach (Item item in items)
                {
                    urls = urls + item.CatchUrl + "\r\n";
                }
                Clipboard.SetText(urls);
                MessageBox.Show("已经复制所选商品源链接，直接粘贴即可");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AutoSetPropertyClick(object sender, EventArgs e)
        {
            IList<Item> items = GetSelectedItems();
            if (items == null || items.Count == 0)
            {
                MessageBox.Show("请先勾选需要修改的商品");
            }
            else
            {
                SetPropertyTipView tipView = new SetPropertyTipView();
                // Only a Yes from the tip dialog continues; any other result returns before the
                // items are touched.
                if (((Form)tipView).ShowDialog() != DialogResult.Yes)
                {
                    return;
                }
                // After BatchSetProperty, the rows are refreshed and completion is reported.
                VhJtUOs9Yp().BatchSetProperty(items);
                RefreshDataGridView(items);
                MessageBox.Show("补全完成");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReloadFirstPage2(object sender, EventArgs e)
        {
            LoadPage(1, KVi3WlOcoT);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReloadFirstPage3(object sender, EventArgs e)
        {
            LoadPage(1, KVi3WlOcoT);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BatchUpdateGoodsTypeClick2(object sender, EventArgs e)
        {
            // Same flow as BatchUpdateGoodsTypeClick1, opening the goods type view over the
            // checked items.
            IList<Item> items = GetSelectedItems();
            if (items == null || items.Count == 0)
            {
                MessageBox.Show("请先勾选需要修改的商品");
            }
            else
            {
                BatchUpdateGoodsTypeView goodsTypeView = new BatchUpdateGoodsTypeView();
                goodsTypeView.IntitalView(items);
                ((Form)goodsTypeView).ShowDialog();
                RefreshDataGridView(items);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BatchUpdatePresaleClick2(object sender, EventArgs e)
        {
            // Same flow as BatchUpdatePresaleClick1.
            IList<Item> items = GetSelectedItems();
            if (items == null || items.Count == 0)
            {
                MessageBox.Show("请先勾选需要修改的商品");
            }
            else
            {
                BatchUpdatePresaleInfoView presaleView = new BatchUpdatePresaleInfoView();
                presaleView.IntitalView(items);
                ((Form)presaleView).ShowDialog();
                RefreshDataGridView(items);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UploadNotToMoreClick2(object sender, EventArgs e)
        {
            // Same as UploadNotToMoreClick1, except that true is passed as the first argument to
            // mnjtuctSyq.
            ConfigUtil.SaveUserConfig("ItemUpload", "UploadType", "NotToMore");
            mnjtuctSyq(true, false, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EmptyClick5(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EmptyClick6(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BatchUpdateTemplateClick(object sender, EventArgs e)
        {
            // The template editor follows the shared batch flow, and the rows are refreshed once
            // it closes.
            IList<Item> items = GetSelectedItems();
            if (items == null || items.Count == 0)
            {
                MessageBox.Show("请先勾选需要修改的商品");
            }
            else
            {
                BatchUpdateTemplateView templateView = new BatchUpdateTemplateView();
                templateView.IntitalView(items);
                ((Form)templateView).ShowDialog();
                RefreshDataGridView(items);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BatchUpdateDescClick2(object sender, EventArgs e)
        {
            // Same as BatchUpdateDescClick1, including the false passed to the view constructor.
            IList<Item> items = GetSelectedItems();
            if (items == null || items.Count == 0)
            {
                MessageBox.Show("请先勾选需要修改的商品");
            }
            else
            {
                BatchUpdateItemDescView descView = new BatchUpdateItemDescView(false);
                descView.IntitalView(items);
                ((Form)descView).ShowDialog();
                RefreshDataGridView(items);
            }
        }
    }
}
