// Stands in for what the catch libraries (002 CatchUtil, GetShopUrlUtil) and the search page read,
// all over one product catalogue (catalog.json: products with SKUs and pictures under /files/, shops
// with their categories):
//   POST /catch/1688|taobao|douyin       the maker's catch server: one product as CatchEntity JSON
//   POST /list/taobao|taote|1688         its searches: a page of TBItemListEntity
//   POST /search/count                   the shop's search quota {"count":N} (maker.json search_quota:
//                                        shop code -> pages left; each /list/taobao page takes one, 0 refuses)
//   GET  /site/<site>/[m/]item?id=       product pages in the shapes PageParser reads; /site/<site>/desc?id=
//   GET  /site/<site>/shop/<shop>[/..]   shop list pages (taobao/tmall: category-<id>.htm, 1688:
//                                        page/offerlist.htm?pageNum=, vvic.com: ?vcid=, douyin)
//   POST /top                            taobao.tbk.dg.material.optional for the Top.Api stand-in
//   GET  /buy, /site/taobao/login        plain pages (nothing is sold or logged into here)
// Refusals go out with a 4xx status, which the catch libraries read as "no answer".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StubServer
{
	/// <summary>An answer with another HTTP status than 200.</summary>
	public class HttpError : Exception
	{
		public int Status;
		public HttpError(int status, string msg) : base(msg) { Status = status; }
	}

	public class Catalog
	{
		const string D = "catalog", Html = "text/html; charset=utf-8";
		readonly Store store;

		public Catalog(Store store)
		{
			this.store = store;
		}

		public static bool Serves(string path) => new[] { "/catch/", "/list/", "/search/", "/site/", "/top", "/buy" }.Any(path.StartsWith);

		IEnumerable<JObject> Products(string site) => store.List(D, "products").OfType<JObject>().Where(p => (string)p["site"] == site);

		JObject Product(string site, string id) => Products(site).FirstOrDefault(p => (string)p["id"] == id) ?? throw new HttpError(404, "商品不存在:" + id);

		static string Money(decimal d) => d.ToString("0.00", CultureInfo.InvariantCulture);
		static decimal Price(JToken p) => p["skus"].Min(s => (decimal)s["price"]);
		static int Stock(JToken p) => p["skus"].Sum(s => (int)s["quantity"]);
		static string E(string s) => (s ?? "").Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
		static IEnumerable<string> Strings(JToken t) => (t as JArray ?? new JArray()).Select(x => (string)x);

		public string Answer(Call c, ref string contentType)
		{
			string p = c.Path;
			if (p.StartsWith("/site/"))
			{
				contentType = Html;
				return Site(c);
			}
			if (p == "/buy")
			{
				contentType = Html;
				return Page("购买", "<p>本地服务器不提供购买，此处无法开通或续费。</p>");
			}
			if (p == "/top") return Top(c);
			switch (p)
			{
				case "/catch/1688": return Entity(Product("1688", c.Need("id"))).ToString(Formatting.None);
				case "/catch/taobao": return Entity(Product("taobao", c.Need("id"))).ToString(Formatting.None);
				case "/catch/douyin": return Entity(Product("douyin", c.Need("id"))).ToString(Formatting.None);
				case "/list/taobao": return ListTaobao(c).ToString(Formatting.None);
				case "/list/taote": return ListTaote(c).ToString(Formatting.None);
				case "/list/1688": return List1688(c).ToString(Formatting.None);
				case "/search/count": return new JObject { ["count"] = Quota(c.Need("shopCode")) }.ToString(Formatting.None);
			}
			throw new HttpError(404, "未知的请求:" + p);
		}

		#region catch server
		/// <summary>The product as the catch libraries' CatchEntity.</summary>
		static JObject Entity(JObject p)
		{
			var sale = (JArray)p["sale_props"];
			var props = new JArray(((JObject)p["props"]).Properties().Select(x => new JObject { ["Name"] = x.Name, ["Value"] = (string)x.Value, ["Issell"] = false }));
			foreach (var s in sale) props.Add(new JObject { ["Name"] = s["name"], ["Value"] = string.Join(",", s["values"].Select(v => (string)v["name"])), ["Issell"] = true });
			var pics = new JObject();
			foreach (var v in sale.SelectMany(s => s["values"]).Where(v => v["image"] != null)) pics[(string)v["name"]] = v["image"];
			var videos = new JArray(new[] { (string)p["video"] }.Where(v => !string.IsNullOrEmpty(v)));
			return new JObject
			{
				["onlinekey"] = p["id"], ["goodsName"] = p["title"], ["goodsContent"] = DescHtml(p), ["price"] = Price(p), ["PostFee"] = p["post_fee"],
				["CatId"] = p["cat_id"], ["Num"] = Stock(p), ["outerId"] = p["outer_id"], ["propList"] = props,
				["skuList"] = new JArray(p["skus"].Select(k => new JObject { ["Specs"] = string.Join(";", k["values"].Select((v, i) => (string)sale[i]["name"] + ":" + (string)v)), ["Price"] = k["price"] })),
				["SkuPropertyDic"] = new JObject(sale.Select(s => new JProperty((string)s["name"], new JArray(s["values"].Select(v => v["name"]))))),
				["PropertyPicDic"] = pics, ["imgList"] = p["images"].DeepClone(), ["goodsContentImgList"] = p["desc_images"].DeepClone(),
				["videosList"] = videos, ["Video"] = videos.FirstOrDefault() ?? "",
			};
		}

		static string DescHtml(JToken p) => "<p>" + E((string)p["desc"]) + "</p>" + string.Concat(Strings(p["desc_images"]).Select(i => "<img src=\"" + i + "\">"));

		/// <summary>Products whose title holds every word of keyword, priced within [min, max] (0 = open).</summary>
		IEnumerable<JObject> Search(string site, string keyword, decimal min = 0, decimal max = 0) => Products(site).Where(p =>
			(keyword ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).All(w => ((string)p["title"]).Contains(w))
			&& (min <= 0 || Price(p) >= min) && (max <= 0 || Price(p) <= max));

		static decimal Dec(string s) => decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out var d) ? d : 0;

		static string TaobaoUrl(JToken p) => (bool?)p["tmall"] == true ? "https://detail.tmall.com/item.htm?id=" + p["id"] : "https://item.taobao.com/item.htm?id=" + p["id"];

		static IEnumerable<JObject> Sort(IEnumerable<JObject> list, string sort)
		{
			switch (sort)
			{
				case "sale-desc": return list.OrderByDescending(p => (int)p["sales"]);
				case "credit-desc": return list.OrderByDescending(p => (decimal?)p["credit"] ?? 0);
				case "price-desc": return list.OrderByDescending(Price);
				case "price-asc": return list.OrderBy(Price);
				default: return list;
			}
		}

		int Quota(string shopCode) => (int?)store.Doc("maker")["search_quota"]?[shopCode] ?? 0;

		JArray ListTaobao(Call c)
		{
			string shop = c.Need("shopCode");
			int left = Quota(shop);
			if (left <= 0) throw new HttpError(403, "搜索页数已用完");
			store.Doc("maker")["search_quota"][shop] = left - 1;
			store.Changed("maker");
			var page = J.Page(Sort(Search("taobao", c["keyword"]), c["sort"]), c.Int("page", 1), 20);
			return new JArray(page.Select(p => new JObject { ["title"] = p["title"], ["price"] = Money(Price(p)), ["view_sales"] = p["sales"] + "人付款", ["url"] = TaobaoUrl(p), ["item_loc"] = p["location"] }));
		}

		JArray ListTaote(Call c)
		{
			var page = J.Page(Sort(Search("taobao", c["keyword"], Dec(c["startPrice"]), Dec(c["endPrice"])), c["sort"]), c.Int("page", 1), c.Int("pageSize", 60));
			return new JArray(page.Select(p => new JObject { ["title"] = p["title"], ["price"] = Money(Price(p)), ["remark1"] = p["sales"].ToString(), ["url"] = "https://market.m.taobao.com/app/nozomi/app-h5-detail/main/index.html?id=" + p["id"] }));
		}

		/// <summary>1688 offers by keyword and limits; a category matches an offer's own or its top-level one (the page offers top-level ones).</summary>
		JArray List1688(Call c)
		{
			string[] rate = (c["filterOrder24HPickUpRate"] ?? "").Split('-');
			bool Has(JToken p, string flag, string service) => c[flag] != "true" || Strings(p["services"]).Contains(service);
			var list = Search("1688", c["keywords"]).Where(p => (c.Long("categoryId") == 0 || (string)p["cat_id"] == c["categoryId"] || (string)p["top_cat_id"] == c["categoryId"])
				&& (c["filterFreePostage"] != "true" || Dec((string)p["post_fee"]) == 0)
				&& Has(p, "filter7dNoReasonReturn", "7天无理由") && Has(p, "filterYjdf", "一件代发") && Has(p, "filter48hShip", "48小时发货")
				&& (rate.Length != 2 || ((decimal?)p["pickup_rate_24h"] ?? 0) >= Dec(rate[0]) && ((decimal?)p["pickup_rate_24h"] ?? 0) <= Dec(rate[1])));
			var page = J.Page(list, c.Int("pageNo", 1), c.Int("pageSize", 20));
			return new JArray(page.Select(p => new JObject { ["title"] = p["title"], ["remark2"] = Money(Price(p)), ["view_sales"] = p["sales"].ToString(), ["url"] = "https://detail.1688.com/offer/" + p["id"] + ".html", ["remark1"] = string.Join(" ", Strings(p["services"])), ["item_loc"] = p["location"] }));
		}
		#endregion

		#region Taobao affiliate router (Top.Api)
		string Top(Call c)
		{
			try
			{
				var app = store.List(D, "top_apps").FirstOrDefault(a => (string)a["app_key"] == c["app_key"]) ?? throw new ApiError("29", "Invalid app Key");
				string secret = (string)app["secret"];
				var plain = secret + string.Concat(c.F.Where(kv => kv.Key != "sign" && !string.IsNullOrEmpty(kv.Value)).OrderBy(kv => kv.Key, StringComparer.Ordinal).Select(kv => kv.Key + kv.Value)) + secret;
				using (var md5 = MD5.Create())
					if (string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(plain)).Select(b => b.ToString("X2"))) != c["sign"]) throw new ApiError("25", "Invalid signature");
				if (c["method"] != "taobao.tbk.dg.material.optional") throw new ApiError("22", "Invalid method");
				// Filters kept in the catalogue: keyword, price, free shipping, Tmall; the others find no field to test.
				var list = Search("taobao", c["q"], c.Long("start_price"), c.Long("end_price"))
					.Where(p => (c["need_free_shipment"] != "true" || Dec((string)p["post_fee"]) == 0) && (c["is_tmall"] != "true" || (bool?)p["tmall"] == true)).ToList();
				var page = J.Page(list, c.Int("page_no", 1), c.Int("page_size", 20));
				var data = new JArray(page.Select(p => new JObject
				{
					["item_id"] = p["id"], ["title"] = p["title"], ["zk_final_price"] = Money(Price(p)), ["tk_total_sales"] = p["sales"].ToString(), ["item_url"] = TaobaoUrl(p),
					["commission_rate"] = p["commission_rate"], ["user_type"] = (bool?)p["tmall"] == true ? "1" : "0", ["real_post_fee"] = p["post_fee"], ["superior_brand"] = "0", ["hot_flag"] = "0",
				}));
				return new JObject { ["tbk_dg_material_optional_response"] = new JObject { ["total_results"] = list.Count, ["result_list"] = new JObject { ["map_data"] = data } } }.ToString(Formatting.None);
			}
			catch (ApiError e)
			{
				return new JObject { ["error_response"] = new JObject { ["code"] = e.Code, ["msg"] = e.Message, ["sub_msg"] = e.Message } }.ToString(Formatting.None);
			}
		}
		#endregion

		#region site pages
		static string Page(string title, string body, string head = "") =>
			"<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>" + E(title) + "</title>" + head + "</head><body>\n" + body + "\n</body></html>";

		string Site(Call c)
		{
			// /site/<site>/... ; "vvic.com" (its shop pages must name the domain) is vvic, tmall is taobao.
			string[] parts = c.Path.Split('/');
			string site = parts[2].Split('.')[0].ToLowerInvariant(), rest = string.Join("/", parts.Skip(3));
			if (site == "tmall") site = "taobao";
			if (rest == "login") return Page("登录", "<p>本地站点不需要登录。</p>");
			if (rest.StartsWith("shop/")) return Shop(c, site, parts[4], string.Join("/", parts.Skip(5)));
			var p = Product(site, c.Need("id"));
			if (rest == "desc")
				return site == "1688" ? "var offer_details=" + new JObject { ["content"] = DescHtml(p) }.ToString(Formatting.None) + ";"
					: "var desc=" + JsonConvert.ToString(DescHtml(p)) + ";";
			if (rest != "item" && rest != "m/item") throw new HttpError(404, "页面不存在");
			return site == "taobao" ? TaobaoPage(p) : site == "1688" ? AlibabaPage(p) : PlainPage(p);
		}

		static string Head(JObject p) => "<meta property=\"og:title\" content=\"" + E((string)p["title"]) + "\">"
			+ string.Concat(Strings(p["images"]).Take(1).Select(i => "<meta property=\"og:image\" content=\"" + i + "\">"))
			+ (string.IsNullOrEmpty((string)p["video"]) ? "" : "<meta property=\"og:video\" content=\"" + p["video"] + "\">");

		static string Gallery(JObject p) => "<div class=\"gallery\">" + string.Concat(Strings(p["images"]).Select(i => "<img src=\"" + i + "\">")) + "</div>\n"
			+ "<div class=\"fee\">运费：" + E((string)p["post_fee"]) + "　" + p["location"] + "</div>\n";

		static string Attributes(JObject p, string cls) => "<ul class=\"" + cls + "\">" + string.Concat(((JObject)p["props"]).Properties().Select(x => "<li>" + E(x.Name) + "：" + E((string)x.Value) + "</li>")) + "</ul>\n";

		static JObject Info(JObject p, string descKey, string descUrl)
		{
			var info = new JObject { ["itemId"] = p["id"], ["categoryId"] = p["cat_id"], ["outerId"] = p["outer_id"] };
			if (descKey != null) info[descKey] = descUrl;
			if (!string.IsNullOrEmpty((string)p["video"])) info["videoUrl"] = p["video"];
			return info;
		}

		/// <summary>The SKUs as Taobao puts them into a page: skuBase (props with pid/vid, skus by propPath) and sku2info.</summary>
		static JObject TaobaoSkus(JObject p)
		{
			var sale = (JArray)p["sale_props"];
			int Vid(int i, string value) => (i + 1) * 100 + sale[i]["values"].Select(v => (string)v["name"]).ToList().IndexOf(value) + 1;
			var props = new JArray(sale.Select((s, i) => new JObject { ["pid"] = (i + 1).ToString(), ["name"] = s["name"], ["values"] = new JArray(s["values"].Select(v => new JObject { ["vid"] = Vid(i, (string)v["name"]).ToString(), ["name"] = v["name"], ["image"] = v["image"] })) }));
			var skus = new JArray(p["skus"].Select((k, n) => new JObject { ["skuId"] = (n + 1).ToString(), ["propPath"] = string.Join(";", k["values"].Select((v, i) => (i + 1) + ":" + Vid(i, (string)v))) }));
			var info = new JObject(p["skus"].Select((k, n) => new JProperty((n + 1).ToString(), new JObject { ["price"] = new JObject { ["priceText"] = Money((decimal)k["price"]) }, ["quantity"] = k["quantity"].ToString() })));
			return new JObject { ["skuBase"] = new JObject { ["props"] = props, ["skus"] = skus }, ["skuCore"] = new JObject { ["sku2info"] = info } };
		}

		static string TaobaoPage(JObject p) => Page(p["title"] + "-淘宝网", Gallery(p) + Attributes(p, "attributes-list") + "<div id=\"J_DivItemDesc\"></div>\n"
			+ "<script>var g_config = " + Info(p, "descUrl", Server.Host + "/site/taobao/desc?id=" + p["id"]).ToString(Formatting.None) + ";\nvar detailData = " + TaobaoSkus(p).ToString(Formatting.None) + ";</script>", Head(p));

		static string AlibabaPage(JObject p)
		{
			var sale = (JArray)p["sale_props"];
			var skuProps = new JArray(sale.Select(s => new JObject { ["prop"] = s["name"], ["value"] = new JArray(s["values"].Select(v => new JObject { ["name"] = v["name"], ["imageUrl"] = v["image"] })) }));
			var map = new JObject(p["skus"].Select(k => new JProperty(string.Join("&gt;", k["values"].Select(v => (string)v)), new JObject { ["price"] = Money((decimal)k["price"]), ["canBookCount"] = k["quantity"] })));
			var data = Info(p, "detailUrl", Server.Host + "/site/1688/desc?id=" + p["id"]);
			data["skuModel"] = new JObject { ["skuProps"] = skuProps, ["skuInfoMap"] = map };
			return Page(p["title"] + " - 阿里巴巴", Gallery(p) + "<span class=\"price-now\">￥" + Money(Price(p)) + "</span>\n" + Attributes(p, "offer-attr")
				+ "<script>window.__INIT_DATA = " + data.ToString(Formatting.None) + ";</script>", Head(p));
		}

		/// <summary>The other sites: price meta, a parameter table, the description in the page, the SKUs as Taobao's blob.</summary>
		static string PlainPage(JObject p) => Page((string)p["title"], Gallery(p)
			+ "<table class=\"params\">" + string.Concat(((JObject)p["props"]).Properties().Select(x => "<tr><th>" + E(x.Name) + "</th><td>" + E((string)x.Value) + "</td></tr>")) + "</table>\n"
			+ "<div class=\"detail-desc\">" + DescHtml(p) + "</div>\n"
			+ (string.IsNullOrEmpty((string)p["video"]) ? "" : "<video src=\"" + p["video"] + "\"></video>\n")
			+ "<script>var product = " + Info(p, null, null).ToString(Formatting.None) + ";\nvar skuData = " + TaobaoSkus(p).ToString(Formatting.None) + ";</script>",
			Head(p) + "<meta property=\"product:price:amount\" content=\"" + Money(Price(p)) + "\">");

		/// <summary>A shop's product list (one page, a next link while more follow) and its category tree.</summary>
		string Shop(Call c, string site, string shopId, string rest)
		{
			var shop = store.List(D, "shops").OfType<JObject>().FirstOrDefault(s => (string)s["site"] == site && (string)s["id"] == shopId) ?? throw new HttpError(404, "店铺不存在:" + shopId);
			var cats = (shop["categories"] as JArray ?? new JArray()).ToList();
			string pageKey = site == "1688" ? "pageNum" : "page";
			string cat = site == "vvic" ? c["vcid"] : rest.StartsWith("category-") ? rest.Substring(9).Replace(".htm", "") : null;
			bool Under(string catId) => catId != null && (catId == cat || Under((string)cats.FirstOrDefault(x => (string)x["id"] == catId)?["parent"]));
			var list = Products(site).Where(p => (string)p["shop"] == shopId && (cat == null || Under((string)p["shop_cat"]))).ToList();
			int size = (int?)shop["page_size"] ?? 20, page = Math.Max(1, c.Int(pageKey, 1));
			string Link(JToken p) => site == "taobao" ? TaobaoUrl(p) : site == "1688" ? "https://detail.1688.com/offer/" + p["id"] + ".html"
				: site == "vvic" ? "https://www.vvic.com/item/" + p["id"] : "https://haohuo.jinritemai.com/views/product/item2?id=" + p["id"];
			var items = J.Page(list, page, size);
			var body = new StringBuilder("<h1>" + E((string)shop["name"]) + "</h1>\n<ul class=\"items\">");
			foreach (var p in items) body.Append("<li><a href=\"" + Link(p) + "\">" + E((string)p["title"]) + "</a> <span>¥" + Money(Price(p)) + "</span></li>");
			body.Append("</ul>\n");
			string self = Server.Host + "/site/" + (site == "vvic" ? "vvic.com" : site) + "/shop/" + shopId;
			string CatLink(string id) => site == "vvic" ? self + "?vcid=" + id : self + "/category-" + id + ".htm";
			string Tree(string parent)
			{
				string li = string.Concat(cats.Where(x => ((string)x["parent"] ?? "") == parent).Select(x => "<li><a href=\"" + CatLink((string)x["id"]) + "\">" + E((string)x["name"]) + "</a>" + Tree((string)x["id"]) + "</li>"));
				return li.Length > 0 ? "<ul>" + li + "</ul>" : "";
			}
			body.Append("<div class=\"cats\">" + Tree("") + "</div>\n");
			if (site == "1688" || site == "douyin")
			{
				var blob = new JArray(items.Select(p => site == "1688" ? new JObject { ["offerId"] = p["id"], ["subject"] = p["title"] } : new JObject { ["product_id"] = p["id"], ["name"] = p["title"] }));
				body.Append("<script>var shopData = " + new JObject { ["list"] = blob, ["totalCount"] = list.Count }.ToString(Formatting.None) + ";</script>\n");
			}
			if (page * size < list.Count)
			{
				string url = self + (rest.Length > 0 ? "/" + rest : "") + "?" + (site == "vvic" && cat != null ? "vcid=" + cat + "&" : "") + pageKey + "=" + (page + 1);
				body.Append("<a class=\"next\" href=\"" + url + "\">下一页</a>");
			}
			return Page((string)shop["name"], body.ToString());
		}
		#endregion
	}
}
