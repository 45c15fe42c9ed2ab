/*
 * Drives the product list screen: it reads the filter controls, runs a paged query through a
 * progress-bar runner, and fills the grid with one row per Item, keeping that Item in the row's
 * Tag. Later actions such as batch edits, copying to other shops and deleting start from the
 * selected rows' Tags. After a batch edit, only the affected rows are rebuilt, from freshly loaded
 * records. The flags isUploading, isCopying and taskRunning are shared with other parts of the
 * control and block overlapping long operations. The shopDict cache is rebuilt on every full bind
 * and reused by partial refreshes.
 */
using CommonControl;
using CommonUtil;
using garnoro.common;
using garnoro.entity;
using garnoro.service;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using PDDSDK.Response;
using PDDSDK.Request.Goods;

namespace garnoro.view
{
    /// <summary>
    /// 商品列表控件
    /// </summary>
    public partial class ItemListMainControl : UserControl
    {
        /// <summary>
        /// 筛选条件单选框切换时启用对应的输入控件
        /// </summary>
        private void rbCondition_CheckedChanged(object sender, EventArgs e)
        {
            // Each radio button enables only its own input. The pre-sale date picker follows
            // rdbIsPreSale, and the send-day combo follows rdbIsGroupPreSale, so at most one of
            // the two inputs is usable at a time.
            if (rdbIsPreSale.Checked)
            {
                dtpresaleTime.Enabled = true;
            }
            else
            {
                dtpresaleTime.Enabled = false;
            }

            if (rdbIsGroupPreSale.Checked)
            {
                cmbSendDay.Enabled = true;
            }
            else
            {
                cmbSendDay.Enabled = false;
            }
        }

