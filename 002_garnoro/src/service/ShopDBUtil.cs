using garnoro.entity;

namespace garnoro.service
{
    /// <summary>
    /// Reads a shop from the local database.
    /// </summary>
    public static class ShopDBUtil
    {
        public static Shop GetShopById(int shopId)
        {
            return new ShopService().GetShopById(shopId);
        }
    }
}
