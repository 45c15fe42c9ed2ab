/*
 * Gives callers a single access point to the online-goods data store by forwarding each call to an
 * OnlineGoodDao and returning its result unchanged. The DAO is created on first use through the
 * private property, and every public method goes through that property. Paging totals from
 * GetGoodsByCondition come back through its out parameters.
 */
using garnoro.dao;
using garnoro.entity;
using System.Collections.Generic;

namespace garnoro.service
{
    public class OnlineGoodService
    {
        private OnlineGoodDao onlineGoodDao;
        /// <summary>
        /// Creates the DAO on first read and reuses it afterwards, so no method sees a null DAO
        /// unless the setter assigns null.
        /// </summary>
        private OnlineGoodDao OnlineGoodDao
        {
            get
            {
                if (onlineGoodDao == null)
                {
                    onlineGoodDao = new OnlineGoodDao();
                }
                return onlineGoodDao;
            }
            set { onlineGoodDao = value; }
        }

        public Good SaveOnlineGood(Good item)
        {
            return OnlineGoodDao.SaveOnlineGood(item);
        }

        /// <summary>
        /// Overload for saving a whole list in one DAO call; it returns nothing, unlike the
        /// single-item version.
        /// </summary>
        public void SaveOnlineGood(IList<Good> items)
        {
            OnlineGoodDao.SaveOnlineGood(items);
        }

        public IList<Good> GetGoodsByCondition(int state, int shopid, int page, int pageSize, out int totalCount, out int totalPageCount, string keywords)
        {
            return OnlineGoodDao.GetGoodsByCondition(state, shopid, page, pageSize, out totalCount, out totalPageCount, keywords);
        }

        public bool DeleteGood(int id)
        {
            return OnlineGoodDao.DeleteGood(id);
        }

        public bool DeleteGoodList(string ids)
        {
            return OnlineGoodDao.DeleteGoodList(ids);
        }


        public IList<Good> GetRepeatGoods(int shopId)
        {
            return OnlineGoodDao.GetRepeatGoods(shopId);
        }
    }
}
