/*
 * Drives the online goods grid: a one-shot timer load builds the columns, filters and first page,
 * then hooks paging and cell clicks into the grid. A left click on an action column works on the
 * SpyhGood stored in that row's Tag, to delete it, rename it, edit its images or upload a video.
 * Toolbar and menu handlers mostly pass a numeric operation code to BatchOperate. The batch
 * helpers here read the checked rows through GetSelectedGoods, check the shop version, write a use
 * log and open a dialog. The pageSize field and the dgvItem grid are shared, and LoadGoods
 * restarts at page 1 whenever the filters or the page size change.
 */
using CCWin;
using CommonControl;
using CommonUtil;
using HtmlAgilityPack;
using Newtonsoft.Json;
using garnoro.common;
using garnoro.entity;
using garnoro.service;
using PDDSDK;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;
using static System.Collections.Specialized.BitVector32;

namespace garnoro.view
{
    public partial class OnlineGoodControlNew : UserControl
    {
        #region 数据刷新处理

        /// <summary>
        /// Runs as a Timer tick handler rather than the control's Load event; the timer is stopped
        /// first so this setup runs once for that timer start.
        /// </summary>
        private void OnlineGoodsView_Load(object sender, EventArgs e)
        {
            Timer time1 = sender as Timer;
            time1.Stop();
            // Layout is suspended so that building columns, filling combos and loading the first
            // page do not each trigger a relayout; ResumeLayout at the end applies it once.
            this.SuspendLayout();
            // Columns are created before LoadGoods so the rows it adds have cells such as
            // colGoodImage and colGoodName to write into.
            CreateColumn();
            InitSaleStateCombox();
            IntialSearchShop();
            LoadGoods(1, pageSize);
            // The pager's search event is attached after the first page is loaded, so later page
            // changes reach LoadGoods through SearchDataEvent.
            dgvItem.SearchDataEvent += new CommonSearchData(SearchDataEvent);
            ((DataGridView)dgvItem.MyDataGridView).CellMouseClick += OnlineGoodControlNew_CellMouseClick;

            // With AppType 0 the online-copy links, several toolbar buttons, sales fetching and
            // the video log upload are hidden.
            if (CommonData.AppType == 0)
            {
                linkOnline.Visible = false;
                linkCopyOnline.Visible = false;
                toolStripButton3.Visible = false;
                toolStripDropDownButton3.Visible = false;
                toolStripDropDownButton6.Visible = false;
                btnGetSalesItem.Visible = false;
                btnUploadVideoLog.Visible = false;
            }
            this.ResumeLayout();
        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            // Each button handler only selects an operation code for BatchOperate; code 0 belongs
            // to this toolbar button.
            BatchOperate(0);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            LoadGoods(1, pageSize);
        }

        /// <summary>
        /// Pager callback with its own page number and size; the delete path below also calls it
        /// with page 1 to refresh the list.
        /// </summary>
        private void SearchDataEvent(int pageNo, int pageSize)
        {
            LoadGoods(pageNo, pageSize);
        }

        #endregion 数据刷新处理

        #region 查询处理

        private void RefreshSearchShop()
        {
            IntialSearchShop();
        }

        #endregion 查询处理

        #region 右键菜单处理

