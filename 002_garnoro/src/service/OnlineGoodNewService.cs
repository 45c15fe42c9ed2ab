using garnoro.dao;
using garnoro.entity;
using System.Collections.Generic;

namespace garnoro.service
{
    /// <summary>
    /// Pass-through over OnlineGoodNewDao for the locally stored goods of the online-goods pages
    /// (spyhgood) and their medical-device records.
    /// </summary>
    public class OnlineGoodNewService
    {
        private OnlineGoodNewDao onlineGoodNewDao;

        private OnlineGoodNewDao OnlineGoodNewDao
        {
            get
            {
                if (onlineGoodNewDao == null)
                {
                    onlineGoodNewDao = new OnlineGoodNewDao();
                }
                return onlineGoodNewDao;
            }
        }

        public IList<SpyhGood> GetGoodsByCondition(int state, int shopid, int page, int pageSize, out int totalCount, out int totalPageCount, string keywords)
        {
            return OnlineGoodNewDao.GetGoodsByCondition(state, shopid, page, pageSize, out totalCount, out totalPageCount, keywords);
        }

        public IList<int> GetSpyhGoodIdList(int shopId, bool isSale)
        {
            return OnlineGoodNewDao.GetSpyhGoodIdList(shopId, isSale);
        }

        public bool DeleteGood(int id)
        {
            return OnlineGoodNewDao.DeleteGood(id);
        }

        public IList<SpyhGood> GetRepeatGoods(int shopId)
        {
            return OnlineGoodNewDao.GetRepeatGoods(shopId);
        }

        public MedicalDevice UpdateMedicalDevice(MedicalDevice device)
        {
            return OnlineGoodNewDao.UpdateMedicalDevice(device);
        }

        public IList<MedicalDevice> GetMedicalDeviceListByGoodsidList(IList<string> goodsidList)
        {
            return OnlineGoodNewDao.GetMedicalDeviceListByGoodsidList(goodsidList);
        }
    }
}
