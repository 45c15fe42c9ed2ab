namespace garnoro.entity
{
    /// <summary>
    /// Goods counts of one PDD shop, as read from PDD.
    /// </summary>
    public class SpyhShopStatistics
    {
        public int ShopId { get; set; }

        public string ShopName { get; set; }

        public int OnsaleCount { get; set; }

        public int OffsaleCount { get; set; }
    }
}
