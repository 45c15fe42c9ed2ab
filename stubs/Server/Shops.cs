// Stands in for the open APIs of the other marketplaces the copy pages read from: Douyin
// (/dy/<api>, DYClient's signed form with param_json), each in its SDK's wire format.
// Data: dy.json (apps, shops with tokens, one-use auth codes, products).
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

		JObject DyShop(Call c)
		{
			string token = c["access_token"];
			var shop = store.List("dy", "shops").OfType<JObject>().FirstOrDefault(s => !string.IsNullOrEmpty(token) && (string)s["access_token"] == token) ?? throw new ApiError("isv.access-token-no-existed", "access_token不存在");
			long exp = (long?)shop["expires_at"] ?? 0;
			if (exp > 0 && exp < J.Now) throw new ApiError("isv.access-token-expired", "access_token已过期");
			return shop;
		}

		/// <summary>Trades a one-use authorisation code for a new token of its shop.</summary>
		JObject DyTokenCreate(Call c)
		{
			var p = DyParams(c);
			var codes = store.List("dy", "auth_codes");
			var code = codes.FirstOrDefault(x => (string)x["code"] == (string)p["code"]) ?? throw new ApiError("isv.invalid-code", "code无效或已使用");
			var shop = store.List("dy", "shops").OfType<JObject>().FirstOrDefault(s => (string)s["shop_id"] == (string)code["shop_id"]) ?? throw new ApiError("isv.shop-not-found", "店铺不存在");
			code.Remove();
			shop["access_token"] = Guid.NewGuid().ToString();
			shop["refresh_token"] = Guid.NewGuid().ToString();
			shop["expires_at"] = J.Now + 7 * 86400;
			store.Changed("dy");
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
	}
}
