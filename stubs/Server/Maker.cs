// Stands in for the program maker's own methods (eldania.* / pdd.eldania.*) that arrive through
// the PDD router, for the maker's user server (/user: auth pushes, service-market orders,
// category names), its help switch and its usage log. Data: maker.json, user.json. The licence,
// edition, quota, whitelist and card checks always refuse.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StubServer
{
	public class Maker
	{
		const string D = "maker";
		readonly Store store;
		readonly Pdd pdd;

		public Maker(Store store, Pdd pdd)
		{
			this.store = store;
			this.pdd = pdd;
		}

		static JObject Ok(JObject body = null)
		{
			var r = body ?? new JObject();
			r["code"] = "1";
			r["message"] = "success";
			return r;
		}

		public void AddRoutes(Dictionary<string, Tuple<bool, Func<Call, JObject, JObject>>> routes)
		{
			void Add(string name, Func<Call, JObject> fn) => routes[name] = Tuple.Create<bool, Func<Call, JObject, JObject>>(false, (c, m) => fn(c));
			foreach (var name in new[] { "eldania.sh.get.vession", "eldania.SPYH.getVession", "eldania.vas.SPYH.checkUpdateCount", "pdd.eldania.sh.catch.num.check", "pdd.eldania.verify.card.info", "eldania.shopsecrect.check", "eldania.shop.secerect.have" })
				Add(name, c => throw new ApiError("40001", "未开通此服务"));
			Add("eldania.createtimingupanddown", c =>
			{
				var task = new JObject { ["Id"] = store.NextId(D, "task", 1), ["ShopId"] = c.Long("mallid"), ["TaskName"] = c["taskName"], ["OperateType"] = c.Int("operateType"), ["Time"] = c["time"], ["GoodIds"] = c["goodIds"], ["WeekStop"] = c.Int("weekStop"), ["Source"] = c.Int("source"), ["TaskStatus"] = 0, ["CreateTime"] = J.Time, ["ModifyTime"] = J.Time };
				if (task["ShopId"].Value<long>() == 0 || string.IsNullOrEmpty(c["time"])) throw new ApiError("40002", "店铺或时间不能为空");
				return Ok(Saved("timing_tasks", task));
			});
			Add("pdd.eldania.update.timing.task", c => Ok(Task(c, "mall_id", "task_id", t => t["TaskStatus"] = c.Int("status"))));
			Add("pdd.eldania.timing.task.goods.update", c => Ok(Task(c, "mallId", "taskId", t => t["GoodIds"] = c["goodIds"])));
			Add("pdd.eldania.timing.task.time.and.name.update", c => Ok(Task(c, "mall_id", "task_id", t => { if (c["name"] != null) t["TaskName"] = c["name"]; if (c["time"] != null) t["Time"] = c["time"]; })));
			Add("pdd.eldania.shop.material.update", c => Ok(new JObject { ["Success"] = Saved("materials", new JObject { ["MaterialId"] = store.NextId(D, "material", 1), ["GoodId"] = c.Long("goodId"), ["ShopId"] = c.Long("mallId"), ["NewGoodId"] = c.Long("newGoodId"), ["NewGoodName"] = c["newGoodName"], ["MaterialType"] = c["materialType"], ["UrlContent"] = c["materialBody"], ["Status"] = 0, ["CreateTime"] = J.Time, ["ModifyTime"] = J.Time }) != null }));
			Add("pdd.eldania.spyh.createClearNoSale", c => Ok(new JObject { ["Success"] = Saved("clear_no_sale", new JObject { ["ShopId"] = c.Long("mallId"), ["TaskName"] = "清理" + c.Int("noSaleDay") + "天无销量商品", ["NoSaleDay"] = c.Int("noSaleDay"), ["CreateDay"] = c.Int("createDay"), ["Status"] = 0, ["CreateTime"] = J.Time, ["ModifyTime"] = J.Time }) != null }));
			Add("pdd.eldania.spyh.getClearNoSaleList", c => { var l = Mine("clear_no_sale", c.Long("mallId"), t => c.Int("status") == 0 || (int)t["Status"] == c.Int("status")); return Ok(new JObject { ["Response"] = new JObject { ["TaskList"] = J.Page(l, c.Int("page", 1), c.Int("pageSize", 20)), ["TolalCount"] = l.Count } }); });
			Add("pdd.eldania.spyh.getClearNoSaleRecordList", c => { var l = Mine("clear_no_sale_records", c.Long("mallId"), r => c.Long("goodId") == 0 || (string)r["GoodId"] == c["goodId"]); return Ok(new JObject { ["Response"] = new JObject { ["RecordList"] = J.Page(l, c.Int("page", 1), c.Int("pageSize", 20)), ["TolalCount"] = l.Count } }); });
			Add("pdd.eldania.spyh.msgPush", c => Ok(new JObject { ["Success"] = Saved("messages", new JObject { ["ShopId"] = c.Long("mallId"), ["GoodId"] = c.Long("goodId"), ["CreateTime"] = J.Time }) != null }));
			Add("pdd.eldania.upload.down.goods", c => Ok(new JObject { ["Success"] = Saved("down_goods", new JObject { ["ShopId"] = c.Long("mall_id"), ["GoodId"] = c["goodId"], ["Source"] = c.Int("source"), ["CreateTime"] = J.Time }) != null }));
			Add("pdd.eldania.upload.vedio", c => Ok(Saved("video_records", new JObject { ["mallId"] = c.Long("mall_id"), ["goodId"] = c.Long("goodId"), ["goodName"] = c["goodName"], ["vedioId"] = c["vedioId"], ["vedioUrl"] = c["vedioUrl"], ["status"] = 1, ["result"] = "上传成功", ["createTime"] = J.Time })));
			Add("pdd.eldania.upload.vedio.record.list", c =>
			{
				var l = store.List(D, "video_records").Where(r => (long)r["mallId"] == c.Long("mall_id") && (c.Long("goodId") == 0 || (long)r["goodId"] == c.Long("goodId")) && (c.Int("status") <= 0 || (int)r["status"] == c.Int("status"))
					&& (c["startTime"] == null || string.CompareOrdinal((string)r["createTime"], c["startTime"]) >= 0) && (c["endTime"] == null || string.CompareOrdinal((string)r["createTime"], c["endTime"]) <= 0)).Reverse().ToList();
				return Ok(new JObject { ["dataList"] = J.Page(l, c.Int("page", 1), c.Int("pageSize", 20)), ["totalCount"] = l.Count });
			});
			Add("pdd.eldania.word.ai.shuffle", c => Ok(new JObject { ["WordText"] = Shuffle(c.Need("word_text")), ["Source"] = c.Int("source") }));
			Add("eldania.changeCategory.get", ChangeCategory);
			Add("pdd.eldania.check.goods", c => Ok(new JObject { ["isRepeat"] = store.List(D, "uploaded").Any(u => (string)u["mallid"] == c["mallid"] && (string)u["onlinekey"] == c.Need("onlinekey") && (string)u["sys_id"] == (c["sys_id"] ?? "0")) }));
			Add("pdd.eldania.update.goods", c => Ok(new JObject { ["success"] = Saved("uploaded", new JObject { ["mallid"] = c.Need("mallid"), ["onlinekey"] = c.Need("onlinekey"), ["sys_id"] = c["sys_id"] ?? "0", ["url"] = c["url"], ["pdd_goods_id"] = c["pdd_goods_id"], ["time"] = J.Time }) != null }));
			Add("pdd.eldania.get.special.characters.info", c => Ok(new JObject { ["specialCharactersList"] = store.List(D, "special_characters").DeepClone() }));
			Add("eldania.update.special.characters.info", c =>
			{
				var list = store.List(D, "special_characters");
				if (!list.Any(w => (string)w == c.Need("word"))) { list.Add(c["word"]); store.Changed(D); }
				return Ok();
			});
			// The maker's gateway adds the good to the shop named by mallid; the payload is the
			// DES-wrapped pddGoodsAddRequest (PDDTransEncryHelper), the key is in maker.json.
			Add("pdd.eldania.goods.add", c =>
			{
				var mall = pdd.MallById(c.Need("mallid"));
				var f = JObject.Parse(Decrypt(c.Need("goodsadd"))).Properties().ToDictionary(p => p.Name, p => J.S(p.Value));
				if (c["goodsrelation"] != null) Saved("relations", new JObject { ["mallid"] = c["mallid"], ["relation"] = J.ParseOr(Decrypt(c["goodsrelation"])) });
				return Pdd.R("goods_add_response", pdd.AddGood(mall, f));
			});
			Add("pdd.eldania.goods.commit", c =>
			{
				var mall = pdd.MallById(c.Need("mallid"));
				var f = JObject.Parse(Decrypt(c.Need("goodscommit"))).Properties().ToDictionary(p => p.Name, p => J.S(p.Value));
				return Pdd.R("goods_update_response", pdd.EditGood(mall, f));
			});
		}

		JObject Saved(string list, JObject item)
		{
			store.List(D, list).Add(item);
			store.Changed(D);
			return item;
		}

		List<JToken> Mine(string list, long shopId, Func<JToken, bool> where) => store.List(D, list).Where(t => (long)t["ShopId"] == shopId && where(t)).Reverse().ToList();

		JObject Task(Call c, string mallKey, string taskKey, Action<JObject> change)
		{
			var task = store.List(D, "timing_tasks").OfType<JObject>().FirstOrDefault(t => (long)t["Id"] == c.Long(taskKey) && (long)t["ShopId"] == c.Long(mallKey)) ?? throw new ApiError("40003", "任务不存在");
			change(task);
			task["ModifyTime"] = J.Time;
			store.Changed(D);
			return new JObject { ["Id"] = task["Id"] };
		}

		/// <summary>Reorders the title's words (by spaces, else two-character pieces) into a new title.</summary>
		static string Shuffle(string text)
		{
			var words = text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList();
			bool spaced = words.Count > 1;
			if (!spaced) words = Enumerable.Range(0, (text.Length + 1) / 2).Select(i => text.Substring(i * 2, Math.Min(2, text.Length - i * 2))).ToList();
			if (words.Count < 2) return text;
			var rnd = new Random(text.GetHashCode());
			string result;
			do { result = string.Join(spaced ? " " : "", words.OrderBy(w => rnd.Next())); } while (result == text);
			return result;
		}

		JObject ChangeCategory(Call c)
		{
			var map = store.List(D, "category_changes").FirstOrDefault(x => (long)x["old_id"] == c.Long("oldCategoryId"));
			if (map != null) return Ok(new JObject { ["CategoryId"] = map["new_id"], ["CategoryName"] = map["new_name"] });
			var cat = pdd.MatchCat(c["oldCategoryName"]) ?? throw new ApiError("40004", "未找到对应类目");
			return Ok(new JObject { ["CategoryId"] = long.Parse((string)cat["cat_id"]), ["CategoryName"] = string.Join(">", pdd.CatPath(cat).Select(x => (string)x["cat_name"])) });
		}

		/// <summary>Reverse of PDDTransEncryHelper.EncryptDES: 6 chars, key offset digit, base64 DES-ECB, 6 chars.</summary>
		string Decrypt(string s)
		{
			try
			{
				int r = s[6] - '0';
				byte[] data = Convert.FromBase64String(s.Substring(7, s.Length - 13));
				string key = Convert.ToBase64String(Encoding.UTF8.GetBytes((string)store.Doc(D)["des_key"] ?? ""));
				using (var des = new DESCryptoServiceProvider { Key = Encoding.UTF8.GetBytes(key.Substring(r, 8)), Mode = CipherMode.ECB, Padding = PaddingMode.PKCS7 })
					return Encoding.UTF8.GetString(des.CreateDecryptor().TransformFinalBlock(data, 0, data.Length));
			}
			catch (Exception e) when (e is FormatException || e is CryptographicException || e is ArgumentException)
			{
				throw new ApiError("40005", "数据解密失败");
			}
		}

		/// <summary>The maker's help switch (/help/check: true when one of the listed malls is among maker.json's
		/// help_hidden_malls, whose support links stay hidden) and its usage log (/log/add, kept in use_logs).</summary>
		public static string Service(Store store, Call c)
		{
			if (c.Path == "/log/add")
			{
				store.List(D, "use_logs").Add(new JObject { ["shopId"] = c["shopId"], ["operate"] = c["operate"], ["type"] = c["type"], ["time"] = J.Time });
				store.Changed(D);
				return new JObject { ["result"] = true }.ToString(Formatting.None);
			}
			var ids = (c["mallIds"] ?? "").Split(',');
			return new JObject { ["result"] = store.List(D, "help_hidden_malls").Any(m => ids.Contains((string)m)) }.ToString(Formatting.None);
		}

		/// <summary>The maker's user server: keeps the shop authorisations pushed to it (eldania.pushauthinfo,
		/// a Rijndael-wrapped base64 JSON; key and IV in user.json), one per shop.</summary>
		public static string User(Store store, Call c)
		{
			string type = c["type"] ?? c["method"];
			JObject r;
			try
			{
				if (string.IsNullOrEmpty(type)) throw new ApiError("10001", "type为空，接口名缺失");
				if (type == "eldania.pddorder.list.get")
					return Ok(new JObject { ["orderList"] = new JArray(store.List("user", "orders").Where(o => (string)o["mallId"] == c.Need("mallId")).Select(o => o.DeepClone())), ["isError"] = false, ["success"] = true }).ToString(Formatting.None);
				if (type == "eldania.pddorder.up") return OrderUp(store, c).ToString(Formatting.None);
				if (type == "eldania.pddcats.get")
				{
					var cat = store.List("pdd", "cats").FirstOrDefault(x => (string)x["cat_id"] == c.Need("catId")) ?? throw new ApiError("10004", "类目不存在:" + c["catId"]);
					return Ok(new JObject { ["catName"] = cat["cat_name"], ["isError"] = false, ["success"] = true }).ToString(Formatting.None);
				}
				if (type != "eldania.pushauthinfo") throw new ApiError("10002", "接口不存在:" + type);
				var cfg = store.Doc("user");
				JObject auth;
				try
				{
					byte[] data = Convert.FromBase64String(c.Need("data"));
					using (var aes = new RijndaelManaged())
					using (var t = aes.CreateDecryptor(Encoding.ASCII.GetBytes((string)cfg["rijndael_key"] ?? ""), Encoding.ASCII.GetBytes((string)cfg["rijndael_iv"] ?? "")))
						auth = JObject.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(Encoding.UTF8.GetString(t.TransformFinalBlock(data, 0, data.Length)))));
				}
				catch (Exception e) when (e is FormatException || e is CryptographicException || e is ArgumentException || e is JsonException)
				{
					throw new ApiError("10003", "数据解密失败");
				}
				if (string.IsNullOrEmpty((string)auth["shopId"])) throw new ApiError("10000", "缺少参数shopId");
				var list = store.List("user", "auths");
				list.Where(a => (string)a["shopId"] == (string)auth["shopId"] && (string)a["sysType"] == (string)auth["sysType"]).ToList().ForEach(a => a.Remove());
				auth["modifyTime"] = J.Time;
				list.Add(auth);
				store.Changed("user");
				r = Ok();
			}
			catch (ApiError e)
			{
				r = new JObject { ["isError"] = true, ["success"] = false, ["error_response"] = new JObject { ["error_code"] = e.Code, ["error_msg"] = e.Message } };
			}
			return r.ToString(Formatting.None);
		}

		/// <summary>Keeps an uploaded service-market order (one per orderSn); only its list answers come from these.</summary>
		static JObject OrderUp(Store store, Call c)
		{
			JObject order;
			try { order = JObject.Parse(c.Need("data")); }
			catch (JsonException) { throw new ApiError("10003", "订单数据格式错误"); }
			if (string.IsNullOrEmpty((string)order["orderSn"]) || string.IsNullOrEmpty((string)order["mallId"])) throw new ApiError("10000", "缺少参数orderSn或mallId");
			var list = store.List("user", "orders");
			list.Where(o => (string)o["orderSn"] == (string)order["orderSn"]).ToList().ForEach(o => o.Remove());
			list.Add(order);
			store.Changed("user");
			return Ok(new JObject { ["isError"] = false, ["success"] = true });
		}
	}
}
