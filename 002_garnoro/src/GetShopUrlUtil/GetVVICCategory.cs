using System.Collections.Generic;
using System.Text.RegularExpressions;
using GetShopUrlUtil.Entity;

namespace GetShopUrlUtil
{
    /// <summary>
    /// The categories of a VVIC shop: its links that filter the shop by a category id.
    /// </summary>
    public static class GetVVICCategory
    {
        private static readonly Regex category = new Regex(@"vvic\.com/.*[?&](?:vcid|ccid|cid|categoryId)=\w+", RegexOptions.IgnoreCase);

        public static IList<TBCategoryEntity> GetVVICCategoryEntities(string url)
        {
            return ShopPages.Categories(url, category);
        }
    }
}
