using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;
using CatchUtil;
using CatchUtil.Entity;
using CatchUtil.ShopCopy;
using GetShopUrlUtil;
using GetShopUrlUtil.Entity;
using Xunit;

namespace Tests
{
    public class CatchUtilTests
    {
        /// <summary>
        /// Serves on 127.0.0.1 (a free port) whatever handle answers for a request: its status and body.
        /// </summary>
        private sealed class LocalSite : IDisposable
        {
            private readonly HttpListener listener = new HttpListener();
            public readonly string Prefix;

            public LocalSite(Func<HttpListenerRequest, string, Tuple<int, string>> handle)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                Prefix = "http://127.0.0.1:" + port + "/";
                listener.Prefixes.Add(Prefix);
                listener.Start();
                new Thread(() =>
                {
                    while (listener.IsListening)
                    {
                        HttpListenerContext context;
                        try
                        {
                            context = listener.GetContext();
                        }
                        catch (Exception)
                        {
                            return;
                        }
                        string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                        Tuple<int, string> reply = handle(context.Request, body) ?? Tuple.Create(404, "");
                        byte[] bytes = Encoding.UTF8.GetBytes(reply.Item2);
                        context.Response.StatusCode = reply.Item1;
                        context.Response.ContentType = "text/html; charset=utf-8";
                        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        context.Response.Close();
                    }
                }) { IsBackground = true }.Start();
            }

            public void Dispose()
            {
                listener.Close();
            }
        }

        private static LocalSite Pages(Dictionary<string, string> pages)
        {
            return new LocalSite((request, body) => pages.ContainsKey(request.Url.PathAndQuery) ? Tuple.Create(200, pages[request.Url.PathAndQuery]) : null);
        }

