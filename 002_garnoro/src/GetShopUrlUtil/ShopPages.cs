using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using GetShopUrlUtil.Entity;
using HtmlAgilityPack;

namespace GetShopUrlUtil
{
    /// <summary>
    /// Reads shop pages: the product links on them and their category trees.
    /// </summary>
    internal static class ShopPages
    {
        /// <summary>
        /// At most this many list pages are followed through "下一页" links.
        /// </summary>
        private const int MaxPages = 50;

        internal static HtmlDocument Load(string url)
        {
            string html = CatchUtil.WebUtil.GetHttpResponse(url);
            if (string.IsNullOrEmpty(html))
            {
                return null;
            }
            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(html);
            return doc;
        }

        /// <summary>
        /// The products linked from url and its following pages: links matching item (group 1 =
        /// product id), one entry per id, the link made by itemUrl(id, href).
        /// </summary>
        internal static ShopUrlEntity Items(string url, Regex item, Func<string, string, string> itemUrl)
        {
            ShopUrlEntity result = new ShopUrlEntity();
            Dictionary<string, UrlEntity> byId = new Dictionary<string, UrlEntity>();
            HashSet<string> visited = new HashSet<string>();
            string next = url;
            while (next != null && visited.Count < MaxPages && visited.Add(next))
            {
                HtmlDocument doc = Load(next);
                if (doc == null)
                {
                    break;
                }
                Uri pageUri = new Uri(next);
                AddItems(doc, pageUri, item, itemUrl, result, byId);
                HtmlNode nextLink = doc.DocumentNode.Descendants("a").FirstOrDefault(a => (Text(a).Contains("下一页") || a.GetAttributeValue("class", "").Contains("next")) && Absolute(a.GetAttributeValue("href", ""), pageUri) != null);
                next = nextLink != null ? Absolute(nextLink.GetAttributeValue("href", ""), pageUri) : null;
            }
            result.totalCount = result.urlList.Count;
            return result;
        }

        internal static void AddItems(HtmlDocument doc, Uri pageUri, Regex item, Func<string, string, string> itemUrl, ShopUrlEntity result, Dictionary<string, UrlEntity> byId)
        {
            foreach (HtmlNode a in doc.DocumentNode.Descendants("a"))
            {
                string href = Absolute(a.GetAttributeValue("href", ""), pageUri);
                Match match = href != null ? item.Match(href) : Match.Empty;
                if (match.Success)
                {
                    Add(result, byId, match.Groups[1].Value, Name(a), itemUrl(match.Groups[1].Value, href));
                }
            }
        }

        /// <summary>
        /// Adds a product once per id; a later link with a name fills in an empty one.
        /// </summary>
        internal static void Add(ShopUrlEntity result, Dictionary<string, UrlEntity> byId, string id, string name, string url)
        {
            UrlEntity entity;
            if (byId.TryGetValue(id, out entity))
            {
                if (entity.goodsName.Length == 0)
                {
                    entity.goodsName = name;
                }
                return;
            }
            entity = new UrlEntity { goodsName = name, url = url };
            byId[id] = entity;
            result.urlList.Add(entity);
        }

        /// <summary>
        /// The category tree of the page at url: links matching category, nested as their &lt;li&gt;
        /// are (a link's parent is the first category link of the enclosing &lt;li&gt;).
        /// </summary>
        internal static IList<TBCategoryEntity> Categories(string url, Regex category)
        {
            List<TBCategoryEntity> top = new List<TBCategoryEntity>();
            HtmlDocument doc = Load(url);
            if (doc == null)
            {
                return top;
            }
            Uri pageUri = new Uri(url);
            Dictionary<HtmlNode, TBCategoryEntity> byLink = new Dictionary<HtmlNode, TBCategoryEntity>();
            HashSet<string> seen = new HashSet<string>();
            foreach (HtmlNode a in doc.DocumentNode.Descendants("a"))
            {
                string href = Absolute(a.GetAttributeValue("href", ""), pageUri);
                string name = Name(a);
                if (href == null || !category.IsMatch(href) || name.Length == 0 || !seen.Add(href))
                {
                    continue;
                }
                TBCategoryEntity entity = new TBCategoryEntity { categroyName = name, href = href };
                HtmlNode li = a.Ancestors("li").FirstOrDefault();
                HtmlNode outer = li != null ? li.Ancestors("li").FirstOrDefault() : null;
                HtmlNode parent = outer != null ? byLink.Keys.FirstOrDefault(k => k.Ancestors().Contains(outer)) : null;
                byLink[a] = entity;
                if (parent != null)
                {
                    byLink[parent].sonCategoryList.Add(entity);
                }
                else
                {
                    top.Add(entity);
                }
            }
            return top;
        }

        internal static string Absolute(string link, Uri baseUri)
        {
            link = HtmlEntity.DeEntitize(link ?? "").Trim();
            Uri uri;
            if (link.Length == 0 || link.StartsWith("#") || !Uri.TryCreate(baseUri, link, out uri) || (uri.Scheme != "http" && uri.Scheme != "https"))
            {
                return null;
            }
            return uri.AbsoluteUri;
        }

        /// <summary>
        /// The text of a JSON string's inside (escapes read); raw as it is when it is no JSON.
        /// </summary>
        internal static string JsonText(string raw)
        {
            try
            {
                return Newtonsoft.Json.JsonConvert.DeserializeObject<string>("\"" + raw + "\"");
            }
            catch (Newtonsoft.Json.JsonException)
            {
                return raw;
            }
        }

        private static string Name(HtmlNode a)
        {
            string name = Text(a);
            if (name.Length == 0)
            {
                HtmlNode img = a.Descendants("img").FirstOrDefault();
                name = a.GetAttributeValue("title", img != null ? img.GetAttributeValue("alt", "") : "");
            }
            return HtmlEntity.DeEntitize(name).Trim();
        }

        private static string Text(HtmlNode node)
        {
            return Regex.Replace(HtmlEntity.DeEntitize(node.InnerText), @"\s+", " ").Trim();
        }
    }
}
