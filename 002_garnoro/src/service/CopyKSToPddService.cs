/*
 * Copies a batch of KSSDK items into the local item store, one background thread per item, with at
 * most three running at a time, and returns the totals. The batch method runs on the UI thread: it
 * resets the counters, shows progress, waits while the shared in-flight count is at the limit,
 * then starts a thread with a KSCopyEntity that holds the item, the common settings and the
 * current setting parsed from JSON. Each thread calls the three-argument CopyItem, which fetches
 * the item again by id, turns it into a CatchEntity and passes it to
 * ItemListMainService.SaveItemInfo. The result counters are guarded by locker, and the static
 * in-flight count by ItemSearchListLock, so every instance shares that count.
 */
using CatchUtil;
using CatchUtil.Entity;
using CatchUtil.ShopCopy;
using CommonUtil;
using Newtonsoft.Json;
using garnoro.common;
using garnoro.dao;
using garnoro.entity;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Web;

namespace garnoro.service
{
    public class CopyKSToPddService
    {
        /// <summary>
        /// Progress view for the batch; the batch method only touches it inside locker.
        /// </summary>
        private EldaniaProgressBar sxkProgressBar = new EldaniaProgressBar();
        /// <summary>
        /// Static, so it serializes counter updates across all instances, not just within one
        /// batch.
        /// </summary>
        private static readonly object locker = new object();
        private static object ItemSearchListLock = new object();

        /// <summary>
        /// Number of worker threads started but not yet finished, shared by every instance because
        /// it is static.
        /// </summary>
        private static int ItemSearchListCount = 0;


        private ShopDao shopDao;
        /// <summary>
        /// Created on first read; the setter lets a caller supply a different instance, and the two
        /// other services below follow the same pattern.
        /// </summary>
        private ShopDao _shopDao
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
        private PddItemSettingInfoService pddItemSettingInfoService;
        private PddItemSettingInfoService _itemSettingInfoService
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
        /// Worker threads update these under locker, and the batch method returns them once every
        /// thread has finished.
        /// </summary>
        int successCount = 0;
        int fialCount = 0;

        /// <summary>
        /// Counts items dispatched or failed during dispatch, not items finished, and feeds only
        /// the progress text.
        /// </summary>
        int runCount = 0;
        int allCount = 0;

        private ItemListMainService pddItemListMainService;
        private ItemListMainService _pddItemListMainService
        {
            get
            {
                if (pddItemListMainService == null)
                {
                    pddItemListMainService = new ItemListMainService();
                }
                return pddItemListMainService;
            }
            set { pddItemListMainService = value; }
        }

        /// <summary>
        /// Called at the start of a batch, so a count left over from an earlier run cannot block
        /// dispatch.
        /// </summary>
        private void ItemSearchListExit()
        {
            lock (ItemSearchListLock)
            {
                ItemSearchListCount = 0;
            }
        }

        private void ItemSearchListAdd()
        {
            lock (ItemSearchListLock)
            {
                ItemSearchListCount++;
            }
        }

        /// <summary>
        /// Read without the lock; it is used only by polling loops that read it again every 100 ms.
        /// </summary>
        private int ItemSearchListCountLen
        {
            get { return ItemSearchListCount; }
        }

        /// <summary>
        /// Clamped at zero, so a reset by ItemSearchListExit while threads are still running cannot
        /// leave the count negative.
        /// </summary>
        private void ItemSearchListExit2()
        {
            lock (ItemSearchListLock)
            {
                ItemSearchListCount--;
                if (ItemSearchListCount < 0)
                    ItemSearchListCount = 0;
            }
        }

