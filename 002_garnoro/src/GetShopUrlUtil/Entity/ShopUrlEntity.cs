using System.Collections.Generic;

namespace GetShopUrlUtil.Entity
{
    /// <summary>
    /// The product links found in a shop (or one of its categories).
    /// </summary>
    public class ShopUrlEntity
    {
        public IList<UrlEntity> urlList { get; set; } = new List<UrlEntity>();
        /// <summary>how many products the shop has (for 1688: over all pages)</summary>
        public int totalCount { get; set; }
    }
}