        /// <summary>
        /// All nine owner-draw handlers forward to the same helper. Each combo box has its own
        /// handler name, but the drawing logic is shared in CommonHelper.CmbDrawItem.
        /// </summary>
        private void ComboBoxDrawItem1(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void ComboBoxDrawItem2(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void ComboBoxDrawItem3(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void ComboBoxDrawItem4(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void ComboBoxDrawItem5(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void ComboBoxDrawItem6(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void ComboBoxDrawItem7(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void ComboBoxDrawItem8(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        private void ComboBoxDrawItem9(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        /// <summary>
        /// 刷新修改过店铺的店铺下拉,因添加或编辑店铺导致此方法
        /// </summary>
        public void RlushShopCmd()
        {
            // Both shop lists are reloaded after a shop is added or edited: the edit-side list
            // first, then the filter list used by Search.
            InitShops();
            InitFilterShops();
        }

        /// <summary>
        /// 获取店铺下级类目并绑定到对应的类目下拉
        /// </summary>
        /// <param name="catLevel"></param>
        /// <param name="shopid"></param>
        private void GetShopItemCraftProperty(string catLevel, string shopid)
        {
            // The id comes from cmbShop's selected value, not from the shopid argument. The shopid
            // argument is only passed on to the service together with this id.
            int _catid = DataConvert.ToInt(cmbShop.SelectedValue);
            // Starts as an empty list, so a missing or non-positive id still reaches the switch.
            // The target combo is then redrawn with no entries, which clears it.
            IList<Bean> _lstshopcat = new List<Bean>();
            if (_catid > 0)
            {
                _lstshopcat = ItemListMainService.GetShopCat(shopid, _catid);
            }

            if (_lstshopcat != null)
            {
                // Only "Cat1" to "Cat4" are handled. Any other level string leaves every combo
                // unchanged.
                switch (catLevel)
                {
                    case "Cat1":
                        {
                            // Resetting itemListWidth before DrawPanel lets the first-level list
                            // size itself from the new entries, not from the previous shop's
                            // entries. The first level is also the only level that does not
                            // auto-select its first entry.
                            cmbCat1.itemListWidth = 0;
                            cmbCat1.DrawPanel(_lstshopcat);
                            AdjustDropDownWidth(cmbCat1);
                        }
                        break;
                    case "Cat2":
                        {
                            cmbCat2.DrawPanel(_lstshopcat);
                            // Selecting index 0 on the lower levels picks a default child category
                            // as soon as entries exist. This may cascade into loading the next
                            // level through the combo's change handlers.
                            if (_lstshopcat.Count > 0)
                                cmbCat2.SelectedIndex = 0;
                            AdjustDropDownWidth(cmbCat2);
                        }
                        break;
                    case "Cat3":
                        {
                            cmbCat3.DrawPanel(_lstshopcat);
                            if (_lstshopcat.Count > 0)
                                cmbCat3.SelectedIndex = 0;
                            AdjustDropDownWidth(cmbCat3);
                        }
                        break;
                    case "Cat4":
                        {
                            cmbCat4.DrawPanel(_lstshopcat);
                            if (_lstshopcat.Count > 0)
                                cmbCat4.SelectedIndex = 0;
                            AdjustDropDownWidth(cmbCat4);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        public void Search(int page, int pageSize)
        {
            // A value of -1 for category or shop means no filter was chosen. The keyword stays
            // empty unless the user typed something.
            int cid = -1;
            int shopid = -1;
            String keyWord = string.Empty;

            //类目
            if (cmbState.SelectedValue != null)
            {
                cid = DataConvert.ToInt(cmbState.SelectedValue.ToString());
            }

            //店铺
            if (cmbFromShop.SelectedValue != null)
            {
                shopid = DataConvert.ToInt(cmbFromShop.SelectedValue.ToString());
            }

            //文本框搜索条件
            if (txtSearchCondition.Text != "请输入商品标题")
            {
                keyWord = txtSearchCondition.Text;
            }

            // The parameter array is read by position in SearchItems: 0 category, 1 shop, 2
            // keyword, 3 page, 4 page size. Reordering either side breaks the query.
            IList<Item> items = ExcuteUseProgessBar.Excute("查询商品信息", false, new ExcuteDelegate(SearchItems),
                new object[] { cid, shopid, keyWord, page, pageSize }) as IList<Item>;
            // BindDataGridView and DisplayTotalInfo run after SearchItems has already written the
            // paging totals onto dgvItem. This lets the footer show the counts of this query.
            BindDataGridView(items);
            dgvItem.DisplayTotalInfo();
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <returns></returns>
        private object SearchItems(object[] param)
        {
            // The service reports the total record and page counts through out parameters. Both
            // start at 0 in case it returns early.
            int recordcount = 0;
            int pagecount = 0;

            int cid = DataConvert.ToInt(param[0]);
            int shopid = DataConvert.ToInt(param[1]);
            string keyword = DataConvert.ToString(param[2]);
            int page = DataConvert.ToInt(param[3]);
            int pagesize = DataConvert.ToInt(param[4]);

            IList<Item> items = ItemService.GetItemsByCondition(cid, shopid, keyword, page, pagesize, out recordcount, out pagecount);
            // The pager state is stored on the grid control here, inside the delegate. Search
            // reads it afterwards for display, so these four assignments must stay before the
            // return.
            dgvItem.TotalCount = recordcount;
            dgvItem.PageCount = pagecount;
            dgvItem.PageSize = pagesize;
            dgvItem.PageNum = page;
            return items;
        }

        /// <summary>
        /// 绑定DataGridView
        /// </summary>
        /// <param name="items"></param>
        public void BindDataGridView(IList<Item> items)
        {
            // The shop cache is rebuilt for every full bind. Each distinct Shopid therefore costs
            // at most one GetShopById lookup per page, and RefreshDataGridView later reuses this
            // same cache.
            shopDict = new Dictionary<int, Shop>();
            // Existing rows are cleared first. If items is null, the result is an empty grid
            // rather than stale rows.
            dgvItem.MyDataGridView.Rows.Clear();
            if (items != null)
            {
                foreach (Item item in items)
                {
                    int _rowIndex = dgvItem.MyDataGridView.Rows.Add();

                    DataGridViewRow dr = dgvItem.MyDataGridView.Rows[_rowIndex];

                    // The Tag holds the Item itself. GetSelectedItems and RefreshDataGridView read
                    // it back, so every row must carry one.
                    dr.Tag = item;

                    dr.Cells["colEdit"].Value = "编辑商品";
                    dr.Cells["colUploadMsg"].Value = item.UploadMsg;
                    // Upload messages turn red unless they are empty or equal to the fixed notice
                    // that points the user to the shop back end.
                    if (!string.IsNullOrEmpty(item.UploadMsg) && item.UploadMsg != "请在店铺后台“商品列表”中查看")
                    {
                        dr.Cells["colUploadMsg"].Style.ForeColor = Color.Red;
                    }

                    dr.Cells["colItemName"].Value = item.GoodsName;

                    //类目路径
                    string catPath = string.Empty;
                    // Category names are joined with ">>" from the first to the fourth level. For
                    // example, a first name "A" and a third name "C" with no second name give
                    // "A>>C". If the first name is missing, the path starts with ">>".
                    if (!string.IsNullOrEmpty(item.FirstCname))
                    {
                        catPath += item.FirstCname;
                    }
                    if (!string.IsNullOrEmpty(item.SecondCname))
                    {
                        catPath = catPath + ">>" + item.SecondCname;
                    }
                    if (!string.IsNullOrEmpty(item.ThirdCname))
                    {
                        catPath = catPath + ">>" + item.ThirdCname;
                    }
                    if (!string.IsNullOrEmpty(item.FouthCname))
                    {
                        catPath = catPath + ">>" + item.FouthCname;
                    }
                    dr.Cells["colProductCategory"].Value = catPath;

                    // Only the type codes 1, 2, 3, 19 and 20 get a label. Any other code leaves
                    // the product type cell blank.
                    switch (item.GoodsType)
                    {
                        case "1":
                            dr.Cells["colProductType"].Value = "普通商品";
                            break;
                        case "2":
                            dr.Cells["colProductType"].Value = "进口商品";
                            break;
                        case "3":
                            dr.Cells["colProductType"].Value = "直供（保税）商品";
                            break;
                        case "19":
                            dr.Cells["colProductType"].Value = "平台卡券";
                            break;
                        case "20":
                            dr.Cells["colProductType"].Value = "处方药";
                            break;
                    }

                    if (DataConvert.ToBoolean(item.IsGroupPreSale))
                    {
                        dr.Cells["colIsSale"].Value = "时段预售";
                        // Shipment seconds are turned into whole days by integer division. For
                        // example, 172800 gives 2, and 129600 gives 1 because the half day is
                        // dropped.
                        long days = DataConvert.ToLong(item.ShipmentLimitSecond) / 24 / 60 / 60;
                        dr.Cells["colSendTime"].Value = "成团后" + days.ToString() + "天";
                    }
                    else
                    {
                        // Outside group pre-sale, only the exact values 86400 (24 h) and 172800
                        // (48 h) get a label. Any other shipment limit shows blank.
                        dr.Cells["colIsSale"].Value = DataConvert.ToBoolean(item.IsPreSale.ToLower()) ? "是" : "否";

                        if (item.ShipmentLimitSecond == "86400")
                        {
                            dr.Cells["colSendTime"].Value = "24小时";
                        }
                        else if (item.ShipmentLimitSecond == "172800")
                        {
                            dr.Cells["colSendTime"].Value = "48小时";
                        }
                        else
                        {
                            dr.Cells["colSendTime"].Value = "";
                        }
                    }

                    // The refundable flag is compared as lower-case text, so "True" and "true"
                    // both show yes and every other value shows no.
                    dr.Cells["colIsAllowReturn"].Value = item.IsRefundable.ToLower() == "true" ? "是" : "否";
                    dr.Cells["colProductMarketPrice"].Value = item.MarketPrice;

                    decimal minPrice = DataConvert.ToDecimal(item.MinSinglePrice);
                    decimal maxPrice = DataConvert.ToDecimal(item.MaxSinglePrice);
                    decimal minteamPrice = DataConvert.ToDecimal(item.MinTeamPrice);
                    decimal maxteamPrice = DataConvert.ToDecimal(item.MaxTeamPrice);

                    // Single and group prices are shown as a "min-max" range only when the bounds
                    // differ. For example, 9.9 and 19.9 give "9.9-19.9", while equal bounds give
                    // one number.
                    if (minPrice != maxPrice)
                    {
                        dr.Cells["colProductPrice"].Value = minPrice.ToString() + "-" + maxPrice.ToString();
                    }
                    else
                    {
                        dr.Cells["colProductPrice"].Value = DataConvert.ToString(minPrice);
                    }

                    if (minteamPrice != maxteamPrice)
                    {
                        dr.Cells["colProductTeamPrice"].Value = minteamPrice.ToString() + "-" + maxteamPrice.ToString();
                    }
                    else
                    {
                        dr.Cells["colProductTeamPrice"].Value = DataConvert.ToString(minteamPrice);
                    }

                    // Status 0 means not uploaded and 2 means uploaded to the draft box. Every
                    // other value, including 1 and any unknown code, is shown as uploaded.
                    if (item.UploadStatus == 0)
                    {
                        dr.Cells["colItemUploadState"].Value = "未上传";
                    }
                    else if (item.UploadStatus == 2)
                    {
                        dr.Cells["colItemUploadState"].Value = "上传到草稿箱";
                    }
                    else
                    {
                        dr.Cells["colItemUploadState"].Value = "已上传";
                    }

                    // DateTime.MinValue marks an item that was never uploaded, so the cell is left
                    // empty instead of showing that date.
                    if (item.UploadTime == DateTime.MinValue)
                    {
                        dr.Cells["colItemUploadTime"].Value = "";
                    }
                    else
                    {
                        dr.Cells["colItemUploadTime"].Value = item.UploadTime;
                    }

                    dr.Cells["colItemOriginalUrl"].Value = item.CatchUrl;

                    // A cached shop is used when present. Otherwise it is looked up once and
                    // cached only when found, so an unknown shop id is queried again for each of
                    // its rows.
                    if (shopDict.ContainsKey(item.Shopid))
                    {
                        if (shopDict[item.Shopid] != null)
                        {
                            dr.Cells["colShopName"].Value = shopDict[item.Shopid].ShopName;
                        }
                    }
                    else
                    {
                        Shop shop = ItemListMainService.GetShopById(item.Shopid);
                        if (shop != null)
                        {
                            shopDict[item.Shopid] = shop;
                            dr.Cells["colShopName"].Value = shop.ShopName;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 局部刷新 datagridview
        /// </summary>
        /// <param name="items"></param>
        public void RefreshDataGridView(IList<Item> items)
        {
            // For each changed item, rows are scanned until the first one whose Tag has the same
            // Id. The break at the end stops the scan after that row.
            foreach (Item item in items)
            {
                foreach (DataGridViewRow dr in dgvItem.MyDataGridView.Rows)
                {
                    Item rowItem = dr.Tag as Item;
                    if (item.Id == rowItem.Id)//进行修改的商品
                    {
                        // The row is rebuilt from a fresh database load, not from the passed item.
                        // This way values saved by the service, such as upload state, are shown as
                        // stored.
                        Item _oitem = ItemService.GetItemById(item.Id);

                        // This relies on shopDict from the last full bind. A shop missing from it
                        // is looked up and added.
                        if (shopDict.ContainsKey(item.Shopid))
                        {
                            dr.Cells["colShopName"].Value = shopDict[item.Shopid].ShopName;
                        }
                        else
                        {
                            Shop shop = ItemListMainService.GetShopById(item.Shopid);
                            if (shop != null)
                            {
                                shopDict[item.Shopid] = shop;
                                dr.Cells["colShopName"].Value = shop.ShopName;
                            }
                        }

                        dr.Cells["colUploadMsg"].Value = _oitem.UploadMsg;
                        dr.Cells["colItemName"].Value = _oitem.GoodsName;

                        //类目路径
                        string catPath = string.Empty;
                        if (!string.IsNullOrEmpty(_oitem.FirstCname))
                        {
                            catPath += _oitem.FirstCname;
                        }
                        if (!string.IsNullOrEmpty(_oitem.SecondCname))
                        {
                            catPath = catPath + ">>" + _oitem.SecondCname;
                        }
                        if (!string.IsNullOrEmpty(_oitem.ThirdCname))
                        {
                            catPath = catPath + ">>" + _oitem.ThirdCname;
                        }
                        if (!string.IsNullOrEmpty(_oitem.FouthCname))
                        {
                            catPath = catPath + ">>" + _oitem.FouthCname;
                        }
                        dr.Cells["colProductCategory"].Value = catPath;

                        // Same display rules as in BindDataGridView, but the product type cell is
                        // not rewritten during a partial refresh.
                        if (DataConvert.ToBoolean(_oitem.IsGroupPreSale))
                        {
                            dr.Cells["colIsSale"].Value = "时段预售";
                            long days = DataConvert.ToLong(_oitem.ShipmentLimitSecond) / 24 / 60 / 60;
                            dr.Cells["colSendTime"].Value = "成团后" + days.ToString() + "天";
                        }
                        else
                        {
                            dr.Cells["colIsSale"].Value = DataConvert.ToBoolean(_oitem.IsPreSale.ToLower()) ? "是" : "否";

                            if (_oitem.ShipmentLimitSecond == "86400")
                            {
                                dr.Cells["colSendTime"].Value = "24小时";
                            }
                            else if (_oitem.ShipmentLimitSecond == "172800")
                            {
                                dr.Cells["colSendTime"].Value = "48小时";
                            }
                            else
                            {
                                dr.Cells["colSendTime"].Value = "";
                            }
                        }

                        dr.Cells["colIsAllowReturn"].Value = _oitem.IsRefundable.ToLower() == "true" ? "是" : "否";
                        dr.Cells["colProductMarketPrice"].Value = _oitem.MarketPrice;

                        decimal minPrice = DataConvert.ToDecimal(_oitem.MinSinglePrice);
                        decimal maxPrice = DataConvert.ToDecimal(_oitem.MaxSinglePrice);
                        decimal minteamPrice = DataConvert.ToDecimal(_oitem.MinTeamPrice);
                        decimal maxteamPrice = DataConvert.ToDecimal(_oitem.MaxTeamPrice);

                        if (minPrice != maxPrice)
                        {
                            dr.Cells["colProductPrice"].Value = minPrice.ToString() + "-" + maxPrice.ToString();
                        }
                        else
                        {
                            dr.Cells["colProductPrice"].Value = DataConvert.ToString(minPrice);
                        }

                        if (minteamPrice != maxteamPrice)
                        {
                            dr.Cells["colProductTeamPrice"].Value = minteamPrice.ToString() + "-" + maxteamPrice.ToString();
                        }
                        else
                        {
                            dr.Cells["colProductTeamPrice"].Value = DataConvert.ToString(minteamPrice);
                        }

                        if (_oitem.UploadStatus == 0)
                        {
                            dr.Cells["colItemUploadState"].Value = "未上传";
                        }
                        else if (_oitem.UploadStatus == 2)
                        {
                            dr.Cells["colItemUploadState"].Value = "上传到草稿箱";
                        }
                        else
                        {
                            dr.Cells["colItemUploadState"].Value = "已上传";
                        }

                        if (_oitem.UploadTime == DateTime.MinValue)
                        {
                            dr.Cells["colItemUploadTime"].Value = "";
                        }
                        else
                        {
                            dr.Cells["colItemUploadTime"].Value = _oitem.UploadTime;
                        }

                        // The Tag is replaced with the reloaded record, so later selections and
                        // edits work on current data.
                        dr.Tag = _oitem;

                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 取得选中的商品Item的信息
        /// </summary>
        /// <returns></returns>
        public IList<Item> GetSelectedItems()
        {

            IList<Item> items = new List<Item>();

            // Items are returned in the order of SelectedRows and include only rows the user has
            // selected.
            foreach (DataGridViewRow dr in dgvItem.MyDataGridView.SelectedRows)
            {
                Item item = dr.Tag as Item;
                items.Add(item);

                // Pumps the message queue between rows so that the window keeps repainting when
                // many rows are selected.
                Application.DoEvents();
            }

            return items;
        }

        /// <summary>
        /// 批量修改商品属性
        /// </summary>
        /// <param name="type"></param>
        public void BatchSetItemValue(string type)
        {
            // Bails out with a prompt when nothing is selected, before any save is attempted.
            IList<Item> items = GetSelectedItems();
            if (items == null || items.Count == 0)
            {
                MessageBox.Show("请先勾选需要修改的商品");
                return;
            }

            foreach (Item item in items)
            {
                // Each type key sets exactly one field to a fixed value. An unrecognised key still
                // saves the item unchanged.
                switch (type)
                {
                    case "isfoltyes":
                        item.IsFolt = "true";
                        break;
                    case "isfoltno":
                        item.IsFolt = "false";
                        break;
                    case "isrefundyes":
                        item.IsRefundable = "true";
                        break;
                    case "isrefundno":
                        item.IsRefundable = "false";
                        break;
                    case "isquanguoyes":
                        item.QuanGuoLianBao = "1";
                        break;
                    case "isquanguono":
                        item.QuanGuoLianBao = "0";
                        break;
                    case "deliverytime24":
                        // 86400 and 172800 are the same second counts that the grid shows as 24
                        // and 48 hours.
                        item.ShipmentLimitSecond = "86400";
                        break;
                    case "deliverytime48":
                        item.ShipmentLimitSecond = "172800";
                        break;
                    case "ishuanguoyes":
                        item.BadFruitClaim = "1";
                        break;
                    case "ishuanguono":
                        item.BadFruitClaim = "0";
                        break;
                    case "issecondyes":
                        item.SecondHand = "true";
                        break;
                    case "issecondno":
                        item.SecondHand = "false";
                        break;
                    case "isprivatedeliveryyes":
                        item.PrivacyDelivery = "true";
                        break;
                    case "isprivatedeliveryno":
                        item.PrivacyDelivery = "false";
                        break;
                }
                // Every item is saved on its own before the grid is refreshed. The refresh then
                // reloads each one by Id to show what was stored.
                ItemService.SaveItem(item);
            }
            RefreshDataGridView(items);
        }

        /// <summary>
        /// 删除商品列表信息
        /// </summary>
        /// <returns></returns>
        private object DeleteItems(object[] param)
        {
            // The cast is to the concrete List<Item>, so callers must pass that type in param[0].
            IList<Item> items = param[0] as List<Item>;

            #region 删除本地图片
            foreach (Item item in items)
            {
                List<string> imgsUrl = new List<string>();

                // Both galleries are stored as JSON string arrays. A null or empty result from
                // either one just adds nothing to the path list.
                List<string> lstCarouselUrl = JsonConvert.DeserializeObject<List<string>>(item.Carousel_gallery);

                List<string> lstDetailUrl = JsonConvert.DeserializeObject<List<string>>(item.Detail_gallery);

                if (lstCarouselUrl != null && lstCarouselUrl.Count > 0)
                {
                    foreach (string url in lstCarouselUrl)
                    {
                        imgsUrl.Add(url);
                    }
                }

                if (lstDetailUrl != null && lstDetailUrl.Count > 0)
                {
                    foreach (string url in lstDetailUrl)
                    {
                        imgsUrl.Add(url);
                    }
                }
                foreach (string url in imgsUrl)
                {
                    // Entries containing "http" are treated as remote and skipped. Everything else
                    // is handled as a local file path.
                    if (!url.Contains("http") && !url.Contains("https"))
                    {
                        // A failed delete is logged and the loop goes on, so one locked file does
                        // not stop the other files or the record deletion.
                        try
                        {
                            if (File.Exists(url))
                            {
                                File.Delete(url);
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.WriteLog("删除本地图片出错" + ex);
                        }
                    }
                }
            }
            #endregion
            // Records are deleted in one call with the ids joined into a single value. On failure
            // the method returns an error text, and on success it returns null, which the caller
            // can test.
            if (!ItemService.DeleteItems(Item.ConnectValuesWithChar(items, "id", WrapCharType.None, true)))
            {
                return "删除商品信息失败！";
            }
            return null;
        }

        /// <summary>
        /// 判断磁盘空间是否足够 做下磁盘空间判定
        /// </summary>
        private bool HasEnoughDiskSpace()
        {
            // Both paths come from the user settings. Only their first character is used, as a
            // drive letter.
            string imgPath = ConfigUtil.GetUserConfig("CatchSet", "ImgPath");
            string videoPath = ConfigUtil.GetUserConfig("CatchSet", "VideoPath");
            try
            {
                if (!string.IsNullOrEmpty(imgPath))
                {
                    // Free space is checked in whole gigabytes. Below 1 GB a warning dialog
                    // appears, and choosing Cancel aborts with false, while any other choice
                    // continues.
                    if (GetHardDiskFreeSpace(imgPath.Substring(0, 1)) < 1)
                    {

                        //图片存储盘小于1G
                        DiskFreeLowCheckView diskFreeLowCheckView = new DiskFreeLowCheckView();
                        if (diskFreeLowCheckView.ShowDialog() == DialogResult.Cancel)
                        {
                            return false;
                        }
                    }

                    // The video drive is checked only when it is a different letter from the image
                    // drive, so the same disk is never warned about twice. It is also checked only
                    // when an image path exists.
                    if (!string.IsNullOrEmpty(videoPath) && imgPath.Substring(0, 1) != videoPath.Substring(0, 1) && GetHardDiskFreeSpace(videoPath.Substring(0, 1)) < 1)
                    {
                        //视频存储盘小于1G
                        DiskFreeLowCheckView diskFreeLowCheckView = new DiskFreeLowCheckView();
                        if (diskFreeLowCheckView.ShowDialog() == DialogResult.Cancel)
                        {
                            return false;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
            }

            return true;
        }

        /// <summary>
        /// 保存抓取任务
        /// </summary>
        private object SaveCatchTask(params object[] param)
        {
            // Errors from the cast or the save are logged only. The method returns true in every
            // case, so callers cannot tell a failed save from the result.
            try
            {
                IList<CatchInfo> catchInfos = param[0] as IList<CatchInfo>;
                CatchCommonEntity catchCommon = param[1] as CatchCommonEntity;
                ItemListMainService.SaveTask(catchInfos, catchCommon);
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
            }
            return true;
        }

        /// <summary>
        /// 复制选中的商品
        /// </summary>
        /// <param name="dicShopIdAndTemplateId"></param>
        private void CopyItems(Dictionary<int, string> dicShopIdAndTemplateId)
        {
            try
            {
                // Refuses to start while an upload, another copy or a catch task is running.
                // isCopying is then set, and every exit path below clears it again.
                if (!CheckCanOperate("复制商品"))
                {
                    return;
                }
                isCopying = true;

                IList<Item> selItems = GetSelectedItems();
                if (selItems == null || selItems.Count == 0)
                {
                    MessageBox.Show("请先选择商品再执行复制;");
                    isCopying = false;
                    return;
                }

                int itemCount = selItems.Count;
                // Counts the selected items per source shop, for example {3: 2, 7: 1}. The trial
                // limit is checked against each shop's own count.
                Dictionary<int, int> dicItemNum = new Dictionary<int, int>();
                foreach (Item item in selItems)
                {
                    if (dicItemNum.ContainsKey(item.Shopid))
                    {
                        dicItemNum[item.Shopid]++;
                    }
                    else
                    {
                        dicItemNum[item.Shopid] = 1;
                    }
                }

                //试用版店铺限制复制数量
                foreach (int shopId in dicItemNum.Keys)
                {
                    string shopName = "";
                    string mallId = "";
                    // Only shops flagged as trial with a known mall id are checked remotely. A
                    // null response or a negative count skips the limit.
                    if (ItemListMainService.CheckShopOnprobation(shopId, out shopName, out mallId) && !string.IsNullOrEmpty(mallId))
                    {
                        EldaniaShNumCheckResponse response = APIUtil.EldaniaShNumCheck(new EldaniaShNumCheckRequest() { mallid = DataConvert.ToLong(mallId) });
                        if (response != null && response.TotalCount >= 0)
                        {
                            // A trial shop may copy 5 items in total. For example, a reported
                            // count of 3 leaves 2, so selecting 3 items from that shop is refused.
                            int remainCount = 5 - DataConvert.ToInt(response.TotalCount);
                            if (remainCount < dicItemNum[shopId])
                            {
                                // The remaining count is clamped to 0 only for the message, since
                                // a shop can already be past the limit.
                                if (remainCount < 0)
                                {
                                    remainCount = 0;
                                }
                                MessageBox.Show("店铺" + shopName + "为试用版，试用版最多复制5个商品，当前剩余" + remainCount.ToString()
                                    + "个商品，选择" + dicItemNum[shopId].ToString() + "个商品。" + Environment.NewLine
                                    + "订购正式版或高级版后将解除限制，并累加试用订购时间，高级版无需登录，更快抓取。");
                                UrlUtil.OpenUrlUseDefaultBrowser("https://order.example/");
                                isCopying = false;
                                return;
                            }
                        }
                    }
                }

                // The success count is taken from result[1] only when the array has more than two
                // entries. A single 0 entry ends the copy silently, and these early returns skip
                // the final search refresh.
                int[] result = CopyToMoreShopService.CopyItem(selItems, dicShopIdAndTemplateId);
                int successCount = 0;
                if (result.Length > 2)
                {
                    successCount = result[1];
                }
                if (result.Length == 1 && result[0] == 0)
                {
                    isCopying = false;
                    return;
                }
                // Failures are computed as selected minus successes. For example, 10 selected with
                // 7 successes reports 3 failed.
                int failCount = selItems.Count - successCount;
                MessageBox.Show("共选择了" + itemCount.ToString() + "条商品进行复制，成功" + successCount.ToString() + "条，失败" + failCount.ToString() + "条");
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
            }
            // Reached after a normal finish or a logged exception. The flag is cleared and the
            // list reloads from page 1 with the control's pageSize.
            isCopying = false;
            Search(1, pageSize);
        }

        /// <summary>
        /// 根据下拉项文字宽度调整下拉框宽度
        /// </summary>
        /// <param name="comboBox"></param>
        private void AdjustDropDownWidth(ComboBox comboBox)
        {
            // Measures every entry's Name with the combo's own font. Entries must be Bean objects,
            // or the foreach cast throws.
            Graphics graphics = comboBox.CreateGraphics();
            float maxWidth = 0f;
            foreach (Bean bean in comboBox.Items)
            {
                float width = graphics.MeasureString(bean.Name, comboBox.Font).Width;
                if (maxWidth < width)
                {
                    maxWidth = width;
                }
            }
            // The drop-down only ever grows. For example, a widest text of 180.4 px against a
            // current 150 sets 180 after rounding, while narrower text keeps the old width.
            if (maxWidth > comboBox.DropDownWidth)
            {
                comboBox.DropDownWidth = Convert.ToInt32(maxWidth);
            }
            graphics.Dispose();
        }

        /// <summary>
        /// 判断当前是否可以进行操作
        /// </summary>
        /// <param name="operation"></param>
        /// <returns></returns>
        private bool CheckCanOperate(string operation)
        {
            // Checks run in order upload, copy, catch task. The first active one shows its message
            // with the operation name and blocks the operation.
            if (isUploading)
            {
                MessageBox.Show("当前正在进行上传商品操作，请等待上传商品完成后再继续进行" + operation + "！");
                return false;
            }
            if (isCopying)
            {
                MessageBox.Show("当前正在进行复制商品操作，请等待上传商品完成后再继续进行" + operation + "！");
                return false;
            }
            if (taskRunning)
            {
                MessageBox.Show("当前存在进行中的抓取任务，请等待任务完毕或重启软件后再进行" + operation + "！");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取磁盘剩余空间
        /// </summary>
        /// <param name="str_HardDiskName"></param>
        /// <returns></returns>
        public double GetHardDiskFreeSpace(string str_HardDiskName)
        {
            double freeGB = 0;
            // A single letter becomes a root name such as "D:\". The comparison with drive.Name is
            // ordinal, so the letter's case must match.
            str_HardDiskName = str_HardDiskName + ":\\";
            System.IO.DriveInfo[] drives = System.IO.DriveInfo.GetDrives();
            foreach (System.IO.DriveInfo drive in drives)
            {
                if (drive.Name == str_HardDiskName)
                {
                    // Bytes are divided by 1024^3 to get gigabytes. For example, 536870912 bytes
                    // gives 0.5. If no drive matches, the result stays 0, which counts as low
                    // space for the caller.
                    freeGB = DataConvert.ToDouble(drive.TotalFreeSpace) / (1024 * 1024 * 1024);
                }
            }
            return freeGB;
        }
    }
}
