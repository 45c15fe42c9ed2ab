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
using PDDSDK;
using PDDSDK.Request;
using PDDSDK.Response;
using Xunit;

namespace Tests
{
	public class PDDSDKTests
	{
		private class Arrived
		{
			public string Method, Path, ContentType, AppKeyHeader, AccessTokenHeader, Body;
			public NameValueCollection Form;
		}

		// Serves exactly one request on 127.0.0.1 (free port) with the given reply and hands back
		// what arrived. The client is built the way APIUtil builds it: json format, pati and page
		// code sent as headers.
		private static Arrived SendOne<T>(string path, string reply, Func<PDDClient, T> send, out T result)
		{
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			string baseUrl = "http://127.0.0.1:" + port + "/";
			var listener = new HttpListener();
			listener.Prefixes.Add(baseUrl);
			listener.Start();
			try
			{
				var arrived = new Arrived();
				Task server = Task.Run(() =>
				{
					HttpListenerContext ctx = listener.GetContext();
					string body;
					using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
					{
						body = reader.ReadToEnd();
					}
					arrived.Method = ctx.Request.HttpMethod;
					arrived.Path = ctx.Request.Url.AbsolutePath;
					arrived.ContentType = ctx.Request.ContentType;
					arrived.AppKeyHeader = ctx.Request.Headers["appkey"];
					arrived.AccessTokenHeader = ctx.Request.Headers["accesstoken"];
					arrived.Body = body;
					arrived.Form = HttpUtility.ParseQueryString(body, Encoding.UTF8);
					byte[] data = Encoding.UTF8.GetBytes(reply);
					ctx.Response.ContentType = "application/json;charset=utf-8";
					ctx.Response.OutputStream.Write(data, 0, data.Length);
					ctx.Response.Close();
				});
				result = send(new PDDClient(baseUrl + path, "cid-1", "secret-1", "tok-1", "json", "", "pati-1", "page-1"));
				Assert.True(server.Wait(10000), "no request arrived");
				return arrived;
			}
			finally
			{
				listener.Close();
			}
		}