        private void OnlineGoodControlNew_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header cells report index -1, so clicks on row or column headers are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            if (e.Button == MouseButtons.Right)
            {
                // Control.MousePosition is in screen coordinates, which is what this Show overload
                // takes, so the menu opens at the cursor.
                dgvContextMenuStrip.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
            else if (e.Button == MouseButtons.Left)
            {
                DataGridViewRow dataRow = ((DataGridView)dgvItem.MyDataGridView).Rows[e.RowIndex];
                // Rows carry their SpyhGood in Tag; a row without one falls through and nothing
                // happens.
                SpyhGood good = dataRow.Tag as SpyhGood;
                if (good != null)
                {
                    if (((DataGridView)dgvItem.MyDataGridView).Columns[e.ColumnIndex].Name == "colDel")
                    {
                        // Goods still on sale (IsOnsale == 1) cannot be deleted and must be taken
                        // off sale first.
                        if (good.IsOnsale == 1)
                        {
                            MessageBoxEx.Show("该商品为上架中商品，请先下架再进行删除操作");
                            return;
                        }
                        if (MessageBoxEx.Show("是否删除当前后台商品？（删除后不可恢复）", "删除商商品提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            string msg = string.Empty;
                            // The GoodsId is wrapped in brackets to form a one-item list string,
                            // e.g. GoodsId 123 becomes "[123]"; msg returns the failure reason.
                            bool success = GetOnlineGoodControlNewService().PddGoodsDelete("[" + good.GoodsId + "]", good.ShopId, out msg);
                            // The delete counts as done when the call reports success or returns
                            // no message; then the local record is removed too and page 1 reloads.
                            if (string.IsNullOrEmpty(msg) || success)
                            {
                                GetOnlineGoodNewService().DeleteGood(good.Id);
                                MessageBoxEx.Show("删除成功");
                                SearchDataEvent(1, pageSize);
                            }
                            else
                            {
                                MessageBoxEx.Show("删除后台商品失败，原因：" + msg);
                            }
                        }
                    }
                    else if (((DataGridView)dgvItem.MyDataGridView).Columns[e.ColumnIndex].Name == "colEditTitle")
                    {
                        EditItemNameView eView = new EditItemNameView(good.GoodsName);
                        if (eView.ShowDialog() == DialogResult.OK)
                        {
                            string ret = GetOnlineGoodControlNewService().SetItemname(good, eView.ItemName);
                            if (string.IsNullOrEmpty(ret))
                            {
                                MessageBoxEx.Show("修改名称成功！");
                                dataRow.Tag = good;
                                // Only the name cell is refreshed in place, so the grid keeps its
                                // page and position instead of reloading.
                                dataRow.Cells["colGoodName"].Value = eView.ItemName;
                            }
                            else
                            {
                                MessageBoxEx.Show(ret);
                            }
                        }
                    }
                    else if (((DataGridView)dgvItem.MyDataGridView).Columns[e.ColumnIndex].Name == "colEditImg")
                    {
                        EditImg(good, dataRow);
                    }
                    else if (((DataGridView)dgvItem.MyDataGridView).Columns[e.ColumnIndex].Name == "colUploadVideo")
                    {
                        //按钮操作
                        Shop shop = GetShopService().GetShopById(good.ShopId);
                        // The version check depends on AppType: AppType 0 uses the shop object,
                        // otherwise the numeric shop code and id are used.
                        bool isHighVer = false;
                        if (CommonData.AppType == 0)
                        {
                            isHighVer = ShopUtil.isHighVer(shop);
                        }
                        else
                        {
                            isHighVer = ShopUtil.IsHighVerSpYh(DataConvert.ToLong(shop.ShopCode), shop.Id);
                        }
                        
                        // Shops below the required version get a message and the purchase page in
                        // the default browser instead of the upload.
                        if (!isHighVer)
                        {
                            MessageBox.Show("当前功能需订购高级版及以上版本，请订购后再进行操作");
                            UrlUtil.OpenUrlUseDefaultBrowser(CommonInfo.GoodBuyUrl);
                            return;
                        }

                        VideoSelectView vView = new VideoSelectView();
                        vView.Init1688Url(good.GoodsId, good.ShopId);
                        if (vView.ShowDialog() == DialogResult.OK)
                        {
                            // UploadVideo runs behind a progress bar with arguments in the order
                            // path, GoodsId, GoodsName, ShopId; only the exact string "success"
                            // counts as success, and any other result is shown as the failure
                            // reason.
                            string isLogSuccess = ExcuteUseProgessBar.Excute("正在上传视频", false, new ExcuteDelegate(GetVideoUploadService().UploadVideo), new object[] { vView.VideoPath, good.GoodsId, good.GoodsName, good.ShopId }) as string;
                            if (isLogSuccess == "success")
                            {
                                MessageBoxEx.Show("视频上传成功");
                            }
                            else
                            {
                                MessageBoxEx.Show("视频上传失败，原因:" + isLogSuccess);
                            }
                        }
                    }
                }
            }
        }

        #endregion 右键菜单处理

        //加载商品图片方法
        private void Completed(object sender, DownloadDataCompletedEventArgs e)
        {
            try
            {
                // Failed or cancelled downloads leave the image cell as it was.
                if (e.Error == null && !e.Cancelled)
                {
                    if (e.Result.Length > 0)
                    {
                        // UserState holds the row index given when the download started; the
                        // picture is scaled to a 40x40 thumbnail for the cell.
                        Image photo = Image.FromStream(new MemoryStream(e.Result));
                        ((DataGridView)dgvItem.MyDataGridView).Rows[((int)e.UserState)].Cells["colGoodImage"].Value = new Bitmap(photo, new System.Drawing.Size(40, 40));
                    }
                }
            }
            catch (Exception ex)
            {
                // Decode or grid errors are only logged, so one bad image does not interrupt the
                // others.
                CommonUtil.Log.WriteLog(ex);

            }
        }


        #region 菜单触发事件


        /// <summary>
        /// Export works only on checked rows; nothing checked shows a prompt, and a failed shop
        /// version check stops without any further message here.
        /// </summary>
        private void BatchExportGoods()
        {
            //获取当前选中商品信息
            IList<SpyhGood> goodList = GetSelectedGoods();
            if (goodList == null || goodList.Count == 0)
            {
                MessageBox.Show("请先勾选需要批量导出的商品");
                return;
            }
            if (!ShopUtil.CheckShopVersoin(goodList))
            {
                return;
            }
            // The use log is attributed to the first selected good's shop, even when the selection
            // spans several shops.
            UseLog(goodList[0].ShopId, "批量导出商品");
            ExportGoodsView expView = new ExportGoodsView();
            expView.showView(goodList);
        }

        private void BatchExportGoodsImage()
        {
            IList<SpyhGood> goodList = GetSelectedGoods();
            if (goodList == null || goodList.Count == 0)
            {
                MessageBox.Show("请先勾选需要批量导出图片的商品");
                return;
            }
            if (!ShopUtil.CheckShopVersoin(goodList))
            {
                return;
            }
            UseLog(goodList[0].ShopId, "批量导出图片");
            ExportGoodsImageView imageView = new ExportGoodsImageView();
            imageView.SpyhGoodsList = goodList;
            imageView.ShowDialog();
        }

        /// <summary>
        /// Takes params object[] and returns object, so it fits a generic callback; only param[0]
        /// is read, converted with DataConvert.ToInt.
        /// </summary>
        private object LoadRepeatGoods(params object[] param)
        {
            return GetOnlineGoodNewService().GetRepeatGoods(DataConvert.ToInt(param[0]));
        }
        #endregion

        /// <summary>
        /// type restricts what may be deleted: type 1 rejects carousel image URLs and type 2
        /// rejects detail image URLs; any other value allows both.
        /// </summary>
        public async Task BatchDeleteImg(int type)
        {
            IList<SpyhGood> list = GetSelectedGoods();
            if (list == null || list.Count == 0)
            {
                MessageBox.Show("请选择商品！");
                return;
            }

            // The editor is opened with no good, so it serves only to collect the image URLs to
            // delete; using disposes the dialog on every return path.
            using (ItemEditImgView edit = new ItemEditImgView(null))
            {
                if (edit.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // Confirming without changing anything ends quietly with no message.
                if (!edit.IsChange)
                {
                    return;
                }
                if (edit.LunboImgUrl.Count == 0 && edit.DescImgUrl.Count == 0)
                {
                    MessageBox.Show("请输入需要删除的图片链接！");
                    return;
                }
                if (edit.LunboImgUrl.Count > 0 && type == 1)
                {
                    MessageBox.Show("该种删除方式不能删除轮播图！");
                    return;
                }
                if (edit.DescImgUrl.Count > 0 && type == 2)
                {
                    MessageBox.Show("该种删除方式不能删除详情图！");
                    return;
                }

                // The count shown is the number of checked goods, which the loop processes one by
                // one.
                int count = list.Count;

                MessageBox.Show("共找到" + count + "个商品，接下来开始进行删除图片，请不要进行其他操作，避免因网线等原因导致程序无法正常运行！");
                UseLog(list[0].ShopId, "批量删除商品中的图片");
                // Goods are handled in turn, each with its own shop lookup; a non-empty message is
                // shown for that good and the loop goes on to the next.
                foreach (SpyhGood good in list)
                {
                    Shop shop = GetShopService().GetShopById(good.ShopId);
                    string msg = new PDDService().BatchDeleteImg(good, shop, edit.LunboImgUrl, edit.DescImgUrl, type);
                    if (!string.IsNullOrEmpty(msg))
                    {
                        MessageBox.Show(msg);
                    }
                }
                // The completion message appears after the loop, even if some goods reported
                // errors.
                MessageBoxEx.Show("批量删除完成！");
            }
        }

        /// <summary>
        /// Updates the images of a single good; nothing is sent unless the dialog is confirmed and
        /// reports a change.
        /// </summary>
        public void EditImg(SpyhGood good, DataGridViewRow row)
        {
            ItemEditImgView edit = new ItemEditImgView(good);
            if (edit.ShowDialog() == DialogResult.OK)
            {
                if (edit.IsChange)
                {
                    // An empty return from UpdateImgs means success; any other text is shown as
                    // the error.
                    string msg = GetOnlineGoodControlNewService().UpdateImgs(good, edit.LunboImgUrl, edit.DescImgUrl);
                    if (string.IsNullOrEmpty(msg))
                    {
                        MessageBox.Show("修改图片成功！");
                    }
                    else
                    {
                        MessageBox.Show(msg);
                    }
                }
            }
        }

        #region 按钮事件
        /// <summary>
        /// Operation codes 1 to 25 for the batch buttons and menu items below are assigned in
        /// declaration order, and BatchOperate decides what each code does.
        /// </summary>
        private void btnBackCheckGood_Click(object sender, EventArgs e)
        {
            BatchOperate(1);
        }

        private void btnAllCheckGood_Click(object sender, EventArgs e)
        {
            BatchOperate(2);
        }

        private void btnSetLunboImg_Click(object sender, EventArgs e)
        {
            BatchOperate(3);
        }

        private void btnBatchOnsale_Click(object sender, EventArgs e)
        {
            BatchOperate(4);
        }

        private void btnUnderSale_Click(object sender, EventArgs e)
        {
            BatchOperate(5);
        }
        #endregion

        private void btnEditName_Click(object sender, EventArgs e)
        {
            BatchOperate(6);
        }

        private void btnUpdateTemplate_Click(object sender, EventArgs e)
        {
            BatchOperate(7);
        }

        private void btnBatchPresaleGood_Click(object sender, EventArgs e)
        {
            BatchOperate(8);
        }

        private void 批量设置规格预售ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BatchOperate(9);
        }

        private void btnBatchUpdateStock_Click(object sender, EventArgs e)
        {
            BatchOperate(10);
        }

        private void 批量修改商品编码ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BatchOperate(11);
        }

