/*
 * Copies source-store products into the local item list. The list overload of CopyItem hands each
 * ProductData to its own background thread. The object overload is that thread's entry point, and
 * the three-argument overload fetches the detail through APIUtil, converts it and saves it through
 * ItemListMainService. The static copynum counter, guarded by the static syncRoot lock, caps how
 * many workers run at once. Workers update the success and failure fields with Interlocked, and
 * the list overload returns those totals once copynum is back to zero.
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

namespace garnoro.service
{
    /// <summary>
    /// 复制抖音商品到拼多多服务
    /// </summary>
    public class CopyDYToPddService
    {
        /// <summary>
        /// The lock is static, so every instance of this service shares one lock and one copynum
        /// worker count.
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
        /// 授权是否过期
        /// </summary>
        private bool IsAuthorizeExpire;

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
        public int[] CopyItem(IList<ProductData> productDatas, CatchCommonEntity CommonEntity)
        {
            // The counters are reset on each call, and totalCount is fixed here as the first
            // element of the returned array.
            sucessCount = 0; failCount = 0; noExcuteCount = 0; totalCount = productDatas.Count;
            sxkProgressBar.InitProgressBarView(productDatas.Count);
            // copynum is static, so it is zeroed before the first worker is counted. That way the
            // cap and the final wait loop see only the workers started by this call.
            ResetCopyCount();//重置复制条数
            // At most three copy threads run at once. For example, with five products the first
            // three start at once, and the fourth waits in the loop below until a worker's
            // UpdateCopyCount drops copynum to 2.
            int copytheadcount = 3;
            foreach (ProductData product in productDatas)
            {
                try
                {
                    // The bar position is the number of products already handed off, and the label
                    // shows that number plus one as the current item.
                    sxkProgressBar.RunProgressBar(noExcuteCount, "共" + totalCount.ToString() + "条,正在复制第" + (noExcuteCount + 1).ToString() + "条");
                    // The loop polls every 100 ms and pumps window messages with DoEvents, so the
                    // form keeps responding while this thread waits for a free worker slot.
                    while (GetCopyCount() >= copytheadcount)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        System.Threading.Thread.Sleep(100);
                    }
                    DYCopyEntity a = new DYCopyEntity();
                    a.ProductData = product;
                    a.CommonEntity = CommonEntity;
                    CatchSetEntity catchSetEntity = new CatchSetEntity();
                    // Settings are read again for each product, and the stored Value is
                    // deserialized from JSON into CatchSetEntity. When no setting record exists,
                    // a.CatchSetEntity stays null, because the new local object is never assigned
                    // to it.
                    garnoro.entity.PddItemSettingInfo pddSet = PddItemSettingInfoService.GetSettingInfo();
                    if (pddSet != null)
                    {
                        catchSetEntity = JsonConvert.DeserializeObject<CatchSetEntity>(pddSet.Value);
                        a.CatchSetEntity = catchSetEntity;
                    }
                    // The object overload of CopyItem serves as the parameterized thread start. A
                    // background thread does not keep the process alive when it exits.
                    Thread t = new Thread(CopyItem);
                    t.IsBackground = true;
                    // The slot is counted before Start, so the worker's decrement in its finally
                    // block cannot run before this increment.
                    AddCopyCount();
                    t.Start(a);
                }
                catch (Exception ex)
                {
                    // If handing off a product throws, it is logged and counted as failed.
                    // noExcuteCount still advances below, so the progress label moves on.
                    Log.WriteLog(ex);
                    Interlocked.Increment(ref failCount);
                }
                Interlocked.Increment(ref noExcuteCount);
            }
            // This waits, again pumping messages, until every started worker has decremented
            // copynum to zero, so the success and failure counts read next are final.
            while (GetCopyCount() > 0)
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(100);
            }
            sxkProgressBar.CloseProgressBar();
            // The result is { total, succeeded, failed }. For example, five products with one
            // failure give {5, 4, 1}.
            return new int[] { totalCount, sucessCount, failCount };
        }

        /// <summary>
        /// 复制方法
        /// </summary>
        /// <returns></returns>
        public void CopyItem(object obj)
        {
            // This runs on a worker thread with the DYCopyEntity built by the list overload,
            // unpacking the product, the shared common entity and the settings, which may be null.
            DYCopyEntity dacopyEntity = obj as DYCopyEntity;
            ProductData product = dacopyEntity.ProductData;
            CatchCommonEntity transferEntity = dacopyEntity.CommonEntity;
            CatchSetEntity catchSetEntity = dacopyEntity.CatchSetEntity;
            // IsAuthorizeExpire is an instance field shared by all workers of this service. Each
            // worker clears it here, and the three-argument overload sets it when the expiry text
            // appears.
            IsAuthorizeExpire = false;
            try
            {
                // An empty message from the three-argument overload means the item was saved, and
                // any non-empty message counts as a failure.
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
                // This runs on every path so the slot is released. Without it, the dispatcher's
                // wait loops would never see copynum drop.
                UpdateCopyCount();
                System.Threading.Thread.CurrentThread.Abort();
            }
        }

        /// <summary>
        /// 复制方法
        /// </summary>
        /// <returns></returns>
        public string CopyItem(ProductData product, CatchCommonEntity commonEntity, CatchSetEntity catchSetEntity)
        {
            string message = string.Empty;
            try
            {
                // OtherShopId names the source store, whose Id authorizes the detail request and
                // whose AccessToken goes to the converter. ShopId names the target shop.
                Shop otherShop = ShopDao.GetShopById(commonEntity.OtherShopId);
                Shop shopSale = ShopDao.GetShopById(commonEntity.ShopId);
                DYSDK.Request.Product.ProductDetailRequest request = new DYSDK.Request.Product.ProductDetailRequest();
                request.product_id = product.product_id;
                // from_sysId_shopId is set only when the target shop is found, as the literal
                // prefix pdd- followed by its ShopCode.
                if (shopSale != null)
                {
                    request.from_sysId_shopId = "pdd-" + shopSale.ShopCode;
                }
                DYSDK.Response.Product.ProductDetailResponse response = APIUtil.ProductDetail(request, otherShop.Id); //抓取商品
                //为了调试，保存抖音返回的商品信息
                if (response != null && !string.IsNullOrEmpty(response.message))
                {
                    Log.WriteLog(response.message);
                }

                // Expiry is flagged when IndexOf returns a positive position for the expired-token
                // text in the message. Once flagged, the method returns the reauthorization
                // message instead of converting and saving.
                if (!string.IsNullOrEmpty(response.message) && response.message.IndexOf("access_token已过期") >0)
                {
                    IsAuthorizeExpire = true;
                }

                if (IsAuthorizeExpire)
                {
                    message = "抖音小店授权过期，请重新授权抖音小店";
                    return message;
                }

                // The detail response is converted into a CatchEntity. Its onlinekey becomes the
                // ProductId of the CatchInfo record saved alongside it.
                CatchUtil.Entity.CatchEntity entity = DYResponseToCatchEntity.GetCatchEntity(response, otherShop.AccessToken);
                CatchInfo catchInfo = new CatchInfo();
                // SysId is fixed at 10 and SysName at a constant literal. The Url is a product
                // page address ending in product_id.
                catchInfo.SysId = 10;
                catchInfo.ProductId = entity.onlinekey;
                catchInfo.Url = "https://haohuo.jinritemai.com/views/product/item2?id=" + product.product_id;
                catchInfo.SysName = "douyin";
                // SaveItemInfo receives the converted item together with the caller's common
                // entity and the settings, which may be null.
                ItemListMainService.SaveItemInfo(entity, commonEntity, catchInfo, catchSetEntity);
            }
            catch (Exception ex)
            {
                // Any exception in the shop lookup, fetch, conversion or save becomes this one
                // generic message, which the worker counts as a failure. The exception itself is
                // not logged.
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
            // Every write to the static copynum goes through syncRoot, because the dispatcher
            // thread and the worker threads change it concurrently.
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
                // The count is clamped at zero, so a surplus decrement cannot push it negative and
                // let more than three workers start later.
                copynum--;
                if (copynum < 0)
                    copynum = 0;
            }
        }

    }

    /// <summary>
    /// 抖音复制实体
    /// </summary>
    public class DYCopyEntity
    {
        /// <summary>
        /// 商品
        /// </summary>
        private ProductData product;

        /// <summary>
        /// 商品
        /// </summary>
        public ProductData ProductData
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
