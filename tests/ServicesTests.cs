using System;
using garnoro.entity;
using garnoro.service;
using Xunit;

namespace Tests
{
	public class ServicesTests
	{
		// The program reads its routers and database from its settings (AppConfig sections), so
		// each case runs the services in an AppDomain whose config file points the PDD router at
		// a local HttpListener and the database at a fresh SQLite file.
		private static T InProgram<T>(string routerUrl, Func<ProgramSide, T> body)
		{
			return ProgramDomain.Run(routerUrl, body);
		}

		// Runs inside the program's AppDomain.
		public class ProgramSide : MarshalByRefObject
		{
			public int SaveShop(string shopCode, string token)
			{
				Shop shop = new ShopService().SaveShop(new Shop { ShopCode = shopCode, ShopName = "本地店铺", AccessToken = token, SysId = 4, SysName = "拼多多", ModifyTime = DateTime.Now });
				return shop.Id;
			}

			public int GoodsCount(int shopId, bool onSale)
			{
				return ShopUtil.GetShopGoodsCount(shopId, onSale);
			}

			public string EditGood(int shopId)
			{
				return new BatchEditGoodService().Edit(new Good { GoodsId = "5001", ShopId = shopId });
			}

			public bool OffSaleNoBrand(int shopId)
			{
				var method = typeof(BatchEditShopSaleStateService).GetMethod("OffSaleNoBrandGoods", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
				return (bool)method.Invoke(new BatchEditShopSaleStateService(), new object[] { 5001L, shopId });
			}
		}

		[Fact]
		public void ShopGoodsCountIsReadFromTheRouterWithTheShopsToken()
		{
			using (var router = new Router(path: "gateway.do", reply: "{\"goods_list_get_response\":{\"total_count\":37,\"goods_list\":[]}}"))
			{
				int count = InProgram(router.Url, p =>
				{
					int shopId = p.SaveShop("90001", "tok-shop");
					return p.GoodsCount(shopId, true);
				});

				Assert.Equal(37, count);
				Assert.Equal("/gateway.do", router.Path);
				var sent = router.Sent("pdd.goods.list.get");
				Assert.Equal("tok-shop", sent["access_token"]);
				Assert.Equal("cid-local", sent["client_id"]);
				Assert.Equal("1", sent["is_onsale"]);
			}
		}

		[Fact]
		public void ShopGoodsCountIsMinusOneWhenTheRouterRefusesOrTheShopIsUnknown()
		{
			using (var router = new Router(path: "gateway.do", reply: "{\"error_response\":{\"error_code\":\"10019\",\"error_msg\":\"无权限\"}}"))
			{
				int[] counts = InProgram(router.Url, p =>
				{
					int shopId = p.SaveShop("90002", "tok-2");
					return new[] { p.GoodsCount(shopId, false), p.GoodsCount(shopId + 100, false) };
				});

				Assert.Equal(-1, counts[0]);
				Assert.Equal("0", router.Sent("pdd.goods.list.get")["is_onsale"]);
				// An unknown shop id never reaches the router.
				Assert.Equal(-1, counts[1]);
				Assert.Single(router.Sent());
			}
		}

		[Fact]
		public void EditingAGoodFailsWhenTheUpdateReplyHasNoCommitId()
		{
			var replies = new System.Collections.Generic.Dictionary<string, string>
			{
				["pdd.goods.detail.get"] = "{\"goods_detail_get_response\":{\"goods_id\":\"5001\",\"carousel_gallery_list\":[\"a.jpg\"],\"detail_gallery_list\":[\"b.jpg\"]}}",
				["pdd.goods.information.update"] = "{\"goods_update_response\":{\"goods_id\":\"5001\"}}"
			};
			using (var router = new Router(path: "gateway.do", reply: "{}", replies: replies))
			{
				string msg = InProgram(router.Url, p => p.EditGood(p.SaveShop("90003", "tok-3")));

				Assert.NotEqual("", msg);
			}
		}

		[Fact]
		public void AGoodWhoseDetailCannotBeReadIsNotTakenOffSale()
		{
			using (var router = new Router(path: "gateway.do", reply: "{\"error_response\":{\"error_code\":\"70031\",\"error_msg\":\"调用过于频繁\"}}"))
			{
				bool offSale = InProgram(router.Url, p => p.OffSaleNoBrand(p.SaveShop("90004", "tok-4")));

				Assert.False(offSale);
				Assert.Null(router.Sent("pdd.goods.status.set")["type"]);
			}
		}
	}
}
