namespace GetShopUrlUtil.Entity
{
    /// <summary>
    /// One product link of a shop.
    /// </summary>
    public class UrlEntity
    {
        public string goodsName { get; set; } = "";
        public string url { get; set; } = "";
    }
}
