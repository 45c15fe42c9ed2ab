using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using garnoro.entity;
using garnoro.service;
using garnoro.view;
using garnoro.view.ItemControl;
using Newtonsoft.Json;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The item editor (ItemViewNew) and the local batch price edit, run as the item list runs them:
	/// in the program's own domain (its config, a fresh SQLite database in a temp folder, the PDD
	/// router pointed at a local HttpListener), with the forms created and shown under X.
	/// </summary>
	public class EditorTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "garnoro-editor-" + Guid.NewGuid().ToString("N"));

		public void Dispose()
		{
			try { Directory.Delete(dir, true); } catch { }
		}

		[Fact]
		public void Edit_one_item_title_price_sku_and_image_then_save()
		{
			var replies = new Dictionary<string, string>
			{
				{ "pdd.logistics.template.get", "{\"goods_logistics_template_get_response\":{\"total_count\":\"2\",\"logistics_template_list\":[{\"template_id\":\"5501\",\"template_name\":\"包邮\"},{\"template_id\":\"5502\",\"template_name\":\"偏远不包邮\"}]}}" },
			};
			using (var router = new Router("{}", replies))
			{
				string[] result = InProgram(router.Url, EditInProgram);

				// title, market price, lowest group price, template, carousel, SKU group price, stock
				Assert.Equal("新标题", result[0]);
				Assert.Equal("88", result[1]);
				Assert.Equal(19.9m, decimal.Parse(result[2]));
				Assert.Equal("5501", result[3]);
				Assert.Equal(new[] { "b.png", "a.png" }, JsonConvert.DeserializeObject<List<string>>(result[4]).Select(Path.GetFileName));
				ItemSkuInfo sku = JsonConvert.DeserializeObject<List<ItemSkuInfo>>(result[5]).Single();
				Assert.Equal(19.9m, sku.Multi_price);
				Assert.Equal(29.9m, sku.Single_price);
				Assert.Equal(77, sku.Quantity);
				Assert.Equal(1, sku.Is_onsale);
				// The editor loaded the shop's templates and the category rules with the shop's token.
				Assert.Contains("pdd.logistics.template.get", router.Sent().Select(f => f["type"]));
				Assert.Contains("pdd.goods.add.rule.get", router.Sent().Select(f => f["type"]));
				Assert.All(router.Sent(), f => Assert.Equal("tok-edit", f["access_token"]));
			}
		}

		[Fact]
		public void Batch_price_edit_changes_every_selected_item()
		{
			using (var router = new Router("{}"))
			{
				string[] result = InProgram(router.Url, BatchPriceInProgram);

				// market price and SKU single prices (doubled) of both items
				Assert.Equal(99m, decimal.Parse(result[0]));
				Assert.Equal(99m, decimal.Parse(result[1]));
				Assert.Equal(new[] { 20m, 24m }, JsonConvert.DeserializeObject<List<ItemSkuInfo>>(result[2]).Select(s => s.Single_price.Value));
				Assert.Equal(new[] { 30m }, JsonConvert.DeserializeObject<List<ItemSkuInfo>>(result[3]).Select(s => s.Single_price.Value));
				Assert.Equal(20m, decimal.Parse(result[4]));
				Assert.Equal(30m, decimal.Parse(result[5]));
			}
		}

		[Fact]
		public void Batch_title_edit_cuts_the_bracketed_part_and_long_titles()
		{
			using (var router = new Router("{}"))
			{
				string[] result = InProgram(router.Url, BatchTitleInProgram);

				// "(*)" removes the first bracketed span; titles over 60 GBK bytes keep their first 30 characters.
				Assert.Equal("春季连衣裙", result[0]);
				Assert.Equal(new string('裙', 30), result[1]);
			}
		}

		[Fact]
		public void Editor_shows_a_sku_without_thumbnail_as_on_sale()
		{
			using (var router = new Router("{}"))
			{
				Assert.Equal(new[] { "True" }, InProgram(router.Url, NoThumbInProgram));
			}
		}

		// ---- program side (runs in the program's domain) ----

		private static void EditInProgram()
		{
			string dir = (string)AppDomain.CurrentDomain.GetData("dir");
			new UpdateDBService().UpdateDB();
			Shop shop = new ShopService().SaveShop(new Shop { ShopCode = "90001", ShopName = "本地店铺", AccessToken = "tok-edit", SysId = 4, SysName = "拼多多", ModifyTime = DateTime.Now });
			string a = Png(dir, "a.png"), b = Png(dir, "b.png"), c = Png(dir, "c.png");
			Item saved = SaveCaught(shop.Id, "旧标题", "50", new[] { new ItemSkuInfo { Propertyids = "", Quantity = 10, Multi_price = 9.9m, Single_price = 12.9m, Is_onsale = 1, Thumb_url = "" } },
				new[] { a, b }, new[] { c });

			// Opened as the item list opens it: the stored item, its galleries, properties and SKUs.
			ItemService items = new ItemService();
			Item item = items.GetItemById(saved.Id);
			IList<ItemImg> imgs = new List<ItemImg>();
			foreach (string path in JsonConvert.DeserializeObject<List<string>>(item.Carousel_gallery))
			{
				imgs.Add(new ItemImg { ImgPath = path, Type = 1 });
			}
			foreach (string path in JsonConvert.DeserializeObject<List<string>>(item.Detail_gallery))
			{
				imgs.Add(new ItemImg { ImgPath = path, Type = 2 });
			}
			ItemSkuAndProperty skuAndProperty = items.GetItemSkuAndProperty(item.Id);
			ItemViewNew view = new ItemViewNew();
			view.EditItem(item, imgs, JsonConvert.DeserializeObject<IList<ItemPropertyInfo>>(skuAndProperty.Properties), JsonConvert.DeserializeObject<IList<ItemSkuInfo>>(skuAndProperty.Skus));
			view.Show();
			TextBox name = Field<TextBox>(view, "txbItemName");
			Pump(() => name.Text == "旧标题");

			name.Text = "新标题";
			Field<TextBox>(view, "txbMarketPrice").Text = "88";

			TabControl tabs = Field<TabControl>(view, "tbProperty");
			tabs.SelectedIndex = 3;
			DataGridView grid = Field<DataGridView>(view, "dgvSku");
			Pump(() => grid.Columns.Contains("团购价") && grid.Rows.Count == 1 && grid.Rows[0].Cells["团购价"].Value != null);
			grid.Rows[0].Cells["团购价"].Value = "19.9";
			grid.Rows[0].Cells["单买价"].Value = "29.9";
			grid.Rows[0].Cells["库存"].Value = "77";

			tabs.SelectedIndex = 1;
			FlowLayoutPanel carousel = Field<FlowLayoutPanel>(view, "flPanelLunbo");
			Pump(() => carousel.Controls.OfType<PicControlNew>().Count() == 2);
			((Button)carousel.Controls.OfType<PicControlNew>().First().Controls.Find("btnToRight", false)[0]).PerformClick();

			Field<Button>(view, "btnOk").PerformClick();
			Pump(() => view.DialogResult == DialogResult.OK);
			view.Close();

			Item back = items.GetItemById(item.Id);
			AppDomain.CurrentDomain.SetData("result", new[] { back.GoodsName, back.MarketPrice, back.MinTeamPrice, back.CostTemplateId, back.Carousel_gallery, items.GetItemSkuAndProperty(item.Id).Skus });
		}

		private static void NoThumbInProgram()
		{
			new UpdateDBService().UpdateDB();
			Shop shop = new ShopService().SaveShop(new Shop { ShopCode = "90004", ShopName = "本地店铺", AccessToken = "tok-thumb", SysId = 4, SysName = "拼多多", ModifyTime = DateTime.Now });
			Item saved = SaveCaught(shop.Id, "无图商品", "50", new[] { new ItemSkuInfo { Propertyids = "", Quantity = 10, Multi_price = 9.9m, Single_price = 12.9m, Is_onsale = 1 } }, new string[0], new string[0]);
			ItemService items = new ItemService();
			Item item = items.GetItemById(saved.Id);
			ItemViewNew view = new ItemViewNew();
			view.EditItem(item, new List<ItemImg>(), new List<ItemPropertyInfo>(), JsonConvert.DeserializeObject<IList<ItemSkuInfo>>(items.GetItemSkuAndProperty(item.Id).Skus));
			view.Show();
			Field<TabControl>(view, "tbProperty").SelectedIndex = 3;
			DataGridView grid = Field<DataGridView>(view, "dgvSku");
			Pump(() => grid.Columns.Contains("团购价") && grid.Rows.Count == 1 && grid.Rows[0].Cells["团购价"].Value != null);
			string onSale = Convert.ToString(grid.Rows[0].Cells["是否上架"].Value);
			view.Close();
			AppDomain.CurrentDomain.SetData("result", new[] { onSale });
		}

		private static void BatchPriceInProgram()
		{
			new UpdateDBService().UpdateDB();
			Shop shop = new ShopService().SaveShop(new Shop { ShopCode = "90002", ShopName = "本地店铺", AccessToken = "tok-batch", SysId = 4, SysName = "拼多多", ModifyTime = DateTime.Now });
			Item one = SaveCaught(shop.Id, "商品一", "40", new[] {
				new ItemSkuInfo { Propertyids = "", Quantity = 5, Multi_price = 8m, Single_price = 10m, Is_onsale = 1 },
				new ItemSkuInfo { Propertyids = "", Quantity = 5, Multi_price = 9m, Single_price = 12m, Is_onsale = 1 } }, new string[0], new string[0]);
			Item two = SaveCaught(shop.Id, "商品二", "60", new[] {
				new ItemSkuInfo { Propertyids = "", Quantity = 5, Multi_price = 13m, Single_price = 15m, Is_onsale = 1 } }, new string[0], new string[0]);

			ItemService items = new ItemService();
			BatchUpdateItemPriceView view = new BatchUpdateItemPriceView();
			view.IntitalView(new List<Item> { items.GetItemById(one.Id), items.GetItemById(two.Id) });
			view.Show();
			Field<TextBox>(view, "txtNewPriceMarket").Text = "99";
			Field<RadioButton>(view, "rdoExpressionSingle").Checked = true;
			Field<ComboBox>(view, "cmbSingle").SelectedValue = "*";
			Field<TextBox>(view, "txtOpeRandSingle").Text = "2";
			Field<Button>(view, "btnOk").PerformClick();

			Item backOne = items.GetItemById(one.Id), backTwo = items.GetItemById(two.Id);
			AppDomain.CurrentDomain.SetData("result", new[] { backOne.MarketPrice, backTwo.MarketPrice, items.GetItemSkuAndProperty(one.Id).Skus, items.GetItemSkuAndProperty(two.Id).Skus, backOne.MinSinglePrice, backTwo.MinSinglePrice });
		}

		private static void BatchTitleInProgram()
		{
			new UpdateDBService().UpdateDB();
			Shop shop = new ShopService().SaveShop(new Shop { ShopCode = "90003", ShopName = "本地店铺", AccessToken = "tok-title", SysId = 4, SysName = "拼多多", ModifyTime = DateTime.Now });
			ItemSkuInfo[] skus = { new ItemSkuInfo { Propertyids = "", Quantity = 5, Multi_price = 8m, Single_price = 10m, Is_onsale = 1 } };
			Item one = SaveCaught(shop.Id, "春季(新款)连衣裙", "40", skus, new string[0], new string[0]);
			Item two = SaveCaught(shop.Id, new string('裙', 35) + "(清仓)", "40", skus, new string[0], new string[0]);

			ItemService items = new ItemService();
			BatchUpdateItemNameView view = new BatchUpdateItemNameView(false);
			view.IntitalView(new List<Item> { items.GetItemById(one.Id), items.GetItemById(two.Id) });
			view.Show();
			Field<RadioButton>(view, "rdbFind").Checked = true;
			Field<TextBox>(view, "txtFind").Text = "(*)";
			Field<CheckBox>(view, "ckbCut30").Checked = true;
			Field<Button>(view, "btnOk").PerformClick();
			view.Close();

			AppDomain.CurrentDomain.SetData("result", new[] { items.GetItemById(one.Id).GoodsName, items.GetItemById(two.Id).GoodsName });
		}

		// A caught item as the catch stores it: the item row, its SKU/property row, then the galleries.
		private static Item SaveCaught(int shopId, string name, string marketPrice, ItemSkuInfo[] skus, string[] carousel, string[] detail)
		{
			ItemService items = new ItemService();
			Item item = items.SaveItem(new Item
			{
				Shopid = shopId, GoodsName = name, GoodsType = "1", MarketPrice = marketPrice, CostTemplateId = "5501", ShipmentLimitSecond = "172800",
				CatId = "9001", FirstCid = "9000", FirstCname = "女装", ThirdCid = "9001", ThirdCname = "连衣裙", CatchMinPrice = "10", CatchMaxPrice = "10"
			});
			items.SaveItemSkuAndProperty(new ItemSkuAndProperty { Itemid = item.Id, Shopid = shopId, Properties = "[]", Skus = JsonConvert.SerializeObject(skus) });
			IList<ItemImg> imgs = carousel.Select(p => new ItemImg { ImgPath = p, Type = 1 }).Concat(detail.Select(p => new ItemImg { ImgPath = p, Type = 2 })).ToList();
			items.SaveItem(item, imgs, new List<ItemPropertyInfo>(), null, false, null);
			return item;
		}

		private static string Png(string dir, string name)
		{
			string path = Path.Combine(dir, name);
			using (Bitmap bmp = new Bitmap(4, 4))
			{
				bmp.Save(path, System.Drawing.Imaging.ImageFormat.Png);
			}
			return path;
		}

		private static T Field<T>(object form, string name)
		{
			return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
		}

		// The editor loads through a timer and queued calls, so the message loop is run until the
		// form reaches the expected state.
		private static void Pump(Func<bool> done)
		{
			DateTime until = DateTime.Now.AddSeconds(30);
			while (!done())
			{
				if (DateTime.Now > until)
				{
					throw new TimeoutException("the form did not reach the expected state");
				}
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		// ---- test side ----

		private string[] InProgram(string routerUrl, CrossAppDomainDelegate body)
		{
			Directory.CreateDirectory(dir);
			string bin = Path.GetDirectoryName(typeof(EditorTests).Assembly.Location);
			XmlDocument config = new XmlDocument();
			config.Load(Path.Combine(bin, "garnoro.exe.config"));
			((XmlElement)config.SelectSingleNode("//SQLiteConn/add[@key='Path']")).SetAttribute("value", Path.Combine(dir, "garnoro.db"));
			((XmlElement)config.SelectSingleNode("//SQLiteConn/add[@key='IsFullPath']")).SetAttribute("value", "true");
			if (config.SelectSingleNode("//configSections/sectionGroup[@name='AppConfig']/section[@name='OpenApi']") == null)
			{
				XmlElement section = config.CreateElement("section");
				section.SetAttribute("name", "OpenApi");
				section.SetAttribute("type", "System.Configuration.NameValueSectionHandler");
				config.SelectSingleNode("//configSections/sectionGroup[@name='AppConfig']").AppendChild(section);
				config.SelectSingleNode("/configuration/AppConfig").AppendChild(config.CreateElement("OpenApi"));
			}
			XmlNode openApi = config.SelectSingleNode("/configuration/AppConfig/OpenApi");
			foreach (var setting in new Dictionary<string, string> { { "ApiPddUrl", routerUrl }, { "ClientId", "cid-local" }, { "ClientSecret", "secret-local" } })
			{
				XmlElement add = (XmlElement)openApi.SelectSingleNode("add[@key='" + setting.Key + "']");
				if (add == null)
				{
					add = config.CreateElement("add");
					add.SetAttribute("key", setting.Key);
					openApi.AppendChild(add);
				}
				add.SetAttribute("value", setting.Value);
			}
			string configFile = Path.Combine(dir, "garnoro.exe.config");
			config.Save(configFile);

			AppDomain program = AppDomain.CreateDomain("garnoro-" + Guid.NewGuid().ToString("N"), null, new AppDomainSetup { ApplicationBase = bin, ConfigurationFile = configFile });
			try
			{
				program.SetData("dir", dir);
				program.SetData("body", body);
				program.DoCallBack(RunInProgram);
				string failure = (string)program.GetData("failure");
				Assert.True(failure == null, failure);
				return (string[])program.GetData("result");
			}
			finally
			{
				AppDomain.Unload(program);
			}
		}

		private static void RunInProgram()
		{
			try
			{
				((CrossAppDomainDelegate)AppDomain.CurrentDomain.GetData("body"))();
			}
			catch (Exception ex)
			{
				AppDomain.CurrentDomain.SetData("failure", ex.ToString());
			}
		}

		[Fact]
		public void Editor_opens_a_voucher_item_and_lists_the_countries_and_warehouses_of_a_bonded_import()
		{
			using (var server = StartServer())
			{
				string[] result = InProgram(server.BaseUrl + "/test/gateway.do", VoucherItemInProgram);

				// The item's goods type 19 is shown; switched to 保税进口 the lists hold the server's countries and the shop's warehouses.
				Assert.Equal("19", result[0]);
				Assert.Equal("请选择国家|中国香港|日本|韩国|美国|澳大利亚", result[1]);
				Assert.Equal("宁波保税仓|直邮模式，无需保税仓", result[2]);
			}
		}

		[Fact]
		public void Spu_search_lists_the_categorys_standard_products_and_fetches_the_chosen_one()
		{
			using (var server = StartServer())
			{
				string[] result = InProgram(server.BaseUrl + "/test/gateway.do", SpuInProgram);

				Assert.Equal("果园记 每日坚果 750g|山野坚果 手剥巴旦木 500g", result[0]);
				Assert.Equal("山野坚果手剥巴旦木500g", result[1]);
			}
		}

		[Fact]
		public void Property_search_lists_the_values_that_hold_the_keyword()
		{
			using (var server = StartServer())
			{
				string[] result = InProgram(server.BaseUrl + "/test/gateway.do", PropertySearchInProgram);

				// 品牌 of the nuts category: 无品牌 and 花语 lack 果.
				Assert.Equal(new[] { "果园记|山野坚果" }, result);
			}
		}

		[Fact]
		public void Video_log_lists_the_shops_uploads_of_every_status()
		{
			using (var server = StartServer())
			{
				var records = server.Store.List("maker", "video_records");
				records.Add(new Newtonsoft.Json.Linq.JObject { ["mallId"] = 10001, ["goodId"] = 100000001, ["goodName"] = "夏季碎花连衣裙", ["vedioUrl"] = "v1.mp4", ["status"] = 1, ["result"] = "上传成功", ["createTime"] = "2026-12-01 10:00:00" });
				records.Add(new Newtonsoft.Json.Linq.JObject { ["mallId"] = 10001, ["goodId"] = 100000002, ["goodName"] = "纯棉T恤", ["vedioUrl"] = "v2.mp4", ["status"] = 2, ["result"] = "", ["createTime"] = "2026-12-02 10:00:00" });
				records.Add(new Newtonsoft.Json.Linq.JObject { ["mallId"] = 10002, ["goodId"] = 100000003, ["goodName"] = "坚果", ["vedioUrl"] = "v3.mp4", ["status"] = 1, ["result"] = "上传成功", ["createTime"] = "2026-12-03 10:00:00" });
				string[] result = InProgram(server.BaseUrl + "/test/gateway.do", VideoLogInProgram);

				// Newest first, the other shop's upload left out.
				Assert.Equal(new[] { "100000002|待审核", "100000001|完成" }, result);
			}
		}

		private static void VoucherItemInProgram()
		{
			string dir = (string)AppDomain.CurrentDomain.GetData("dir");
			new UpdateDBService().UpdateDB();
			Shop shop = new ShopService().SaveShop(new Shop { ShopCode = "10002", ShopName = "示例零食铺", AccessToken = "pdd-token-10002", SysId = 4, SysName = "拼多多", ModifyTime = DateTime.Now });
			Item saved = SaveCaught(shop.Id, "坚果礼品卡", "50", new[] { new ItemSkuInfo { Propertyids = "", Quantity = 10, Multi_price = 9.9m, Single_price = 12.9m, Is_onsale = 1, Thumb_url = "" } },
				new[] { Png(dir, "a.png") }, new string[0]);
			ItemService items = new ItemService();
			Item item = items.GetItemById(saved.Id);
			item.GoodsType = "19";
			item.CatId = item.ThirdCid = "211";
			ItemViewNew view = new ItemViewNew();
			view.EditItem(item, new List<ItemImg> { new ItemImg { ImgPath = Path.Combine(dir, "a.png"), Type = 1 } }, new List<ItemPropertyInfo>(), JsonConvert.DeserializeObject<IList<ItemSkuInfo>>(items.GetItemSkuAndProperty(item.Id).Skus));
			view.Show();
			TextBox name = Field<TextBox>(view, "txbItemName");
			CommonControl.EldaniaCombox type = Field<CommonControl.EldaniaCombox>(view, "cmbGoodsType");
			Pump(() => name.Text == "坚果礼品卡");
			string shown = CommonUtil.DataConvert.ToString(type.SelectedValue);

			type.SelectedValue = "3";
			CommonControl.EldaniaCombox country = Field<CommonControl.EldaniaCombox>(view, "cmbCountry");
			CommonControl.EldaniaCombox warehouse = Field<CommonControl.EldaniaCombox>(view, "cmbWareHouse");
			Pump(() => country.Items.Count > 1 && warehouse.Items.Count > 0);
			string countries = string.Join("|", country.Items.Cast<CommonUtil.Bean>().Select(b => b.Name));
			string warehouses = string.Join("|", warehouse.Items.Cast<CommonUtil.Bean>().Select(b => b.Name));
			view.Close();
			AppDomain.CurrentDomain.SetData("result", new[] { shown, countries, warehouses });
		}

		private static void SpuInProgram()
		{
			// Keeps Mono's first escaping UrlEncode (the Chinese keyword) from replacing the program's config sections.
			System.Web.Util.HttpEncoder.Current = System.Web.Util.HttpEncoder.Default;
			new UpdateDBService().UpdateDB();
			Shop shop = new ShopService().SaveShop(new Shop { ShopCode = "10002", ShopName = "示例零食铺", AccessToken = "pdd-token-10002", SysId = 4, SysName = "拼多多", ModifyTime = DateTime.Now });
			// As the editor opens it: the item's category, shop and title keyword.
			SPUCheckView view = new SPUCheckView("211", shop.Id, "坚果");
			view.Show();
			typeof(SPUCheckView).GetMethod("linkQuickSreach_LinkClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { null, null });
			CommonControl.EldaniaCombox result = Field<CommonControl.EldaniaCombox>(view, "cmbResult");
			string names = string.Join("|", result.Items.Cast<CommonUtil.Bean>().Select(b => b.Name));
			result.SelectedIndex = 1;
			string chosen = view.PddGoodsSpuGetResponse?.spu_get_response?.goods_name;
			view.Close();
			AppDomain.CurrentDomain.SetData("result", new[] { names, chosen });
		}

		private static void PropertySearchInProgram()
		{
			System.Web.Util.HttpEncoder.Current = System.Web.Util.HttpEncoder.Default;
			new UpdateDBService().UpdateDB();
			Shop shop = new ShopService().SaveShop(new Shop { ShopCode = "10002", ShopName = "示例零食铺", AccessToken = "pdd-token-10002", SysId = 4, SysName = "拼多多", ModifyTime = DateTime.Now });
			// As cmbPropertyControl opens it for the category's 品牌.
			SearchPropertyView view = new SearchPropertyView { shopId = shop.Id, cat_id = "211", template_pid = "310" };
			view.Show();
			Field<TextBox>(view, "txbKeyWord").Text = "果";
			typeof(SearchPropertyView).GetMethod("btnSearch_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { null, EventArgs.Empty });
			string names = string.Join("|", Field<CommonControl.EldaniaCombox>(view, "cmbProperty").Items.Cast<CommonUtil.Bean>().Select(b => b.Name));
			view.Close();
			AppDomain.CurrentDomain.SetData("result", new[] { names });
		}

		private static void VideoLogInProgram()
		{
			new UpdateDBService().UpdateDB();
			Shop shop = new ShopService().SaveShop(new Shop { ShopCode = "10001", ShopName = "示例服装店", AccessToken = "pdd-token-10001", SysId = 4, SysName = "拼多多", ModifyTime = DateTime.Now });
			VideoLogView view = new VideoLogView();
			view.Show();
			Field<CommonControl.EldaniaCombox>(view, "cmbShop").SelectedValue = shop.Id.ToString();
			typeof(VideoLogView).GetMethod("btnSearch_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { null, EventArgs.Empty });
			DataGridView grid = Field<CommonControl.DataGridViewAndPage>(view, "dgvItem").MyDataGridView;
			string[] rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["colGoodId"].Value + "|" + r.Cells["colStatus"].Value).ToArray();
			view.Close();
			AppDomain.CurrentDomain.SetData("result", rows);
		}

		// The local replacement server (stubs/Server) on a free port, on a copy of its sample data.
		private StubServer.Server StartServer()
		{
			return ProgramDomain.StartServerOnSample(Path.Combine(dir, "server"));
		}
	}
}
