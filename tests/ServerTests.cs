using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using Newtonsoft.Json.Linq;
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

		/// <summary>A call shaped like PDDClient's: system fields, MD5 sign, url-encoded body under a JSON content type (GET: query).</summary>
		JObject Pdd(string type, Dictionary<string, string> p, string token = "pdd-token-10001", bool get = false)
		{
			p = new Dictionary<string, string>(p) { ["access_token"] = token, ["type"] = type, ["data_type"] = "json", ["client_id"] = "local-client", ["timestamp"] = DateTimeOffset.Now.ToUnixTimeSeconds().ToString() };
			var keys = p.Keys.Where(k => !string.IsNullOrEmpty(p[k])).ToList();
			keys.Sort((a, b) => a.CompareTo(b));
			using (var md5 = MD5.Create())
				p["sign"] = string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes("local-secret" + string.Concat(keys.Select(k => k + p[k])) + "local-secret")).Select(b => b.ToString("x2")));
			string query = string.Join("&", p.Where(kv => !string.IsNullOrEmpty(kv.Value)).Select(kv => kv.Key + "=" + HttpUtility.UrlEncode(kv.Value, Encoding.UTF8)));
			var req = (HttpWebRequest)WebRequest.Create(get ? router + "?" + query : router);
			req.Method = get ? "GET" : "POST";
			req.ContentType = "application/json";
			req.UserAgent = "Paidd";
			if (!get)
			{
				byte[] body = Encoding.UTF8.GetBytes(query);
				using (var s = req.GetRequestStream()) s.Write(body, 0, body.Length);
			}
			using (var rsp = (HttpWebResponse)req.GetResponse())
			using (var r = new StreamReader(rsp.GetResponseStream(), Encoding.UTF8))
				return JObject.Parse(r.ReadToEnd());
		}

		[Fact]
		public void GoodsAddListAndStatusChangeAreReadBack()
		{
			var add = Pdd("pdd.goods.add", new Dictionary<string, string>
			{
				["goods_name"] = "测试连衣裙", ["cat_id"] = "111", ["cost_template_id"] = "501", ["goods_type"] = "1",
				["skus_list"] = "[{\"spec_id_list\":\"[1001,2002]\",\"quantity\":7,\"price\":4900,\"multi_price\":4800,\"out_sku_sn\":\"T-R-M\"}]",
			});
			string id = (string)add["goods_add_response"]["goods_id"];
			Assert.False(string.IsNullOrEmpty(id), add.ToString());

			var list = Pdd("pdd.goods.list.get", new Dictionary<string, string> { ["page"] = "1", ["page_size"] = "100" }, get: true);
			var item = list["goods_list_get_response"]["goods_list"].Single(g => (string)g["goods_id"] == id);
			Assert.Equal("测试连衣裙", (string)item["goods_name"]);
			Assert.Equal("红色 M", (string)item["sku_list"][0]["spec"]);
			Assert.Equal(1, (int)item["is_onsale"]);

			var set = Pdd("pdd.goods.status.set", new Dictionary<string, string> { ["goods_id"] = id, ["is_onsale"] = "0" });
			Assert.Equal("true", ((string)set["goods_sale_status_set_response"]["is_success"]).ToLower());
			var offSale = Pdd("pdd.goods.list.get", new Dictionary<string, string> { ["is_onsale"] = "0", ["page"] = "1", ["page_size"] = "100" }, get: true);
			Assert.Contains(offSale["goods_list_get_response"]["goods_list"], g => (string)g["goods_id"] == id && (int)g["is_onsale"] == 0);

			// The change is written back to the data folder and survives a restart.
			var again = new StubServer.Store(dataDir);
			Assert.Contains(again.List("pdd", "goods"), g => (string)g["goods_id"] == id && (int)g["is_onsale"] == 0);
			// Another shop's token doesn't see the good.
			Assert.NotNull(Pdd("pdd.goods.detail.get", new Dictionary<string, string> { ["goods_id"] = id }, "pdd-token-10002", true)["error_response"]);
		}
	}
}
