using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using GetShopUrlUtil.Entity;
using HtmlAgilityPack;

namespace GetShopUrlUtil
{
    /// <summary>
    /// The offers of a 1688 shop, one list page at a time.
    /// </summary>
    public static class Get1688ItemUrlsByShop
    {
        private static readonly Regex offer = new Regex(@"detail\.1688\.com/offer/(\d+)\.html", RegexOptions.IgnoreCase);

        /// <summary>
        /// Page page of the shop's offer list (its /page/offerlist.htm?pageNum=page): the offers
        /// linked or listed in its JSON (offerId + subject), and totalCount as the page states it
        /// (else the offers counted so far). Null, with error set, when the page cannot be had.
        /// </summary>
        public static ShopUrlEntity Get1688ShopUrlEntities(string url, int page, int pageSize, ref string error)
        {
            try
            {
                string listUrl = url.IndexOf("offerlist", StringComparison.OrdinalIgnoreCase) >= 0 ? url : new Uri(new Uri(url), "/page/offerlist.htm").AbsoluteUri;
                listUrl = Regex.IsMatch(listUrl, @"[?&]pageNum=\d*")
                    ? Regex.Replace(listUrl, @"([?&])pageNum=\d*", "${1}pageNum=" + page)
                    : listUrl + (listUrl.Contains("?") ? "&" : "?") + "pageNum=" + page;
                HtmlDocument doc = ShopPages.Load(listUrl);
                if (doc == null)
                {
                    error = "获取店铺商品失败：" + listUrl;
                    return null;
                }
                ShopUrlEntity result = new ShopUrlEntity();
                Dictionary<string, UrlEntity> byId = new Dictionary<string, UrlEntity>();
                ShopPages.AddItems(doc, new Uri(listUrl), offer, (id, href) => "https://detail.1688.com/offer/" + id + ".html", result, byId);
                string html = doc.DocumentNode.OuterHtml;
                foreach (Match json in Regex.Matches(html, @"\{[^{}]*?""offerId""\s*:\s*""?(\d+)[^{}]*\}"))
                {
                    Match subject = Regex.Match(json.Value, @"""(?:subject|title)""\s*:\s*""([^""]*)""");
                    ShopPages.Add(result, byId, json.Groups[1].Value, subject.Success ? ShopPages.JsonText(subject.Groups[1].Value) : "", "https://detail.1688.com/offer/" + json.Groups[1].Value + ".html");
                }
                Match total = Regex.Match(html, @"""(?:totalCount|offerCount|total)""\s*:\s*""?(\d+)|共\s*(\d+)\s*(?:件|个|条)");
                result.totalCount = total.Success ? int.Parse(total.Groups[1].Success ? total.Groups[1].Value : total.Groups[2].Value) : (page - 1) * pageSize + result.urlList.Count;
                return result;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return null;
            }
        }
    }
}