        [Fact]
        public void CatchesATaobaoItemPage()
        {
            string page = @"<html><head><title>旧标题</title>
<meta property=""og:title"" content=""纯棉短袖T恤 &amp; 夏季"">
<meta property=""og:image"" content=""//img.example.com/main1.jpg""></head>
<body><div class=""gallery""><img src=""/img/main2.jpg""><img src=""/img/loading.gif""></div>
<ul class=""attributes-list""><li>材质：纯棉</li><li>品牌: 无</li></ul>
<div id=""description""><p>详情</p><img data-src=""https://img.example.com/d1.jpg"" src=""/img/blank.png""></div>
<script>var data = {""skuBase"":{""props"":[{""pid"":""1627207"",""name"":""颜色"",""values"":[{""vid"":""1"",""name"":""白色"",""image"":""//img.example.com/white.jpg""},{""vid"":""2"",""name"":""黑色""}]},
{""pid"":""20509"",""name"":""尺码"",""values"":[{""vid"":""3"",""name"":""M""},{""vid"":""4"",""name"":""L""}]}],
""skus"":[{""propPath"":""1627207:1;20509:3"",""skuId"":""11""},{""propPath"":""1627207:2;20509:4"",""skuId"":""12""}]},
""skuCore"":{""sku2info"":{""0"":{""quantity"":""30""},""11"":{""price"":{""priceText"":""39.90""},""quantity"":""10""},""12"":{""price"":{""priceText"":""29.50""},""quantity"":""20""}}}};</script>
</body></html>";
            using (LocalSite site = Pages(new Dictionary<string, string> { { "/tb/item.htm?id=2002", page } }))
            {
                CatchConfig.Settings["TaobaoItemUrl"] = site.Prefix + "tb/item.htm?id={0}";
                CatchEntity entity = CatchTaobaoByWeb.CatchTaobaoEntity("2002");

                Assert.Equal("2002", entity.onlinekey);
                Assert.Equal("纯棉短袖T恤 & 夏季", entity.goodsName);
                Assert.Equal(29.50m, entity.price);
                Assert.Equal(30, entity.Num);
                Assert.Equal(new[] { "http://img.example.com/main1.jpg", site.Prefix + "img/main2.jpg" }, entity.imgList);
                Assert.Equal(new[] { "https://img.example.com/d1.jpg" }, entity.goodsContentImgList);
                Assert.Contains("详情", entity.goodsContent);
                Assert.Equal(new[] { "颜色:白色;尺码:M", "颜色:黑色;尺码:L" }, entity.skuList.Select(s => s.Specs));
                Assert.Equal(new[] { 39.90m, 29.50m }, entity.skuList.Select(s => s.Price));
                Assert.Equal(new[] { "白色", "黑色" }, entity.SkuPropertyDic["颜色"]);
                Assert.Equal(new[] { "M", "L" }, entity.SkuPropertyDic["尺码"]);
                Assert.Equal("http://img.example.com/white.jpg", entity.PropertyPicDic["白色"]);
                Assert.Equal(new[] { "材质=纯棉=False", "品牌=无=False", "颜色=白色,黑色=True", "尺码=M,L=True" }, entity.propList.Select(p => p.Name + "=" + p.Value + "=" + p.Issell));
            }
        }

        /// <summary>
        /// The program takes a 1688 page only with a price and a description (Get1688Entity); the
        /// description sits behind the page's detailUrl.
        /// </summary>
        [Fact]
        public void Catches1688OfferPageWithItsDescription()
        {
            string page = @"<html><head><meta charset=""utf-8""><title>加厚保温杯 - 阿里巴巴</title></head><body>
<span class=""price"">￥12.80</span><img src=""https://cbu01.example.com/main.jpg"">
<script>window.__INIT_DATA = {""skuModel"":{""skuProps"":[{""prop"":""容量"",""value"":[{""name"":""350ml"",""imageUrl"":""https://cbu01.example.com/350.jpg""},{""name"":""500ml""}]}],
""skuInfoMap"":{""350ml"":{""price"":""12.80"",""canBookCount"":100},""500ml"":{""discountPrice"":""15.00"",""canBookCount"":50}}},
""detailUrl"":""//DESC/desc/3003.html"",""videoUrl"":""https:\/\/cloud.example.com\/v.mp4""};</script></body></html>";
            using (LocalSite site = new LocalSite((request, body) =>
                request.Url.AbsolutePath == "/offer/3003.html" ? Tuple.Create(200, page.Replace("//DESC/", "//" + request.Url.Authority + "/"))
                : request.Url.AbsolutePath == "/desc/3003.html" ? Tuple.Create(200, "var offer_details={\"content\":\"<p>杯子详情<img src=\\\"https://cbu01.example.com/d1.jpg\\\"></p>\"};")
                : null))
            {
                CatchConfig.Settings["AlibabaItemUrl"] = site.Prefix + "offer/{0}.html";
                CatchEntity entity = Catch1688.Get1688EntityV2("3003", true);

                Assert.Equal("加厚保温杯 - 阿里巴巴", entity.goodsName);
                Assert.Equal(12.80m, entity.price);
                Assert.Equal(150, entity.Num);
                Assert.Equal(new[] { "容量:350ml", "容量:500ml" }, entity.skuList.Select(s => s.Specs));
                Assert.Equal(new[] { 12.80m, 15.00m }, entity.skuList.Select(s => s.Price));
                Assert.Equal("https://cbu01.example.com/350.jpg", entity.PropertyPicDic["350ml"]);
                Assert.Equal(new[] { "https://cbu01.example.com/main.jpg" }, entity.imgList);
                Assert.Contains("杯子详情", entity.goodsContent);
                Assert.Equal(new[] { "https://cbu01.example.com/d1.jpg" }, entity.goodsContentImgList);
                Assert.Equal("https://cloud.example.com/v.mp4", entity.videosList.Single());
            }
        }

        [Fact]
        public void CatchesThroughTheMakerServer()
        {
            NameValueCollection form = null;
            string path = null;
            bool refuse = false;
            using (LocalSite server = new LocalSite((request, body) =>
            {
                path = request.Url.AbsolutePath;
                form = HttpUtility.ParseQueryString(body);
                return refuse ? Tuple.Create(500, "") : Tuple.Create(200, "{\"onlinekey\":\"3003\",\"goodsName\":\"保温杯\",\"price\":12.8,\"goodsContent\":\"<p>x</p>\","
                    + "\"skuList\":[{\"Specs\":\"容量:350ml\",\"Price\":12.8}],\"SkuPropertyDic\":{\"容量\":[\"350ml\"]},\"videosList\":[\"https://v.example.com/1.mp4\"]}");
            }))
            {
                CatchConfig.Settings["CatchServerUrl"] = server.Prefix;
                CatchEntity entity = Catch1688.Catch1688EntityByAPISXK("3003", 4, "m88");

                Assert.Equal("/catch/1688", path);
                Assert.Equal("3003", form["id"]);
                Assert.Equal("4", form["sysType"]);
                Assert.Equal("m88", form["mallId"]);
                Assert.Equal("保温杯", entity.goodsName);
                Assert.Equal(12.8m, entity.price);
                Assert.Equal("容量:350ml", entity.skuList.Single().Specs);
                Assert.Equal(new[] { "350ml" }, entity.SkuPropertyDic["容量"]);
                Assert.Equal("https://v.example.com/1.mp4", entity.videosList.Single());
                Assert.NotNull(entity.PropertyPicDic);

                // A refusing server gives no entity, so the callers fall back to the page.
                refuse = true;
                Assert.Null(Catch1688.Catch1688EntityByAPISXK("3003", 4, "m88"));
            }
        }

        /// <summary>
        /// Copying a Douyin, Kuaishou or Xiaohongshu shop's goods reads their API products (prices
        /// in fen) as CatchEntity.
        /// </summary>
        [Fact]
        public void ConvertsDouyinKuaishouAndXiaohongshuProducts()
        {
            DYSDK.Response.Product.ProductDetailResponse dy = Newtonsoft.Json.JsonConvert.DeserializeObject<DYSDK.Response.Product.ProductDetailResponse>(@"{""data"":{
""product_id"":""77"",""name"":""抖音连衣裙"",""description"":""<p><img src='https://p3.example.com/d1.jpg'></p>"",""pic"":[""https://p3.example.com/m1.jpg""],
""product_format"":""材质|棉^风格|简约"",""category_detail"":{""first_cid"":""1"",""second_cid"":""2"",""third_cid"":""3"",""fourth_cid"":""0""},
""specs"":[{""name"":""颜色"",""values"":[{""id"":""a1"",""name"":""红""},{""id"":""a2"",""name"":""蓝""}]},{""name"":""尺码"",""values"":[{""id"":""b1"",""name"":""S""}]}],
""spec_pics"":[{""spec_detail_id"":""a2"",""pic"":""https://p3.example.com/blue.jpg""}],
""spec_prices"":[{""spec_detail_ids"":[""a1"",""b1""],""price"":""5990"",""stock_num"":3},{""spec_detail_id1"":""a2"",""spec_detail_id2"":""b1"",""price"":""4990"",""stock_num"":4}]}}");
            CatchEntity entity = DYResponseToCatchEntity.GetCatchEntity(dy, "token");

            Assert.Equal("77", entity.onlinekey);
            Assert.Equal("抖音连衣裙", entity.goodsName);
            Assert.Equal(49.90m, entity.price);
            Assert.Equal(7, entity.Num);
            Assert.Equal("3", entity.CatId);
            Assert.Equal(new[] { "颜色:红;尺码:S", "颜色:蓝;尺码:S" }, entity.skuList.Select(s => s.Specs));
            Assert.Equal(new[] { 59.90m, 49.90m }, entity.skuList.Select(s => s.Price));
            Assert.Equal("https://p3.example.com/blue.jpg", entity.PropertyPicDic["蓝"]);
            Assert.Equal(new[] { "https://p3.example.com/d1.jpg" }, entity.goodsContentImgList);
            Assert.Equal(new[] { "材质=棉", "风格=简约", "颜色=红,蓝", "尺码=S" }, entity.propList.Select(p => p.Name + "=" + p.Value));

            KSSDK.Response.OpenItem ks = new KSSDK.Response.OpenItem
            {
                kwaiItemId = "88", title = "快手水杯", mainImageUrl = "https://k.example.com/m1.jpg,https://k.example.com/m2.jpg", price = "1500", categoryId = "9",
                skuList = new List<KSSDK.Response.ItemSkuInfo>
                {
                    new KSSDK.Response.ItemSkuInfo { specification = "容量:300ml", skuSalePrice = "1290", skuStock = "5", imageUrl = "https://k.example.com/300.jpg" },
                    new KSSDK.Response.ItemSkuInfo { specification = "容量:500ml", skuSalePrice = "1590", skuStock = "6" },
                },
            };
            entity = KSResponseToCatchEntity.GetCatchEntity(ks, "token");

            Assert.Equal("88", entity.onlinekey);
            Assert.Equal(12.90m, entity.price);
            Assert.Equal(11, entity.Num);
            Assert.Equal(new[] { "https://k.example.com/m1.jpg", "https://k.example.com/m2.jpg" }, entity.imgList);
            Assert.Equal(new[] { "容量:300ml", "容量:500ml" }, entity.skuList.Select(s => s.Specs));
            Assert.Equal(new[] { "300ml", "500ml" }, entity.SkuPropertyDic["容量"]);
            Assert.Equal("https://k.example.com/300.jpg", entity.PropertyPicDic["300ml"]);

            RedBookSDK.Response.Product.ProductGetItemInfoResponse xhs = Newtonsoft.Json.JsonConvert.DeserializeObject<RedBookSDK.Response.Product.ProductGetItemInfoResponse>(@"{""data"":{
""itemInfo"":{""id"":""99"",""name"":""小红书帆布包"",""images"":[""https://x.example.com/m1.jpg""],""imageDescriptions"":[""https://x.example.com/d1.jpg""],""attributes"":[{""name"":""材质"",""value"":""帆布""}]},
""skuInfos"":[{""price"":3900,""stock"":2,""images"":[""https://x.example.com/white.jpg""],""variants"":[{""name"":""颜色"",""value"":""白""}]},{""price"":3500,""stock"":1,""variants"":[{""name"":""颜色"",""value"":""黑""}]}]}}");
            entity = XHSResponseToCatchEntity.GetCatchEntity(xhs, "token");

            Assert.Equal("99", entity.onlinekey);
            Assert.Equal(35.00m, entity.price);
            Assert.Equal(3, entity.Num);
            Assert.Equal(new[] { "颜色:白", "颜色:黑" }, entity.skuList.Select(s => s.Specs));
            Assert.Equal("https://x.example.com/white.jpg", entity.PropertyPicDic["白"]);
            Assert.Equal(new[] { "https://x.example.com/d1.jpg" }, entity.goodsContentImgList);
            Assert.Equal(new[] { "材质=帆布", "颜色=白,黑" }, entity.propList.Select(p => p.Name + "=" + p.Value));
        }

        [Fact]
        public void ListsAShopsItemsOverItsPages()
        {
            Dictionary<string, string> pages = new Dictionary<string, string>
            {
                { "/search.htm", @"<a href=""https://item.taobao.com/item.htm?spm=a1&amp;id=101""><img alt=""短袖""></a>
<a href=""https://item.taobao.com/item.htm?id=101"">短袖T恤</a> <a href=""//detail.tmall.com/item.htm?id=102"">长裤</a>
<a href=""/category-7.htm"">裤子</a> <a class=""next"" href=""/search.htm?pageNo=2"">下一页</a>" },
                { "/search.htm?pageNo=2", @"<a href=""https://detail.tmall.com/item.htm?id=103"">外套</a> <a href=""https://item.taobao.com/item.htm?id=101"">短袖T恤</a>" },
            };
            using (LocalSite site = Pages(pages))
            {
                ShopUrlEntity shop = GetTBItemUrls.GetTBShopUrlEntities(site.Prefix);

                Assert.Equal(new[] { "短袖", "长裤", "外套" }, shop.urlList.Select(u => u.goodsName));
                Assert.Equal("http://detail.tmall.com/item.htm?id=102", shop.urlList[1].url);
                Assert.Equal(3, shop.totalCount);
            }
        }
    }
}
