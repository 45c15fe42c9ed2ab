// Stands in for the open APIs of the other marketplaces the copy pages read from, each in its
// SDK's wire format: Douyin (/dy/<api>, DYClient's signed form with param_json), Kuaishou
// (/ks/<api>, KSClient's signed form with a JSON "param"), Xiaohongshu (/xhs, RedBookClient's
// JSON body routed on "method"). Data: dy.json, ks.json, xhs.json (apps, shops with tokens,
// one-use auth codes, goods).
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
	public class Shops
	{
		readonly Store store;

		public Shops(Store store)
		{
			this.store = store;
		}

		static string Tail(string path) => path.Substring(path.IndexOf('/', 1) + 1);

		#region Douyin
		public Dictionary<string, Func<Call, JObject>> DyRoutes() => new Dictionary<string, Func<Call, JObject>>
		{
			["token.create"] = DyTokenCreate,
			["drmyf.pop.products.list.get"] = c => DyList(c, DyShop(c)),
			["product.detail"] = c => DyDetail(c, DyShop(c)),
		};

		public static string Dy(Dictionary<string, Func<Call, JObject>> routes, Call c)
		{
			JObject r;
			try
			{
				string api = Tail(c.Path);
				if (!routes.TryGetValue(api, out var fn)) throw new ApiError("isv.method-not-found", "接口不存在:" + api);
				r = new JObject { ["code"] = 10000, ["msg"] = "success", ["sub_code"] = "", ["sub_msg"] = "", ["data"] = fn(c) };
			}
			catch (ApiError e)
			{
				r = new JObject { ["code"] = 40004, ["msg"] = e.Message, ["message"] = e.Message, ["sub_code"] = e.Code, ["sub_msg"] = e.Message, ["data"] = null };
			}
			return r.ToString(Formatting.None);
		}

		/// <summary>The business parameters (param_json) after the app's signature is checked.</summary>
		JObject DyParams(Call c)
		{
			var app = store.List("dy", "apps").FirstOrDefault(a => (string)a["app_key"] == c["app_key"]);
			if (app != null)
			{
				string secret = (string)app["app_secret"];
				var keys = new[] { "app_key", "method", "param_json", "timestamp", "sign_method" }.Where(k => !string.IsNullOrEmpty(c[k])).OrderBy(k => k, StringComparer.Ordinal);
				string plain = secret + string.Concat(keys.Select(k => k + c[k])) + secret;
				using (var h = new HMACSHA256(Encoding.UTF8.GetBytes(secret)))
					if (string.Concat(h.ComputeHash(Encoding.UTF8.GetBytes(plain)).Select(b => b.ToString("X2"))) != c["sign"])
						throw new ApiError("isv.sign-invalid", "签名错误");
			}
			return J.ParseOr(c["param_json"]) as JObject ?? new JObject();
		}

		JObject DyShop(Call c) => ShopByToken("dy", c["access_token"], "access_token已过期", "access_token不存在");

		/// <summary>Trades a one-use authorisation code for a new token of its shop.</summary>
		JObject DyTokenCreate(Call c)
		{
			var shop = UseCode("dy", "shop_id", (string)DyParams(c)["code"]);
			return new JObject { ["access_token"] = shop["access_token"], ["refresh_token"] = shop["refresh_token"], ["expires_in"] = (7 * 86400).ToString(), ["scope"] = "SCOPE", ["shop_id"] = shop["shop_id"], ["shop_name"] = shop["shop_name"], ["authority_id"] = "" };
		}

		IEnumerable<JObject> DyProducts(JObject shop) => store.List("dy", "products").OfType<JObject>().Where(x => (string)x["shop_id"] == (string)shop["shop_id"]);

		static long Unix(string time) => DateTime.TryParseExact(time, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out var t) ? new DateTimeOffset(t).ToUnixTimeSeconds() : 0;

		JObject DyList(Call c, JObject shop)
		{
			var p = DyParams(c);
			int Int(string k) => int.TryParse((string)p[k], out var v) ? v : 0;
			long from = Int("start_time"), to = Int("end_time");
			var list = DyProducts(shop).Where(x => (int)x["status"] == Int("status") && (Int("check_status") == 0 || (int)x["check_status"] == Int("check_status"))
				&& (int?)x["product_type"] == Int("product_type") && (from == 0 || Unix((string)x["create_time"]) >= from) && (to == 0 || Unix((string)x["create_time"]) <= to)).ToList();
			var page = J.Page(list, Int("page"), Int("size"));
			string[] keys = { "product_id", "status", "check_status", "market_price", "discount_price", "img", "name", "pay_type", "product_type", "spec_id", "create_time", "update_time", "out_product_id", "description", "mobile", "extra", "recommend_remark", "category_detail", "outer_product_id" };
			return new JObject { ["total"] = list.Count, ["data"] = new JArray(page.Select(x => new JObject(keys.Where(k => x[k] != null).Select(k => new JProperty(k, x[k]))))) };
		}

		JObject DyDetail(Call c, JObject shop)
		{
			var p = DyParams(c);
			var product = DyProducts(shop).FirstOrDefault(x => (!string.IsNullOrEmpty((string)p["product_id"]) && (string)x["product_id"] == (string)p["product_id"]) || (!string.IsNullOrEmpty((string)p["out_product_id"]) && (string)x["out_product_id"] == (string)p["out_product_id"]))
				?? throw new ApiError("isv.product-not-found", "商品不存在");
			var r = (JObject)product.DeepClone();
			r.Remove("shop_id");
			return r;
		}
		#endregion

		/// <summary>Gives a fresh token to the shop a one-use authorisation code belongs to.</summary>
		JObject UseCode(string doc, string shopKey, string code)
		{
			var codes = store.List(doc, "auth_codes");
			var c = codes.FirstOrDefault(x => (string)x["code"] == code) ?? throw new ApiError("invalid_code", "code无效或已使用");
			var shop = store.List(doc, "shops").OfType<JObject>().FirstOrDefault(x => (string)x[shopKey] == (string)c[shopKey]) ?? throw new ApiError("shop_not_found", "店铺不存在");
			c.Remove();
			shop["access_token"] = Guid.NewGuid().ToString("N");
			shop["refresh_token"] = Guid.NewGuid().ToString("N");
			shop["expires_at"] = J.Now + 7 * 86400;
			store.Changed(doc);
			return shop;
		}

		JObject ShopByToken(string doc, string token, string expired, string unknown)
		{
			var shop = store.List(doc, "shops").OfType<JObject>().FirstOrDefault(s => !string.IsNullOrEmpty(token) && (string)s["access_token"] == token) ?? throw new ApiError("token_invalid", unknown);
			long exp = (long?)shop["expires_at"] ?? 0;
			if (exp > 0 && exp < J.Now) throw new ApiError("token_expired", expired);
			return shop;
		}

		static string Md5(string text)
		{
			using (var md5 = MD5.Create()) return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
		}

		#region Kuaishou
		public Dictionary<string, Func<Call, JObject>> KsRoutes() => new Dictionary<string, Func<Call, JObject>>
		{
			["oauth2/access_token"] = c =>
			{
				var p = KsParams(c);
				if ((string)p["grant_type"] != "code") throw new ApiError("invalid_grant", "不支持的grant_type:" + (string)p["grant_type"]);
				var shop = UseCode("ks", "seller_id", (string)p["code"]);
				return new JObject { ["access_token"] = shop["access_token"], ["refresh_token"] = shop["refresh_token"], ["open_id"] = shop["open_id"], ["expires_in"] = (7 * 86400).ToString(), ["scopes"] = new JArray("merchant_item") };
			},
			["jinritemai.open.user.seller.get"] = c => { KsParams(c); var s = KsShop(c); return new JObject { ["data"] = new JObject { ["name"] = s["name"], ["sellerId"] = s["seller_id"], ["openId"] = s["open_id"], ["head"] = s["head"] } }; },
			["store.item.list.get"] = KsList,
			["openItemGet"] = c =>
			{
				var p = KsParams(c);
				var item = KsItems(KsShop(c)).FirstOrDefault(i => (string)i["itemId"] == J.S(p["kwaiItemId"])) ?? throw new ApiError("item_not_found", "商品不存在");
				var r = (JObject)item.DeepClone();
				r.Remove("seller_id");
				return new JObject { ["data"] = r };
			},
		};

		public static string Ks(Dictionary<string, Func<Call, JObject>> routes, Call c)
		{
			JObject r;
			try
			{
				string api = Tail(c.Path);
				if (!routes.TryGetValue(api, out var fn)) throw new ApiError("method_not_found", "接口不存在:" + api);
				r = fn(c);
				r.AddFirst(new JProperty("result", 1));
			}
			catch (ApiError e)
			{
				r = new JObject { ["result"] = e.Code == "token_expired" ? 28 : 40, ["error_msg"] = e.Message, ["code"] = e.Code, ["msg"] = e.Message };
			}
			return r.ToString(Formatting.None);
		}

		/// <summary>The business parameters ("param" JSON) after the app's MD5 signature is checked.</summary>
		JObject KsParams(Call c)
		{
			var app = store.List("ks", "apps").FirstOrDefault(a => (string)a["appkey"] == c["appkey"]);
			if (app != null)
			{
				string secret = (string)app["secret"];
				var keys = c.F.Keys.Where(k => k != "sign" && !string.IsNullOrEmpty(c[k])).OrderBy(k => k, StringComparer.Ordinal);
				if (Md5(secret + string.Concat(keys.Select(k => k + c[k])) + secret) != c["sign"]) throw new ApiError("sign_invalid", "签名错误");
			}
			return J.ParseOr(c["param"]) as JObject ?? new JObject();
		}

		JObject KsShop(Call c) => ShopByToken("ks", c["access_token"], "TOKEN过期", "TOKEN无效");

		IEnumerable<JObject> KsItems(JObject shop) => store.List("ks", "items").OfType<JObject>().Where(i => (string)i["seller_id"] == (string)shop["seller_id"]);

		JObject KsList(Call c)
		{
			var p = KsParams(c);
			var shop = KsShop(c);
			int Int(string k) => int.TryParse(J.S(p[k]), out var v) ? v : 0;
			var list = KsItems(shop).Where(i => (Int("itemStatus") == 0 || (int)i["itemStatus"] == Int("itemStatus")) && (Int("itemType") == 0 || (int)i["itemType"] == Int("itemType"))
				&& (Int("onOfflineStatus") == 0 || (int)i["onOfflineStatus"] == Int("onOfflineStatus")) && (J.S(p["kwaiItemId"]) == null || (string)i["itemId"] == J.S(p["kwaiItemId"]))
				&& (J.S(p["relItemId"]) == null || (string)i["relItemId"] == J.S(p["relItemId"]))).ToList();
			var items = J.Page(list, Int("pageNumber"), Int("pageSize")).Select(i => new JObject
			{
				["kwaiItemId"] = i["itemId"], ["title"] = i["title"], ["mainImageUrl"] = i["imageUrls"]?.FirstOrDefault(), ["details"] = i["details"], ["categoryId"] = i["categoryId"], ["categoryName"] = i["categoryName"],
				["price"] = i["skuInfos"]?.Min(s => (long?)s["skuSalePrice"])?.ToString(), ["itemStatus"] = J.S(i["itemStatus"]), ["itemType"] = J.S(i["itemType"]), ["auditStatus"] = J.S(i["auditStatus"]),
				["skuList"] = i["skuInfos"], ["expressTemplateId"] = i["expressTemplateId"], ["createTime"] = i["createTime"], ["updateTime"] = i["updateTime"],
			});
			return new JObject { ["data"] = new JObject { ["totalItemCount"] = list.Count, ["items"] = new JArray(items) } };
		}
		#endregion

		#region Xiaohongshu
		public Dictionary<string, Func<Call, JObject>> XhsRoutes() => new Dictionary<string, Func<Call, JObject>>
		{
			["oauth.getAccessToken"] = c =>
			{
				var shop = UseCode("xhs", "seller_id", c.Need("code"));
				long ms = (long)shop["expires_at"] * 1000;
				return new JObject { ["accessToken"] = shop["access_token"], ["accessTokenExpiresAt"] = ms, ["refreshToken"] = shop["refresh_token"], ["refreshTokenExpiresAt"] = ms + 7L * 86400000, ["sellerId"] = shop["seller_id"], ["sellerName"] = shop["seller_name"] };
			},
			["common.getCategories"] = c =>
			{
				var cats = store.List("xhs", "categories");
				string parent = string.IsNullOrEmpty(c["categoryId"]) ? "" : c["categoryId"];
				return new JObject { ["categoryV3s"] = new JArray(cats.Where(x => ((string)x["parentId"] ?? "") == parent).Select(x => new JObject { ["id"] = x["id"], ["name"] = x["name"], ["isLeaf"] = !cats.Any(y => (string)y["parentId"] == (string)x["id"]) })) };
			},
			["product.searchItemList"] = c =>
			{
				var list = XhsItems(XhsShop(c)).ToList();
				return new JObject { ["total"] = list.Count, ["itemDetailV3s"] = new JArray(J.Page(list.Select(i => i["itemInfo"]), c.Int("pageNo", 1), c.Int("pageSize", 20))) };
			},
			["product.getItemInfo"] = c =>
			{
				var item = XhsItems(XhsShop(c)).FirstOrDefault(i => (string)i["itemInfo"]["id"] == c.Need("itemId")) ?? throw new ApiError("item_not_found", "商品不存在");
				return new JObject { ["itemInfo"] = item["itemInfo"].DeepClone(), ["skuInfos"] = J.Page(item["skuInfos"] ?? new JArray(), c.Int("pageNo", 1), c.Int("pageSize", 100)) };
			},
		};

		public string Xhs(Dictionary<string, Func<Call, JObject>> routes, Call c)
		{
			JObject r;
			try
			{
				string method = c["method"];
				if (string.IsNullOrEmpty(method) || !routes.TryGetValue(method, out var fn)) throw new ApiError("method_not_found", "接口不存在:" + method);
				var app = store.List("xhs", "apps").FirstOrDefault(a => (string)a["appId"] == c["appId"]);
				if (app != null && Md5(method + "?appId=" + c["appId"] + "&timestamp=" + c["timestamp"] + "&version=" + c["version"] + (string)app["secret"]) != c["sign"])
					throw new ApiError("sign_invalid", "签名错误");
				r = new JObject { ["success"] = true, ["error_code"] = "0", ["error_msg"] = "", ["data"] = fn(c) };
			}
			catch (ApiError e)
			{
				r = new JObject { ["success"] = false, ["error_code"] = e.Code, ["error_msg"] = e.Message };
			}
			return r.ToString(Formatting.None);
		}

		JObject XhsShop(Call c) => ShopByToken("xhs", c["accessToken"], "accessToken已过期", "accessToken无效");

		IEnumerable<JObject> XhsItems(JObject shop) => store.List("xhs", "items").OfType<JObject>().Where(i => (string)i["seller_id"] == (string)shop["seller_id"]);
		#endregion
	}
}
