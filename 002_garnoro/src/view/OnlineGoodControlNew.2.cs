using CCWin;
using CefSharp.DevTools.DOM;
using CefSharp.DevTools.Tracing;
using CommonControl;
using CommonUtil;
using HtmlAgilityPack;
using Newtonsoft.Json;
using garnoro.common;
using garnoro.entity;
using garnoro.kbg;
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

        private void OnlineGoodsView_Load(object sender, EventArgs e)
        {
            // Load is driven by a one-shot timer passed as the sender; stopping it first keeps the
            // grid from being rebuilt and the event handlers from being attached again on a later
            // tick.
            Timer time1 = sender as Timer;
            time1.Stop();
            // Layout is suspended while columns, shop filter and the first page are built, so the
            // grid is laid out once at ResumeLayout instead of after each step.
            this.SuspendLayout();
            CreateColumn();
            OneKeyRepostPage();
            IntialSearchShop();
            ShowOnlineGoods(1, EwvJTJ3Bpa);
            // Handlers are attached after the first ShowOnlineGoods call, so the initial load does
            // not raise SearchDataEvent through the pager.
            GLyJcOBgqg.SearchDataEvent += new CommonSearchData(SearchDataEvent);
            ((DataGridView)GLyJcOBgqg.MyDataGridView).CellMouseClick += OnlineGoodControlNew_CellMouseClick;

            // With AppType 0 these controls are hidden; the same flag also picks the version check
            // in the upload-video branch.
            if (CommonData.AppType == 0)
            {
                pSPKvv6Uao.Visible = false;
                pStKAmQmI1.Visible = false;
                avAKgtig9w.Visible = false;
                f3AKon7aYY.Visible = false;
                eGoKmnar7Q.Visible = false;
                hkxKnR3ibG.Visible = false;
                A1UKqTohtY.Visible = false;
            }
            this.ResumeLayout();
        }

        private void lbRefreashView_Click(object sender, EventArgs e)
        {
            SearchOnlineGoods(0);
        }

        private void refreshtoolButton_Click(object sender, EventArgs e)
        {
            ShowOnlineGoods(1, EwvJTJ3Bpa);
        }

        private void SearchDataEvent(int pageNo, int pageSize)
        {
            ShowOnlineGoods(pageNo, pageSize);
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
            // Header clicks report row or column -1; they are ignored so Rows[e.RowIndex] below is
            // never indexed with a negative value.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            if (e.Button == MouseButtons.Right)
            {
                BrTJnJp1r5.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
            else if (e.Button == MouseButtons.Left)
            {
                DataGridViewRow dataRow = ((DataGridView)GLyJcOBgqg.MyDataGridView).Rows[e.RowIndex];
                // Each grid row carries its SpyhGood in Tag; rows without one do nothing on left
                // click.
                SpyhGood good = dataRow.Tag as SpyhGood;
                if (good != null)
                {
                    if (((DataGridView)GLyJcOBgqg.MyDataGridView).Columns[e.ColumnIndex].Name == "colDel")
                    {
                        // Goods still on sale (IsOnsale == 1) are refused before the confirmation
                        // dialog, so no remote delete is attempted for them.
                        if (good.IsOnsale == 1)
                        {
                            MessageBoxEx.Show("该商品为上架中商品，请先下架再进行删除操作");
                            return;
                        }
                        if (MessageBoxEx.Show("是否删除当前后台商品？（删除后不可恢复）", "删除商商品提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            string msg = string.Empty;
                            // The service takes the goods ids as a bracketed list, so a single id
                            // is sent as "[id]".
                            bool success = GetPddService().PddGoodsDelete("[" + good.GoodsId + "]", good.ShopId, out msg);
                            // The delete counts as done when the service reports success or
                            // returns no message, so an empty message is treated as success even
                            // if the call returned false; only then is the local record removed.
                            if (string.IsNullOrEmpty(msg) || success)
                            {
                                GetGoodDbManager().DeleteGood(good.Id);
                                MessageBoxEx.Show("删除成功");
                                // After a delete the grid reloads from page 1 with the current
                                // page size, because the deleted row would otherwise stay visible.
                                SearchDataEvent(1, EwvJTJ3Bpa);
                            }
                            else
                            {
                                MessageBoxEx.Show("删除后台商品失败，原因：" + msg);
                            }
                        }
                    }
                    else if (((DataGridView)GLyJcOBgqg.MyDataGridView).Columns[e.ColumnIndex].Name == "colEditTitle")
                    {
                        EditItemNameView eView = new EditItemNameView(good.GoodsName);
                        if (eView.ShowDialog() == DialogResult.OK)
                        {
                            string ret = GetPddService().SetItemname(good, eView.ItemName);
                            if (string.IsNullOrEmpty(ret))
                            {
                                MessageBoxEx.Show("修改名称成功！");
                                // Only the grid cell is updated here; the row is not reloaded from
                                // the service.
                                dataRow.Tag = good;
                                dataRow.Cells["colGoodName"].Value = eView.ItemName;
                            }
                            else
                            {
                                MessageBoxEx.Show(ret);
                            }
                        }
                    }
                    else if (((DataGridView)GLyJcOBgqg.MyDataGridView).Columns[e.ColumnIndex].Name == "colEditImg")
                    {
                        EditImg(good, dataRow);
                    }
                    else if (((DataGridView)GLyJcOBgqg.MyDataGridView).Columns[e.ColumnIndex].Name == "colUploadVideo")
                    {
                        //按钮操作
                        Shop shop = GetShopManager().GetShopById(good.ShopId);
                        // AppType 0 checks the version from the shop object; other types check by
                        // the numeric shop code and shop id.
                        bool isHighVer = false;
                        if (CommonData.AppType == 0)
                        {
                            isHighVer = ShopUtil.isHighVer(shop);
                        }
                        else
                        {
                            isHighVer = ShopUtil.IsHighVerSpYh(DataConvert.ToLong(shop.ShopCode), shop.Id);
                        }
                        
                        if (!isHighVer)
                        {
                            MessageBox.Show("当前功能需订购高级版及以上版本，请订购后再进行操作");
                            UrlUtil.OpenUrlUseDefaultBrowser(ConfigUtil.FW_Mall);
                            return;
                        }

                        VideoSelectView vView = new VideoSelectView();
                        vView.Init1688Url(good.GoodsId, good.ShopId);
                        if (vView.ShowDialog() == DialogResult.OK)
                        {
                            string isLogSuccess = ExcuteUseProgessBar.Excute("正在上传视频", false, new ExcuteDelegate(GetVideoService().UploadVideo), new object[] { vView.VideoPath, good.GoodsId, good.GoodsName, good.ShopId }) as string;
                            // UploadVideo returns the string "success" on success; any other
                            // value, including null, is shown as the failure reason.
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
                // Image results arrive asynchronously; a cancelled or failed download leaves the
                // cell as it was, and the row index travels in UserState.
                if (e.Error == null && !e.Cancelled)
                {
                    if (e.Result.Length > 0)
                    {
                        // Thumbnails are scaled to 40 by 40 for the grid cell; a bad image or a
                        // row that no longer exists is only logged.
                        Image photo = Image.FromStream(new MemoryStream(e.Result));
                        ((DataGridView)GLyJcOBgqg.MyDataGridView).Rows[((int)e.UserState)].Cells["colGoodImage"].Value = new Bitmap(photo, new System.Drawing.Size(40, 40));
                    }
                }
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog(ex);

            }
        }


        #region 菜单触发事件


        private void BatchExportGoods()
        {
            //获取当前选中商品信息
            IList<SpyhGood> goodList = GetSelectedGoods();
            if (goodList == null || goodList.Count == 0)
            {
                MessageBox.Show("请先勾选需要批量导出的商品");
                return;
            }
            // Every batch action checks the shop version for the whole selection before logging
            // use or opening a view.
            if (!ShopUtil.CheckShopVersoin(goodList))
            {
                return;
            }
            // Use is logged against the first selected good's shop only, even when the selection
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

        private async Task UpdateRepeatGood()
        {
            IList<SpyhGood> goodList = GetSelectedRepeatGoods();
            if (goodList == null || goodList.Count == 0)
            {
                MessageBox.Show("没有需要更新的商品");
                return;
            }
            if (!ShopUtil.CheckShopVersoin(goodList))
            {
                return;
            }
            Shop shop = Shop.GetShopById(goodList[0].ShopId);
            if (shop == null)
            {
                return;
            }
            BuyerGoodsManage goodObj = new BuyerGoodsManage(shop.ShopCode);

            UseLog(goodList[0].ShopId, "批量更新重复商品");

            // The result starts as a success placeholder so the message box at the end always has
            // text, whichever VerType branch runs.
            ExcuteResult<string> excRes = new ExcuteResult<string>("success", "success");
            // VerType 2 replaces duplicates remotely, 1 refuses the feature, any other value
            // replaces them locally.
            if (ConfigUtil.VerType == 2)
            {
                excRes = await goodObj.ReplaceRepGoods(goodList);
                //获取数据成功 等待跟新完成
                foreach (SpyhGood good in goodList)
                {
                    // Matching rows by Id marks each updated good as in progress; the nested loop
                    // costs goods times rows.
                    foreach (DataGridViewRow row in ((DataGridView)GLyJcOBgqg.MyDataGridView).Rows)
                    {
                        SpyhGood oldGood = DataConvert.ToObj<SpyhGood>(row.Tag);
                        if (oldGood == null)
                        {
                            continue;
                        }
                        if (oldGood.Id == good.Id)
                        {
                            row.Cells["colUpdateTime"].Value = "更新中";
                        }
                    }

                }
            }
            else if (ConfigUtil.VerType == 1)
            {
                excRes = new ExcuteResult<string>("fail", "此功能需要开通定制版，如需使用请联系客服开通");
            }
            else
            {
                excRes = await goodObj.ReplaceRepGoodsLocal(goodList);
                //获取数据成功 等待跟新完成
                foreach (SpyhGood good in goodList)
                {
                    foreach (DataGridViewRow row in ((DataGridView)GLyJcOBgqg.MyDataGridView).Rows)
                    {
                        SpyhGood oldGood = DataConvert.ToObj<SpyhGood>(row.Tag);
                        if (oldGood == null)
                        {
                            continue;
                        }
                        if (oldGood.Id == good.Id)
                        {
                            row.Cells["colUpdateTime"].Value = "更新中";
                        }
                    }

                }
            }
            MessageBox.Show(excRes.Message);

        }

        private async Task OneKeyUploadGoodVideo()
        {
            //获取重复商品
            IList<SpyhGood> list = RemoteDBManager.CreateInstance().GetRepeatGoods(3);
            UseLog(CommonData.CurrentShopId, "一键上传视频");
            foreach (SpyhGood good in list)
            {
                IList<SpyhGood> dbGoods = SpyhGood.GetRepeatGoods(good.GoodsId);

                // A duplicate not yet stored locally is added; otherwise only the first stored
                // match gets a new update time.
                if (dbGoods.Count == 0)
                {
                    SpyhGood.Add(good);
                    continue;
                }
                SpyhGood olGood = dbGoods[0];
                olGood.Updatetime = DateTime.Now;
                good.Id = olGood.Id;
                SpyhGood.Update(olGood);
            }
            // The list reloads with a fixed page size of 20 here, not the user's saved page size.
            ShowOnlineGoods(1, 20);
        }

        private object LoadRepeatGoods(params object[] param)
        {
            // param[0] is the query argument passed through the generic execute delegate.
            return GetGoodDbManager().GetRepeatGoods(DataConvert.ToInt(param[0]));
        }
        #endregion

        public async Task BatchDeleteImg(int type)
        {
            IList<SpyhGood> list = GetSelectedGoods();
            if (list == null || list.Count == 0)
            {
                MessageBox.Show("请选择商品！");
                return;
            }

            // The edit dialog is opened with no good, so it only collects the image links to
            // delete.
            using (ItemEditImgView edit = new ItemEditImgView(null))
            {
                if (edit.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                if (!edit.IsChange)
                {
                    return;
                }
                if (edit.LunboImgUrl.Count == 0 && edit.DescImgUrl.Count == 0)
                {
                    MessageBox.Show("请输入需要删除的图片链接！");
                    return;
                }
                // type 1 may delete only detail images and type 2 only carousel images; a
                // mismatched link list stops the whole batch.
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

                int count = list.Count;

                MessageBox.Show("共找到" + count + "个商品，接下来开始进行删除图片，请不要进行其他操作，避免因网线等原因导致程序无法正常运行！");
                UseLog(list[0].ShopId, "批量删除商品中的图片");
                // Each good is processed in turn and a failure only shows its message, so the loop
                // continues with the next good.
                foreach (SpyhGood good in list)
                {
                    Shop shop = Shop.GetShopById(good.ShopId);
                    string msg = new PDDService().BatchDeleteImg(good, shop, edit.LunboImgUrl, edit.DescImgUrl, type);
                    if (!string.IsNullOrEmpty(msg))
                    {
                        MessageBox.Show(msg);
                    }
                }
                MessageBoxEx.Show("批量删除完成！");
            }
        }

        public void EditImg(SpyhGood good, DataGridViewRow row)
        {
            ItemEditImgView edit = new ItemEditImgView(good);
            if (edit.ShowDialog() == DialogResult.OK)
            {
                // The service is called only when the dialog reports a change, so OK without edits
                // sends nothing.
                if (edit.IsChange)
                {
                    string msg = GetPddService().UpdateImgs(good, edit.LunboImgUrl, edit.DescImgUrl);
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
        private void linkLabel2_LinkClicked(object sender, EventArgs e)
        {
            SearchOnlineGoods(1);
        }

        private void linkLabel4_LinkClicked(object sender, EventArgs e)
        {
            SearchOnlineGoods(2);
        }

        private void MenuItem4_Click(object sender, EventArgs e)
        {
            ExecuteMenuItem4();
        }

        private void linkLabel5_LinkClicked(object sender, EventArgs e)
        {
            SearchOnlineGoods(3);
        }

        private void linkLabel3_LinkClicked(object sender, EventArgs e)
        {
            SearchOnlineGoods(4);
        }

        private void linkLabel7_LinkClicked(object sender, EventArgs e)
        {
            SearchOnlineGoods(5);
        }
        #endregion

        private void linkLabel6_LinkClicked(object sender, EventArgs e)
        {
            SearchOnlineGoods(6);
        }

        private void linkLabel8_LinkClicked(object sender, EventArgs e)
        {
            SearchOnlineGoods(7);
        }

        private void linkLabel9_LinkClicked(object sender, EventArgs e)
        {
            SearchOnlineGoods(8);
        }

        private void linkLabel10_LinkClicked(object sender, EventArgs e)
        {
            SearchOnlineGoods(9);
        }

        private void linkLabel11_LinkClicked(object sender, EventArgs e)
        {
            SearchOnlineGoods(10);
        }

        private void linkLabel12_LinkClicked(object sender, EventArgs e)
        {
            SearchOnlineGoods(11);
        }

        private void linkLabel13_LinkClicked(object sender, EventArgs e)
        {
            SearchOnlineGoods(12);
        }

        private void linkLabel14_LinkClicked(object sender, EventArgs e)
        {
            SearchOnlineGoods(13);
        }

        private void linkLabel15_LinkClicked(object sender, EventArgs e)
        {
            SearchOnlineGoods(14);
        }

        private void linkLabel16_LinkClicked(object sender, EventArgs e)
        {
            SearchOnlineGoods(15);
        }

        private void linkLabel17_LinkClicked(object sender, EventArgs e)
        {
            SearchOnlineGoods(16);
        }

        private void linkLabel18_LinkClicked(object sender, EventArgs e)
        {
            SearchOnlineGoods(17);
        }

        private void linkLabel19_LinkClicked(object sender, EventArgs e)
        {
            SearchOnlineGoods(18);
        }

        private void linkLabel20_LinkClicked(object sender, EventArgs e)
        {
            SearchOnlineGoods(19);
        }

        private void linkLabel21_LinkClicked(object sender, EventArgs e)
        {
            PageSizeSetView psView = new PageSizeSetView();
            if (psView.ShowDialog() == DialogResult.OK)
            {
                // The page size is saved before the columns are rebuilt and page 1 is reloaded
                // with it, so the new size applies now and after a restart.
                ConfigUtil.SaveUserConfig("Setting", "PageSize", DataConvert.ToString(psView.PageSize));
                EwvJTJ3Bpa = psView.PageSize;
                CreateColumn();
                ShowOnlineGoods(1, EwvJTJ3Bpa);
            }
        }

        private void linkLabel22_LinkClicked(object sender, EventArgs e)
        {
            SearchOnlineGoods(20);
        }

        private void linkLabel23_LinkClicked(object sender, EventArgs e)
        {
            SearchOnlineGoods(21);
        }

        private void linkLabel24_LinkClicked(object sender, EventArgs e)
        {
            SearchOnlineGoods(22);
        }

        private void linkLabel25_LinkClicked(object sender, EventArgs e)
        {
            SearchOnlineGoods(23);
        }

        private void linkLabel26_LinkClicked(object sender, EventArgs e)
        {
            SearchOnlineGoods(24);
        }

        private void linkLabel27_LinkClicked(object sender, EventArgs e)
        {
            SearchOnlineGoods(25);
        }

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
            ExportGoodsImageView imageView = new ExportGoodsImageView();
            imageView.SpyhGoodsList = goodList;
            imageView.ShowDialog();
        }

        private void UseLog(int shopId, string content)
        {
            Shop shop = GetShopManager().GetShopById(shopId);
            // Use is logged only for a shop that can be found; an unknown shop id logs nothing.
            if (shop != null)
            {
                garnoro.service.APIUtil.UseLog(shop.ShopCode, content);
            }
        }
    }
}
