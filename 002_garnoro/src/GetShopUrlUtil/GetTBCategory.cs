using System.Collections.Generic;
using System.Text.RegularExpressions;
using GetShopUrlUtil.Entity;

namespace GetShopUrlUtil
{
    /// <summary>
    /// The category tree of a Taobao or Tmall shop: its links to category-&lt;id&gt;.htm.
    /// </summary>
    public static class GetTBCategory
    {
        private static readonly Regex category = new Regex(@"/category-\d+\.htm", RegexOptions.IgnoreCase);

        public static IList<TBCategoryEntity> GetTBCategoryEntities(string url)
        {
            return ShopPages.Categories(url, category);
        }

        public static IList<TBCategoryEntity> GetTMCategoryEntities(string url)
        {
            return ShopPages.Categories(url, category);
        }
    }
}
