using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using KSSDK;
using KSSDK.Request;
using KSSDK.Response;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
	public class KSSDKTests
	{
		/// <summary>
		/// One request as the local server saw it.
		/// </summary>
		class Received
		{
			public string HttpMethod;
			public string Path;
			public NameValueCollection Fields;
		}

		/// <summary>
		/// Runs a local server on 127.0.0.1 (free port) that answers each request with the next
		/// (status, body) pair, records what arrived, and returns the server URL.
		/// </summary>
		static string StartServer(List<Received> received, params Tuple<int, string>[] replies)
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			string url = "http://127.0.0.1:" + port + "/";
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add(url);
			listener.Start();
			Task.Run(() =>
			{
				foreach (Tuple<int, string> reply in replies)
				{
					HttpListenerContext ctx = listener.GetContext();
					string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
					received.Add(new Received
					{
						HttpMethod = ctx.Request.HttpMethod,
						Path = ctx.Request.Url.AbsolutePath,
						Fields = HttpUtility.ParseQueryString(ctx.Request.HttpMethod == "GET" ? ctx.Request.Url.Query : body, Encoding.UTF8),
					});
					byte[] bytes = Encoding.UTF8.GetBytes(reply.Item2);
					ctx.Response.StatusCode = reply.Item1;
					ctx.Response.ContentType = "application/json;charset=UTF-8";
					ctx.Response.ContentLength64 = bytes.Length;
					ctx.Response.KeepAlive = false;
					ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
					ctx.Response.Close();
				}
				listener.Stop();
			});
			return url;
		}

		/// <summary>
		/// The sign the server expects: md5(secret + sorted key+value pairs + secret), lowercase hex.
		/// </summary>
		static string ExpectedSign(NameValueCollection fields, string secret)
		{
			string plain = secret + string.Concat(fields.AllKeys.Where(k => k != "sign").OrderBy(k => k, StringComparer.Ordinal).Select(k => k + fields[k])) + secret;
			using (MD5 md5 = MD5.Create())
			{
				return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(plain)).Select(b => b.ToString("x2")));
			}
		}

		[Fact]
		public void ItemListAsKSToPddViewAsksIt_IsSignedPostedAndParsed()
		{
			List<Received> received = new List<Received>();
			string url = StartServer(received, Tuple.Create(200,
				"{\"result\":1,\"data\":{\"totalItemCount\":250,\"items\":[{\"kwaiItemId\":\"9001\",\"title\":\"杯子\",\"categoryId\":\"12\",\"categoryName\":\"家居\"}]}}"));

			OpenItemListGetRequest request = new OpenItemListGetRequest { pageNumber = 1, pageSize = 100, itemType = 1 };
			OpenItemListGetResponse response = new KSClient(url, "key1", "secret1", "token1", "1").Execute(request);

			Received got = received.Single();
			Assert.Equal("POST", got.HttpMethod);
			Assert.Equal("/store.item.list.get", got.Path);
			Assert.Equal("key1", got.Fields["appkey"]);
			Assert.Equal("post", got.Fields["method"]);
			Assert.Equal("1", got.Fields["version"]);
			Assert.Equal("token1", got.Fields["access_token"]);
			Assert.Equal("MD5", got.Fields["signMethod"]);
			Assert.True(Math.Abs(DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() - long.Parse(got.Fields["timestamp"])) < 60000);
			JObject param = JObject.Parse(got.Fields["param"]);
			Assert.Equal(1, (int)param["pageNumber"]);
			Assert.Equal(100, (int)param["pageSize"]);
			Assert.Equal(1, (int)param["itemType"]);
			Assert.Null(param["onOfflineStatus"]);
			// No status is set, so none is sent: 0 would ask for the goods awaiting review only.
			Assert.Equal(JTokenType.Null, param["itemStatus"].Type);
			Assert.Equal(ExpectedSign(got.Fields, "secret1"), got.Fields["sign"]);

			Assert.Equal(250, response.data.totalItemCount);
			OpenItem item = response.data.items.Single();
			Assert.Equal("9001", item.kwaiItemId);
			Assert.Equal("家居", item.categoryName);
			Assert.Contains("totalItemCount", response.Body);
		}

		[Fact]
		public void TokenJob_CodeBecomesTokenAndSellerIsReadWithIt()
		{
			List<Received> received = new List<Received>();
			string url = StartServer(received,
				Tuple.Create(200, "{\"result\":1,\"access_token\":\"at-1\",\"refresh_token\":\"rt-1\",\"expires_in\":172800,\"open_id\":\"o1\",\"scopes\":[\"merchant_item\"]}"),
				Tuple.Create(200, "{\"result\":1,\"data\":{\"name\":\"小店\",\"sellerId\":777}}"));

			AccessTokenGetResponse token = new KSClient(url, "key1", "secret1", "", "1").Execute(new AccessTokenGetRequest { Code = "abc123" });
			OpenUserSellerGetResponse seller = new KSClient(url, "key1", "secret1", token.Access_Token, "1").Execute(new OpenUserSellerGetRequest());

			Assert.Equal("/oauth2/access_token", received[0].Path);
			Assert.Null(received[0].Fields["access_token"]);
			JObject param = JObject.Parse(received[0].Fields["param"]);
			Assert.Equal("abc123", (string)param["code"]);
			Assert.Equal("code", (string)param["grant_type"]);
			Assert.Equal(ExpectedSign(received[0].Fields, "secret1"), received[0].Fields["sign"]);
			Assert.Equal("at-1", token.Access_Token);
			Assert.Equal("rt-1", token.Refresh_Token);

			Assert.Equal("/jinritemai.open.user.seller.get", received[1].Path);
			Assert.Equal("at-1", received[1].Fields["access_token"]);
			Assert.Equal("小店", seller.data.name);
			Assert.Equal("777", seller.data.sellerId);
		}

		/// <summary>
		/// APIUtil asks for a new token when Body holds "TOKEN过期"; that text must get through also
		/// on an HTTP error status, and a reply that is no JSON must not throw.
		/// </summary>
		[Fact]
		public void ErrorReplies_KeepTheirTextInBody()
		{
			List<Received> received = new List<Received>();
			string url = StartServer(received,
				Tuple.Create(401, "{\"result\":28,\"error_msg\":\"TOKEN过期\"}"),
				Tuple.Create(502, "<html>bad gateway</html>"));
			KSClient client = new KSClient(url, "key1", "secret1", "old", "1");

			OpenItemListGetResponse expired = client.Execute(new OpenItemListGetRequest { pageNumber = 1, pageSize = 100 });
			OpenItemGetResponse broken = client.Execute(new OpenItemGetRequest { kwaiItemId = "9001" });

			Assert.Null(expired.data);
			Assert.Contains("TOKEN过期", expired.Body);
			Assert.Equal("<html>bad gateway</html>", broken.Body);
		}
	}
}
