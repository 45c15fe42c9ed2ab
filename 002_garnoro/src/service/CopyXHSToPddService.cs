/*
 * Copies products from a second source store into the local item list, using the same fan-out as
 * the other copy service. The list overload starts one background thread per ItemDetailV3Response,
 * at most three at a time. The object overload is the thread entry point, and the three-argument
 * overload fetches item info through APIUtil, converts it and saves it through
 * ItemListMainService. A static copynum counter, guarded by the static syncRoot lock, tracks
 * running workers. Success and failure counts are updated with Interlocked and returned once every
 * worker has finished.
 */
using CommonUtil;
using DYSDK.Response.Product;
using garnoro.entity;
using garnoro.common;
using System;
using System.Collections.Generic;
using System.Linq;
using CatchUtil.ShopCopy;
using Newtonsoft.Json;
using System.Threading;
using System.Windows.Forms;
using garnoro.dao;
using RedBookSDK.Response.Product;

namespace garnoro.service
{
    /// <summary>
    /// 复制小红书商品到拼多多服务
    /// </summary>
    public class CopyXHSToPddService
    {
        /// <summary>
        /// The lock is static, so all instances of this class share it and the static copynum
        /// count.
        /// </summary>
        private static object syncRoot = new object();
        /// <summary>
        /// 商铺数据访问对象
        /// </summary>
        private ShopDao shopDao;

        /// <summary>
        /// 商铺数据访问对象
        /// </summary>
        private ShopDao ShopDao
        {
            get
            {
                if (shopDao == null)
                {
                    shopDao = new ShopDao();
                }
                return shopDao;
            }
            set { shopDao = value; }
        }

        /// <summary>
        /// 成功条数
        /// </summary>
        private int sucessCount = 0;

        /// <summary>
        /// 失败条数
        /// </summary>
        private int failCount = 0;

        /// <summary>
        /// 未执行条数
        /// </summary>
        private int noExcuteCount = 0;

        /// <summary>
        /// 总数
        /// </summary>
        private int totalCount = 0;

        /// <summary>
        /// 商品列表服务
        /// </summary>
        private ItemListMainService itemListMainService;

        /// <summary>
        /// 商品列表服务
        /// </summary>
        private ItemListMainService ItemListMainService
        {
            get
            {
                if (itemListMainService == null)
                {
                    itemListMainService = new ItemListMainService();
                }
                return itemListMainService;
            }
            set { itemListMainService = value; }
        }

        /// <summary>
        /// 商品设置
        /// </summary>
        private PddItemSettingInfoService pddItemSettingInfoService;

        /// <summary>
        /// 商品设置
        /// </summary>
        private PddItemSettingInfoService PddItemSettingInfoService
        {
            get
            {
                if (pddItemSettingInfoService == null)
                {
                    pddItemSettingInfoService = new PddItemSettingInfoService();
                }
                return pddItemSettingInfoService;
            }
            set { pddItemSettingInfoService = value; }
        }

        /// <summary>
        /// 获取进度条对象
        /// </summary>
        EldaniaProgressBar sxkProgressBar = new EldaniaProgressBar();

