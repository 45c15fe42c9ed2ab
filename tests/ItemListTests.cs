using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;
using System.Xml;
using CommonControl;
using garnoro.dao;
using garnoro.entity;
using garnoro.service;
using garnoro.view;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The 商品搬家 page (ItemListMainControl) as the program runs it: in a domain of its own whose
	/// config points the database at a fresh SQLite file and every server (PDD router, the maker's
	/// methods, the catch server) at one local HttpListener, which also serves the 1688 offer pages
	/// and their pictures. The maker's version/quota checks always refuse there, so the page's own
	/// buttons stop at their gate; the jobs are run from just behind it, through the services the
	/// handlers call once their checks pass, on a UI thread; message boxes are read and closed as
	/// they come up.
	/// </summary>
	public class ItemListTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "itemlist-" + Guid.NewGuid().ToString("N"));

		public ItemListTests()
		{
			Directory.CreateDirectory(dir);
		}

		public void Dispose()
		{
			try { Directory.Delete(dir, true); } catch (Exception) { }
		}

		// ---- the local servers ----

		/// <summary>
		/// One listener on 127.0.0.1 (free port): the PDD router at /gateway.do answered by the type
		/// field through route, 1688 offer pages at /offer/{id}.html and pictures at /img/*.jpg.
		/// </summary>
		private sealed class Site : IDisposable
		{
			private readonly HttpListener listener = new HttpListener();
			public readonly string Prefix;
			public readonly List<NameValueCollection> Calls = new List<NameValueCollection>();
			public Func<NameValueCollection, string> Route;
			public int PagesRead;

			public Site()
			{
				var probe = new TcpListener(IPAddress.Loopback, 0);
				probe.Start();
				int port = ((IPEndPoint)probe.LocalEndpoint).Port;
				probe.Stop();
				Prefix = "http://127.0.0.1:" + port + "/";
				listener.Prefixes.Add(Prefix);
				listener.Start();
				new Thread(Serve) { IsBackground = true }.Start();
			}

			private void Serve()
			{
				while (listener.IsListening)
				{
					HttpListenerContext ctx;
					try { ctx = listener.GetContext(); } catch (Exception) { return; }
					ThreadPool.QueueUserWorkItem(_ => Answer(ctx));
				}
			}

			private void Answer(HttpListenerContext ctx)
			{
				try
				{
					string path = ctx.Request.Url.AbsolutePath;
					byte[] body;
					int status = 200;
					string type = "application/json;charset=utf-8";
					if (path.EndsWith("gateway.do"))
					{
						NameValueCollection form;
						using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
						{
							form = HttpUtility.ParseQueryString(reader.ReadToEnd(), Encoding.UTF8);
						}
						lock (Calls) { Calls.Add(form); }
						body = Encoding.UTF8.GetBytes(Route(form) ?? "{\"error_response\":{\"error_code\":\"10002\",\"error_msg\":\"接口不存在\",\"sub_code\":\"10002\",\"sub_msg\":\"接口不存在\"}}");
					}
					else if (path.StartsWith("/offer/"))
					{
						Interlocked.Increment(ref PagesRead);
						string id = Path.GetFileNameWithoutExtension(path);
						body = Encoding.UTF8.GetBytes(OfferPage(id));
						type = "text/html; charset=utf-8";
					}
					else if (path.StartsWith("/img/"))
					{
						body = Jpeg(path.Contains("detail") ? 750 : 600, path.Contains("detail") ? 400 : 600);
						type = "image/jpeg";
					}
					else
					{
						status = 404;
						body = new byte[0];
					}
					ctx.Response.StatusCode = status;
					ctx.Response.ContentType = type;
					ctx.Response.OutputStream.Write(body, 0, body.Length);
					ctx.Response.Close();
				}
				catch (Exception)
				{
				}
			}

			public NameValueCollection[] CallsOf(string type)
			{
				lock (Calls) { return Calls.Where(c => c["type"] == type).ToArray(); }
			}

			public void Dispose()
			{
				listener.Close();
			}
		}

		/// <summary>
		/// A 1688 offer page as CatchUtil reads it: title, attributes, a description with a picture,
		/// main pictures and two colours x two sizes in skuProps/skuInfoMap.
		/// </summary>
		private static string OfferPage(string id)
		{
			return @"<html><head><meta charset=""utf-8""><title>夏季纯棉短袖T恤男士宽松款 " + id + @"</title></head><body>
<div class=""gallery""><img src=""/img/" + id + @"-main1.jpg""><img src=""/img/" + id + @"-main2.jpg""></div>
<div class=""attributes""><ul><li>面料:纯棉</li><li>风格:休闲</li><li>适用季节:夏季</li></ul></div>
<div class=""desc-content""><p>舒适透气的纯棉短袖T恤</p><img src=""/img/" + id + @"-detail1.jpg""></div>
<script>window.__INIT_DATA = {""skuModel"":{""skuProps"":[{""prop"":""颜色"",""value"":[{""name"":""白色"",""imageUrl"":""/img/" + id + @"-white.jpg""},{""name"":""黑色""}]},{""prop"":""尺码"",""value"":[{""name"":""M""},{""name"":""L""}]}],
""skuInfoMap"":{""白色&gt;M"":{""price"":""19.90"",""canBookCount"":100},""白色&gt;L"":{""price"":""21.90"",""canBookCount"":100},""黑色&gt;M"":{""price"":""19.90"",""canBookCount"":80},""黑色&gt;L"":{""price"":""21.90"",""canBookCount"":80}}}};</script>
</body></html>";
		}

		private static byte[] Jpeg(int width, int height)
		{
			using (var bmp = new Bitmap(width, height))
			using (var g = Graphics.FromImage(bmp))
			using (var ms = new MemoryStream())
			{
				g.Clear(Color.SteelBlue);
				bmp.Save(ms, ImageFormat.Jpeg);
				return ms.ToArray();
			}
		}

		private static string R(string key, JObject body)
		{
			return new JObject { [key] = body }.ToString(Newtonsoft.Json.Formatting.None);
		}

		private const string Refused = "{\"error_response\":{\"error_code\":\"40001\",\"error_msg\":\"未开通此服务\",\"sub_code\":\"40001\",\"sub_msg\":\"未开通此服务\"}}";

		/// <summary>
		/// PDD as a shop sees it: one freight template, the category path 服饰>上衣>T恤 (leaf 3) with
		/// up to 20 specs, the specs 颜色/尺码, picture uploads; goods.add answers with a new goods id.
		/// Of the maker's methods only the special-character list and the duplicate lookup answer;
		/// every other (version, quota, number, whitelist checks, upload records) is refused.
		/// </summary>
		private static string PddShop(NameValueCollection c)
		{
			switch (c["type"])
			{
				case "pdd.logistics.template.get":
					return R("goods_logistics_template_get_response", new JObject { ["total_count"] = 1, ["logistics_template_list"] = new JArray(new JObject { ["template_id"] = "501", ["template_name"] = "全国包邮", ["cost_type"] = "0" }) });
				case "pdd.goods.authorization.cats.get":
					var names = new Dictionary<string, string[]> { ["0"] = new[] { "1", "服饰" }, ["1"] = new[] { "2", "上衣" }, ["2"] = new[] { "3", "T恤" } };
					string parent = c["parent_cat_id"] ?? "0";
					var list = new JArray();
					if (names.ContainsKey(parent))
					{
						list.Add(new JObject { ["cat_id"] = names[parent][0], ["cat_name"] = names[parent][1], ["parent_id"] = parent, ["level"] = 1 });
					}
					return R("goods_auth_cats_get_response", new JObject { ["goods_cats_list"] = list });
				case "portal.pdd.goods.outer.cat.mapping.get":
					return R("outer_cat_mapping_get_response", new JObject { ["cat_id1"] = "1", ["cat_id2"] = "2", ["cat_id3"] = "3", ["cat_id4"] = "0" });
				case "pdd.goods.add.rule.get":
					return R("cat_rule_get_response", new JObject { ["goods_sku_rule"] = new JObject { ["spec_num_limit"] = "20", ["price_range_ratio"] = "0" } });
				case "pdd.goods.cat.template.get":
					return R("open_api_response", new JObject { ["properties"] = new JArray() });
				case "pdd.goods.spec.get":
					return R("goods_spec_get_response", new JObject { ["goods_spec_list"] = new JArray(new JObject { ["parent_spec_id"] = "1", ["parent_spec_name"] = "颜色" }, new JObject { ["parent_spec_id"] = "2", ["parent_spec_name"] = "尺码" }) });
				case "portal.pdd.goods.picture.upload":
					return R("goods_image_upload_response", new JObject { ["image_url"] = "https://img.pddpic.example/" + Guid.NewGuid().ToString("N") + ".jpg" });
				case "pdd.goods.spec.id.get":
					return R("goods_spec_id_get_response", new JObject { ["parent_spec_id"] = c["parent_spec_id"], ["spec_name"] = c["spec_name"], ["spec_id"] = (Math.Abs((c["parent_spec_id"] + ":" + c["spec_name"]).GetHashCode()) % 900000 + 100000).ToString() });
				case "pdd.goods.add":
					return R("goods_add_response", new JObject { ["goods_id"] = "880000" + c["outer_goods_id"].Length, ["goods_commit_id"] = "1" });
				case "pdd.eldania.get.special.characters.info":
					return new JObject { ["specialCharactersList"] = new JArray() }.ToString();
				case "pdd.eldania.check.goods":
					return new JObject { ["isRepeat"] = false }.ToString();
			}
			return c["type"].Contains("eldania") ? Refused : null;
		}

		// ---- the program ----

		private T InProgram<T>(Site site, Func<ProgramSide, T> body)
		{
			string bin = Path.GetDirectoryName(typeof(ItemListTests).Assembly.Location);
			string text = File.ReadAllText(Path.Combine(bin, "garnoro.exe.config")).Replace("http://127.0.0.1:18080/", site.Prefix);
			XmlDocument config = new XmlDocument();
			config.LoadXml(text);
			((XmlElement)config.SelectSingleNode("//SQLiteConn/add[@key='Path']")).SetAttribute("value", Path.Combine(dir, "garnoro.db"));
			((XmlElement)config.SelectSingleNode("//SQLiteConn/add[@key='IsFullPath']")).SetAttribute("value", "true");
			XmlElement basic = (XmlElement)config.SelectSingleNode("//AppConfig/Basic");
			foreach (var setting in new Dictionary<string, string> { ["CatchServerUrl"] = site.Prefix + "catch/", ["AlibabaItemUrl"] = site.Prefix + "offer/{0}.html", ["AlibabaMobileItemUrl"] = site.Prefix + "offer/{0}.html" })
			{
				XmlElement add = config.CreateElement("add");
				add.SetAttribute("key", setting.Key);
				add.SetAttribute("value", setting.Value);
				basic.AppendChild(add);
			}
			string configFile = Path.Combine(dir, "garnoro.exe.config");
			config.Save(configFile);
			AppDomain domain = AppDomain.CreateDomain("garnoro-" + Guid.NewGuid().ToString("N"), null, new AppDomainSetup { ApplicationBase = bin, ConfigurationFile = configFile });
			try
			{
				var side = (ProgramSide)domain.CreateInstanceAndUnwrap(typeof(ProgramSide).Assembly.FullName, typeof(ProgramSide).FullName);
				return body(side);
			}
			finally
			{
				AppDomain.Unload(domain);
			}
		}

		[Serializable]
		public class PageRun
		{
			public List<string> Messages = new List<string>();
			public List<string> Items = new List<string>();
			public int[] Upload;
			public string Error;
		}

		/// <summary>
		/// Runs inside the program's domain.
		/// </summary>
		public class ProgramSide : MarshalByRefObject
		{
			/// <summary>
			/// A PDD shop in a fresh database, the catch settings with pictures under imgDir, then
			/// either the page (the shop and its template chosen, links pasted, 开始抓取 clicked) or the
			/// jobs from behind their gates (Catch; with upload, Upload). Items lists each stored item as
			/// "name|status|goodsId|carousel count|detail count|sku count|sku spec ids".
			/// </summary>
			public PageRun Run(string links, string imgDir, bool page, bool upload)
			{
				PageRun run = new PageRun();
				try
				{
					// As Program.Main does first: on Mono the first HttpUtility.UrlEncode of non-ASCII
					// text (Chinese titles and specs) would otherwise swap in System.Web's config system.
					System.Web.Util.HttpEncoder.Current = System.Web.Util.HttpEncoder.Default;
					System.Net.ServicePointManager.DefaultConnectionLimit = 512; // as ProgramService.Start does
					new UpdateDBService().UpdateDB();
					Shop shop = new ShopService().SaveShop(new Shop { ShopCode = "10001", ShopName = "本地店铺", AccessToken = "token-10001", SysId = 4, SysName = "拼多多", ModifyTime = DateTime.Now });
					var settings = new PddItemSettingInfoService();
					PddItemSettingInfo info = settings.GetSettingInfo();
					CatchSetEntity set = JsonConvert.DeserializeObject<CatchSetEntity>(info.Value);
					set.ImgPath = imgDir;
					info.Value = JsonConvert.SerializeObject(set);
					settings.SavePddItemSettingInfo(info);

					Thread ui = new Thread(() => Drive(run, page ? (Func<Form, Task>)(f => ClickCatch(f, run, shop.Id, links)) : async f =>
					{
						await Catch(shop, links);
						if (upload)
						{
							run.Upload = await Upload(shop);
						}
						f.Close();
					}));
					ui.SetApartmentState(ApartmentState.STA);
					ui.Start();
					if (!ui.Join(TimeSpan.FromMinutes(3)))
					{
						run.Error = "page timed out; messages: " + string.Join(" / ", run.Messages) + Environment.NewLine + run.Error;
					}
					foreach (Item item in new ItemDao().GetItemsByShopid(shop.Id))
					{
						ItemSkuAndProperty sp = new ItemDao().GetItemSkuAndProperty(item.Id);
						IList<ItemSkuInfo> skus = sp == null ? new List<ItemSkuInfo>() : JsonConvert.DeserializeObject<IList<ItemSkuInfo>>(sp.Skus);
						run.Items.Add(string.Join("|", item.GoodsName, item.UploadStatus, item.GoodsId,
							JsonConvert.DeserializeObject<List<string>>(item.Carousel_gallery).Count(u => u.StartsWith("https://img.pddpic.example/")),
							JsonConvert.DeserializeObject<List<string>>(item.Detail_gallery).Count(u => u.StartsWith("https://img.pddpic.example/")),
							skus.Count, string.Join(",", skus.Select(s => s.Propertyids))));
					}
				}
				catch (Exception ex)
				{
					run.Error = ex + Environment.NewLine + string.Join(" / ", run.Messages);
				}
				return run;
			}

			internal static T Field<T>(object o, string name)
			{
				return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
			}

			/// <summary>
			/// 开始抓取 past its checks (the maker's version/quota reply granting the links): the
			/// handler's SourceSelectService.CatchNew with the catch entity it builds from the page's
			/// defaults (price x1.08 +0, automatic category and properties, no presale) and the saved
			/// catch settings; vession stays 0 as the handler starts it.
			/// </summary>
			private static async Task Catch(Shop shop, string links)
			{
				SourceSelectService source = new SourceSelectService();
				List<CatchInfo> sourceInfo = new List<CatchInfo>();
				foreach (string url in source.GetUrlList(links))
				{
					CatchInfo info = source.GetSourceProductId(url, out bool is1688, out bool isTaoTe);
					if (info != null && !string.IsNullOrEmpty(info.ProductId) && !sourceInfo.Any(i => i.ProductId == info.ProductId))
					{
						info.Mallid = shop.ShopCode;
						sourceInfo.Add(info);
					}
				}
				PddItemSettingInfoService settings = new PddItemSettingInfoService();
				PddItemSettingInfo pis = settings.GetSettingInfo();
				CatchSetEntity csent = JsonConvert.DeserializeObject<CatchSetEntity>(pis.Value);
				DateTime presaleTime = DateTime.Today.AddDays(1).AddSeconds(-1);
				CatchCommonEntity catchItem = new CatchCommonEntity { Cat1Id = "", Cat2Id = "", Cat3Id = "", Cat4Id = "", Cat1Name = "", Cat2Name = "", Cat3Name = "", Cat4Name = "",
					AddTo = "0", MultipliedBy = "1.08", ShopId = shop.Id, TemplateId = "501", GoodsType = string.IsNullOrEmpty(csent.ItemGoodsType) ? "1" : csent.ItemGoodsType,
					GroupNum = string.IsNullOrEmpty(csent.GroupNum) ? "2" : csent.GroupNum, IsAutoCategory = true, CountryId = CommonUtil.DataConvert.ToInt(csent.Countryid),
					IsPreSale = false, PreSaleTime = presaleTime, IsAutoSetProperty = true, Warehouse = garnoro.service.ConfigUtil.GetUserConfig("item", "itemwarehouse"),
					IsGroupPreSale = false, GroupPreSaleSendDay = "", Vession = 0 };
				csent.AutoSetProperty = true;
				csent.IsPresale = false;
				csent.PreSaleTime = presaleTime.ToString();
				csent.GroupNum = catchItem.GroupNum;
				csent.ItemGoodsType = catchItem.GoodsType;
				csent.Countryid = catchItem.CountryId.ToString();
				pis.Value = JsonConvert.SerializeObject(csent);
				settings.SavePddItemSettingInfo(pis);
				await source.CatchNew(sourceInfo, catchItem, false, csent);
			}

			/// <summary>
			/// 上传到上架 past the trial-shop number check: the shop's items through
			/// CheckItemService.Check, then UploadSourceService.UploadNew(items, false, null, false).
			/// </summary>
			private static async Task<int[]> Upload(Shop shop)
			{
				IList<Item> items = new List<Item>(new ItemDao().GetItemsByShopid(shop.Id));
				items = ((Dictionary<string, IList<Item>>)new CheckItemService().Check(items)).Values.First();
				return await new UploadSourceService().UploadNew(items, false, null, false);
			}

			/// <summary>
			/// The page: the shop and its template chosen, links pasted, 开始抓取 clicked; done once a
			/// message about the catch or its check came up.
			/// </summary>
			private static async Task ClickCatch(Form form, PageRun run, int shopId, string links)
			{
				ItemListMainControl page = new ItemListMainControl { Dock = DockStyle.Fill };
				form.Controls.Add(page);
				EldaniaCombox cmbShop = Field<EldaniaCombox>(page, "cmbShop");
				EldaniaCombox cmbTemplate = Field<EldaniaCombox>(page, "cmbTemplate");
				while (cmbShop.Items.Count <= 1)
				{
					await Task.Delay(100);
				}
				cmbShop.SelectedValue = shopId.ToString();
				while (cmbTemplate.SelectedValue == null || cmbTemplate.SelectedValue.ToString() != "501")
				{
					await Task.Delay(100);
				}
				Field<TextBox>(page, "txbUrl").Text = links;
				form.BeginInvoke((Action)(() => Field<Button>(page, "btnStartCatch").PerformClick()));
				while (!run.Messages.Any(m => m.Contains("抓取") || m.Contains("额度") || m.Contains("检测")))
				{
					await Task.Delay(100);
				}
				await Task.Delay(2000);
				form.Close();
			}

			/// <summary>
			/// A form on this (UI) thread running job once shown; a timer reads and closes the message
			/// boxes that come up meanwhile.
			/// </summary>
			internal static void Drive(PageRun run, Func<Form, Task> job)
			{
				Form form = new Form { Size = new Size(1400, 900) };
				System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
				timer.Tick += (s, e) =>
				{
					// The progress windows of other threads come and go meanwhile, so a list changed
					// under the copy is read again on the next tick.
					List<Form> forms;
					try
					{
						forms = Application.OpenForms.Cast<Form>().ToList();
					}
					catch (InvalidOperationException)
					{
						return;
					}
					foreach (Form open in forms)
					{
						if (open.GetType().FullName.Contains("MessageBox"))
						{
							string text = open.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(open)).Where(t => !string.IsNullOrEmpty(t)).OrderByDescending(t => t.Length).FirstOrDefault();
							run.Messages.Add(text ?? open.Text);
							open.Close();
						}
					}
				};
				form.Shown += async (s, e) =>
				{
					timer.Start();
					try
					{
						await job(form);
					}
					catch (Exception ex)
					{
						run.Error = ex.ToString();
						form.Close();
					}
				};
				form.FormClosed += (s, e) => timer.Stop();
				Application.Run(form);
			}
		}

		/// <summary>全选 on an empty list must leave later row selections ticking their rows.</summary>
		[Fact]
		public void SelectAllOnAnEmptyGridKeepsSelectionTicking()
		{
			using (var grid = new DataGridViewWithCheckBox())
			{
				grid.AddCheckBoxColumn();
				grid.Columns.Add("name", "name");
				grid.SelectAll();
				grid.Rows.Add(false, "a");
				grid.Rows[0].Selected = true;
				Assert.Equal(true, grid.Rows[0].Cells[DataGridViewWithCheckBox.CHECKBOXCOLUMNNAME].Value);
			}
		}

		private const string Links = "https://detail.1688.com/offer/1001.html\nhttps://detail.1688.com/offer/1002.html";

		/// <summary>
		/// 开始抓取 from behind its quota gate, with two 1688 links: both offers are read, their
		/// pictures uploaded to the shop's picture space, and two items with four SKUs each (colour x
		/// size) saved.
		/// </summary>
		[Fact]
		public void CatchingTwoLinksSavesTwoItemsWithSkusAndImages()
		{
			using (var site = new Site { Route = PddShop })
			{
				PageRun run = InProgram(site, p => p.Run(Links, Path.Combine(dir, "Pic"), false, false));

				Assert.True(run.Error == null, run.Error);
				Assert.Contains("抓取成功！", run.Messages);
				Assert.Equal(2, run.Items.Count);
				foreach (string item in run.Items)
				{
					string[] f = item.Split('|');
					Assert.StartsWith("夏季纯棉短袖T恤男士宽松款", f[0]);
					Assert.Equal("0", f[1]);
					Assert.True(int.Parse(f[3]) >= 2, item);
					Assert.True(int.Parse(f[4]) >= 1, item);
					Assert.Equal("4", f[5]);
				}
				Assert.True(site.CallsOf("portal.pdd.goods.picture.upload").Length >= 6);
			}
		}

		/// <summary>
		/// 上传到上架 from behind its trial-shop number check, after the catch: each item passes the
		/// item checks and reaches pdd.goods.add with the shop's template, a category leaf and four
		/// SKUs on the shop's spec ids; the item then holds the new goods id and is marked uploaded.
		/// </summary>
		[Fact]
		public void UploadingCaughtItemsReachesGoodsAdd()
		{
			using (var site = new Site { Route = PddShop })
			{
				PageRun run = InProgram(site, p => p.Run(Links, Path.Combine(dir, "Pic"), false, true));

				Assert.True(run.Error == null, run.Error);
				Assert.Equal(new[] { 2, 2, 0 }, run.Upload);
				NameValueCollection[] adds = site.CallsOf("pdd.goods.add");
				Assert.Equal(2, adds.Length);
				foreach (NameValueCollection add in adds)
				{
					Assert.Equal("501", add["cost_template_id"]);
					Assert.Equal("3", add["cat_id"]);
					Assert.Equal("token-10001", add["access_token"]);
					JArray skus = JArray.Parse(add["skus_list"]);
					Assert.Equal(4, skus.Count);
					Assert.All(skus, s => Assert.Equal(2, JArray.Parse((string)s["spec_id_list"]).Count));
					Assert.All(skus, s => Assert.True((long)s["multi_price"] < (long)s["price"]));
				}
				Assert.All(run.Items, i => Assert.Equal("1", i.Split('|')[1]));
				Assert.All(run.Items, i => Assert.StartsWith("880000", i.Split('|')[2]));
			}
		}

		/// <summary>
		/// The maker's version/quota method refuses (as its stand-in server always does): the page
		/// stops before catching anything, says the shop check failed, and reads no offer page.
		/// </summary>
		[Fact]
		public void CatchIsRefusedWhenTheQuotaCheckRefuses()
		{
			using (var site = new Site { Route = PddShop })
			{
				PageRun run = InProgram(site, p => p.Run(Links, Path.Combine(dir, "Pic"), true, false));

				Assert.True(run.Error == null, run.Error);
				Assert.Contains("检测店铺数量失败，请扫码微信二维码联系在线客服解决！", run.Messages);
				Assert.Empty(run.Items);
				Assert.Equal(0, site.PagesRead);
			}
		}

		/// <summary>
		/// ProgramSide.Run in the program's domain, its catch server and vvic pages on the local server.
		/// </summary>
		public class CatchServerSide : MarshalByRefObject
		{
			/// <summary>The catch's keyword list once 关键词设置 saved words in the user settings.</summary>
			public string KeyWords(string saved)
			{
				new UpdateDBService().UpdateDB();
				garnoro.service.ConfigUtil.SaveUserConfig("KeyWordSet", "KeyWordSetValue", saved);
				return new ItemListMainService().GetKeyWords();
			}

			/// <summary>The spec groups' sizes once groups of the given sizes are cut to limit values.</summary>
			public int[] CutSpecs(int limit, int[] sizes)
			{
				var groups = new Dictionary<string, IList<ItemPropertyInfo>>();
				for (int i = 0; i < sizes.Length; i++)
				{
					groups["spec" + i] = Enumerable.Range(0, sizes[i]).Select(n => new ItemPropertyInfo()).ToList();
				}
				new ItemListMainService().Recursion(groups, limit, "");
				return groups.Values.Select(g => g.Count).ToArray();
			}

			public PageRun Run(string server, string links, string imgDir)
			{
				CatchUtil.CatchConfig.Settings["CatchServerUrl"] = server + "/";
				CatchUtil.CatchConfig.Settings["VVICItemUrl"] = server + "/site/vvic/item?id={0}";
				return new ProgramSide().Run(links, imgDir, false, false);
			}

			/// <summary>
			/// 采集设置 opened on the default settings and saved unchanged; Items holds the stored
			/// PC-price flag.
			/// </summary>
			public PageRun SaveCatchSettings()
			{
				new UpdateDBService().UpdateDB();
				PageRun run = new PageRun();
				Thread ui = new Thread(() => ProgramSide.Drive(run, async f =>
				{
					await Task.Yield();
					using (CatchSetView view = new CatchSetView(0))
					{
						view.GetType().GetMethod("btnOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { view, EventArgs.Empty });
					}
					run.Items.Add(JsonConvert.DeserializeObject<CatchSetEntity>(new PddItemSettingInfoService().GetSettingInfo().Value).useTBPCPrice.ToString());
					f.Close();
				}));
				ui.SetApartmentState(ApartmentState.STA);
				ui.Start();
				ui.Join(TimeSpan.FromMinutes(1));
				return run;
			}

			/// <summary>
			/// 1688低价货源搜索 (UrlSearchView, 1688精品货源): the keyword typed, the 限定条件 boxes
			/// cleared when clear, 开始搜索 clicked; Items holds each listed row's title|link.
			/// </summary>
			public PageRun Search1688(string server, string keyword, bool clear)
			{
				CatchUtil.CatchConfig.Settings["CatchServerUrl"] = server + "/";
				new UpdateDBService().UpdateDB();
				PageRun run = new PageRun();
				Thread ui = new Thread(() => ProgramSide.Drive(run, async f =>
				{
					UrlSearchView view = new UrlSearchView();
					view.Show();
					ProgramSide.Field<TextBox>(view, "txtContent").Text = keyword;
					foreach (string box in new[] { "ckbFreePostage", "ckb7Day", "ckbYjdf", "ckb48hShip" })
					{
						ProgramSide.Field<CheckBox>(view, box).Checked &= !clear;
					}
					f.BeginInvoke((Action)(() => ProgramSide.Field<Button>(view, "btnStart").PerformClick()));
					while (!run.Messages.Contains("搜索完成！"))
					{
						await Task.Delay(100);
					}
					foreach (DataGridViewRow row in ProgramSide.Field<DataGridView>(view, "dgvItem").Rows)
					{
						run.Items.Add(row.Cells["colTitle"].Value + "|" + row.Cells["colUrl"].Value);
					}
					view.Close();
					f.Close();
				}));
				ui.SetApartmentState(ApartmentState.STA);
				ui.Start();
				ui.Join(TimeSpan.FromMinutes(1));
				return run;
			}
		}

		/// <summary>
		/// The local server on a free port, on a copy of its sample catalogue with only the pictures
		/// that match patterns.
		/// </summary>
		private StubServer.Server CatalogServer(params string[] patterns)
		{
			string from = ProgramDomain.SampleData;
			string data = Path.Combine(dir, "server");
			Directory.CreateDirectory(Path.Combine(data, "files"));
			File.Copy(Path.Combine(from, "catalog.json"), Path.Combine(data, "catalog.json"));
			foreach (string file in patterns.SelectMany(p => Directory.GetFiles(Path.Combine(from, "files"), p)))
			{
				File.Copy(file, Path.Combine(data, "files", Path.GetFileName(file)));
			}
			var server = ProgramDomain.StartServer(data);
			return server;
		}

		/// <summary>
		/// 开始抓取 from behind its gate with the 1688 towel and the vvic cardigan of the server's sample
		/// data, on a copy of it that holds only the towel's pictures: the towel's 16x16 main picture is
		/// redrawn to 480x480 (saved as JPEG under the Windows-style picture path) and uploaded, and its
		/// 480x60 detail picture passes the default size filter; the cardigan, whose pictures are missing,
		/// still gets its two SKUs saved.
		/// </summary>
		[Fact]
		public void CatchingSmallOrMissingPicturesKeepsPicturesAndSkus()
		{
			using (var server = CatalogServer("ali2-*"))
			using (var site = new Site { Route = PddShop })
			{
				PageRun run = ProgramDomain.Run<CatchServerSide, PageRun>(site.Prefix + "test/gateway.do",
					s => s.Run(server.BaseUrl, "https://detail.1688.com/offer/680001000002.html\nhttps://www.vvic.com/item/70000001", Path.Combine(dir, "Pic")));

				Assert.True(run.Error == null, run.Error);
				string[] towel = run.Items.Single(i => i.StartsWith("纯棉毛巾")).Split('|');
				Assert.Equal("1", towel[3]);
				Assert.Equal("1", towel[4]);
				Assert.Equal("2", towel[5]);
				Assert.Equal("2", run.Items.Single(i => i.StartsWith("韩版宽松针织开衫")).Split('|')[5]);
			}
		}

		[Fact]
		public void SavingCatchSettingsKeepsThePcPriceChoice()
		{
			PageRun run = ProgramDomain.Run<CatchServerSide, PageRun>("http://127.0.0.1:1/test/gateway.do", s => s.SaveCatchSettings());

			Assert.True(run.Error == null, run.Error);
			Assert.Contains("保存成功！", run.Messages);
			Assert.Equal(new[] { "True" }, run.Items);
		}

		/// <summary>
		/// 1688低价货源搜索 with the keyword 毛巾 on the server's sample catalogue: its towel offer (not
		/// post-free, only 一件代发) is left out while the page's 限定条件 stay ticked as the page opens,
		/// and listed with its link once they are cleared.
		/// </summary>
		[Fact]
		public void Searching1688ListsTheOffersThatMatchTheLimits()
		{
			using (var server = CatalogServer())
			{
				PageRun ticked = ProgramDomain.Run<CatchServerSide, PageRun>(server.BaseUrl + "/test/gateway.do", s => s.Search1688(server.BaseUrl, "毛巾", false));
				PageRun cleared = ProgramDomain.Run<CatchServerSide, PageRun>(server.BaseUrl + "/test/gateway.do", s => s.Search1688(server.BaseUrl, "毛巾", true));

				Assert.Contains("搜索完成！", ticked.Messages);
				Assert.Empty(ticked.Items);
				Assert.Equal(new[] { "纯棉毛巾家用洗脸巾|https://detail.1688.com/offer/680001000002.html" }, cleared.Items);
			}
		}

		[Fact]
		public void TheCatchFiltersTheKeywordsTheUserSaved()
		{
			string keyWords = ProgramDomain.Run<CatchServerSide, string>("http://127.0.0.1:1/test/gateway.do", s => s.KeyWords("纯棉,短袖"));

			Assert.Equal("纯棉,短袖", keyWords);
		}

		[Fact]
		public void ThreeSpecGroupsOfOneAreCutToTheLimitOfOne()
		{
			int[] sizes = ProgramDomain.Run<CatchServerSide, int[]>("http://127.0.0.1:1/test/gateway.do", s => s.CutSpecs(1, new[] { 1, 1, 1 }));

			Assert.Equal(1, sizes.Sum());
		}
	}
}
