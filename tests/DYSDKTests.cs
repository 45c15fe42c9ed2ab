using System;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using DYXDSDK;
using DYXDSDK.Request;
using DYSDK.Request.Product;
using DYSDK.Request.Token;
using Xunit;

namespace Tests
{
    public class DYSDKTests
    {
        const string AppKey = "key1";
        const string Secret = "secret1";

        /// <summary>One request the local server received.</summary>
        class Received
        {
            public string Path, HttpMethod, ContentType;
            public NameValueCollection Form;
        }

        /// <summary>Serves one reply on 127.0.0.1 (a free port) and records the request.</summary>
        static T Call<T>(string reply, Func<string, T> run, out Received got)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string url = "http://127.0.0.1:" + port + "/";
            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            try
            {
                var server = Task.Run(() =>
                {
                    var ctx = listener.GetContext();
                    var r = new Received { Path = ctx.Request.Url.AbsolutePath, HttpMethod = ctx.Request.HttpMethod, ContentType = ctx.Request.ContentType };
                    using (var sr = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                        r.Form = HttpUtility.ParseQueryString(sr.ReadToEnd(), Encoding.UTF8);
                    byte[] b = Encoding.UTF8.GetBytes(reply);
                    ctx.Response.ContentType = "application/json; charset=utf-8";
                    ctx.Response.OutputStream.Write(b, 0, b.Length);
                    ctx.Response.Close();
                    return r;
                });
                T result = run(url);
                Assert.True(server.Wait(10000));
                got = server.Result;
                return result;
            }
            finally
            {
                listener.Close();
            }
        }

        /// <summary>
        /// DYClient's sign: the signed fields sorted by key (ordinal), key+value joined, wrapped in the
        /// secret on both sides, HMAC-SHA256 keyed with the secret, uppercase hex.
        /// </summary>
        static string ExpectedSign(NameValueCollection form)
        {
            var keys = new[] { "app_key", "method", "param_json", "timestamp", "sign_method" }.OrderBy(k => k, StringComparer.Ordinal);
            string plain = Secret + string.Concat(keys.Select(k => k + form[k])) + Secret;
            using (var h = new HMACSHA256(Encoding.UTF8.GetBytes(Secret)))
                return string.Concat(h.ComputeHash(Encoding.UTF8.GetBytes(plain)).Select(b => b.ToString("X2")));
        }

        [Fact]
        public void ProductDetail_PostsSignedFormAndParsesReply()
        {
            string reply = "{\"code\":10000,\"msg\":\"success\",\"data\":{\"product_id\":\"3601\",\"name\":\"保温杯 \\\"大号\\\"\",\"status\":0,\"check_status\":3,"
                + "\"category_detail\":{\"first_cid\":\"20000\",\"first_cname\":\"家居\"}}}";
            var request = new ProductDetailRequest { product_id = "3601", from_sysId_shopId = "pdd-88" };
            var rsp = Call(reply, url => new DYClient(url, AppKey, Secret, "tok-1").Execute(request), out Received got);

            Assert.Equal("POST", got.HttpMethod);
            Assert.Equal("/product.detail", got.Path);
            Assert.StartsWith("application/x-www-form-urlencoded", got.ContentType);
            Assert.Equal(AppKey, got.Form["app_key"]);
            Assert.Equal("product/detail", got.Form["method"]);
            Assert.Equal("{\"from_sysId_shopId\":\"pdd-88\",\"product_id\":\"3601\"}", got.Form["param_json"]);
            Assert.Equal("md5", got.Form["sign_method"]);
            DateTime.ParseExact(got.Form["timestamp"], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            Assert.Equal("tok-1", got.Form["access_token"]);
            Assert.Equal("2", got.Form["v"]);
            Assert.Equal(ExpectedSign(got.Form), got.Form["sign"]);

            Assert.Equal("10000", rsp.code);
            Assert.Equal("success", rsp.msg);
            Assert.Equal(reply, rsp.Body);
            Assert.Equal("3601", rsp.Data.product_id);
            Assert.Equal("保温杯 \"大号\"", rsp.Data.name);
            Assert.Equal(3, rsp.Data.check_status);
            Assert.Equal("家居", rsp.Data.category_detail.first_cname);
        }

        [Fact]
        public void ProductListV2_SendsZeroIntsAndParsesNestedPage()
        {
            string reply = "{\"code\":10000,\"msg\":\"success\",\"data\":{\"total\":250,\"data\":[{\"product_id\":\"1\",\"name\":\"a\",\"discount_price\":1990,"
                + "\"category_detail\":{\"third_cid\":\"30\",\"third_cname\":\"杯\"}},{\"product_id\":\"2\",\"name\":\"b\"}]}}";
            var request = new ProductListV2Request { status = 0, check_status = 3, page = 2, size = 100 };
            var rsp = Call(reply, url => new DYClient(url, AppKey, Secret, "tok-1").Execute(request), out Received got);

            Assert.Equal("/drmyf.pop.products.list.get", got.Path);
            Assert.Equal("POST", got.Form["method"]);
            Assert.Equal("{\"check_status\":\"3\",\"page\":\"2\",\"product_type\":\"0\",\"size\":\"100\",\"status\":\"0\"}", got.Form["param_json"]);
            Assert.Equal(ExpectedSign(got.Form), got.Form["sign"]);
            Assert.Equal(250, rsp.Data.total);
            Assert.Equal(new[] { "1", "2" }, rsp.Data.Data.Select(p => p.product_id));
            Assert.Equal(1990, rsp.Data.Data[0].discount_price);
            Assert.Equal("杯", rsp.Data.Data[0].category_detail.third_cname);
        }

        /// <summary>
        /// The error envelope the token dialog and the copy job read: a numeric code becomes a string that
        /// is not "10000", msg/sub_msg are kept, and the old-style "message" (token expiry) is kept too.
        /// </summary>
        [Fact]
        public void ErrorReplies_KeepCodeMsgSubMsgAndMessage()
        {
            string reply = "{\"code\":30002,\"msg\":\"参数错误\",\"sub_code\":\"isv.code-invalid\",\"sub_msg\":\"code无效\",\"data\":null}";
            var token = Call(reply, url => new DYClient(url, AppKey, Secret, "").Execute(new TokenCreateRequest { code = "c-1", grant_type = "authorization_code" }), out Received got);
            Assert.Equal("/token.create", got.Path);
            Assert.Equal("get", got.Form["method"]);
            Assert.Equal("{\"code\":\"c-1\",\"grant_type\":\"authorization_code\"}", got.Form["param_json"]);
            Assert.Null(got.Form["access_token"]);
            Assert.Equal(ExpectedSign(got.Form), got.Form["sign"]);
            Assert.Equal("30002", token.code);
            Assert.Equal("参数错误", token.msg);
            Assert.Equal("code无效", token.sub_msg);
            Assert.Null(token.Data);

            string expired = "{\"err_no\":30001,\"message\":\"失败：access_token已过期\",\"data\":null}";
            var detail = Call(expired, url => new DYClient(url, AppKey, Secret, "old").Execute(new ProductDetailRequest { product_id = "1" }), out got);
            Assert.Equal("失败：access_token已过期", detail.message);
            Assert.Null(detail.Data);
        }
    }
}
