using System.Text.RegularExpressions;
using GetShopUrlUtil.Entity;

namespace GetShopUrlUtil
{
    /// <summary>
    /// The products of a VVIC shop (or shop category) page: its links to vvic.com/item/&lt;id&gt;.
    /// </summary>
    public static class GetVVICUrl
    {
        private static readonly Regex item = new Regex(@"vvic\.com/item/(\w+)", RegexOptions.IgnoreCase);

        public static ShopUrlEntity GetVVICShopUrlEntities(string url)
        {
            return ShopPages.Items(url, item, (id, href) => "https://www.vvic.com/item/" + id);
        }
    }
}
