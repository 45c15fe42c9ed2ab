using CommonUtil;
using PDDSDK.Request;
using PDDSDK.Response;
using garnoro.common;
using garnoro.dao;
using garnoro.entity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace garnoro.service
{
    /// <summary>
    /// 裂变拆分页的本地商品（fissiongood 表）：从拼多多同步店铺商品、查询、删除、更新裂变数量
    /// </summary>
    public class ItemFissionUploadGoodService
    {
        private FissionGoodDao fissionGoodDao = new FissionGoodDao();

        private ItemFissionDao itemFissionDao = new ItemFissionDao();

        private ShopService shopService = new ShopService();

        private EldaniaProgressBar progressBar = new EldaniaProgressBar();

        /// <summary>
        /// 删除本地商品（按本地主键）
        /// </summary>
        public async Task<bool> DeleteLocalGoods(IList<long> ids)
        {
            return await Task.Run(() => fissionGoodDao.DeleteGoodList(string.Join(",", ids)));
        }

        /// <summary>
        /// 同步店铺上架（status 1）或下架（status 0）商品到本地，试用店铺最多同步1000条
        /// </summary>
        public async Task<string> DownLoadGood(int status, int shopId, bool isByTime, DateTime startTime, DateTime endTime)
        {
            DateTime begin = DateTime.Now;
            Shop shop = shopService.GetShopById(shopId);
            if (shop == null)
            {
                return "获取店铺信息失败，同步终止";
            }
            int maxCount = ShopUtil.IsTest(shopId) ? 1000 : int.MaxValue;
            int total = 0;
            int success = 0;
            int fail = 0;
            await Task.Run(() =>
            {
                int page = 1;
                int pageSize = 100;
                bool progressShown = false;
                while (total < maxCount)
                {
                    pddGoodsListGetRequest request = new pddGoodsListGetRequest() { page = page, page_size = pageSize, is_onsale = status.ToString() };
                    if (isByTime)
                    {
                        request.created_at_from = startTime;
                        request.created_at_end = endTime;
                    }
                    pddGoodsListGetResponse response = APIUtil.pddGoodsListGet(request, shopId);
                    if (response == null || response.Response == null || response.Response.GoodsList == null || response.Response.GoodsList.Count == 0)
                    {
                        break;
                    }
                    if (!progressShown)
                    {
                        progressBar.InitProgressBarView(Math.Min(response.Response.total_count, maxCount));
                        progressShown = true;
                    }
                    foreach (PddGoods goods in response.Response.GoodsList)
                    {
                        if (total >= maxCount)
                        {
                            break;
                        }
                        total++;
                        if (SaveGood(shop, goods, status))
                        {
                            success++;
                        }
                        else
                        {
                            fail++;
                        }
                        progressBar.RunProgressBar(total, "正在同步第" + total + "条商品");
                    }
                    if (page * pageSize >= response.Response.total_count)
                    {
                        break;
                    }
                    page++;
                }
                if (progressShown)
                {
                    progressBar.CloseProgressBar();
                }
            });
            string tip = string.Format("{0}同步{1}商品完成，商品数量：{2}条，其中成功{3}条，失败{4}条，总耗时：{5}分钟", shop.ShopName, (status == 0 ? "下架" : "上架"), total, success, fail, DataConvert.ToDecimal((DateTime.Now - begin).TotalMinutes, 2));
            Log.WriteLog(tip);
            return tip;
        }

        /// <summary>
        /// 新商品插入，已有商品（按商品Id）更新名称、主图和上下架状态
        /// </summary>
        private bool SaveGood(Shop shop, PddGoods goods, int status)
        {
            FissionGood good = fissionGoodDao.GetGoodByGoodId(goods.goods_id);
            if (good == null)
            {
                good = new FissionGood();
                good.FissionCount = 0;
                good.SplitCount = 0;
                good.CreateTime = DateTime.Now;
            }
            good.ShopId = shop.Id;
            good.MallId = DataConvert.ToLong(shop.ShopCode);
            good.GoodsId = goods.goods_id;
            good.GoodsName = goods.goods_name;
            good.MainUrl = string.IsNullOrEmpty(goods.image_url) ? goods.thumb_url : goods.image_url;
            good.IsOnsale = status;
            good.Modifytime = DateTime.Now;
            return fissionGoodDao.SaveOnlineGood(good) != null;
        }

        /// <summary>
        /// 按条件分页查询本地商品
        /// </summary>
        public IList<FissionGood> GetGoodsByCondition(int isOnsale, int shopId, int page, int pageSize, out int totalCount, out int pageCount, string goodId, string goodName, int fission, int split)
        {
            return fissionGoodDao.GetGoodsByCondition(isOnsale, shopId, page, pageSize, out totalCount, out pageCount, goodId, goodName, fission, split);
        }

        /// <summary>
        /// 裂变后，把每个商品的裂变数量更新为它成功的裂变记录数
        /// </summary>
        public void UpdateFissionCount(int shopId, IList<string> goodsIds)
        {
            foreach (string goodsId in goodsIds)
            {
                FissionGood good = fissionGoodDao.GetGoodByGoodId(goodsId);
                if (good == null || good.ShopId != shopId)
                {
                    continue;
                }
                itemFissionDao.GetItemsByCondition(1, 1, 1, out int count, out int pages, goodsId);
                good.FissionCount = count;
                good.Modifytime = DateTime.Now;
                fissionGoodDao.SaveOnlineGood(good);
            }
        }
    }
}
