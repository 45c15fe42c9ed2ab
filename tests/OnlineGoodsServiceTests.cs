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
		readonly string programDir;
		readonly StubServer.Server server;

		public OnlineGoodsServiceTests()
		{
			string root = new[] { AppDomain.CurrentDomain.BaseDirectory, Environment.CurrentDirectory }
				.SelectMany(d => { var l = new List<string>(); for (var i = new DirectoryInfo(d); i != null; i = i.Parent) l.Add(i.FullName); return l; })
				.First(d => Directory.Exists(Path.Combine(d, "stubs", "Server", "data")));
			dataDir = Path.Combine(Path.GetTempPath(), "ogsdata-" + Guid.NewGuid().ToString("N"));
			Copy(Path.Combine(root, "stubs", "Server", "data"), dataDir);
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			server = new StubServer.Server(port, dataDir);
			server.Start();
			programDir = Path.Combine(Path.GetTempPath(), "ogs-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(programDir);
			// "test" skips PDDClient's clock sync, "gateway.do" keeps the api name in the type field.
			File.WriteAllText(Path.Combine(programDir, "garnoro.exe.config"), @"<?xml version=""1.0"" encoding=""utf-8""?>
<configuration>
  <configSections>
    <sectionGroup name=""AppConfig"">
      <section name=""Conn"" type=""System.Configuration.NameValueSectionHandler"" />
      <section name=""SQLiteConn"" type=""System.Configuration.NameValueSectionHandler"" />
      <section name=""OpenApi"" type=""System.Configuration.NameValueSectionHandler"" />
    </sectionGroup>
  </configSections>
  <AppConfig>
    <Conn><add key=""ConnType"" value=""SQLite"" /></Conn>
    <SQLiteConn>
      <add key=""Path"" value=""" + Path.Combine(programDir, "garnoro.db") + @""" />
      <add key=""IsFullPath"" value=""true"" />
    </SQLiteConn>
    <OpenApi>
      <add key=""ApiPddUrl"" value=""" + server.BaseUrl + @"/test/gateway.do"" />
      <add key=""ClientId"" value=""local-client"" />
      <add key=""ClientSecret"" value=""local-secret"" />
    </OpenApi>
  </AppConfig>
</configuration>");
		}

		public void Dispose()
		{
			server.Dispose();
			try { Directory.Delete(dataDir, true); Directory.Delete(programDir, true); } catch (IOException) { }
		}

		static void Copy(string from, string to)
		{
			Directory.CreateDirectory(to);
			foreach (var f in Directory.GetFiles(from)) File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
			foreach (var d in Directory.GetDirectories(from)) Copy(d, Path.Combine(to, Path.GetFileName(d)));
		}

		T InProgram<T>(Func<ProgramSide, T> body)
		{
			var setup = new AppDomainSetup
			{
				ApplicationBase = Path.GetDirectoryName(typeof(OnlineGoodsServiceTests).Assembly.Location),
				ConfigurationFile = Path.Combine(programDir, "garnoro.exe.config")
			};
			AppDomain domain = AppDomain.CreateDomain("program-" + Guid.NewGuid().ToString("N"), null, setup);
			var side = (ProgramSide)domain.CreateInstanceAndUnwrap(typeof(ProgramSide).Assembly.FullName, typeof(ProgramSide).FullName);
			side.Init();
			return body(side);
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

			/// <summary>批量修改属性 on one local good: property name to value ("" removes it).</summary>
			public void UpdateProperty(string goodsId, string name, string value)
			{
				new OnlineGoodControlNewService().UpdateItemProperty(new[] { new OnlineGoodNewDao().GetGoodByGoodId(goodsId) }, new Dictionary<string, string> { { name, value } }).Wait();
			}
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
