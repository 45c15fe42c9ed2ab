using garnoro.entity;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace garnoro.service
{
    /// <summary>
    /// On-sale and off-sale goods counts of every PDD shop: read from PDD, kept in the user config.
    /// </summary>
    public class ShopStatisticsService
    {
        public async Task<IList<SpyhShopStatistics>> LoadShopStatistics()
        {
            return await Task.Run(() =>
            {
                IList<SpyhShopStatistics> list = new List<SpyhShopStatistics>();
                foreach (Shop shop in new ShopService().GetShopBySysid((int)SysidEnum.拼多多))
                {
                    list.Add(new SpyhShopStatistics
                    {
                        ShopId = shop.Id,
                        ShopName = shop.ShopName,
                        OnsaleCount = ShopUtil.GetShopGoodsCount(shop.Id, true),
                        OffsaleCount = ShopUtil.GetShopGoodsCount(shop.Id, false)
                    });
                }
                return list;
            });
        }

        public void SaveShopStatistics(IList<SpyhShopStatistics> list)
        {
            ConfigUtil.SaveUserConfig("ShopStatistics", "List", JsonConvert.SerializeObject(list));
        }

        public IList<SpyhShopStatistics> GetShopStatistics()
        {
            string json = ConfigUtil.GetUserConfig("ShopStatistics", "List");
            return string.IsNullOrEmpty(json) ? new List<SpyhShopStatistics>() : JsonConvert.DeserializeObject<List<SpyhShopStatistics>>(json);
        }
    }
}