        private void btnBatchExportGood_Click(object sender, EventArgs e)
        {
            BatchOperate(12);
        }

        private void btnBatchExportImage_Click(object sender, EventArgs e)
        {
            BatchOperate(13);
        }

        private void 批量修改商品属性ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BatchOperate(14);
        }

        private void tsmOnSaleAll_Click(object sender, EventArgs e)
        {
            BatchOperate(15);
        }

        private void tsmUnderSaleAll_Click(object sender, EventArgs e)
        {
            BatchOperate(16);
        }

        private void 批量修改商品描述ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BatchOperate(17);
        }

        private void 批量修改包装标签图ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BatchOperate(18);
        }

        private void 批量移除商品属性ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BatchOperate(19);
        }

        /// <summary>
        /// A confirmed page size is saved to the user config under Setting/PageSize, so the next
        /// session reads it back.
        /// </summary>
        private void btnPageSet_Click(object sender, EventArgs e)
        {
            PageSizeSetView psView = new PageSizeSetView();
            if (psView.ShowDialog() == DialogResult.OK)
            {
                ConfigUtil.SaveUserConfig("Setting", "PageSize", DataConvert.ToString(psView.PageSize));
                pageSize = psView.PageSize;
                // Columns are rebuilt and the list restarts at page 1 with the new size, since the
                // old page number may no longer exist.
                CreateColumn();
                LoadGoods(1, pageSize);
            }
        }

        private void btnReplaceLunbo_Click(object sender, EventArgs e)
        {
            BatchOperate(20);
        }

        private void btnAddLunbo_Click(object sender, EventArgs e)
        {
            BatchOperate(21);
        }

        private void btnReplaceDesc_Click(object sender, EventArgs e)
        {
            BatchOperate(22);
        }

        private void btnAddDesc_Click(object sender, EventArgs e)
        {
            BatchOperate(23);
        }

        private void btnDeleteLunbo_Click(object sender, EventArgs e)
        {
            BatchOperate(24);
        }

        private void btnDelteDesc_Click(object sender, EventArgs e)
        {
            BatchOperate(25);
        }

        /// <summary>
        /// Presale settings go to every checked good through CurAppUtil.PresaleSKU, and only after
        /// the shop version check passes and the dialog is confirmed.
        /// </summary>
        private void BatchSetSpecPresale()
        {
            IList<SpyhGood> goodList = GetSelectedGoods();
            if (goodList == null || goodList.Count == 0)
            {
                MessageBox.Show("请先勾选需要批量设置规格预售的商品");
                return;
            }
            if (!ShopUtil.CheckShopVersoin(goodList))
            {
                return;
            }
            PreSaleSkuSetView preSaleSkuSetView = new PreSaleSkuSetView();
            if (preSaleSkuSetView.ShowDialog() == DialogResult.OK)
            {
                CurAppUtil.PresaleSKU(goodList, preSaleSkuSetView.PreSaleSkuEntity);
            }
        }

        /// <summary>
        /// Resolves the shop id to its ShopCode for the remote use log; when no shop is found,
        /// nothing is logged.
        /// </summary>
        private void UseLog(int shopId, string content)
        {
            Shop shop = GetShopService().GetShopById(shopId);
            if (shop != null)
            {
                garnoro.service.APIUtil.UseLog(shop.ShopCode, content);
            }
        }
    }
}