		// The sign the platform checks: lowercase hex MD5 of secret + sorted key/value pairs + secret.
		private static string ExpectedSign(NameValueCollection form, string secret, IDictionary<string, string> alsoSigned)
		{
			var pairs = new SortedDictionary<string, string>(StringComparer.Ordinal);
			foreach (string key in form.AllKeys.Where(k => k != "sign"))
			{
				pairs[key] = form[key];
			}
			foreach (var kv in alsoSigned)
			{
				pairs[kv.Key] = kv.Value;
			}
			string plain = secret + string.Concat(pairs.Select(kv => kv.Key + kv.Value)) + secret;
			using (MD5 md5 = MD5.Create())
			{
				return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(plain)).Select(b => b.ToString("x2")));
			}
		}

		[Fact]
		public void GoodsUpdateIsSignedSentAsFormAndItsReplyParsed()
		{
			pddGoodsInformationUpdateResponse rsp;
			Arrived got = SendOne("test/gateway.do",
				"{\"goods_update_response\":{\"goods_commit_id\":\"778\"}}",
				c => c.Execute(new pddGoodsInformationUpdateRequest { goods_id = "123", two_pieces_discount = "95" }),
				out rsp);

			Assert.Equal("POST", got.Method);
			Assert.Equal("/test/gateway.do", got.Path);
			Assert.Equal("pdd.goods.information.update", got.Form["type"]);
			Assert.Equal("123", got.Form["goods_id"]);
			Assert.Equal("95", got.Form["two_pieces_discount"]);
			Assert.Equal("cid-1", got.Form["client_id"]);
			Assert.Equal("tok-1", got.Form["access_token"]);
			Assert.Equal("json", got.Form["data_type"]);
			Assert.True(Math.Abs(long.Parse(got.Form["timestamp"]) - DateTimeOffset.UtcNow.ToUnixTimeSeconds()) < 120);
			Assert.Equal(ExpectedSign(got.Form, "secret-1", new Dictionary<string, string>()), got.Form["sign"]);
			Assert.Equal(9, got.Form.Count); // the eight above and medical_device_confirm (an int, always sent)
			Assert.Equal("pati-1", got.AppKeyHeader);
			Assert.Equal("page-1", got.AccessTokenHeader);

			Assert.Null(rsp.errorResponse);
			Assert.Equal("778", rsp.goods_update_response.goods_commit_id);
			Assert.Contains("goods_commit_id", rsp.Body);
		}

		[Fact]
		public void PlainRouterUrlGetsApiNameInPathAndKeepsTheSignOverType()
		{
			// A URL without gateway.do: "type" leaves the form (but stays signed), data_type is
			// set once more, and "/api/router" becomes the api name without "pdd".
			pddGoodsCountryGetResponse rsp;
			Arrived got = SendOne("test/api/router",
				"{\"goods_country_get_response\":{\"country_list\":[{\"country_id\":12,\"country_name\":\"日本\"}]}}",
				c => c.Execute(new pddGoodsCountryGetRequest()),
				out rsp);

			Assert.Equal("/test.goods.country.get", got.Path);
			Assert.Null(got.Form["type"]);
			Assert.Equal("json", got.Form["data_type"]);
			Assert.Equal(ExpectedSign(got.Form, "secret-1", new Dictionary<string, string> { { "type", "pdd.goods.country.get" } }), got.Form["sign"]);

			Assert.Null(rsp.errorResponse);
			countryInfo country = rsp.goods_country_get_response.countryInfoList.Single();
			Assert.Equal("12", country.country_id);
			Assert.Equal("日本", country.country_name);
		}

		[Fact]
		public void FilespaceImageUploadSendsTheFileAsMultipart()
		{
			pddGoodsFilespaceImageUploadResponse rsp;
			Arrived got = SendOne("test/gateway.do",
				"{\"goods_filespace_image_upload_response\":{\"url\":\"http://img/1.jpeg\"}}",
				c => c.Execute(new pddGoodsFilespaceImageUploadRequest { ImageFile = Encoding.ASCII.GetBytes("JPEGBYTES"), FileName = "1.jpeg" }),
				out rsp);

			Assert.StartsWith("multipart/form-data", got.ContentType);
			Assert.Contains("name=\"type\"\r\n\r\npdd.goods.filespace.image.upload\r\n", got.Body);
			Assert.Contains("name=\"image\";filename=\"1.jpeg\"\r\nContent-Type: application/octet-stream\r\n\r\nJPEGBYTES", got.Body);
			Assert.Null(rsp.errorResponse);
			Assert.Contains("http://img/1.jpeg", rsp.Body);
		}

		[Fact]
		public void ErrorReplyWithOnlySubMsgFillsErrorMsg()
		{
			pddGoodsDeleteResponse rsp;
			SendOne("test/gateway.do",
				"{\"error_response\":{\"error_code\":\"50001\",\"sub_code\":\"10000\",\"sub_msg\":\"商品不存在\"}}",
				c => c.Execute(new pddGoodsDeleteRequest { goods_ids = "[1]" }),
				out rsp);

			Assert.Equal("50001", rsp.errorResponse.error_code);
			Assert.Equal("商品不存在", rsp.errorResponse.error_msg);
		}

		[Fact]
		public void RetryAfterABusyReplyKeepsTheAppKeyAndAccessTokenHeaders()
		{
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			var listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			try
			{
				var headers = new List<string>();
				Task server = Task.Run(() =>
				{
					foreach (string reply in new[] { "{\"error_response\":{\"error_code\":\"isp.system-busy\"}}", "{\"goods_country_get_response\":{}}" })
					{
						HttpListenerContext ctx = listener.GetContext();
						headers.Add(ctx.Request.Headers["appkey"] + "/" + ctx.Request.Headers["accesstoken"]);
						byte[] data = Encoding.UTF8.GetBytes(reply);
						ctx.Response.OutputStream.Write(data, 0, data.Length);
						ctx.Response.Close();
					}
				});
				var rsp = new PDDClient("http://127.0.0.1:" + port + "/test/gateway.do", "cid-1", "secret-1", "tok-1", "json", "", "pati-1", "page-1").Execute(new pddGoodsCountryGetRequest());
				Assert.True(server.Wait(10000), "no retry arrived");
				Assert.Equal(new[] { "pati-1/page-1", "pati-1/page-1" }, headers);
				Assert.Null(rsp.errorResponse);
			}
			finally
			{
				listener.Close();
			}
		}
	}
}
