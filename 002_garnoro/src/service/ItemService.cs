/*
 * Forwards each item operation to an ItemDao without adding logic of its own. These cover saving
 * single items or batches, lookups by online key, shop, id or paged condition, deletes, and
 * SKU/property reads and writes. The DAO is created lazily on first use through the ItemDao
 * property and kept in the dao field, so the methods of one service share one DAO instance unless
 * the setter replaces it.
 */
using System.Collections.Generic;
using garnoro.dao;
using garnoro.entity;

namespace garnoro.service
{
    /// <summary>
    /// 商品操作服务类
    /// </summary>
    public partial class ItemService
    {
        /// <summary>
        /// Every method goes through this property rather than the field, so the null check builds
        /// the DAO once per instance; assigning null makes the next access build a fresh one.
        /// </summary>
        private ItemDao ItemDao
        {
            get
            {
                if (dao == null)
                {
                    dao = new ItemDao();
                }

                return dao;
            }
            set
            {
                dao = value;
            }
        }
        private ItemDao dao;

        /// <summary>
        /// 保保存商品
        /// </summary>
        /// <param name="item"></param>
        public Item SaveItem(Item item)
        {
            return ItemDao.SaveItem(item);
        }

        /// <summary>
        /// 批量保存商品
        /// </summary>
        /// <param name="items"></param>
        public void SaveItem(IList<Item> items)
        {
            ItemDao.SaveItem(items);
        }

        public Item GetItemByOnlinekey(string onlinekey)
        {
            return ItemDao.GetItemByOnlinekey(onlinekey);
        }

        public IList<Item> GetItemsByShopid(int shopid)
        {
            return ItemDao.GetItemsByShopid(shopid);
        }

        /// <summary>
        /// page and pageSize go straight to the DAO, which also fills totalCount and totalPageCount
        /// for the caller.
        /// </summary>
        public IList<Item> GetItemsByCondition(int state, int shopid, string conditionText, int page, int pageSize, out int totalCount, out int totalPageCount)
        {
            return ItemDao.GetItemsByCondition(state, shopid, conditionText, page, pageSize, out totalCount, out totalPageCount);
        }

        public Item GetItemById(int itemId)
        {
            return ItemDao.GetItemById(itemId);
        }

        public IList<Item> GetItemByCatchOnlinekey(string onlinekey)
        {
            return ItemDao.GetItemByCatchOnlinekey(onlinekey);
        }

        /// <summary>
        /// Saves the item together with its images, properties and SKUs in a single DAO call;
        /// isInitSellpro and controlsIdAndValueName are passed through unchanged.
        /// </summary>
        public void SaveItem(Item item, IList<ItemImg> imglist, IList<ItemPropertyInfo> propertyList, IList<ItemSkuInfo> skuList, bool isInitSellpro,Dictionary<string ,string > controlsIdAndValueName)
        {
            ItemDao.SaveItem(item, imglist, propertyList, skuList, isInitSellpro, controlsIdAndValueName);
        }

        public void DeleteItem(int itemid)
        {
            ItemDao.DeleteItem(itemid);
        }

        /// <summary>
        /// itemIds is handed to the DAO as one string, and the returned bool is whatever the DAO
        /// reports.
        /// </summary>
        public bool DeleteItems(string itemIds)
        {
            return ItemDao.DeleteItems(itemIds);
        }

        public ItemSkuAndProperty GetItemSkuAndProperty(int itemId)
        {
            return ItemDao.GetItemSkuAndProperty(itemId);
        }

        public ItemSkuAndProperty SaveItemSkuAndProperty(ItemSkuAndProperty item)
        {
            return ItemDao.SaveItemSkuAndProperty(item);
        }

    }
}
