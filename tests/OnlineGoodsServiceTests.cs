using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using garnoro.dao;
using garnoro.entity;
using garnoro.service;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The online-goods page's batch jobs (OnlineGoodControlNewService) against the local replacement
	/// server (stubs/Server) and a fresh SQLite database, in an AppDomain with the program's config.
	/// </summary>
	public class OnlineGoodsServiceTests : IDisposable
	{
		readonly string dataDir;
		readonly StubServer.Server server;

		public OnlineGoodsServiceTests()
		{
			dataDir = Path.Combine(Path.GetTempPath(), "ogsdata-" + Guid.NewGuid().ToString("N"));
			server = ProgramDomain.StartServerOnSample(dataDir);
		}

		public void Dispose()
		{
			server.Dispose();
			try { Directory.Delete(dataDir, true); } catch (IOException) { }
		}

		// "test" skips PDDClient's clock sync, "gateway.do" keeps the api name in the type field.
		T InProgram<T>(Func<ProgramSide, T> body)
		{
			return ProgramDomain.Run<ProgramSide, T>(server.BaseUrl + "/test/gateway.do", side =>
			{
				side.Init();
				return body(side);
			}, @"    <Server><add key=""LogUrl"" value=""" + server.BaseUrl + @"/log/add"" /></Server>", false);
		}

		string[] PddGoodsIds() => server.Store.List("pdd", "goods").Select(g => (string)g["goods_id"]).OrderBy(x => x).ToArray();

		[Fact]
		public void BatchDeleteRemovesTheGoodsOnPddWithEachShopsTokenAndTheirLocalRows()
		{
			// 100000002 belongs to mall 10001, 100000003 to mall 10002; 100000001 stays.
			string[] left = InProgram(p =>
			{
				int shop1 = p.SaveShop("10001", "pdd-token-10001");
				int shop2 = p.SaveShop("10002", "pdd-token-10002");
				p.SaveGood(shop1, 10001, "100000001");
				p.SaveGood(shop1, 10001, "100000002");
				p.SaveGood(shop2, 10002, "100000003");
				return p.BatchDelete(new[] { "100000002", "100000003" });
			});

			Assert.Equal(new[] { "100000001" }, PddGoodsIds());
			Assert.Equal(new[] { "100000001" }, left);
		}

		[Fact]
		public void BatchCheckFillsTheWhiteImageResultFromTheGoodsMaterials()
		{
			// 100000001 has an approved white image on PDD, 100000002 none.
			string[] result = InProgram(p =>
			{
				int shop = p.SaveShop("10001", "pdd-token-10001");
				p.SaveGood(shop, 10001, "100000001");
				p.SaveGood(shop, 10001, "100000002");
				return p.BatchCheck(new[] { "100000001", "100000002" });
			});

			Assert.Equal("100000001|1|" + server.BaseUrl + "/files/tb1-white.png|False", result[0]);
			Assert.Equal("100000002|0||True", result[1]);
		}

		[Fact]
		public void ClearDraftsRemovesTheDraftsOfTheShopsGoodsOnPdd()
		{
			// 100000002 of mall 10001 has the draft 900000001 (未审核); 100000001 has none. 审核驳回 ticked alone keeps it.
			int[] deleted = InProgram(p =>
			{
				int shop = p.SaveShop("10001", "pdd-token-10001");
				p.SaveGood(shop, 10001, "100000001");
				p.SaveGood(shop, 10001, "100000002");
				return new[] { p.ClearDrafts(shop, 3), p.ClearDrafts(shop, 0) };
			});

			Assert.Equal(new[] { 0, 1 }, deleted);
			Assert.Empty(server.Store.List("pdd", "commits"));
			Assert.Equal(new[] { "10001|整店清理草稿箱", "10001|整店清理草稿箱" }, server.Store.List("maker", "use_logs").Select(l => l["shopId"] + "|" + l["operate"]));
		}

		[Fact]
		public void ExportSalesSumsTheShopsSoldGoodsOverTheDays()
		{
			// Mall 10001 sold 100000001 twice (2 + 1) and 100000002 once (3) on 2025-01-02/03; mall 10002's order stays out.
			string[] sales = InProgram(p => p.Sales(p.SaveShop("10001", "pdd-token-10001"), new DateTime(2025, 1, 1), new DateTime(2025, 1, 4)));

			Assert.Equal(new[] { "100000001|夏季碎花连衣裙|3", "100000002|纯棉短袖T恤|3" }, sales);
		}

		[Fact]
		public void BatchOnSaleStoresTheNewStateOnlyForTheGoodsPddSetOnSale()
		{
			// 100000003 is mall 10002's, so PDD refuses it under mall 10001's token.
			string[] states = InProgram(p =>
			{
				int shop = p.SaveShop("10001", "pdd-token-10001");
				p.SaveGood(shop, 10001, "100000001");
				p.SaveGood(shop, 10001, "100000003");
				return p.BatchOnSale(new[] { "100000001", "100000003" });
			});

			Assert.Equal(new[] { "100000001|1", "100000003|0" }, states);
		}

		[Fact]
		public void BatchTitleAndStockChangesReportAGoodWhoseDetailPddRefuses()
		{
			// 100000003 is mall 10002's, so PDD refuses its detail under mall 10001's token.
			string[] results = InProgram(p =>
			{
				int shop = p.SaveShop("10001", "pdd-token-10001");
				p.SaveGood(shop, 10001, "100000001");
				p.SaveGood(shop, 10001, "100000003");
				return p.RenameAndRestock(new[] { "100000001", "100000003" });
			});

			Assert.Equal(new[] { "100000001|批量修改标题成功", "100000003|商品详情获取失败", "100000001|", "100000003|(商品详情获取失败)" }, results);
		}

		/// <summary>Runs inside the program's AppDomain.</summary>
		public class ProgramSide : MarshalByRefObject
		{
			public void Init()
			{
				// Keeps Mono's first escaping UrlEncode from replacing the program's config sections.
				System.Web.Util.HttpEncoder.Current = System.Web.Util.HttpEncoder.Default;
				new UpdateDBService().UpdateDB();
			}

			public int SaveShop(string shopCode, string token)
			{
				return new ShopService().SaveShop(new Shop { ShopCode = shopCode, ShopName = "店铺" + shopCode, AccessToken = token, SysId = 4, SysName = "拼多多", ModifyTime = DateTime.Now, ExpireTime = DateTime.Now.AddDays(30) }).Id;
			}

			public void SaveGood(int shopId, long mallId, string goodsId)
			{
				new OnlineGoodNewDao().SaveOnlineGood(new SpyhGood { ShopId = shopId, MallId = mallId, GoodsId = goodsId, GoodsName = "商品" + goodsId, IsOnsale = 0, CreateTime = DateTime.Now, Modifytime = DateTime.Now });
			}

			/// <summary>Deletes the given local goods through the page's batch job; returns the goods ids left in the database.</summary>
			public string[] BatchDelete(string[] goodsIds)
			{
				var dao = new OnlineGoodNewDao();
				IList<SpyhGood> goods = goodsIds.Select(dao.GetGoodByGoodId).ToList();
				new OnlineGoodControlNewService().BatchDeleteGoods(goods).Wait();
				int total, pages;
				return (dao.GetGoodsByCondition(-1, -1, 1, 100, out total, out pages, "") ?? new List<SpyhGood>()).Select(g => g.GoodsId).OrderBy(x => x).ToArray();
			}
			/// <summary>批量上架 of the given local goods as the page runs it; "goods id|local on-sale state" each.</summary>
			public string[] BatchOnSale(string[] goodsIds)
			{
				var dao = new OnlineGoodNewDao();
				CurAppUtil.BatchOnsaleSetAsync(goodsIds.Select(dao.GetGoodByGoodId).ToList(), 1, true).Wait();
				return goodsIds.Select(dao.GetGoodByGoodId).Select(g => g.GoodsId + "|" + g.IsOnsale).ToArray();
			}

			/// <summary>批量修改标题 (prefix 新), then 批量修改库存 (to 5) of the given local goods; "goods id|result" after each.</summary>
			public string[] RenameAndRestock(string[] goodsIds)
			{
				var dao = new OnlineGoodNewDao();
				var service = new OnlineGoodControlNewService();
				IList<SpyhGood> goods = goodsIds.Select(dao.GetGoodByGoodId).ToList();
				service.UpdateItemname(goods, new UpdateItemNameSettingEntity { Prefix = "新" }).Wait();
				string[] renamed = goods.Select(g => g.GoodsId + "|" + g.Result).ToArray();
				goods = goodsIds.Select(dao.GetGoodByGoodId).ToList();
				service.BatchUpdateStock(goods, 1, 5, "").Wait();
				return renamed.Concat(goods.Select(g => g.GoodsId + "|" + g.Result)).ToArray();
			}

			/// <summary>商品体检 of the given goods; "goods id|white status|white image|white image missing" each.</summary>
			public string[] BatchCheck(string[] goodsIds)
			{
				var dao = new OnlineGoodNewDao();
				new OnlineGoodControlNewService().BatchCheckGood(goodsIds.Select(id => dao.GetGoodByGoodId(id).Id).ToList()).Wait();
				return goodsIds.Select(dao.GetGoodByGoodId).Select(g => g.GoodsId + "|" + g.White_Status + "|" + g.WhiteUrl + "|" + (g.Check_result ?? "").Contains("白底图缺失")).ToArray();
			}

			/// <summary>清空草稿箱 after its checks: the use log, the drafts found, then each deleted as DelCommitItemList does (without its closing message box); returns how many were deleted.</summary>
			public int ClearDrafts(int shopId, int status)
			{
				APIUtil.UseLog(new ShopService().GetShopById(shopId).ShopCode, "整店清理草稿箱");
				var dic = (Dictionary<string, string>)new OnlineGoodControlNewService().GetCommitGoods(new ShopService().GetShopById(shopId), new List<int> { status });
				var service = new BatchEditShopSaleStateService();
				return dic.Count(kv => service.DelCommitItem(kv.Key, kv.Value, shopId));
			}

			/// <summary>导出销量商品's order reading for the shop over [start, end); "goods id|name|sold" each.</summary>
			public string[] Sales(int shopId, DateTime start, DateTime end)
			{
				using (var view = new garnoro.view.ExportSalesItemView())
				{
					var sales = (Dictionary<string, string[]>)typeof(garnoro.view.ExportSalesItemView).GetMethod("GetSales", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(view, new object[] { new object[] { shopId, start, end } });
					return sales.OrderBy(kv => kv.Key).Select(kv => kv.Key + "|" + kv.Value[0] + "|" + kv.Value[1]).ToArray();
				}
			}

			/// <summary>The page's 一键优化商品属性 job on one local good; returns the failures it reports.</summary>
			public string SetProperties(string goodsId)
			{
				return new OnlineGoodControlNewService().BatchSetPropertis(new List<SpyhGood> { new OnlineGoodNewDao().GetGoodByGoodId(goodsId) });
			}

			/// <summary>批量删除图片 of the first detail image of one local good whose carousel field is set first; returns that field after it.</summary>
			public string DeleteFirstDetailImage(string goodsId, string lunboUrls)
			{
				var dao = new OnlineGoodNewDao();
				SpyhGood good = dao.GetGoodByGoodId(goodsId);
				good.LunboUrls = lunboUrls;
				dao.SaveOnlineGood(good);
				new OnlineGoodControlNewService().BatchDeleteImg(new List<SpyhGood> { dao.GetGoodByGoodId(goodsId) }, 1, 0, 1).Wait();
				return dao.GetGoodByGoodId(goodsId).LunboUrls;
			}

			/// <summary>批量修改属性 on one local good: property name to value ("" removes it).</summary>
			public void UpdateProperty(string goodsId, string name, string value)
			{
				new OnlineGoodControlNewService().UpdateItemProperty(new[] { new OnlineGoodNewDao().GetGoodByGoodId(goodsId) }, new Dictionary<string, string> { { name, value } }).Wait();
			}
		}

		[Fact]
		public void BatchSetPropertisFillsTheMissingChoicePropertiesButBrandWithTheRulesFirstValue()
		{
			// Category 111 gets a single- and a multi-choice property; its 颜色/尺码 have no values and 品牌 is left out.
			var rule = (Newtonsoft.Json.Linq.JArray)server.Store.Doc("pdd")["cat_rules"]["111"]["goods_properties_rule"]["properties"];
			rule.Add(Newtonsoft.Json.Linq.JObject.Parse("{\"ref_pid\":\"2001\",\"name\":\"风格\",\"choose_max_num\":\"1\",\"values\":[{\"vid\":\"7001\",\"value\":\"简约\"},{\"vid\":\"7002\",\"value\":\"复古\"}]}"));
			rule.Add(Newtonsoft.Json.Linq.JObject.Parse("{\"ref_pid\":\"2002\",\"name\":\"适用季节\",\"choose_max_num\":\"4\",\"values\":[{\"vid\":\"7101\",\"value\":\"夏季\"},{\"vid\":\"7102\",\"value\":\"春季\"}]}"));
			var good = server.Store.List("pdd", "goods").Single(g => (string)g["goods_id"] == "100000001");
			good["goods_property_list"] = new Newtonsoft.Json.Linq.JArray();
			string failures = InProgram(p =>
			{
				int shop = p.SaveShop("10001", "pdd-token-10001");
				p.SaveGood(shop, 10001, "100000001");
				return p.SetProperties("100000001");
			});

			Assert.Equal("", failures);
			Assert.Equal(new[] { "2001:7001", "2002:7101" }, good["goods_property_list"].Select(x => (string)x["ref_pid"] + ":" + (string)x["vid"]).ToArray());
		}

		[Fact]
		public void DeletingADetailImageLeavesTheLocalCarouselAlone()
		{
			string carousel = InProgram(p =>
			{
				p.SaveGood(p.SaveShop("10001", "pdd-token-10001"), 10001, "100000001");
				return p.DeleteFirstDetailImage("100000001", "[\"c1.jpg\"]");
			});

			Assert.Empty(server.Store.List("pdd", "goods").Single(g => (string)g["goods_id"] == "100000001")["detail_gallery_list"]);
			Assert.Equal("[\"c1.jpg\"]", carousel);
		}

		[Fact]
		public void AGoodEditedTwiceKeepsItsPropertyValues()
		{
			InProgram(p =>
			{
				int shop = p.SaveShop("10001", "pdd-token-10001");
				p.SaveGood(shop, 10001, "100000001");
				p.UpdateProperty("100000001", "品牌", "无品牌");
				// The second edit sends back the properties the detail answer gives, brand untouched.
				p.UpdateProperty("100000001", "颜色", "");
				return 0;
			});

			var property = (Newtonsoft.Json.Linq.JObject)server.Store.List("pdd", "goods").Single(g => (string)g["goods_id"] == "100000001")["goods_property_list"].Single();
			Assert.Equal("310", (string)property["ref_pid"]);
			Assert.Equal("9001", (string)property["vid"]);
			Assert.Equal("无品牌", (string)property["vvalue"]);
		}
	}
}
