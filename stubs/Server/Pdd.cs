// Stands in for the PDD open-API router (and the maker's gateway in front of it): form fields in,
// PDD-style JSON out ({"<x>_response":{...}} or {"error_response":{...}}). Data: pdd.json (apps,
// malls with their tokens, categories, rules, templates, specs, property values, standard
// products, countries, bonded warehouses, freight templates, goods, commits, contracts, vas orders,
// materials, goods relations, orders).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StubServer
{
	public class Pdd
	{
		const string D = "pdd";
		readonly Store store;
		// api name -> (needs the shop's access_token, handler)
		readonly Dictionary<string, Tuple<bool, Func<Call, JObject, JObject>>> routes;

		public Pdd(Store store)
		{
			this.store = store;
			var maker = new Maker(store, this);
			routes = new Dictionary<string, Tuple<bool, Func<Call, JObject, JObject>>>(StringComparer.OrdinalIgnoreCase);
			void Shop(string name, Func<Call, JObject, JObject> fn) => routes[name] = Tuple.Create(true, fn);
			Shop("pdd.mall.info.get", (c, m) => R("mall_info_get_response", new JObject { ["mall_id"] = m["mall_id"], ["mall_name"] = m["mall_name"], ["logo"] = m["logo"], ["mall_desc"] = m["mall_desc"] }));
			Shop("pdd.goods.cats.get", (c, m) => R("goods_cats_get_response", new JObject { ["goods_cats_list"] = Children(c["parent_cat_id"]) }));
			Shop("pdd.goods.authorization.cats.get", (c, m) => R("goods_auth_cats_get_response", new JObject { ["goods_cats_list"] = new JArray(Children(c["parent_cat_id"]).Select(x => new JObject { ["cat_id"] = x["cat_id"], ["parent_id"] = x["parent_cat_id"], ["level"] = x["level"], ["cat_name"] = x["cat_name"], ["leaf"] = IsLeaf((string)x["cat_id"]) })) }));
			Shop("pdd.goods.add.rule.get", (c, m) => R("cat_rule_get_response", ByCat("cat_rules", c)));
			Shop("pdd.goods.cat.template.get", (c, m) => R("open_api_response", ByCat("cat_templates", c)));
			Shop("pdd.goods.spec.get", (c, m) => R("goods_spec_get_response", new JObject { ["goods_spec_list"] = new JArray(((JArray)ByCat("specs", c)["list"]).Select(s => new JObject { ["cat_id"] = c["cat_id"], ["parent_spec_id"] = s["parent_spec_id"], ["parent_spec_name"] = s["parent_spec_name"] })) }));
			Shop("pdd.goods.spec.id.get", SpecIdGet);
			Shop("pdd.logistics.template.get", (c, m) => { var l = store.List(D, "freight_templates").Where(t => (string)t["mall_id"] == (string)m["mall_id"]).ToList(); return R("goods_logistics_template_get_response", new JObject { ["total_count"] = l.Count, ["logistics_template_list"] = J.Page(l, c.Int("page", 1), c.Int("page_size", 20)) }); });
			Shop("portal.pdd.goods.outer.cat.mapping.get", OuterCatMapping);
			Shop("pdd.goods.list.get", GoodsList);
			Shop("pdd.goods.detail.get", (c, m) => R("goods_detail_get_response", Good(m, c.Need("goods_id")).DeepClone()));
			Shop("pdd.goods.add", (c, m) => R("goods_add_response", AddGood(m, c.F)));
			Shop("pdd.goods.information.update", (c, m) => R("goods_update_response", EditGood(m, c.F)));
			Shop("pdd.goods.edit.goods.commit", (c, m) => R("goods_update_response", EditGood(m, c.F)));
			Shop("pdd.goods.status.set", StatusSet);
			Shop("portal.pdd.goods.quantity.update", QuantityUpdate);
			Shop("pdd.goods.delete", Delete);
			Shop("pdd.goods.commit.list.get", CommitList);
			Shop("pdd.delete.draft.commit", DraftDelete);
			Shop("portal.pdd.goods.picture.upload", PictureUpload);
			Shop("pdd.goods.image.upload", (c, m) => R("goods_image_upload_response", new JObject { ["image_url"] = SaveUpload(c, ".jpg") }));
			Shop("pdd.goods.img.upload", (c, m) => R("goods_img_upload_response", new JObject { ["url"] = SaveUpload(c, ".jpg") }));
			Shop("pdd.goods.filespace.image.upload", (c, m) => R("goods_filespace_image_upload_response", new JObject { ["url"] = SaveUpload(c, ".jpg") }));
			Shop("pdd.goods.video.upload", (c, m) => { string url = SaveUpload(c, ".mp4"); return R("goods_video_upload_response", new JObject { ["id"] = url.Substring(url.LastIndexOf('/') + 1).Split('.')[0], ["url"] = url, ["status"] = "1" }); });
			Shop("pdd.servicemarket.contract.search", ContractSearch);
			Shop("pdd.vas.order.search", VasOrderSearch);
			Shop("pdd.pmc.user.permit", (c, m) => { m["pmc_topics"] = new JArray((c["Topics"] ?? c["topics"] ?? "").Split(',').Where(t => t != "")); m["pmc_modified"] = J.Time; if (m["pmc_created"] == null) m["pmc_created"] = J.Time; store.Changed(D); return R("pmc_user_permit_response", new JObject { ["is_success"] = true }); });
			Shop("pdd.pmc.user.get", (c, m) => R("pmc_user_get_response", new JObject { ["pmc_user"] = m["pmc_created"] == null ? null : new JObject { ["owner_id"] = m["mall_id"], ["is_expire"] = 0, ["topics"] = m["pmc_topics"], ["created"] = m["pmc_created"], ["modified"] = m["pmc_modified"] } }));
			Shop("portal.pdd.goods.material.query", MaterialQuery);
			Shop("portal.pdd.goods.material.create", MaterialCreate);
			Shop("pdd.goods.file.info.get", FileInfoGet);
			Shop("pdd.goods.get.relation", GetRelation);
			Shop("pdd.goods.relation.add", RelationAdd);
			Shop("pdd.goods.information.get", InformationGet);
			Shop("pdd.order.basic.list.get", OrderBasicList);
			Shop("pdd.goods.country.get", (c, m) => R("goods_country_get_response", new JObject { ["country_list"] = store.List(D, "countries").DeepClone() }));
			Shop("pdd.mall.info.bonded.warehouse.get", (c, m) => R("mall_info_bonded_warehouse_get_response", new JObject { ["info_list"] = new JArray(store.List(D, "bonded_warehouses").Where(w => (string)w["mall_id"] == (string)m["mall_id"]).Select(w => { var x = (JObject)w.DeepClone(); x.Remove("mall_id"); return x; })) }));
			Shop("pdd.goods.template.property.value.search", PropertyValueSearch);
			Shop("pdd.goods.spu.search", SpuSearch);
			Shop("pdd.goods.spu.get", SpuGet);
			routes["pdd.cloud.isv.pagecode"] = Tuple.Create<bool, Func<Call, JObject, JObject>>(false, PageCode);
			maker.AddRoutes(routes);
		}

		/// <summary>Values of a category template property (by template_pid, else ref_pid): the template's own and
		/// the data's property_values of its ref_pid, filtered by the text and the parent value, a page at a time.</summary>
		JObject PropertyValueSearch(Call c, JObject m)
		{
			var prop = ((JArray)ByCat("cat_templates", c)["properties"]).FirstOrDefault(p => c["template_pid"] != null ? (string)p["id"] == c["template_pid"] : (string)p["ref_pid"] == c["ref_pid"]) ?? throw new ApiError("10020", "属性不存在");
			var values = ((JArray)prop["values"]).Concat(store.Doc(D)["property_values"]?[(string)prop["ref_pid"]] as JArray ?? new JArray()).GroupBy(v => (string)v["vid"]).Select(g => g.First())
				.Where(v => (c["value"] == null || ((string)v["value"]).Contains(c["value"])) && (c["parent_vid"] == null || (v["parent_vids"] as JArray ?? new JArray()).Any(x => (string)x == c["parent_vid"]))).ToList();
			return R("goods_template_prop_val_search_response", new JObject { ["list"] = new JArray(J.Page(values, c.Int("page_num", 1), c.Int("page_size", 20)).Select(v => new JObject { ["vid"] = v["vid"], ["value"] = v["value"] })) });
		}

		IEnumerable<JObject> Spus(Call c) => store.List(D, "spus").OfType<JObject>().Where(s => (string)s["cat_id"] == c.Need("cat_id"));

		// key_prop arrives as a JSON array of {ref_pid, vid, ...}; a standard product matches when it has each of them.
		static bool HasKeys(JObject spu, string keyProp) => ((J.ParseOr(keyProp) as JArray) ?? new JArray()).All(k => ((JArray)spu["key_prop"]).Any(p => J.S(p["ref_pid"]) == J.S(k["ref_pid"]) && J.S(p["vid"]) == J.S(k["vid"])));

		/// <summary>The category's standard products whose name holds the text and that have the given key properties.</summary>
		JObject SpuSearch(Call c, JObject m)
		{
			var list = Spus(c).Where(s => (c["spu_name"] == null || ((string)s["spu_name"]).Contains(c["spu_name"])) && HasKeys(s, c["key_prop"]));
			return R("spu_search_response", new JObject { ["spu_list"] = new JArray(list.Select(s => new JObject { ["cat_id"] = s["cat_id"], ["spu_name"] = s["spu_name"], ["key_prop"] = new JArray(((JArray)s["key_prop"]).Select(k => new JObject { ["ref_pid"] = k["ref_pid"], ["value"] = k["value"], ["vid"] = k["vid"], ["value_unit"] = k["value_unit"] })) })) });
		}

		/// <summary>The category's standard product named by its key properties, with its properties, title and galleries.</summary>
		JObject SpuGet(Call c, JObject m)
		{
			var spu = (J.ParseOr(c["key_prop"]) as JArray)?.Count > 0 ? Spus(c).FirstOrDefault(s => HasKeys(s, c["key_prop"])) : null;
			return R("spu_get_response", spu?.DeepClone() ?? throw new ApiError("10021", "未找到对应标品"));
		}

		public static JObject R(string key, JToken body) => new JObject { [key] = body };

		static string Error(string code, string msg) => new JObject { ["error_response"] = new JObject { ["error_code"] = code, ["error_msg"] = msg, ["sub_code"] = code, ["sub_msg"] = msg } }.ToString(Formatting.None);

		public string Answer(Call c)
		{
			string type = c["type"];
			// Requests whose api name the obfuscator hides arrive with no type at all.
			if (string.IsNullOrEmpty(type)) return Error("10001", "type为空，接口名缺失");
			if (!routes.TryGetValue(type, out var route)) return Error("10002", "接口不存在:" + type);
			try
			{
				CheckSign(c);
				JObject mall = null;
				if (route.Item1)
				{
					string token = c["access_token"];
					mall = store.List(D, "malls").OfType<JObject>().FirstOrDefault(x => !string.IsNullOrEmpty(token) && (string)x["access_token"] == token);
					if (mall == null) return Error("10019", "access_token或client_id错误");
					long exp = (long?)mall["expires_at"] ?? 0;
					if (exp > 0 && exp < J.Now) return Error("10019", "access_token已过期");
				}
				return route.Item2(c, mall).ToString(Formatting.None);
			}
			catch (ApiError e)
			{
				return Error(e.Code, e.Message);
			}
		}

		/// <summary>MD5(secret + sorted key+value + secret), checked for the apps listed in pdd.json.</summary>
		void CheckSign(Call c)
		{
			var app = store.List(D, "apps").FirstOrDefault(a => (string)a["client_id"] == c["client_id"]);
			if (app == null) return;
			var keys = c.F.Where(kv => kv.Key != "sign" && !string.IsNullOrEmpty(kv.Value)).Select(kv => kv.Key).ToList();
			keys.Sort((a, b) => a.CompareTo(b));
			string secret = (string)app["client_secret"];
			string plain = secret + string.Concat(keys.Select(k => k + c.F[k])) + secret;
			using (var md5 = MD5.Create())
			{
				string sign = string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(plain)).Select(x => x.ToString("x2")));
				if (!sign.Equals(c["sign"] ?? "", StringComparison.OrdinalIgnoreCase)) throw new ApiError("10003", "签名错误");
			}
		}

		public JObject MallById(string mallId) => store.List(D, "malls").OfType<JObject>().FirstOrDefault(x => (string)x["mall_id"] == mallId) ?? throw new ApiError("10004", "店铺不存在:" + mallId);

		#region categories
		IEnumerable<JObject> Cats => store.List(D, "cats").OfType<JObject>();
		JObject Cat(string id) => Cats.FirstOrDefault(x => (string)x["cat_id"] == id);
		bool IsLeaf(string id) => !Cats.Any(x => (string)x["parent_cat_id"] == id);
		JArray Children(string parent) => new JArray(Cats.Where(x => (string)x["parent_cat_id"] == (string.IsNullOrEmpty(parent) ? "0" : parent)).Select(x => x.DeepClone()));

		JObject ByCat(string key, Call c)
		{
			string id = c.Need("cat_id");
			var v = store.Doc(D)[key]?[id];
			if (v == null) throw new ApiError("10005", "类目不存在或不是叶子类目:" + id);
			return v is JArray a ? new JObject { ["list"] = a } : (JObject)v.DeepClone();
		}

		/// <summary>The leaf category whose name fits the outside category or goods name best.</summary>
		public JObject MatchCat(params string[] names)
		{
			var text = string.Join(" ", names.Where(n => !string.IsNullOrEmpty(n)));
			return Cats.Where(x => IsLeaf((string)x["cat_id"]) && text.Contains((string)x["cat_name"]))
				.OrderByDescending(x => ((string)x["cat_name"]).Length).FirstOrDefault();
		}

		public List<JObject> CatPath(JObject cat)
		{
			var path = new List<JObject>();
			for (var x = cat; x != null; x = Cat((string)x["parent_cat_id"])) path.Insert(0, x);
			return path;
		}

		JObject OuterCatMapping(Call c, JObject m)
		{
			var cat = MatchCat(c["outer_cat_name"], c["outer_goods_name"]) ?? throw new ApiError("10006", "未匹配到类目");
			var path = CatPath(cat);
			var r = new JObject();
			for (int i = 0; i < 4; i++) r["cat_id" + (i + 1)] = i < path.Count ? (string)path[i]["cat_id"] : "0";
			return R("outer_cat_mapping_get_response", r);
		}

		JObject SpecIdGet(Call c, JObject m)
		{
			string parent = c.Need("parent_spec_id"), name = c.Need("spec_name");
			var parentSpec = (store.Doc(D)["specs"] as JObject)?.Properties().SelectMany(p => p.Value).FirstOrDefault(s => (string)s["parent_spec_id"] == parent) ?? throw new ApiError("10007", "规格不存在:" + parent);
			var values = store.List(D, "spec_values");
			var v = values.FirstOrDefault(s => (string)s["parent_spec_id"] == parent && (string)s["spec_name"] == name);
			if (v == null)
			{
				values.Add(v = new JObject { ["spec_id"] = store.NextId(D, "spec", 5000001).ToString(), ["parent_spec_id"] = parent, ["parent_spec_name"] = parentSpec["parent_spec_name"], ["spec_name"] = name });
				store.Changed(D);
			}
			return R("goods_spec_id_get_response", new JObject { ["parent_spec_id"] = parent, ["spec_name"] = name, ["spec_id"] = v["spec_id"] });
		}
		#endregion

		#region goods
		// Form fields whose value is JSON text, and the names the detail answer gives them.
		static readonly string[] JsonFields = { "skus_list", "carousel_gallery", "detail_gallery", "package_label_gallery", "goods_properties", "oversea_goods", "elec_goods_attributes", "goods_trade_attr", "goods_travel_attr", "carousel_video", "medical_device_certificate_gallery" };
		static readonly Dictionary<string, string> DetailNames = new Dictionary<string, string> { ["skus_list"] = "sku_list", ["carousel_gallery"] = "carousel_gallery_list", ["detail_gallery"] = "detail_gallery_list", ["package_label_gallery"] = "package_label_gallery_list", ["goods_properties"] = "goods_property_list", ["carousel_video"] = "video_gallery", ["quanguolianbao"] = "quan_guo_lian_bao", ["zhihuanbuxiu"] = "zhi_huan_bu_xiu", ["sku_type"] = "skuType" };
		static readonly HashSet<string> NotGoods = new HashSet<string> { "type", "access_token", "client_id", "data_type", "timestamp", "sign", "goods_id", "mallid", "oldproductId", "oldMallid", "minus" };

		IEnumerable<JObject> Goods(JObject mall) => store.List(D, "goods").OfType<JObject>().Where(g => (string)g["mall_id"] == (string)mall["mall_id"]);

		JObject Good(JObject mall, string id) => Goods(mall).FirstOrDefault(g => (string)g["goods_id"] == id) ?? throw new ApiError("10008", "商品不存在:" + id);

		/// <summary>Writes the given goods fields onto a stored good, in the shape the detail answer has.</summary>
		void Apply(JObject good, Dictionary<string, string> f)
		{
			foreach (var kv in f.Where(kv => !NotGoods.Contains(kv.Key) && !string.IsNullOrEmpty(kv.Value)))
			{
				JToken v = JsonFields.Contains(kv.Key) ? J.ParseOr(kv.Value) : kv.Value;
				good[DetailNames.TryGetValue(kv.Key, out var n) ? n : kv.Key] = v;
			}
			if (f.ContainsKey("skus_list"))
			{
				if (!(good["sku_list"] is JArray skus) || skus.Count == 0) throw new ApiError("10009", "skus_list不能为空");
				foreach (JObject sku in skus)
				{
					if (string.IsNullOrEmpty(J.S(sku["sku_id"]))) sku["sku_id"] = store.NextId(D, "sku", 800000001).ToString();
					var ids = J.ParseOr(J.S(sku["spec_id_list"])) as JArray;
					if (ids != null)
						sku["spec"] = new JArray(ids.Select(id => store.List(D, "spec_values").FirstOrDefault(s => (string)s["spec_id"] == J.S(id)) ?? throw new ApiError("10010", "规格值不存在:" + id))
							.Select(s => new JObject { ["parent_id"] = s["parent_spec_id"], ["parent_name"] = s["parent_spec_name"], ["spec_id"] = s["spec_id"], ["spec_name"] = s["spec_name"] }));
					if (sku["sku_properties"] != null) { sku["sku_property_list"] = sku["sku_properties"]; sku.Remove("sku_properties"); }
					if (sku["is_onsale"] == null) sku["is_onsale"] = "1";
				}
			}
			// goods_properties come in the edit form (value, value_unit); the detail answer has vvalue, punit.
			if (f.ContainsKey("goods_properties") && good["goods_property_list"] is JArray props)
			{
				foreach (var p in props.OfType<JObject>())
				{
					if (p["value"] != null) { p["vvalue"] = p["value"]; p.Remove("value"); }
					if (p["value_unit"] != null) { p["punit"] = p["value_unit"]; p.Remove("value_unit"); }
				}
			}
			if (good["carousel_gallery_list"] is JArray gallery && gallery.Count > 0 && good["image_url"] == null) good["image_url"] = gallery[0];
		}

		public JObject AddGood(JObject mall, Dictionary<string, string> f)
		{
			if (string.IsNullOrEmpty(f.TryGetValue("goods_name", out var name) ? name : null)) throw new ApiError("10011", "goods_name不能为空");
			string catId = f.TryGetValue("cat_id", out var c) ? c : null;
			if (Cat(catId) == null || !IsLeaf(catId)) throw new ApiError("10005", "类目不存在或不是叶子类目:" + catId);
			if (!f.ContainsKey("skus_list")) throw new ApiError("10009", "skus_list不能为空");
			if (f.TryGetValue("cost_template_id", out var tpl) && !string.IsNullOrEmpty(tpl) && !store.List(D, "freight_templates").Any(t => (string)t["mall_id"] == (string)mall["mall_id"] && (string)t["template_id"] == tpl))
				throw new ApiError("10012", "运费模板不存在:" + tpl);
			var good = new JObject { ["goods_id"] = store.NextId(D, "goods", 100000001).ToString(), ["mall_id"] = mall["mall_id"], ["created_at"] = J.Now.ToString() };
			Apply(good, f);
			SetSale(good, 1);
			store.List(D, "goods").Add(good);
			store.Changed(D);
			return new JObject { ["goods_id"] = good["goods_id"], ["goods_commit_id"] = Commit(mall, good, "2") };
		}

		public JObject EditGood(JObject mall, Dictionary<string, string> f)
		{
			if (!f.TryGetValue("goods_id", out var id) || string.IsNullOrEmpty(id)) throw new ApiError("10000", "缺少参数goods_id");
			var good = Good(mall, id);
			if (f.TryGetValue("cat_id", out var cat) && !string.IsNullOrEmpty(cat) && (Cat(cat) == null || !IsLeaf(cat))) throw new ApiError("10005", "类目不存在或不是叶子类目:" + cat);
			Apply(good, f);
			store.Changed(D);
			return new JObject { ["goods_id"] = id, ["goods_commit_id"] = Commit(mall, good, "2") };
		}

		string Commit(JObject mall, JObject good, string checkStatus)
		{
			string id = store.NextId(D, "commit", 900000001).ToString();
			store.List(D, "commits").Add(new JObject { ["commit_id"] = id, ["mall_id"] = mall["mall_id"], ["goods_id"] = good["goods_id"], ["goods_name"] = good["goods_name"], ["outer_goods_id"] = good["outer_goods_id"], ["check_status"] = checkStatus, ["is_shop"] = "1", ["submit_time"] = J.Now.ToString(), ["checked_time"] = J.Now.ToString() });
			return id;
		}

		static void SetSale(JObject good, int onsale)
		{
			good["is_onsale"] = onsale;
			good["status"] = onsale == 1 ? "1" : "2";
		}

		JObject GoodsList(Call c, JObject m)
		{
			var list = Goods(m).Where(g =>
				(c["is_onsale"] == null || (string)g["is_onsale"] == c["is_onsale"])
				&& (c["goods_name"] == null || ((string)g["goods_name"] ?? "").Contains(c["goods_name"]))
				&& (c["outer_goods_id"] == null || (string)g["outer_goods_id"] == c["outer_goods_id"])
				&& (c["outer_id"] == null || (g["sku_list"] as JArray ?? new JArray()).Any(s => J.S(s["out_sku_sn"]) == c["outer_id"]))
				&& (c["cost_template_id"] == null || (string)g["cost_template_id"] == c["cost_template_id"])
				&& (c["created_at_from"] == null || (long)g["created_at"] >= c.Long("created_at_from"))
				&& (c["created_at_end"] == null || (long)g["created_at"] <= c.Long("created_at_end")))
				.OrderByDescending(g => (long)g["created_at"]).ToList();
			var items = J.Page(list, c.Int("page", 1), c.Int("page_size", 100));
			var result = new JArray(items.Select(g =>
			{
				var skus = g["sku_list"] as JArray ?? new JArray();
				return new JObject
				{
					["goods_id"] = g["goods_id"], ["goods_name"] = g["goods_name"], ["thumb_url"] = g["thumb_url"], ["image_url"] = g["image_url"],
					["is_more_sku"] = skus.Count > 1 ? 1 : 0, ["is_onsale"] = g["is_onsale"], ["created_at"] = g["created_at"],
					["goods_quantity"] = skus.Sum(s => (long?)s["quantity"] ?? 0).ToString(), ["goods_reserve_quantity"] = "0",
					["sku_list"] = new JArray(skus.Select(s => new JObject
					{
						["sku_id"] = s["sku_id"], ["sku_quantity"] = J.S(s["quantity"]), ["outer_id"] = s["out_sku_sn"], ["outer_goods_id"] = g["outer_goods_id"],
						["is_sku_onsale"] = J.S(s["is_onsale"]), ["reserve_quantity"] = "0",
						["spec"] = string.Join(" ", (s["spec"] as JArray ?? new JArray()).Select(x => (string)x["spec_name"])),
					})),
				};
			}));
			return R("goods_list_get_response", new JObject { ["goods_list"] = result, ["total_count"] = list.Count });
		}

		JObject StatusSet(Call c, JObject m)
		{
			var good = Good(m, c.Need("goods_id"));
			string s = c.Need("is_onsale");
			if (s != "0" && s != "1") throw new ApiError("10013", "is_onsale只能为0或1");
			SetSale(good, int.Parse(s));
			store.Changed(D);
			return R("goods_sale_status_set_response", new JObject { ["is_success"] = true });
		}

		JObject QuantityUpdate(Call c, JObject m)
		{
			var good = Good(m, c.Need("goods_id"));
			var skus = (good["sku_list"] as JArray ?? new JArray()).Where(s => (c["sku_id"] != null && J.S(s["sku_id"]) == c["sku_id"]) || (c["sku_id"] == null && c["outer_id"] != null && J.S(s["out_sku_sn"]) == c["outer_id"])).ToList();
			if (skus.Count == 0) throw new ApiError("10014", "sku不存在");
			long q = c.Long("quantity");
			foreach (var s in skus)
			{
				// update_type 1: set the stock; 2: add to it.
				long now = c.Int("update_type", 1) == 2 ? ((long?)s["quantity"] ?? 0) + q : q;
				if (now < 0) throw new ApiError("10015", "库存不能小于0");
				s["quantity"] = now.ToString();
			}
			store.Changed(D);
			return R("goods_quantity_update_response", new JObject { ["is_success"] = true });
		}

		JObject Delete(Call c, JObject m)
		{
			var ids = J.ParseOr(c.Need("goods_ids")) is JArray a ? a.Select(J.S).ToList() : c["goods_ids"].Split(',').Select(x => x.Trim()).ToList();
			var goods = ids.Select(id => Good(m, id)).ToList();
			foreach (var g in goods) g.Remove();
			store.Changed(D);
			return R("goods_delete_response", new JObject { ["is_success"] = true });
		}

		JObject CommitList(Call c, JObject m)
		{
			var list = store.List(D, "commits").Where(x => (string)x["mall_id"] == (string)m["mall_id"]
				&& (c["goods_id"] == null || (string)x["goods_id"] == c["goods_id"]) && (c["check_status"] == null || (string)x["check_status"] == c["check_status"])).ToList();
			return R("goods_commit_list_get_response", new JObject { ["list"] = J.Page(list, c.Int("page", 1), c.Int("page_size", 100)), ["total"] = list.Count.ToString() });
		}

		/// <summary>Drops a commit of the shop's good from its draft box, whatever its check state.</summary>
		JObject DraftDelete(Call c, JObject m)
		{
			var commit = store.List(D, "commits").FirstOrDefault(x => (string)x["mall_id"] == (string)m["mall_id"] && (string)x["commit_id"] == c.Need("goods_commit_id") && (c["goods_id"] == null || (string)x["goods_id"] == c["goods_id"]));
			if (commit == null) throw new ApiError("10016", "草稿不存在");
			commit.Remove();
			store.Changed(D);
			return R("open_api_response", true);
		}

		string SaveUpload(Call c, string ext)
		{
			if (c.File == null || c.File.Length == 0) throw new ApiError("10017", "必填参数file不能为空");
			return store.SaveFile(c.File, ext);
		}

		JObject PictureUpload(Call c, JObject m)
		{
			string image = c.Need("image");
			int comma = image.IndexOf("base64,");
			byte[] data;
			try { data = Convert.FromBase64String(comma >= 0 ? image.Substring(comma + 7) : image); }
			catch (FormatException) { throw new ApiError("10018", "image不是base64图片"); }
			return R("goods_image_upload_response", new JObject { ["image_url"] = store.SaveFile(data, ".jpg") });
		}
		#endregion

		/// <summary>A login page code for the listed shops, kept with them.</summary>
		JObject PageCode(Call c, JObject m)
		{
			var ids = (J.ParseOr(c["mall_id_list"]) as JArray)?.Select(J.S).ToList() ?? new List<string>();
			if (ids.Count == 0) return R("response", new JObject { ["success"] = false, ["errorCode"] = "1", ["errorMessage"] = "mall_id_list为空" });
			string code = Guid.NewGuid().ToString("N");
			foreach (var id in ids) MallById(id)["page_code"] = code;
			store.Changed(D);
			return R("response", new JObject { ["success"] = true, ["pageCode"] = code });
		}

		#region service market (unpaid unless the data holds a contract/order)
		JObject ContractSearch(Call c, JObject m)
		{
			string mallId = c["mallId"] ?? (string)m["mall_id"];
			var contract = store.List(D, "contracts").FirstOrDefault(x => (string)x["mallId"] == mallId);
			if (contract == null) return R("servicemarket_contract_search_response", new JObject { ["orderSns"] = new JArray() });
			var r = (JObject)contract.DeepClone();
			r.Remove("mallId");
			return R("servicemarket_contract_search_response", r);
		}

		JObject VasOrderSearch(Call c, JObject m)
		{
			var list = store.List(D, "vas_orders").Where(o => (c["order_sn"] == null || (string)o["order_sn"] == c["order_sn"])
				&& (string)o["mall_id"] == (c["mall_id"] ?? (string)m["mall_id"])).ToList();
			return R("vas_order_search_response", new JObject { ["orders"] = J.Page(list, c.Int("page", 1), c.Int("page_size", 10)), ["totalCount"] = list.Count });
		}
		#endregion

		#region materials, relations, drafts' information, orders
		static List<string> Ids(string list) => J.ParseOr(list) is JArray a ? a.Select(J.S).ToList() : list.Split(',').Select(x => x.Trim()).ToList();

		/// <summary>A URL this server answered with (its own address) back in the stored form.</summary>
		static string Stored(string url) => Uri.TryCreate(url, UriKind.Absolute, out var u) && u.IsLoopback ? Server.Host + u.PathAndQuery : url;

		IEnumerable<JObject> Materials(JObject mall) => store.List(D, "materials").OfType<JObject>().Where(x => (string)x["mall_id"] == (string)mall["mall_id"]);

		/// <summary>The shop's materials of the listed goods and types (the SDK reads material_list at the top).</summary>
		JObject MaterialQuery(Call c, JObject m)
		{
			var ids = Ids(c.Need("goods_id_list"));
			var types = c["type_list"] == null ? null : Ids(c["type_list"]);
			var list = Materials(m).Where(x => ids.Contains((string)x["goods_id"]) && (types == null || types.Contains((string)x["type"])))
				.Select(x => { var r = (JObject)x.DeepClone(); r.Remove("mall_id"); return r; });
			return new JObject { ["success"] = "true", ["result"] = "true", ["material_list"] = new JArray(list) };
		}

		/// <summary>A new material (pending review) of the shop's good; it takes the place of the good's material of that type.</summary>
		JObject MaterialCreate(Call c, JObject m)
		{
			var good = Good(m, c.Need("goods_id"));
			string type = c.Need("material_type"), content = Stored(c.Need("content"));
			Materials(m).Where(x => (string)x["goods_id"] == (string)good["goods_id"] && (string)x["type"] == type).ToList().ForEach(x => x.Remove());
			string id = store.NextId(D, "material", 6000001).ToString();
			store.List(D, "materials").Add(new JObject { ["material_id"] = id, ["mall_id"] = m["mall_id"], ["goods_id"] = good["goods_id"], ["type"] = type, ["content"] = content, ["file_id"] = c["file_id"], ["check_status"] = "0", ["check_comment"] = "", ["online_material"] = "true" });
			store.Changed(D);
			return R("goods_material_create_response", new JObject { ["material_id"] = id });
		}

		/// <summary>The file ids of the shop's material files at the listed URLs.</summary>
		JObject FileInfoGet(Call c, JObject m)
		{
			var urls = Ids(c.Need("url_list")).Select(Stored).ToList();
			var list = urls.Select(u => Materials(m).FirstOrDefault(x => (string)x["content"] == u)).Where(x => x != null)
				.Select(x => new JObject { ["file_id"] = x["file_id"], ["url"] = x["content"] });
			return R("goods_file_info_get_response", new JObject { ["list"] = new JArray(list) });
		}

		/// <summary>Binds the shop's good to an outside listing, read back by pdd.goods.get.relation.</summary>
		JObject RelationAdd(Call c, JObject m)
		{
			var good = Good(m, c.Need("goods_id"));
			store.List(D, "goods_relations").Add(new JObject { ["mall_id"] = m["mall_id"], ["pdd_goods_id"] = good["goods_id"], ["out_goods_id"] = c.Need("outer_goods_id"), ["out_goods_platform"] = c["source_type"], ["outer_detail_url"] = c["outer_detail_url"] });
			store.Changed(D);
			return R("goods_relation_set_response", new JObject { ["is_success"] = "true" });
		}

		/// <summary>The outside listings the shop's goods are bound to (the SDK reads the list at the top).</summary>
		JObject GetRelation(Call c, JObject m)
		{
			var ids = Ids(c.Need("pdd_goods_id"));
			var list = store.List(D, "goods_relations").Where(x => (string)x["mall_id"] == (string)m["mall_id"] && ids.Contains((string)x["pdd_goods_id"]))
				.Select(x => new JObject { ["pdd_goods_id"] = long.Parse((string)x["pdd_goods_id"]), ["out_goods_id"] = x["out_goods_id"], ["out_goods_platform"] = x["out_goods_platform"] });
			return new JObject { ["query_goods_relation_response"] = new JArray(list) };
		}

		/// <summary>The good's information to commit: its latest commit, whatever its check state; a good with no commit has none.</summary>
		JObject InformationGet(Call c, JObject m)
		{
			var good = Good(m, c.Need("goods_id"));
			var draft = store.List(D, "commits").LastOrDefault(x => (string)x["mall_id"] == (string)m["mall_id"] && (string)x["goods_id"] == (string)good["goods_id"]);
			return R("goods_info_get_response", new JObject { ["goods_info"] = draft == null ? null : new JObject { ["goods_id"] = good["goods_id"], ["goods_name"] = good["goods_name"], ["is_onsale"] = good["is_onsale"], ["goods_commit_id"] = draft["commit_id"] } });
		}

		static long ConfirmedAt(JToken order) => new DateTimeOffset(DateTime.Parse((string)order["confirm_time"])).ToUnixTimeSeconds();

		/// <summary>The shop's orders by status (5: all), refund status (5: all) and confirm time, a page at a time.</summary>
		JObject OrderBasicList(Call c, JObject m)
		{
			int status = c.Int("order_status", 5), refund = c.Int("refund_status", 5), page = Math.Max(1, c.Int("page", 1)), size = c.Int("page_size", 100);
			var list = store.List(D, "orders").Where(o => (string)o["mall_id"] == (string)m["mall_id"] && (status == 5 || (int)o["order_status"] == status) && (refund == 5 || (int)o["refund_status"] == refund)
				&& (c["start_confirm_at"] == null || ConfirmedAt(o) >= c.Long("start_confirm_at")) && (c["end_confirm_at"] == null || ConfirmedAt(o) <= c.Long("end_confirm_at")))
				.OrderBy(ConfirmedAt).ToList();
			var orders = J.Page(list, page, size);
			foreach (JObject o in orders) o.Remove("mall_id");
			return R("order_basic_list_get_response", new JObject { ["total_count"] = list.Count, ["has_next"] = page * size < list.Count, ["order_list"] = orders });
		}
		#endregion
	}
}
