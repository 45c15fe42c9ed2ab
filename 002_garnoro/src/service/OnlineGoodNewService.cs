using garnoro.dao;
using garnoro.entity;
using System.Collections.Generic;

namespace garnoro.service
{
    /// <summary>
    /// 在线商品（表spyhgood）及其医疗器械信息（表medicaldevice），经OnlineGoodNewDao读写。
    /// </summary>
    public class OnlineGoodNewService
    {
        private OnlineGoodNewDao onlineGoodNewDao = new OnlineGoodNewDao();

        /// <summary>
        /// 按上下架状态、店铺和关键字分页查询商品
        /// </summary>
        public IList<SpyhGood> GetGoodsByCondition(int state, int shopid, int page, int pageSize, out int totalCount, out int totalPageCount, string keywords)
        {
            return onlineGoodNewDao.GetGoodsByCondition(state, shopid, page, pageSize, out totalCount, out totalPageCount, keywords);
        }

        /// <summary>
        /// 保存商品的医疗器械信息
        /// </summary>
        public MedicalDevice UpdateMedicalDevice(MedicalDevice device)
        {
            return onlineGoodNewDao.UpdateMedicalDevice(device);
        }

        /// <summary>
        /// 取一批商品的医疗器械信息
        /// </summary>
        public IList<MedicalDevice> GetMedicalDeviceListByGoodsidList(IList<string> goodsidList)
        {
            return onlineGoodNewDao.GetMedicalDeviceListByGoodsidList(goodsidList);
        }
    }
}
