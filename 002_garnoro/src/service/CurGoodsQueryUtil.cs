using garnoro.entity;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace garnoro.service
{
    /// <summary>
    /// Finds a shop's on-sale goods on PDD by exact title (BatchEditShopSaleStateService does the search).
    /// </summary>
    public static class CurGoodsQueryUtil
    {
        public static Task<IList<SpyhGood>> GetGoodsByName(int shopId, IList<string> goodsNameList)
        {
            return new BatchEditShopSaleStateService().GetGoodsByName(shopId, goodsNameList);
        }
    }
}
