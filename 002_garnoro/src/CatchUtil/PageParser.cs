using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using CatchUtil.Entity;
using HtmlAgilityPack;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CatchUtil
{
    /// <summary>
    /// Reads a product page into a CatchEntity. Generic: title from og:title or &lt;title&gt;; price
    /// from price metas, itemprop=price, a "price" JSON field or a ¥ amount; main pictures from
    /// og:image and the &lt;img&gt; outside the description, detail pictures from those inside it (an
    /// element whose id/class holds "desc"); attributes from the li/tr of an element whose id/class
    /// holds "attr" or "param"; SKUs from the JSON blobs Taobao (skuBase + sku2info) and 1688
    /// (skuProps + skuInfoMap) put into their pages.
    /// </summary>
    internal static class PageParser
    {
        /// <summary>
        /// The page at url as a CatchEntity with onlinekey id; null when the page cannot be had.
        /// With withDesc, a description the page links to (descUrl / detailUrl) is read as well.
        /// </summary>
        internal static CatchEntity Catch(string url, string id, string cookie, bool withDesc)
        {
            string html = WebUtil.GetHttpResponse(url, cookie);
            if (string.IsNullOrEmpty(html))
            {
                return null;
            }
            CatchEntity entity = Parse(html, url);
            entity.onlinekey = id;
            if (withDesc)
            {
                Match match = Regex.Match(html, @"(?:descUrl|detailUrl|desc_url)\W{0,5}[:=][^'""\n]{0,80}?['""]((?:https?:)?//[^'""]+)['""]", RegexOptions.IgnoreCase);
                string descUrl = match.Success ? Absolute(match.Groups[1].Value, new Uri(url)) : null;
                if (descUrl != null)
                {
                    string desc = WebUtil.GetHttpResponse(descUrl, cookie);
                    if (!string.IsNullOrEmpty(desc))
                    {
                        ReadDesc(entity, desc, new Uri(descUrl));
                    }
                }
            }
            return entity;
        }

        internal static CatchEntity Parse(string html, string url)
        {
            Uri pageUri = new Uri(url);
            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(html);
            CatchEntity entity = new CatchEntity();

            HtmlNode titleNode = doc.DocumentNode.SelectSingleNode("//title");
            entity.goodsName = CleanText(Meta(doc, "og:title") ?? (titleNode != null ? titleNode.InnerText : ""));

            HtmlNode desc = doc.DocumentNode.Descendants().FirstOrDefault(n => n.NodeType == HtmlNodeType.Element && n.Name != "script" && HasMark(n, "desc"));
            foreach (HtmlNode meta in doc.DocumentNode.SelectNodes("//meta[@property='og:image']") ?? Enumerable.Empty<HtmlNode>())
            {
                AddUrl(entity.imgList, Absolute(meta.GetAttributeValue("content", ""), pageUri));
            }
            foreach (HtmlNode img in doc.DocumentNode.Descendants("img"))
            {
                string src = ImgSrc(img, pageUri);
                if (desc != null && img.Ancestors().Contains(desc))
                {
                    AddUrl(entity.goodsContentImgList, src);
                }
                else
                {
                    AddUrl(entity.imgList, src);
                }
            }
            if (desc != null)
            {
                entity.goodsContent = desc.InnerHtml.Trim();
            }

            foreach (HtmlNode box in doc.DocumentNode.Descendants().Where(n => n.NodeType == HtmlNodeType.Element && n.Name != "script" && (HasMark(n, "attr") || HasMark(n, "param"))).ToList())
            {
                foreach (HtmlNode li in box.Descendants("li"))
                {
                    string[] pair = CleanText(li.InnerText).Split(new[] { ':', '：' }, 2);
                    AddProp(entity, pair[0], pair.Length > 1 ? pair[1] : "");
                }
                foreach (HtmlNode tr in box.Descendants("tr"))
                {
                    List<HtmlNode> cells = tr.ChildNodes.Where(c => c.Name == "th" || c.Name == "td").ToList();
                    if (cells.Count == 2)
                    {
                        AddProp(entity, CleanText(cells[0].InnerText).TrimEnd(':', '：'), CleanText(cells[1].InnerText));
                    }
                }
            }

            if (!ReadTaobaoSkus(html, entity, pageUri))
            {
                ReadAlibabaSkus(html, entity, pageUri);
            }
            foreach (KeyValuePair<string, List<string>> sale in entity.SkuPropertyDic)
            {
                entity.propList.Add(new CatchProp { Name = sale.Key, Value = string.Join(",", sale.Value), Issell = true });
            }
            // The lowest SKU price is the item's price; without one, the page's.
            entity.price = entity.skuList.Where(s => s.Price > 0).Select(s => s.Price).DefaultIfEmpty(0).Min();
            if (entity.price <= 0)
            {
                entity.price = ToPrice(Meta(doc, "og:price:amount") ?? Meta(doc, "product:price:amount") ?? Meta(doc, "price"));
            }
            if (entity.price <= 0)
            {
                HtmlNode priceNode = doc.DocumentNode.SelectSingleNode("//*[@itemprop='price']");
                entity.price = priceNode != null ? ToPrice(priceNode.InnerText) : 0;
            }
            if (entity.price <= 0)
            {
                entity.price = FirstPrice(html, @"[""'](?:price|priceText|salePrice)[""']\s*:\s*[""']?(\d+(?:\.\d+)?)");
            }
            if (entity.price <= 0)
            {
                entity.price = FirstPrice(HtmlEntity.DeEntitize(doc.DocumentNode.InnerText), @"[¥￥]\s*(\d+(?:\.\d+)?)");
            }

            foreach (CatchSku sku in entity.skuList.Where(s => s.Price <= 0))
            {
                sku.Price = entity.price;
            }
            if (entity.Num == 0)
            {
                Match stock = Regex.Match(html, @"[""'](?:quantity|canBookCount|amountOnSale|stock)[""']\s*:\s*[""']?(\d+)");
                entity.Num = stock.Success ? ToInt(stock.Groups[1].Value) : 0;
            }

            string video = Meta(doc, "og:video");
            if (!string.IsNullOrEmpty(video))
            {
                AddUrl(entity.videosList, Absolute(video, pageUri));
            }
            foreach (HtmlNode node in doc.DocumentNode.Descendants().Where(n => n.Name == "video" || (n.Name == "source" && n.ParentNode != null && n.ParentNode.Name == "video")))
            {
                AddUrl(entity.videosList, Absolute(node.GetAttributeValue("src", ""), pageUri));
            }
            foreach (Match match in Regex.Matches(html, @"[""'](?:videoUrl|video_url)[""']\s*:\s*[""']([^""']+)[""']"))
            {
                AddUrl(entity.videosList, Absolute(match.Groups[1].Value.Replace("\\/", "/"), pageUri));
            }
            entity.Video = entity.videosList.FirstOrDefault() ?? "";

            entity.CatId = FirstGroup(html, @"[""'](?:categoryId|leafCategoryId|catId|cid)[""']\s*:\s*[""']?(\d+)");
            entity.outerId = FirstGroup(html, @"[""'](?:outerId|outer_id)[""']\s*:\s*[""']([^""']+)[""']");
            entity.PostFee = FirstGroup(HtmlEntity.DeEntitize(doc.DocumentNode.InnerText), @"运费[:：]?\s*[¥￥]?\s*(\d+(?:\.\d+)?)");
            return entity;
        }

        /// <summary>
        /// A description document (html, or a script that holds it as a string): its html becomes
        /// goodsContent, its pictures goodsContentImgList.
        /// </summary>
        private static void ReadDesc(CatchEntity entity, string desc, Uri descUri)
        {
            string html = desc.Trim();
            Match script = Regex.Match(html, @"^var\s+\w+\s*=\s*(.*?);?\s*$", RegexOptions.Singleline);
            if (script.Success)
            {
                try
                {
                    JToken value = JToken.Parse(script.Groups[1].Value);
                    html = (string)(value is JObject ? value["content"] ?? value["desc"] : value) ?? "";
                }
                catch (JsonException)
                {
                    html = script.Groups[1].Value.Trim('\'', '"');
                }
            }
            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(html);
            List<string> imgs = new List<string>();
            foreach (HtmlNode img in doc.DocumentNode.Descendants("img"))
            {
                AddUrl(imgs, ImgSrc(img, descUri));
            }
            entity.goodsContent = html;
            if (imgs.Count > 0)
            {
                entity.goodsContentImgList = imgs;
            }
        }

        /// <summary>
        /// Taobao: skuBase {props [{pid, name, values [{vid, name, image}]}], skus [{propPath "pid:vid;..", skuId}]}
        /// and sku2info {skuId: {price: {priceText}, quantity}}.
        /// </summary>
        private static bool ReadTaobaoSkus(string html, CatchEntity entity, Uri pageUri)
        {
            JObject skuBase = JsonAfter(html, "skuBase") as JObject;
            if (skuBase == null || !(skuBase["props"] is JArray) || !(skuBase["skus"] is JArray))
            {
                return false;
            }
            JObject sku2info = JsonAfter(html, "sku2info") as JObject;
            Dictionary<string, string> names = new Dictionary<string, string>();
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (JToken prop in skuBase["props"])
            {
                string pid = (string)prop["pid"];
                string name = (string)prop["name"];
                names[pid] = name;
                foreach (JToken value in prop["values"] ?? new JArray())
                {
                    values[pid + ":" + (string)value["vid"]] = (string)value["name"];
                    AddSaleValue(entity, name, (string)value["name"], (string)value["image"], pageUri);
                }
            }
            foreach (JToken sku in skuBase["skus"])
            {
                List<string> specs = new List<string>();
                foreach (string path in ((string)sku["propPath"] ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string pid = path.Split(':')[0];
                    if (names.ContainsKey(pid) && values.ContainsKey(path))
                    {
                        specs.Add(names[pid] + ":" + values[path]);
                    }
                }
                JToken info = sku2info != null ? sku2info[(string)sku["skuId"] ?? ""] : null;
                JToken price = info != null ? info["price"] : null;
                entity.skuList.Add(new CatchSku
                {
                    Specs = string.Join(";", specs),
                    Price = ToPrice(price is JObject ? (string)(price["priceText"] ?? price["priceMoney"]) : (string)price),
                });
                entity.Num += info != null ? ToInt((string)info["quantity"]) : 0;
            }
            return true;
        }

        /// <summary>
        /// 1688: skuProps [{prop, value [{name, imageUrl}]}] and skuInfoMap {"v1&gt;v2": {price|discountPrice, canBookCount}}.
        /// </summary>
        private static void ReadAlibabaSkus(string html, CatchEntity entity, Uri pageUri)
        {
            JArray skuProps = JsonAfter(html, "skuProps") as JArray;
            if (skuProps == null)
            {
                return;
            }
            List<string> names = new List<string>();
            foreach (JToken prop in skuProps)
            {
                string name = (string)prop["prop"];
                names.Add(name);
                foreach (JToken value in prop["value"] ?? new JArray())
                {
                    AddSaleValue(entity, name, (string)value["name"], (string)value["imageUrl"], pageUri);
                }
            }
            JObject skuInfoMap = JsonAfter(html, "skuInfoMap") as JObject;
            foreach (JProperty sku in skuInfoMap != null ? skuInfoMap.Properties() : Enumerable.Empty<JProperty>())
            {
                string[] parts = sku.Name.Replace("&gt;", ">").Split('>');
                List<string> specs = new List<string>();
                for (int i = 0; i < parts.Length && i < names.Count; i++)
                {
                    specs.Add(names[i] + ":" + parts[i]);
                }
                entity.skuList.Add(new CatchSku
                {
                    Specs = string.Join(";", specs),
                    Price = ToPrice((string)(sku.Value["price"] ?? sku.Value["discountPrice"])),
                });
                entity.Num += ToInt((string)sku.Value["canBookCount"]);
            }
        }

        private static void AddSaleValue(CatchEntity entity, string name, string value, string image, Uri pageUri)
        {
            if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(value))
            {
                return;
            }
            if (!entity.SkuPropertyDic.ContainsKey(name))
            {
                entity.SkuPropertyDic[name] = new List<string>();
            }
            if (!entity.SkuPropertyDic[name].Contains(value))
            {
                entity.SkuPropertyDic[name].Add(value);
            }
            string url = Absolute(image, pageUri);
            if (url != null)
            {
                entity.PropertyPicDic[value] = url;
            }
        }

        private static void AddProp(CatchEntity entity, string name, string value)
        {
            name = name.Trim();
            value = value.Trim();
            if (name.Length > 0 && value.Length > 0 && !entity.propList.Any(p => p.Name == name))
            {
                entity.propList.Add(new CatchProp { Name = name, Value = value });
            }
        }

        /// <summary>
        /// The JSON value (object or array) that follows key: or key= in a page's script.
        /// </summary>
        private static JToken JsonAfter(string html, string key)
        {
            foreach (Match match in Regex.Matches(html, @"[""']?\b" + key + @"\b[""']?\s*[:=]\s*(?=[\[{])"))
            {
                try
                {
                    using (JsonTextReader reader = new JsonTextReader(new StringReader(html.Substring(match.Index + match.Length))))
                    {
                        return JToken.ReadFrom(reader);
                    }
                }
                catch (JsonException)
                {
                }
            }
            return null;
        }

        private static string Meta(HtmlDocument doc, string name)
        {
            HtmlNode node = doc.DocumentNode.SelectSingleNode("//meta[@property='" + name + "' or @name='" + name + "' or @itemprop='" + name + "']");
            string content = node != null ? node.GetAttributeValue("content", "") : "";
            return content.Length > 0 ? HtmlEntity.DeEntitize(content) : null;
        }

        private static bool HasMark(HtmlNode node, string mark)
        {
            return (node.GetAttributeValue("id", "") + " " + node.GetAttributeValue("class", "")).ToLowerInvariant().Contains(mark);
        }

        private static string ImgSrc(HtmlNode img, Uri pageUri)
        {
            foreach (string attr in new[] { "data-src", "data-original", "data-lazy-src", "data-ks-lazyload", "src" })
            {
                string url = Absolute(img.GetAttributeValue(attr, ""), pageUri);
                if (url != null)
                {
                    return url;
                }
            }
            return null;
        }

        /// <summary>
        /// link as an absolute http(s) address; null for empty, data: and .gif links.
        /// </summary>
        private static string Absolute(string link, Uri baseUri)
        {
            link = HtmlEntity.DeEntitize(link ?? "").Trim();
            Uri uri;
            if (link.Length == 0 || link.StartsWith("data:") || !Uri.TryCreate(baseUri, link, out uri) || (uri.Scheme != "http" && uri.Scheme != "https"))
            {
                return null;
            }
            return uri.AbsolutePath.EndsWith(".gif", StringComparison.OrdinalIgnoreCase) ? null : uri.AbsoluteUri;
        }

        private static void AddUrl(List<string> list, string url)
        {
            if (url != null && !list.Contains(url))
            {
                list.Add(url);
            }
        }

        private static string CleanText(string text)
        {
            return Regex.Replace(HtmlEntity.DeEntitize(text ?? ""), @"\s+", " ").Trim();
        }

        private static string FirstGroup(string text, string pattern)
        {
            Match match = Regex.Match(text, pattern, RegexOptions.IgnoreCase);
            return match.Success ? match.Groups[1].Value : "";
        }

        private static decimal FirstPrice(string text, string pattern)
        {
            foreach (Match match in Regex.Matches(text, pattern, RegexOptions.IgnoreCase))
            {
                decimal price = ToPrice(match.Groups[1].Value);
                if (price > 0)
                {
                    return price;
                }
            }
            return 0;
        }

        /// <summary>
        /// The first number in text ("¥12.50", "12.5-20"); 0 when none.
        /// </summary>
        private static decimal ToPrice(string text)
        {
            Match match = Regex.Match(text ?? "", @"\d+(?:\.\d+)?");
            decimal price;
            return match.Success && decimal.TryParse(match.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out price) ? price : 0;
        }

        private static int ToInt(string text)
        {
            int value;
            return int.TryParse(text, out value) ? value : 0;
        }
    }
}
