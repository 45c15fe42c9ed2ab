using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using GetShopUrlUtil.Entity;
using HtmlAgilityPack;

namespace GetShopUrlUtil
{
    /// <summary>
    /// The products of a Douyin shop page: its links to products (…jinritemai.com…?id=) and the
    /// products in its JSON (product_id + name).
    /// </summary>
    public static class GetDYItemUrlsByShop
    {
        private static readonly Regex product = new Regex(@"(?:jinritemai|douyin)\.com/\S*?[?&]id=(\d+)", RegexOptions.IgnoreCase);

        public static ShopUrlEntity GetDYItemUrlsEntities(string url)
        {
            ShopUrlEntity result = new ShopUrlEntity();
            HtmlDocument doc = ShopPages.Load(url);
            if (doc == null)
            {
                return result;
            }
            Func<string, string, string> itemUrl = (id, href) => "https://haohuo.jinritemai.com/views/product/item2?id=" + id;
            Dictionary<string, UrlEntity> byId = new Dictionary<string, UrlEntity>();
            ShopPages.AddItems(doc, new Uri(url), product, itemUrl, result, byId);
            foreach (Match json in Regex.Matches(doc.DocumentNode.OuterHtml, @"\{[^{}]*?""product_id(?:_str)?""\s*:\s*""?(\d+)[^{}]*\}"))
            {
                Match name = Regex.Match(json.Value, @"""(?:name|title)""\s*:\s*""([^""]*)""");
                ShopPages.Add(result, byId, json.Groups[1].Value, name.Success ? ShopPages.JsonText(name.Groups[1].Value) : "", itemUrl(json.Groups[1].Value, null));
            }
            result.totalCount = result.urlList.Count;
            return result;
        }
    }
}