        /// <summary>
        /// Returns {total, successes, failures}; for example, 5 items where 4 save and 1 returns a
        /// message give {5, 4, 1}. It blocks until every worker ends but pumps Windows Forms
        /// messages, so the UI still repaints.
        /// </summary>
        public int[] CopyItem(IList<KSSDK.Response.OpenItem> items, CatchCommonEntity CommonEntity)
        {

            successCount = 0;
            fialCount = 0;
            runCount = 0;
            allCount = items.Count;
            sxkProgressBar.InitProgressBarView(items.Count);
            ItemSearchListExit();
            // Upper bound on concurrently running copy threads.
            int maxSearchlistCount = 3;
          
            foreach (var item in items)
            {
                try
                {
                    lock (locker)
                    {
                        sxkProgressBar.RunProgressBar(runCount, "共" + allCount.ToString() + "条,正在复制第" + (runCount + 1).ToString() + "条");
                    }
                    // Throttle: until a running thread frees a slot, process UI messages and sleep
                    // in 100 ms steps.
                    while (ItemSearchListCountLen >= maxSearchlistCount)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        System.Threading.Thread.Sleep(100);
                    }
                    KSCopyEntity entity = new KSCopyEntity();
                    entity.Item = item;
                    entity.CommonEntity = CommonEntity;
                    CatchSetEntity catchSetEntity = new CatchSetEntity();
                    // The setting is read for each item, so a change made mid-batch applies to
                    // later items; when it is null, entity.CatchSetEntity stays null.
                    PddItemSettingInfo pddItemSettingInfo = _itemSettingInfoService.GetSettingInfo();
                    if (pddItemSettingInfo != null)
                    {
                        catchSetEntity = JsonConvert.DeserializeObject<CatchSetEntity>(pddItemSettingInfo.Value);
                        entity.CatchSetEntity = catchSetEntity;
                    }
                    Thread thread = new Thread(new ParameterizedThreadStart(CopyItem));
                    thread.IsBackground = true;
                    // Incremented before Start, so the final wait loop cannot see zero before this
                    // thread has run.
                    ItemSearchListAdd();
                    thread.Start(entity);
                }
                catch (Exception ex)
                {
                    CommonUtil.Log.WriteLog(ex);
                    lock (locker)
                    {
                        fialCount++;
                    }
                }
                lock (locker)
                {
                    runCount++;
                }
            }
            // Waits for all in-flight threads before closing the progress view, so the returned
            // counts are complete.
            while (ItemSearchListCountLen > 0)
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(100);
            }
            lock (locker)
            {
                sxkProgressBar.CloseProgressBar();
            }
            return new int[3] { allCount, successCount, fialCount };
        }

        /// <summary>
        /// Thread entry point; obj is the KSCopyEntity built by the batch method.
        /// </summary>
        public void CopyItem(object obj)
        {
            KSCopyEntity copyEntity = obj as KSCopyEntity;
            KSSDK.Response.OpenItem item = copyEntity.Item;
            CatchCommonEntity commonEntity = copyEntity.CommonEntity;
            CatchSetEntity catchSetEntity = copyEntity.CatchSetEntity;
            try
            {
                string code = CopyItem(item, commonEntity, catchSetEntity);
                // The three-argument overload returns an empty string on success and a message on
                // failure.
                if (string.IsNullOrEmpty(code))
                {
                    lock (locker)
                    {
                        successCount++;
                    }
                }
                else
                {
                    lock (locker)
                    {
                        fialCount++;
                    }
                }
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog("复制出错：" + ex.Message);
                lock (locker)
                {
                    fialCount++;
                }
            }
            finally
            {
                // Runs in finally, so the slot is released even when the copy throws.
                ItemSearchListExit2();
                Thread.CurrentThread.Abort();
            }
        }

        /// <summary>
        /// Returns an empty string on success; any exception, including a shop or reply that is not
        /// found, becomes the failure message instead of propagating.
        /// </summary>
        public string CopyItem(KSSDK.Response.OpenItem item, CatchCommonEntity commonEntity, CatchSetEntity catchSetEntity)
        {
            string validate = string.Empty;
            try
            {
                Shop shop = _shopDao.GetShopById(commonEntity.OtherShopId);
               
                // Fetches the full item by id using OtherShopId rather than relying on the listing
                // item that was passed in.
                KSSDK.Request.OpenItemGetRequest request2 = new KSSDK.Request.OpenItemGetRequest() {kwaiItemId = item.kwaiItemId};
                KSSDK.Response.OpenItem openItem = ToOpenItem(APIUtil.OpenItemGet(request2,commonEntity.OtherShopId));



                // The shop's AccessToken is passed along with the fetched item for the conversion.
                CatchEntity catchEntity = KSResponseToCatchEntity.GetCatchEntity(openItem, shop.AccessToken);
                CatchInfo sa = new CatchInfo();
                sa.SysId = 9;
                sa.ProductId = catchEntity.onlinekey;
                sa.Url = "https://s.kwaixiaodian.com/zone/goods/detail?id="+item.kwaiItemId;
                sa.SysName = "kuaishou";

                _pddItemListMainService.SaveItemInfo(catchEntity, commonEntity, sa, catchSetEntity);





            }
            catch (Exception ex)
            {
                validate = "插入数据失败";
                
            }
            return validate;
        }

        /// <summary>
        /// The item of an open.item.get reply in the shape the listing gives it (main pictures
        /// joined by ','); null when the reply has no item.
        /// </summary>
        private static KSSDK.Response.OpenItem ToOpenItem(KSSDK.Response.OpenItemGetResponse response)
        {
            if (response == null || response.ResponseParam == null)
            {
                return null;
            }
            KSSDK.Response.ItemGetResponseParam item = response.ResponseParam;
            // For example, ImageUrls ["a", "b"] becomes "a,b", and a null list becomes an empty
            // string rather than null.
            return new KSSDK.Response.OpenItem
            {
                kwaiItemId = item.ItemId,
                title = item.Title,
                details = item.details,
                mainImageUrl = item.ImageUrls == null ? "" : string.Join(",", item.ImageUrls),
                categoryId = item.categoryId,
                categoryName = item.categoryName,
                skuList = item.SkuInfos,
                serviceRule = item.serviceRule,
                expressTemplateId = item.expressTemplateId,
                purchaseLimit = item.purchaseLimit,
                limitCount = item.limitCount,
                createTime = item.createTime,
                updateTime = item.updateTime
            };
        }

    }

    /// <summary>
    /// Carries one item's work to a worker thread, since ParameterizedThreadStart accepts only a
    /// single object.
    /// </summary>
    public class KSCopyEntity
    {
        private KSSDK.Response.OpenItem item;

        public KSSDK.Response.OpenItem Item
        {
            get { return item; }
            set { item = value; }
        }

        private Dictionary<int, string> dicShopIdAndTemplateId;

        public Dictionary<int, string> DicShopIdAndTemplateId
        {
            get { return dicShopIdAndTemplateId; }
            set { dicShopIdAndTemplateId = value; }
        }

        private CatchCommonEntity commonEntity;

        public CatchCommonEntity CommonEntity
        {
            get { return commonEntity; }
            set { commonEntity = value; }
        }

        private CatchSetEntity catchSetEntity;

        public CatchSetEntity CatchSetEntity
        {
            get { return catchSetEntity; }
            set { catchSetEntity = value; }
        }

    }
}
