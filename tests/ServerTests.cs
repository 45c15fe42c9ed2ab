using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using PDDSDK;
using PDDSDK.Request;
using Xunit;

namespace Tests
{
	/// <summary>The local replacement server (stubs/Server), started in-process on a free port over a temp copy of its data.</summary>
	public class ServerTests : IDisposable
	{
		readonly string dataDir;
		readonly StubServer.Server server;
		readonly string router;

		public ServerTests()
		{
			string root = new[] { AppDomain.CurrentDomain.BaseDirectory, Environment.CurrentDirectory }
				.SelectMany(d => { var l = new List<string>(); for (var i = new DirectoryInfo(d); i != null; i = i.Parent) l.Add(i.FullName); return l; })
				.First(d => Directory.Exists(Path.Combine(d, "stubs", "Server", "data")));
			dataDir = Path.Combine(Path.GetTempPath(), "stubdata-" + Guid.NewGuid().ToString("N"));
			Copy(Path.Combine(root, "stubs", "Server", "data"), dataDir);
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			server = new StubServer.Server(port, dataDir);
			server.Start();
			// "test" skips PDDClient's clock sync, "gateway.do" keeps the api name in the type field.
			router = server.BaseUrl + "/test/gateway.do";
		}

		public void Dispose()
		{
			server.Dispose();
			Directory.Delete(dataDir, true);
		}

		static void Copy(string from, string to)
		{
			Directory.CreateDirectory(to);
			foreach (var f in Directory.GetFiles(from)) File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
			foreach (var d in Directory.GetDirectories(from)) Copy(d, Path.Combine(to, Path.GetFileName(d)));
		}

		PDDClient Client(string token) => new PDDClient(router, "local-client", "local-secret", token, "json", "");

		[Fact]
		public void GoodsAddListAndStatusChangeAreReadBack()
		{
			var client = Client("pdd-token-10001");
			var add = client.Execute(new pddGoodsAddRequest
			{
				goods_name = "测试连衣裙", cat_id = "111", cost_template_id = "501", goods_type = "1",
				skus_list = "[{\"spec_id_list\":\"[1001,2002]\",\"quantity\":7,\"price\":4900,\"multi_price\":4800,\"out_sku_sn\":\"T-R-M\"}]",
			});
			Assert.True(add.goods_add_response != null, add.Body);
			string id = add.goods_add_response.goods_id;

			var list = client.Execute(new pddGoodsListGetRequest { page = 1, page_size = 100 });
			var item = list.Response.GoodsList.Single(g => g.goods_id == id);
			Assert.Equal("测试连衣裙", item.goods_name);
			Assert.Equal("红色 M", item.sku_list[0].spec);
			Assert.Equal(1, item.is_onsale);

			var set = client.Execute(new pddGoodsStatusSetRequest { goods_id = id, is_onsale = "0" });
			Assert.Equal("true", set.goods_sale_status_set_response.is_success.ToLower());
			var offSale = client.Execute(new pddGoodsListGetRequest { is_onsale = "0", page = 1, page_size = 100 });
			Assert.Contains(offSale.Response.GoodsList, g => g.goods_id == id && g.is_onsale == 0);

			// The change is written back to the data folder and survives a restart.
			var again = new StubServer.Store(dataDir);
			Assert.Contains(again.List("pdd", "goods"), g => (string)g["goods_id"] == id && (int)g["is_onsale"] == 0);
			// Another shop's token doesn't see the good; an unknown token gets the text APIUtil renews on.
			Assert.NotNull(Client("pdd-token-10002").Execute(new PddGoodsDetailGetRequest { goods_id = id }).errorResponse);
			Assert.Contains("access_token或client_id错误", Client("nobody").Execute(new PddGoodsDetailGetRequest { goods_id = id }).Body);
		}

		[Fact]
		public void UploadedImageIsServedBackByUrl()
		{
			byte[] image = File.ReadAllBytes(Path.Combine(dataDir, "files", "blank.png"));
			var client = Client("pdd-token-10001");
			var space = client.Execute(new pddGoodsFilespaceImageUploadRequest { FileName = "a.png", ImageFile = image });
			string url = (string)Newtonsoft.Json.Linq.JObject.Parse(space.Body)["goods_filespace_image_upload_response"]["url"];
			Assert.Equal(image, new WebClient().DownloadData(url));
			var picture = client.Execute(new pddGoodsPictureUploadRequest { image = "data:image/jpeg;base64," + Convert.ToBase64String(image) });
			Assert.Equal(image, new WebClient().DownloadData(picture.UploadResult.url));
		}

		/// <summary>A Taobao item is caught from the local site's page (CatchConfig's template),
		/// a 1688 offer from the catch server and from its page alike.</summary>
		[Fact]
		public void CatchesCatalogueProductsFromPagesAndTheCatchServer()
		{
			string host = server.BaseUrl;
			CatchUtil.CatchConfig.Settings["TaobaoItemUrl"] = host + "/site/taobao/item?id={0}";
			CatchUtil.CatchConfig.Settings["AlibabaItemUrl"] = host + "/site/1688/item?id={0}";
			CatchUtil.CatchConfig.Settings["CatchServerUrl"] = host + "/";
			var tb = CatchUtil.CatchTaobaoByWeb.CatchTaobaoEntity("652301000001");
			Assert.Equal("夏季纯棉短袖T恤女宽松百搭上衣", tb.goodsName);
			Assert.Equal(new[] { "颜色:白色;尺码:M", "颜色:白色;尺码:L", "颜色:黑色;尺码:M", "颜色:黑色;尺码:L" }, tb.skuList.Select(s => s.Specs));
			Assert.Equal(39.90m, tb.price);
			Assert.Equal(53, tb.Num);
			Assert.Equal(new[] { host + "/files/tb1-main1.png", host + "/files/tb1-main2.png" }, tb.imgList);
			Assert.Equal(new[] { host + "/files/tb1-desc1.png", host + "/files/tb1-desc2.png" }, tb.goodsContentImgList);
			Assert.Equal(File.ReadAllBytes(Path.Combine(dataDir, "files", "tb1-white.png")), new WebClient().DownloadData(tb.PropertyPicDic["白色"]));

			var api = CatchUtil.Catch1688.Catch1688EntityByAPISXK("680001000001", 4, "10001");
			var web = CatchUtil.Catch1688.Get1688EntityV2("680001000001", true);
			Assert.Equal(new[] { "容量:350ml;颜色:白色", "容量:350ml;颜色:黑色", "容量:500ml;颜色:白色", "容量:500ml;颜色:黑色" }, api.skuList.Select(s => s.Specs));
			Assert.Equal(api.skuList.Select(s => s.Specs + "=" + s.Price.ToString("0.00")), web.skuList.Select(s => s.Specs + "=" + s.Price.ToString("0.00")));
			Assert.Equal(api.PropertyPicDic, web.PropertyPicDic);
			Assert.Equal(api.goodsContentImgList, web.goodsContentImgList);
			Assert.Equal(new[] { api.price, api.Num }, new[] { web.price, web.Num });
			Assert.Null(CatchUtil.Catch1688.Catch1688EntityByAPISXK("1", 4, "10001"));
		}
	}
}
