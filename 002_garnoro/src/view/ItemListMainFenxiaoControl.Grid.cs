/*
 * Fills and maintains the product grid of this control and runs the flow that collects new
 * products by link. BindDataGridView rebuilds every row from a list of Item objects and keeps each
 * Item in its row's Tag. RefreshDataGridView rewrites only the rows whose tagged Id matches,
 * reloading each item through the model service. Both share the shop cache I0Z3r0qCi0, which
 * BindDataGridView resets. GetSelectedItems reads the Tags back, so BatchSetItemValue can save its
 * edits and then call RefreshDataGridView to redraw the rows it touched. CatchItemByPost checks
 * disk space, form inputs, categories, stored settings and the shop's quota in turn, then passes
 * the links and a CatchCommonEntity to the root service and reloads page one.
 */
using CefSharp;
using CefSharp.WinForms;
using CommonUtil;
using Newtonsoft.Json;
using garnoro.entity;
using garnoro.event01;
using garnoro.service;
using garnoro.ui;
using PDDSDK.Response;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using static garnoro.service.RedbookService;

namespace garnoro.view
{
    /// <summary>
    /// 统一管理界面（适合分销的模式）
    /// </summary>
	public partial class ItemListMainFenxiaoControl : UserControl
	{
        #region 商品列表显示

