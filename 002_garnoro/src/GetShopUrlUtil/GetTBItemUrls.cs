using System;
using System.Text.RegularExpressions;
using GetShopUrlUtil.Entity;

namespace GetShopUrlUtil
{
    /// <summary>
    /// The products of a Taobao / Tmall shop.
    /// </summary>
    public static class GetTBItemUrls
    {
        private static readonly Regex item = new Regex(@"(?:item\.taobao\.com/item\.htm|detail\.tmall\.(?:com|hk)/item\.htm)\S*?[?&]id=(\d+)", RegexOptions.IgnoreCase);

        /// <summary>
        /// The products linked from the shop page at url (else from its search.htm) and the pages
        /// that follow it.
        /// </summary>
        public static ShopUrlEntity GetTBShopUrlEntities(string url)
        {
            ShopUrlEntity result = ShopPages.Items(url, item, (id, href) => href);
            if (result.urlList.Count == 0 && url.IndexOf("search.htm", StringComparison.OrdinalIgnoreCase) < 0)
            {
                result = ShopPages.Items(new Uri(new Uri(url), "/search.htm").AbsoluteUri, item, (id, href) => href);
            }
            return result;
        }

        /// <summary>
        /// The products of the category page href (…/category-catId.htm).
        /// </summary>
        public static ShopUrlEntity GetTBShopCategoryUrlEntities(string href, string catId)
        {
            return ShopPages.Items(href, item, (id, link) => link);
        }
    }
}
