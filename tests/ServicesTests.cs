using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Web;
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
		}

		// One PDD router on 127.0.0.1 (free port) that answers every request with reply and keeps
		// the fields of the last request.
		private sealed class Router : IDisposable
		{
			private readonly HttpListener listener = new HttpListener();
			public readonly string Url;
			public NameValueCollection Form;
			public string Path;
			public int Calls;

			public Router(string path, string reply)
			{
				var probe = new TcpListener(IPAddress.Loopback, 0);
				probe.Start();
				int port = ((IPEndPoint)probe.LocalEndpoint).Port;
				probe.Stop();
				listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
				listener.Start();
				Url = "http://127.0.0.1:" + port + "/" + path;
				Task.Run(() =>
				{
					while (listener.IsListening)
					{
						HttpListenerContext ctx;
						try { ctx = listener.GetContext(); } catch (Exception) { break; }
						using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
						{
							// GET requests carry the fields in the query, POST requests in the form body.
							Form = HttpUtility.ParseQueryString(reader.ReadToEnd(), Encoding.UTF8);
							Form.Add(HttpUtility.ParseQueryString(ctx.Request.Url.Query, Encoding.UTF8));
						}
						Path = ctx.Request.Url.AbsolutePath;
						Calls++;
						byte[] data = Encoding.UTF8.GetBytes(reply);
						ctx.Response.ContentType = "application/json;charset=utf-8";
						ctx.Response.OutputStream.Write(data, 0, data.Length);
						ctx.Response.Close();
					}
				});
			}

			public void Dispose()
			{
				listener.Close();
			}
		}

		[Fact]
		public void ShopGoodsCountIsReadFromTheRouterWithTheShopsToken()
		{
			using (var router = new Router("gateway.do", "{\"goods_list_get_response\":{\"total_count\":37,\"goods_list\":[]}}"))
			{
				int count = InProgram(router.Url, p =>
				{
					int shopId = p.SaveShop("90001", "tok-shop");
					return p.GoodsCount(shopId, true);
				});

				Assert.Equal(37, count);
				Assert.Equal("/gateway.do", router.Path);
				Assert.Equal("pdd.goods.list.get", router.Form["type"]);
				Assert.Equal("tok-shop", router.Form["access_token"]);
				Assert.Equal("cid-local", router.Form["client_id"]);
				Assert.Equal("1", router.Form["is_onsale"]);
			}
		}

		[Fact]
		public void ShopGoodsCountIsMinusOneWhenTheRouterRefusesOrTheShopIsUnknown()
		{
			using (var router = new Router("gateway.do", "{\"error_response\":{\"error_code\":\"10019\",\"error_msg\":\"无权限\"}}"))
			{
				int[] counts = InProgram(router.Url, p =>
				{
					int shopId = p.SaveShop("90002", "tok-2");
					return new[] { p.GoodsCount(shopId, false), p.GoodsCount(shopId + 100, false) };
				});

				Assert.Equal(-1, counts[0]);
				Assert.Equal("0", router.Form["is_onsale"]);
				// An unknown shop id never reaches the router.
				Assert.Equal(-1, counts[1]);
				Assert.Equal(1, router.Calls);
			}
		}
	}
}