        /// <summary>
        /// Clears the grid and adds one row per item. It keeps the Item in the row's Tag, so
        /// GetSelectedItems and RefreshDataGridView can find it later, and turns raw item fields
        /// into the display text of each column. A null list just leaves the grid empty.
        /// </summary>
        public void BindDataGridView(IList<Item> items)
        {
            // The shop cache is rebuilt on every bind. Each shop id is then looked up through the
            // root service at most once per bind, as long as the lookup finds a shop.
            I0Z3r0qCi0 = new Dictionary<int, Shop>();
            Lp833a5acJ.MyDataGridView.Rows.Clear();
            if (items != null)
            {
                foreach (Item myitem in items)
                {
                    int j = Lp833a5acJ.MyDataGridView.Rows.Add();
                    DataGridViewRow dr = Lp833a5acJ.MyDataGridView.Rows[j];
                    dr.Tag = myitem;
                    dr.Cells["colEdit"].Value = "编辑商品";
                    dr.Cells["colUploadMsg"].Value = myitem.UploadMsg;
                    // Any non-empty upload message is shown in red, except the single message that
                    // points the user to the shop's product list.
                    if (!string.IsNullOrEmpty(myitem.UploadMsg) && myitem.UploadMsg != "请在店铺后台“商品列表”中查看")
                    {
                        dr.Cells["colUploadMsg"].Style.ForeColor = Color.Red;
                    }

                    dr.Cells["colItemName"].Value = myitem.GoodsName;
                    //商品类目
                    string ItemType = string.Empty;
                    if (!string.IsNullOrEmpty(myitem.FirstCname))
                    {
                        ItemType += myitem.FirstCname;
                    }
                    if (!string.IsNullOrEmpty(myitem.SecondCname))
                    {
                        ItemType += ">>" + myitem.SecondCname;
                    }
                    if (!string.IsNullOrEmpty(myitem.ThirdCname))
                    {
                        ItemType += ">>" + myitem.ThirdCname;
                    }
                    if (!string.IsNullOrEmpty(myitem.FouthCname))
                    {
                        ItemType += ">>" + myitem.FouthCname;
                    }

                    dr.Cells["colProductCategory"].Value = ItemType;
                    // Maps the goods type code to its label. A code not listed here leaves the
                    // cell empty.
                    if (myitem.GoodsType == "1")
                    {
                        dr.Cells["colProductType"].Value = "普通商品";
                    }
                    else if (myitem.GoodsType == "2")
                    {
                        dr.Cells["colProductType"].Value = "进口商品";
                    }
                    else if (myitem.GoodsType == "3")
                    {
                        dr.Cells["colProductType"].Value = "直供（保税）商品";
                    }
                    else if (myitem.GoodsType == "19")
                    {
                        dr.Cells["colProductType"].Value = "平台卡券";
                    }
                    else if (myitem.GoodsType == "20")
                    {
                        dr.Cells["colProductType"].Value = "处方药";
                    }
                    //预售
                    if (DataConvert.ToBoolean(myitem.IsGroupPreSale))
                    {
                        dr.Cells["colIsSale"].Value = "时段预售";
                        // Converts the shipping limit from seconds to whole days by integer
                        // division. 259200 seconds gives 3, shown as "成团后3天", and 100000 seconds
                        // gives 1, because the remainder is dropped.
                        dr.Cells["colSendTime"].Value = "成团后" + (DataConvert.ToLong(myitem.ShipmentLimitSecond) / 24 / 60 / 60).ToString() + "天";
                    }
                    else
                    {
                        // Lower-cases the flag before converting it, so "True" and "true" both
                        // count as pre-sale. A null IsPreSale shows "否".
                        if (myitem.IsPreSale != null && DataConvert.ToBoolean(myitem.IsPreSale.ToLower()))
                        {
                            dr.Cells["colIsSale"].Value = "是";
                        }
                        else
                        {
                            dr.Cells["colIsSale"].Value = "否";
                        }
                        // Only 86400 and 172800 seconds get a label (24 and 48 hours). Every other
                        // value, including the 72-hour default, shows an empty cell.
                        if (myitem.ShipmentLimitSecond == "86400")
                        {
                            dr.Cells["colSendTime"].Value = "24小时";
                        }
                        else if (myitem.ShipmentLimitSecond == "172800")
                        {
                            dr.Cells["colSendTime"].Value = "48小时";
                        }
                        else
                        {
                            dr.Cells["colSendTime"].Value = "";//72小时和发货时间默认
                        }
                    }
                    //退货标识
                    if (myitem.IsRefundable?.ToLower() == "true")
                    {
                        dr.Cells["colIsAllowReturn"].Value = "是";
                    }
                    else
                    {
                        dr.Cells["colIsAllowReturn"].Value = "否";
                    }

                    dr.Cells["colProductMarketPrice"].Value = myitem.MarketPrice;
                    decimal singleMinPrice = DataConvert.ToDecimal(myitem.MinSinglePrice);
                    decimal singleMaxPrice = DataConvert.ToDecimal(myitem.MaxSinglePrice);

                    decimal teamMinPrice = DataConvert.ToDecimal(myitem.MinTeamPrice);
                    decimal teamMaxPrice = DataConvert.ToDecimal(myitem.MaxTeamPrice);

                    //单买价格
                    if (singleMinPrice != singleMaxPrice)
                    {
                        dr.Cells["colProductPrice"].Value = singleMinPrice.ToString() + "-" + singleMaxPrice.ToString();
                    }
                    else
                    {
                        dr.Cells["colProductPrice"].Value = DataConvert.ToString(singleMinPrice);
                    }
                    //团购价格
                    if (teamMinPrice != teamMaxPrice)
                    {
                        dr.Cells["colProductTeamPrice"].Value = teamMinPrice.ToString() + "-" + teamMaxPrice.ToString();
                    }
                    else
                    {
                        dr.Cells["colProductTeamPrice"].Value = DataConvert.ToString(teamMinPrice);
                    }

                    // Status 0 means not uploaded and 2 means uploaded to drafts. Any other value
                    // is shown as uploaded.
                    if (myitem.UploadStatus == 0)
                    {
                        dr.Cells["colItemUploadState"].Value = "未上传";
                    }
                    else if (myitem.UploadStatus == 2)
                    {
                        dr.Cells["colItemUploadState"].Value = "上传到草稿箱";
                    }
                    else
                    {
                        dr.Cells["colItemUploadState"].Value = "已上传";
                    }
                    // DateTime.MinValue marks an item that was never uploaded, so the cell is left
                    // blank instead of showing the minimum date.
                    if (myitem.UploadTime == DateTime.MinValue)
                    {
                        dr.Cells["colItemUploadTime"].Value = "";
                    }
                    else
                    {
                        dr.Cells["colItemUploadTime"].Value = myitem.UploadTime;
                    }

                    dr.Cells["colItemOriginalUrl"].Value = myitem.CatchUrl;
                    // Only non-null shops are ever stored in the cache, so a cached key always has
                    // a shop. A shop id whose lookup returns null is not cached and is looked up
                    // again for each later row with that id.
                    if (I0Z3r0qCi0.ContainsKey(myitem.Shopid))
                    {
                        if (I0Z3r0qCi0[myitem.Shopid] != null)
                        {
                            dr.Cells["colShopName"].Value = I0Z3r0qCi0[myitem.Shopid].ShopName;
                        }
                    }
                    else
                    {
                        Shop MyShop = GetRootService().GetShopById(myitem.Shopid);
                        if (MyShop != null)
                        {
                            I0Z3r0qCi0[myitem.Shopid] = MyShop;
                            dr.Cells["colShopName"].Value = MyShop.ShopName;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 刷新页面数据
        /// </summary>
        /// <param name="items"></param>
        public void RefreshDataGridView(IList<Item> items)
        {
            // For each given item, scans the rows until the first one whose tagged Item has the
            // same Id. Items with no matching row change nothing. The cost grows with items times
            // rows.
            foreach (Item item in items)
            {
                foreach (DataGridViewRow myrow in Lp833a5acJ.MyDataGridView.Rows)
                {
                    // Assumes every row's Tag holds an Item, as BindDataGridView sets it.
                    Item toItem = (myrow.Tag as Item);
                    if (item.Id == toItem.Id)
                    {
                        // Reloads the item from the model service, so the row shows the saved
                        // state rather than the caller's copy.
                        Item itemFromDb = GetModelService().GetItemById(item.Id);

                        // Reuses the cache filled by the last BindDataGridView, and adds shops
                        // that were not cached yet.
                        if (I0Z3r0qCi0.ContainsKey(item.Shopid))
                        {
                            myrow.Cells["colShopName"].Value = I0Z3r0qCi0[item.Shopid].ShopName;
                        }
                        else
                        {
                            Shop MyShop = GetRootService().GetShopById(item.Shopid);
                            if (MyShop != null)
                            {
                                I0Z3r0qCi0[item.Shopid] = MyShop;
                                myrow.Cells["colShopName"].Value = MyShop.ShopName;
                            }
                        }
                        // The edit link, goods type label, original URL and red message colour are
                        // not rewritten here. They keep the values from BindDataGridView.
                        myrow.Cells["colUploadMsg"].Value = itemFromDb.UploadMsg;
                        myrow.Cells["colItemName"].Value = itemFromDb.GoodsName;
                        //商品类目
                        string ItemType = string.Empty;
                        if (!string.IsNullOrEmpty(itemFromDb.FirstCname))
                        {
                            ItemType += itemFromDb.FirstCname;
                        }
                        if (!string.IsNullOrEmpty(itemFromDb.SecondCname))
                        {
                            ItemType += ">>" + itemFromDb.SecondCname;
                        }
                        if (!string.IsNullOrEmpty(itemFromDb.ThirdCname))
                        {
                            ItemType += ">>" + itemFromDb.ThirdCname;
                        }
                        if (!string.IsNullOrEmpty(itemFromDb.FouthCname))
                        {
                            ItemType += ">>" + itemFromDb.FouthCname;
                        }

                        myrow.Cells["colProductCategory"].Value = ItemType;

                        if (DataConvert.ToBoolean(itemFromDb.IsGroupPreSale))
                        {
                            myrow.Cells["colIsSale"].Value = "时段预售";
                            myrow.Cells["colSendTime"].Value = "成团后" + (DataConvert.ToLong(item.ShipmentLimitSecond) / 24 / 60 / 60).ToString() + "天";

                        }
                        else
                        {
                            // Unlike the bind path, this calls ToLower with no null check, so the
                            // reloaded item is expected to carry IsPreSale and IsRefundable.
                            if (DataConvert.ToBoolean(itemFromDb.IsPreSale.ToLower()))
                            {
                                myrow.Cells["colIsSale"].Value = "是";
                            }
                            else
                            {
                                myrow.Cells["colIsSale"].Value = "否";
                            }

                            if (itemFromDb.ShipmentLimitSecond == "86400")
                            {
                                myrow.Cells["colSendTime"].Value = "24小时";
                            }
                            else if (itemFromDb.ShipmentLimitSecond == "172800")
                            {
                                myrow.Cells["colSendTime"].Value = "48小时";
                            }
                            else
                            {
                                myrow.Cells["colSendTime"].Value = "";//72小时和发货时间默认
                            }
                        }
                        //退货标识
                        if (itemFromDb.IsRefundable.ToLower() == "true")
                        {
                            myrow.Cells["colIsAllowReturn"].Value = "是";
                        }
                        else
                        {
                            myrow.Cells["colIsAllowReturn"].Value = "否";
                        }

                        myrow.Cells["colProductMarketPrice"].Value = itemFromDb.MarketPrice;
                        decimal singleMinPrice = DataConvert.ToDecimal(itemFromDb.MinSinglePrice);
                        decimal singleMaxPrice = DataConvert.ToDecimal(itemFromDb.MaxSinglePrice);

                        decimal teamMinPrice = DataConvert.ToDecimal(itemFromDb.MinTeamPrice);
                        decimal teamMaxPrice = DataConvert.ToDecimal(itemFromDb.MaxTeamPrice);

                        //单买价格
                        if (singleMinPrice != singleMaxPrice)
                        {
                            myrow.Cells["colProductPrice"].Value = singleMinPrice.ToString() + "-" + singleMaxPrice.ToString();
                        }
                        else
                        {
                            myrow.Cells["colProductPrice"].Value = DataConvert.ToString(singleMinPrice);
                        }
                        //团购价格
                        if (teamMinPrice != teamMaxPrice)
                        {
                            myrow.Cells["colProductTeamPrice"].Value = teamMinPrice.ToString() + "-" + teamMaxPrice.ToString();
                        }
                        else
                        {
                            myrow.Cells["colProductTeamPrice"].Value = DataConvert.ToString(teamMinPrice);
                        }

                        if (itemFromDb.UploadStatus == 0)
                        {
                            myrow.Cells["colItemUploadState"].Value = "未上传";
                        }
                        else if (item.UploadStatus == 2)
                        {
                            myrow.Cells["colItemUploadState"].Value = "上传到草稿箱";
                        }
                        else
                        {
                            myrow.Cells["colItemUploadState"].Value = "已上传";
                        }
                        if (item.UploadTime == DateTime.MinValue)
                        {
                            myrow.Cells["colItemUploadTime"].Value = "";
                        }
                        else
                        {
                            myrow.Cells["colItemUploadTime"].Value = itemFromDb.UploadTime;
                        }

                        // Replaces the Tag with the reloaded item, so later selections and batch
                        // edits work on the saved state. The break stops at the first row with
                        // this Id.
                        myrow.Tag = itemFromDb;
                        break;
                    }
                }
            }
        }

        #endregion

        #region 批量上传商品到拼多多

        /// <summary>
        /// Collects the Item in the Tag of each selected row. It returns an empty list, never null,
        /// when nothing is selected.
        /// </summary>
        public IList<Item> GetSelectedItems()
        {
            IList<Item> ItemList = new List<Item>();
            foreach (DataGridViewRow row in Lp833a5acJ.MyDataGridView.SelectedRows)
            {
                Item myitem = (row.Tag as Item);

                ItemList.Add(myitem);
                // Pumps the Windows message queue after each row, so the window keeps painting
                // while a large selection is read.
                Application.DoEvents();
            }
            return ItemList;
        }

        #endregion

        #region 批量操作商品

        /// <summary>
        /// Applies one flag change, chosen by the type key, to every selected item, saves each item
        /// and then redraws the changed rows. For example, "deliverytime48" sets 172800 seconds,
        /// which the grid then shows as "48小时".
        /// </summary>
        public void BatchSetItemValue(string type)
        {
            IList<Item> ItemList = GetSelectedItems();
            // With no selection the user is prompted and nothing is saved.
            if (ItemList == null || ItemList.Count == 0)
            {
                MessageBox.Show("请先勾选需要修改的商品");
                return;
            }
            foreach (Item item in ItemList)
            {
                //假一赔十
                if (type == "isfoltyes")
                {
                    item.IsFolt = "true";
                }
                else if (type == "isfoltno")
                {
                    item.IsFolt = "false";
                }
                else if (type == "isrefundyes")
                {
                    item.IsRefundable = "true";
                }
                else if (type == "isrefundno")
                {
                    item.IsRefundable = "false";
                }
                else if (type == "isquanguoyes")
                {
                    item.QuanGuoLianBao = "1";
                }
                else if (type == "isquanguono")
                {
                    item.QuanGuoLianBao = "0";
                }
                else if (type == "deliverytime24")
                {
                    item.ShipmentLimitSecond = "86400";
                }
                else if (type == "deliverytime48")
                {
                    item.ShipmentLimitSecond = "172800";
                }
                else if (type == "ishuanguoyes")
                {
                    item.BadFruitClaim = "1";
                }
                else if (type == "ishuanguono")
                {
                    item.BadFruitClaim = "0";
                }
                else if (type == "issecondyes")
                {
                    item.SecondHand = "true";
                }
                else if (type == "issecondno")
                {
                    item.SecondHand = "false";
                }
                // Runs for every item even when the type key matches none of the branches, so an
                // unknown key saves the items without changes.
                GetModelService().SaveItem(item);
            }
            // Passes the same list, so only the edited rows are reloaded from storage and redrawn.
            RefreshDataGridView(ItemList);
        }

        /// <summary>
        /// Takes the item list as args[0] and returns null on success or an error message string.
        /// args[0] must be a List&lt;Item&gt;, because the as-cast gives null for any other type.
        /// </summary>
        private object DeleteItemsWithLocalImages(object[] args)
        {
            IList<Item> ItemList = (args[0] as List<Item>);
            foreach (Item item in ItemList)
            {

                List<string> pics = new List<string>();
                // Carousel and detail image lists are stored as JSON string arrays. Both are
                // merged into one list of paths to check.
                List<string> bgImages = JsonConvert.DeserializeObject<List<string>>(item.Carousel_gallery);
                List<string> detailImages = JsonConvert.DeserializeObject<List<string>>(item.Detail_gallery);
                if (bgImages != null && bgImages.Count > 0)
                {
                    foreach (string str in bgImages)
                    {
                        pics.Add(str);
                    }

                }
                if (detailImages != null && detailImages.Count > 0)
                {
                    foreach (string str in detailImages)
                    {
                        pics.Add(str);
                    }
                }
                foreach (string path in pics)
                {
                    // Any path containing "http" is treated as remote and kept. Every other path
                    // is treated as a local file.
                    if (!path.Contains("http") && !path.Contains("https"))
                    {
                        // Each failed delete is logged and the loop moves on to the next path, so
                        // one locked file does not stop the rest.
                        try
                        {
                            if (File.Exists(path))
                            {
                                File.Delete(path);
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.WriteLog("删除本地图片出错" + ex);
                        }
                    }

                }
            }
            // Removes the database records of all items in a single call, after their local images
            // have been handled.
            if (!GetModelService().DeleteItems(Item.ConnectValuesWithChar(ItemList, "id", WrapCharType.LeftRight, true)))
            {
                return "删除商品信息失败！";
            }

            return null;
        }
        #endregion

        #region 抓取商品相关并存储或更新

        /// <summary>
        /// Each check below shows a message and returns on failure. Because those returns happen
        /// inside the try, the page reload at the end runs only when the catch call finishes or an
        /// exception is caught.
        /// </summary>
        void CatchItemByPost()
        {
            try
            {
                if (!CanUserWork("抓取商品"))
                {
                    return;
                }

                string hasSetPicPath = ConfigUtil.GetUserConfig("CatchSet", "ImgPath");
                string hasSetVideoPath = ConfigUtil.GetUserConfig("CatchSet", "VideoPath");
                try
                {
                    // Checks free space on the drive letter of the image path. The check trips
                    // when the value is below 1, in whatever unit GetHardDiskFreeSpace returns.
                    // The warning dialog lets the user go on, and choosing Cancel aborts.
                    if (!string.IsNullOrEmpty(hasSetPicPath)
                        && GetHardDiskFreeSpace(hasSetPicPath.Substring(0, 1)) < 1
                        && new DiskFreeLowCheckView().ShowDialog() == DialogResult.Cancel)
                    {
                        return;
                    }
                    // The video drive is checked only when it differs from the image drive, so one
                    // drive is never warned about twice.
                    if (!string.IsNullOrEmpty(hasSetPicPath)
                        && !string.IsNullOrEmpty(hasSetVideoPath)
                        && hasSetPicPath.Substring(0, 1) != hasSetVideoPath.Substring(0, 1)
                        && GetHardDiskFreeSpace(hasSetVideoPath.Substring(0, 1)) < 1
                        && new DiskFreeLowCheckView().ShowDialog() == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                catch (Exception ex)
                {
                    Log.WriteLog(ex);
                }
                // The v0Y3gIiNpI checkbox must be ticked before anything is collected.
                if (!v0Y3gIiNpI.Checked)
                {
                    MessageBox.Show("请先仔细阅读并勾选软件使用协议");
                    return;
                }

                int mallId = DataConvert.ToInt(dDV3Qn7oAq.SelectedValue);
                if (mallId <= 0)
                {
                    MessageBox.Show("未选择抓取店铺，请先选择！");
                    return;
                }

                string templetId = DataConvert.ToString(st63pHMwpb.SelectedValue);
                // "-1" is the placeholder value, meaning no freight template was chosen.
                if (string.IsNullOrEmpty(templetId) || templetId == "-1")
                {
                    MessageBox.Show("未选择运费模板，请先选择！");
                    return;
                }
                string catchPriceAddThis = xlX3OnDd9u.Text;
                string catchPriceMultipliedByThis = Ias3hsks3B.Text;
                if (string.IsNullOrEmpty(catchPriceMultipliedByThis))
                {
                    MessageBox.Show("未填入抓取价格乘的数据，请先填写！");
                    return;
                }
                if (string.IsNullOrEmpty(catchPriceAddThis))
                {
                    MessageBox.Show("未填入抓取价格加的数据，请先填写！");
                    return;
                }
                // The multiplier must be positive. The added amount is only required to be
                // non-empty.
                if (DataConvert.ToDecimal(catchPriceMultipliedByThis) <= 0)
                {
                    MessageBox.Show("价格不可设置为乘以0或者负数,请重新填写！");
                    return;
                }

                // The price factors are saved before the shop and link checks, so they persist
                // even if a later check aborts this run.
                ConfigUtil.SaveUserConfig("item", "itemmultipliedby", catchPriceMultipliedByThis);
                ConfigUtil.SaveUserConfig("item", "itemaddto", catchPriceAddThis);

                Shop shop = GetShopService().GetShopById(mallId);
                if (shop == null)
                {
                    MessageBox.Show("检测店铺信息失败！");
                    return;
                }

                // The shop is known to be non-null here, so this always takes the ShopCode, which
                // is stamped on each link below.
                string sxkMallId = shop == null ? "0" : shop.ShopCode;

                string urls = lj13bwWbHI.Text.Trim();
                if (string.IsNullOrEmpty(urls))
                {
                    MessageBox.Show("未填入商品链接，请先填写！");
                    return;
                }
                // Splits the entered text into individual links through the root service.
                List<string> urlList = GetRootService().GetUrlList(urls);
                if (urlList == null || urlList.Count < 0)
                {
                    MessageBox.Show("当前识别到待抓取商品链接数量为0，请按照填写规则填写商品链接！");
                    return;
                }
                List<CatchInfo> catchItemList = new List<CatchInfo>();

                bool hasHuohaFu = false;
                bool hasHuohaFuTaote = false;
                // The two flags act as a running OR: once any link reports one of them, it stays
                // true for the license check further down.
                foreach (string url in urlList)
                {
                    bool isHuohuaFuTmp = false;
                    bool isHuohuaFuTaobao = false;
                    CatchInfo catchInfo = GetRootService().GetSourceProductId(url, out isHuohuaFuTmp, out isHuohuaFuTaobao);
                    if (!hasHuohaFu)
                    {
                        hasHuohaFu = isHuohuaFuTmp;
                    }
                    if (!hasHuohaFuTaote)
                    {
                        hasHuohaFuTaote = isHuohuaFuTaobao;
                    }
                    // Links with no recognized product id are dropped. The run stops only if none
                    // are left.
                    if (catchInfo != null && !string.IsNullOrEmpty(catchInfo.ProductId))
                    {
                        catchInfo.Mallid = sxkMallId;
                        catchItemList.Add(catchInfo);
                    }
                }
                if (catchItemList == null || catchItemList.Count <= 0)
                {
                    MessageBox.Show("当前识别到待抓取商品链接数量为0，请按照填写规则填写商品链接！");
                    return;
                }

                string catid1 = "";
                string catid2 = "";
                string catid3 = "";
                string catid4 = "";
                string catname1 = "";
                string catname2 = "";
                string catname3 = "";
                string catname4 = "";
                bool isAutoMatchCid = sBX36v82ax.Checked;
                // With auto-match off, the four category combos give ids and names. A combo with
                // no selected Bean leaves its id as an empty string.
                if (!isAutoMatchCid)
                {
                    Bean cidCombo1Bean = gfr313f1EN.SelectedItem as Bean;
                    Bean cidCombo2Bean = JB53EEaQQa.SelectedItem as Bean;
                    Bean cidCombo3Bean = Co53wNwYP6.SelectedItem as Bean;
                    Bean cidCombo4Bean = muG34aF0Z9.SelectedItem as Bean;
                    if (cidCombo1Bean != null)
                    {
                        catid1 = cidCombo1Bean.Value;
                        catname1 = cidCombo1Bean.Name;
                    }
                    if (cidCombo2Bean != null)
                    {
                        catid2 = cidCombo2Bean.Value;
                        catname2 = cidCombo2Bean.Name;
                    }
                    if (cidCombo3Bean != null)
                    {
                        catid3 = cidCombo3Bean.Value;
                        catname3 = cidCombo3Bean.Name;
                    }
                    if (cidCombo4Bean != null)
                    {
                        catid4 = cidCombo4Bean.Value;
                        catname4 = cidCombo4Bean.Name;
                    }

                    // Checks run from the deepest level up, so when several levels are unset the
                    // message names level four first.
                    if (catid4 == "-1")
                    {
                        MessageBox.Show("请选择四级类目");
                        return;
                    }
                    if (catid3 == "-1")
                    {
                        MessageBox.Show("请选择三级类目");
                        return;
                    }
                    if (catid2 == "-1")
                    {
                        MessageBox.Show("请选择二级类目");
                        return;
                    }
                    if (catid1 == "-1")
                    {
                        MessageBox.Show("请选择商品类目");
                        return;
                    }
                }
                // If any link belongs to a source other than the ONE688 or TAOBAO rule types, all
                // four category ids must be real values. With auto-match on, the ids stay empty,
                // so such links always stop here with the auto-match message.
                if (catchItemList.Find(p => p.SysId != (int)ConstValues.RuleType.ONE688 && p.SysId != (int)ConstValues.RuleType.TAOBAO) != null)
                {
                    if (string.IsNullOrEmpty(catid1)
                    || catid1 == "-1"
                    || string.IsNullOrEmpty(catid2)
                    || catid2 == "-1"
                    || string.IsNullOrEmpty(catid3)
                    || catid3 == "-1"
                    || string.IsNullOrEmpty(catid4)
                    || catid4 == "-1")
                    {
                        if (isAutoMatchCid)
                        {
                            MessageBox.Show("当前商品链接不支持自动匹配类目，请手动选择类目信息！");
                        }
                        else
                        {
                            MessageBox.Show("未选择商品类目，请先选择！");
                        }
                        return;
                    }
                }
                // Starts from a default entity. It is replaced only when a stored setting exists,
                // and fails only if that stored JSON deserializes to null.
                CatchSetEntity catchSetInfo = new CatchSetEntity();
                PddItemSettingInfo pddItemSettingInfo = GetSettingService().GetSettingInfo();
                if (pddItemSettingInfo != null)
                {
                    catchSetInfo = JsonConvert.DeserializeObject<CatchSetEntity>(pddItemSettingInfo.Value);
                }
                if (catchSetInfo == null)
                {
                    MessageBox.Show("获取抓取设置信息失败，请扫码微信二维码联系在线客服！");
                    return;
                }


                bool isShiduanPresale = Vpwy9BhrcL.Checked;
                bool ispre = Jg8yDYDdXJ.Checked;//是否抓取预售商品
                bool autoSetProperty = wtu3AgVHVO.Checked;

                int vession = 0;
                //判断是否可以使用该功能 ,因之前接口返回的是店铺剩余可采集量；现在接口返回的是商品剩余的可采集量
                SxkShGetVessionResponse licenseResponse = GetShopService().GetSxkShGetVession(sxkMallId);
                // A missing response, or an AllMaxCount of zero, stops the run with the shop-check
                // message.
                if (licenseResponse != null && licenseResponse.AllMaxCount > 0)
                {
                    // Links flagged by GetSourceProductId are allowed only when the matching
                    // whitelist flag on the license is set.
                    if (hasHuohaFu && !licenseResponse.IsWhite)
                    {
                        MessageBox.Show("当前链接采集仅支持1688链接。");
                        return;
                    }
                    if (hasHuohaFuTaote && !licenseResponse.IsTaoteWhite)
                    {
                        MessageBox.Show("当前链接采集仅支持1688链接。");
                        return;
                    }
                    vession = licenseResponse.Vession;
                    //库存接口和采集接口剩余量取最小值
                    int remainNumber = licenseResponse.RemainingCatchNumber > licenseResponse.RemainingUpdateNumber ? licenseResponse.RemainingUpdateNumber : licenseResponse.RemainingCatchNumber;
                    int remainAllNumber = licenseResponse.RemainingCatchAllNumber > licenseResponse.RemainingUpdateAllNumber ? licenseResponse.RemainingUpdateAllNumber : licenseResponse.RemainingCatchAllNumber;
                    if (remainNumber > 0 && remainAllNumber > 0)
                    {
                        if (catchItemList.Count > remainNumber)
                        {
                            MessageBox.Show($"当前剩余抓取额度不足，剩余：{remainNumber}，当前抓量为：{catchItemList.Count}请删除多余商品链接后再进行抓取！");
                            return;
                        }
                    }
                    else
                    {
                        // An exhausted monthly total takes priority in the message. Otherwise the
                        // per-shop remainder is reported.
                        if (remainAllNumber <= 0)
                        {
                            MessageBox.Show($"当前月抓取抓取额度已用完，共使用了{remainAllNumber}条抓取额度！");
                        }
                        else
                        {
                            MessageBox.Show($"当前剩余抓取额度不足，剩余：{remainNumber}，当前抓量为：{catchItemList.Count}，请删除多余商品链接后再进行抓取！");
                        }

                        return;
                    }


                    //判断试用店铺单次最多抓取不可以超过10个
                    if (licenseResponse.Vession == 0 && catchItemList.Count > 10)
                    {
                        MessageBox.Show($"店铺{shop.ShopName}为试用版，试用版每次最多抓取10个商品{Environment.NewLine}订购正式版本后将解除限制，并累加试用订购时间。");
                        UrlUtil.OpenUrlUseDefaultBrowser(AccountQuotaUrlUtil.AccountQuotaUrlUrlUtil());
                        return;
                    }

                    // A hard cap of 2000 links per run applies to every license level.
                    if (catchItemList != null && catchItemList.Count > 2000)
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



                DateTime catchPrestartTime = AYA3fGgsYj.Value;
                // Keeps only the date of the picker value, then adds one day and takes away one
                // second. A value at 10:30 on some day becomes 23:59:59 on that same day.
                catchPrestartTime = DataConvert.ToDateTime(catchPrestartTime.ToString("yyyy-MM-dd"));
                catchPrestartTime = catchPrestartTime.AddDays(1);
                catchPrestartTime = catchPrestartTime.AddSeconds(-1);

                // Missing stored values fall back to goods type "1" and group size "2".
                int countryId = DataConvert.ToInt(catchSetInfo.Countryid);
                string goodsType = catchSetInfo.ItemGoodsType;
                if (string.IsNullOrEmpty(goodsType))
                {
                    goodsType = "1";
                }
                string catchnum = catchSetInfo.GroupNum;
                catchnum = string.IsNullOrEmpty(catchnum) ? "2" : catchnum;
                #region 抓取商品模块：先设置部分参数
                // Gathers every form choice into one parameter object, which is passed to the root
                // service's Catch call and, when IsStartTask is set, to SortCatchLinks as well.
                CatchCommonEntity catchParam = new CatchCommonEntity();
                catchParam.Cat1Id = catid1;
                catchParam.Cat2Id = catid2;
                catchParam.Cat3Id = catid3;
                catchParam.Cat4Id = catid4;

                catchParam.Cat1Name = catname1;
                catchParam.Cat2Name = catname2;
                catchParam.Cat3Name = catname3;
                catchParam.Cat4Name = catname4;

                catchParam.AddTo = catchPriceAddThis;
                catchParam.MultipliedBy = catchPriceMultipliedByThis;

                catchParam.ShopId = mallId;
                catchParam.TemplateId = templetId;
                catchParam.GoodsType = DataConvert.ToString(goodsType);
                catchParam.GroupNum = DataConvert.ToString(catchnum);
                catchParam.IsAutoCategory = isAutoMatchCid;

                catchParam.CountryId = countryId;
                catchParam.IsPreSale = ispre;
                catchParam.PreSaleTime = catchPrestartTime;
                catchParam.IsAutoSetProperty = autoSetProperty;
                catchParam.Warehouse = ConfigUtil.GetUserConfig("item", "itemwarehouse");

                catchParam.IsGroupPreSale = isShiduanPresale;
                // The send-day value is taken from the L8byosKQHs combo whether or not timed
                // pre-sale is ticked.
                catchParam.GroupPreSaleSendDay = DataConvert.ToString(L8byosKQHs.SelectedValue);
                catchParam.Vession = vession;

                #region 设置默认值
                // This run's choices are copied into catchSetInfo, which is also passed to Catch
                // below, so the call sees the updated values.
                catchSetInfo.AutoSetProperty = autoSetProperty;
                catchSetInfo.IsPresale = ispre;
                catchSetInfo.PreSaleTime = catchPrestartTime.ToString();
                catchSetInfo.GroupNum = (catchnum);
                catchSetInfo.ItemGoodsType = (goodsType);
                catchSetInfo.Countryid = (countryId.ToString());
                // The values chosen in this run are written back into the stored setting so that
                // later runs start from them, when a stored setting exists.
                if (pddItemSettingInfo != null)
                {
                    pddItemSettingInfo.Value = JsonConvert.SerializeObject(catchSetInfo);
                    pddItemSettingInfo.Modifytime = System.DateTime.Now;
                    GetSettingService().SavePddItemSettingInfo(pddItemSettingInfo);
                }
                #endregion

                #endregion
                // G563xAFqZF stays true for the length of the collection and is set back to false
                // both after Catch returns and in the exception handler.
                G563xAFqZF = true;
                // When IsStartTask is set, SortCatchLinks first runs under a progress bar with the
                // link list and parameters packed as an object array. Catch then runs in either
                // case.
                if (catchSetInfo.IsStartTask)
                {
                    //正式抓取方法外加上一个进度条
                    ExcuteUseProgessBar.Excute("分拣商品链接", false, x =>
                    {
                        return SortCatchLinks(x);
                    }, new object[] { catchItemList, catchParam });
                }
                GetRootService().Catch(catchItemList, catchParam, false, catchSetInfo);

                G563xAFqZF = false;
            }
            catch (Exception ex)
            {
                // Any exception during the checks or the collection is logged instead of being
                // shown, and the flag is cleared so a new run can start.
                Log.WriteLog("抓取商品出错，" + ex);
                G563xAFqZF = false;
            }

            // Reloads page one of the product list with KVi3WlOcoT, so newly stored items appear
            // in the grid.
            LoadPagenations(1, KVi3WlOcoT);
        }

        #endregion
    }
}