        /// <summary>
        /// 复制方法
        /// </summary>
        /// <returns></returns>
        public int[] CopyItem(IList<ItemDetailV3Response> productDatas, CatchCommonEntity CommonEntity)
        {
            // The counters are reset on each call, and totalCount becomes the first element of the
            // returned array.
            sucessCount = 0; failCount = 0; noExcuteCount = 0; totalCount = productDatas.Count;
            sxkProgressBar.InitProgressBarView(productDatas.Count);
            // copynum is zeroed first, so the cap and the final wait count only the workers
            // started by this call.
            ResetCopyCount();//重置复制条数
            // Worker cap: with four products, three threads start at once and the fourth waits
            // below until one worker releases its slot and copynum drops to 2.
            int copytheadcount = 3;
            foreach (ItemDetailV3Response product in productDatas)
            {
                try
                {
                    // The bar position is the number of products already handed off, and the label
                    // names that number plus one as the current item.
                    sxkProgressBar.RunProgressBar(noExcuteCount, "共" + totalCount.ToString() + "条,正在复制第" + (noExcuteCount + 1).ToString() + "条");
                    // The loop sleeps 100 ms between checks and calls DoEvents, so the window
                    // keeps processing messages while this thread waits for a slot.
                    while (GetCopyCount() >= copytheadcount)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        System.Threading.Thread.Sleep(100);
                    }
                    XHSCopyEntity a = new XHSCopyEntity();
                    a.ProductData = product;
                    a.CommonEntity = CommonEntity;
                    CatchSetEntity catchSetEntity = new CatchSetEntity();
                    // Settings are read again for each product and deserialized from the stored
                    // JSON Value. With no setting record, a.CatchSetEntity stays null, because the
                    // new local object is never assigned.
                    garnoro.entity.PddItemSettingInfo pddSet = PddItemSettingInfoService.GetSettingInfo();
                    if (pddSet != null)
                    {
                        catchSetEntity = JsonConvert.DeserializeObject<CatchSetEntity>(pddSet.Value);
                        a.CatchSetEntity = catchSetEntity;
                    }
                    Thread t = new Thread(CopyItem);
                    t.IsBackground = true;
                    // The slot is counted before Start, so a fast worker's decrement cannot
                    // precede this increment.
                    AddCopyCount();
                    t.Start(a);
                }
                catch (Exception ex)
                {
                    // A product whose hand-off throws is logged and counted as failed, and
                    // noExcuteCount still advances so the progress label moves on.
                    Log.WriteLog(ex);
                    Interlocked.Increment(ref failCount);
                }
                Interlocked.Increment(ref noExcuteCount);
            }
            // This waits, pumping messages, until all started workers have decremented copynum to
            // zero, so the totals returned below are final.
            while (GetCopyCount() > 0)
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(100);
            }
            sxkProgressBar.CloseProgressBar();
            // The result is { total, succeeded, failed }. For example, six products with two
            // failures give {6, 4, 2}.
            return new int[] { totalCount, sucessCount, failCount };
        }

        /// <summary>
        /// 复制方法
        /// </summary>
        /// <returns></returns>
        public void CopyItem(object obj)
        {
            // This runs on a worker thread and unpacks the XHSCopyEntity built by the list
            // overload. Its CatchSetEntity is null when no setting was stored.
            XHSCopyEntity dacopyEntity = obj as XHSCopyEntity;
            ItemDetailV3Response product = dacopyEntity.ProductData;
            CatchCommonEntity transferEntity = dacopyEntity.CommonEntity;
            CatchSetEntity catchSetEntity = dacopyEntity.CatchSetEntity;
            try
            {
                // An empty message means the item was saved, and a non-empty one is counted as a
                // failure.
                if (string.IsNullOrEmpty(CopyItem(product, transferEntity, catchSetEntity)))
                {
                    Interlocked.Increment(ref sucessCount);
                }
                else
                {
                    Interlocked.Increment(ref failCount);
                }

            }
            catch (Exception ex)
            {
                Log.WriteLog("复制出错：" + ex.Message);
                Interlocked.Increment(ref failCount);
            }
            finally
            {
                // This runs on every path so the worker slot is always released. Otherwise the
                // dispatcher's wait loops would never see copynum fall.
                UpdateCopyCount();
                System.Threading.Thread.CurrentThread.Abort();
            }
        }

        /// <summary>
        /// 复制方法
        /// </summary>
        /// <returns></returns>
        public string CopyItem(ItemDetailV3Response product, CatchCommonEntity commonEntity, CatchSetEntity catchSetEntity)
        {
            string message = string.Empty;
            try
            {
                // Only the source shop named by OtherShopId is looked up. Its Id authorizes the
                // item-info request and its AccessToken is handed to the converter.
                Shop shop = ShopDao.GetShopById(commonEntity.OtherShopId);
                // The request asks for the first page with one entry for this product's Id, and
                // the response is converted straight into a CatchEntity.
                CatchUtil.Entity.CatchEntity entity = XHSResponseToCatchEntity.GetCatchEntity(
                    APIUtil.ProductGetItemInfo(new RedBookSDK.Request.Product.ProductGetItemInfoRequest()
                    {
                        ItemId = product.Id,
                        PageNo = 1,
                        PageSize = 1
                    }, shop.Id), shop.AccessToken); //抓取商品
                CatchInfo catchInfo = new CatchInfo();
                // SysId is fixed at 10 and SysName at a constant literal. ProductId comes from the
                // converted entity's onlinekey, and Url is a product page address ending in
                // product.Id.
                catchInfo.SysId = 10;
                catchInfo.ProductId = entity.onlinekey;
                catchInfo.Url = "https://www.xiaohongshu.com/goods-detail/" + product.Id ;
                catchInfo.SysName = "xiaohongshu";
                // The item is saved with the caller's common entity and the settings, which may be
                // null.
                ItemListMainService.SaveItemInfo(entity, commonEntity, catchInfo, catchSetEntity);
            }
            catch (Exception ex)
            {
                // Any exception from the lookup, request, conversion or save becomes this one
                // generic message, which the worker counts as a failure. The exception is not
                // logged here.
                message = "插入数据失败";
            }
            return message;
        }

        /// <summary>
        /// 当前复制条数
        /// </summary>
        static int copynum = 0;

        /// <summary>
        /// 重置复制条数
        /// </summary>
        private void ResetCopyCount()
        {
            // Every write to the static copynum goes through syncRoot, because the dispatcher and
            // the workers change it from different threads.
            lock (syncRoot)
            {
                copynum = 0;
            }
        }

        /// <summary>
        /// 累加复制条数
        /// </summary>
        private void AddCopyCount()
        {
            lock (syncRoot)
            {
                copynum++;
            }
        }
        /// <summary>
        /// 获取复制条数
        /// </summary>
        /// <returns></returns>
        private int GetCopyCount()
        {
            // The dispatcher's wait loops poll this value every 100 ms.
            return copynum;
        }

        /// <summary>
        /// 减少复制条数
        /// </summary>
        private void UpdateCopyCount()
        {
            lock (syncRoot)
            {
                // The count is clamped at zero, so an extra decrement cannot push it negative and
                // let more than three workers run later.
                copynum--;
                if (copynum < 0)
                    copynum = 0;
            }
        }

    }

    /// <summary>
    /// 小红书复制实体
    /// </summary>
    public class XHSCopyEntity
    {
        /// <summary>
        /// 商品
        /// </summary>
        private ItemDetailV3Response product;

        /// <summary>
        /// 商品
        /// </summary>
        public ItemDetailV3Response ProductData
        {
            // This is the single argument passed to a worker thread. The list overload fills
            // ProductData, CommonEntity and, when a setting record exists, CatchSetEntity.
            get { return product; }
            set { product = value; }
        }

        /// <summary>
        /// 店铺Id与模板Id
        /// </summary>
        private Dictionary<int, string> dicShopIdAndTemplateId;

        /// <summary>
        /// 店铺Id与模板Id
        /// </summary>
        public Dictionary<int, string> DicShopIdAndTemplateId
        {
            get { return dicShopIdAndTemplateId; }
            set { dicShopIdAndTemplateId = value; }
        }

        /// <summary>
        ///  通用实体
        /// </summary>
        private CatchCommonEntity catchCommonEntity;

        /// <summary>
        ///  通用实体
        /// </summary>
        public CatchCommonEntity CommonEntity
        {
            get { return catchCommonEntity; }
            set { catchCommonEntity = value; }
        }

        /// <summary>
        /// 商品设置
        /// </summary>
        private CatchSetEntity catchSetEntity = null;

        /// <summary>
        ///  商品设置
        /// </summary>
        public CatchSetEntity CatchSetEntity
        {
            get { return catchSetEntity; }
            set { catchSetEntity = value; }
        }

    }
}
