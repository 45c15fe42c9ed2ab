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
    // Left out of the build (garnoro.csproj says why): first-commit members of OnlineGoodControlNew.GridAndButtons.cs.
    public partial class OnlineGoodControlNew : UserControl
    {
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

        private void MenuItem4_Click(object sender, EventArgs e)
        {
            ExecuteMenuItem4();
        }
    }
}
