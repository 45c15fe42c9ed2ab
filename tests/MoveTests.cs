using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using System.Windows.Forms;
using garnoro.entity;
using garnoro.service;
using garnoro.view;
using garnoro.view.ItemControl;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The pages 跨店复制 (PddToPddView's select dialog) and 裂变拆分 (ItemFissionControl): each job runs
	/// from the page's own handler, with the forms up (xvfb), to the goods-add request and the log
	/// table. The program runs in its own AppDomain on its settings (PDD router = stubs/Server on
	/// 127.0.0.1, a fresh SQLite database) with two shops of the server's sample malls.
	/// </summary>
	public class MoveTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "garnoro-move-" + Guid.NewGuid().ToString("N"));
		private readonly StubServer.Server server;

		public MoveTests()
		{
			server = ProgramDomain.StartServerOnSample(Path.Combine(dir, "server"));
		}

		public void Dispose()
		{
			server.Dispose();
			try { Directory.Delete(dir, true); } catch { }
		}

		/// <summary>Goods the server now holds for a mall.</summary>
		private List<JObject> Goods(string mallId)
		{
			lock (server.Store)
			{
				return server.Store.List("pdd", "goods").OfType<JObject>().Where(g => (string)g["mall_id"] == mallId).Select(g => (JObject)g.DeepClone()).ToList();
			}
		}

		private T InProgram<T>(Func<ProgramSide, T> body)
		{
			return ProgramDomain.Run<ProgramSide, T>(server.BaseUrl + "/test/gateway.do", side =>
			{
				side.Init();
				return body(side);
			}, @"    <Basic><add key=""SXKDate"" value=""365"" /></Basic>");
		}

		[Fact]
		public void Move_of_selected_goods_adds_them_to_the_other_shop_and_logs_the_move()
		{
			var result = InProgram(p => p.MoveSelected("100000001"));

			Assert.True(result.Error == null, result.Error);
			JObject added = Goods("10002").Single(g => (string)g["goods_name"] == "夏季碎花连衣裙");
			Assert.Equal("502", (string)added["cost_template_id"]);
			Assert.Contains(result.Messages, m => m.StartsWith("迁移数据完成") && m.Contains("示例零食铺迁移成功1个，失败0个"));
			// The log the page lists: one successful move from mall 10001 to 10002.
			Assert.Equal(new[] { "1|100000001|" + (string)added["goods_id"] + "|10001|10002" }, result.Log);
		}

		[Fact]
		public void Move_with_a_stock_and_a_spec_prefix_keeps_both_in_a_category_of_virtual_specs()
		{
			lock (server.Store)
			{
				// Category 111 without sale properties: its specs are renamed on the SKUs themselves.
				JArray properties = (JArray)server.Store.Doc("pdd")["cat_rules"]["111"]["goods_properties_rule"]["properties"];
				foreach (JToken sale in properties.Where(x => (string)x["is_sale"] == "1").ToList())
				{
					sale.Remove();
				}
			}
			var result = InProgram(p => p.MoveSelected("100000001", "新", 7));

			Assert.True(result.Error == null, result.Error);
			JArray skus = (JArray)Goods("10002").Single(g => (string)g["goods_name"] == "夏季碎花连衣裙")["sku_list"];
			Assert.Equal(new[] { "7", "7" }, skus.Select(x => (string)x["quantity"]));
			Assert.Equal(new[] { "新红色", "新白色" }, skus.Select(x => (string)x["spec"][0]["spec_name"]));
		}

		[Fact]
		public void Move_with_a_spec_prefix_renames_a_custom_spec_in_the_properties_and_the_skus()
		{
			lock (server.Store)
			{
				// 颜色 of category 111 takes custom values, and the good holds 红色 as one.
				((JArray)server.Store.Doc("pdd")["cat_rules"]["111"]["goods_properties_rule"]["properties"]).First(x => (string)x["name"] == "颜色")["input_max_num"] = "1";
				JObject good = server.Store.List("pdd", "goods").OfType<JObject>().Single(g => (string)g["goods_id"] == "100000001");
				((JArray)good["goods_property_list"]).Add(new JObject { ["ref_pid"] = "1001", ["vid"] = "0", ["vvalue"] = "红色", ["parent_spec_id"] = "1", ["spec_id"] = "1001" });
			}
			var result = InProgram(p => p.MoveSelected("100000001", "新"));

			Assert.True(result.Error == null, result.Error);
			JObject added = Goods("10002").Single(g => (string)g["goods_name"] == "夏季碎花连衣裙");
			Assert.Equal("新红色", (string)added["goods_property_list"].Single(x => (string)x["ref_pid"] == "1001")["vvalue"]);
			Assert.Equal("新红色", (string)added["sku_list"][0]["spec"][0]["spec_name"]);
		}

		[Fact]
		public void Move_with_random_sku_codes_and_4in1_sku_images_of_a_good_with_one_carousel_image()
		{
			// The goods code is kept (type 0) while the SKU codes are random (type 3); too few images for a 4-in-1.
			var result = InProgram(p => p.MoveSelected("100000001", change: s => { s.GoodSkuOuterCodeType = 3; s.SKU4To1 = true; }));

			Assert.True(result.Error == null, result.Error);
			JObject added = Goods("10002").Single(g => (string)g["goods_name"] == "夏季碎花连衣裙");
			Assert.Equal("LYQ", (string)added["outer_goods_id"]);
			Assert.All(added["sku_list"].Select(x => (string)x["out_sku_sn"]), code => Assert.True(code.Length >= 3 && !code.StartsWith("LYQ"), code));
		}

		[Fact]
		public void Move_ends_with_its_summary_when_the_mover_cannot_start_or_the_target_shop_is_gone()
		{
			// The mover's first database read fails: nothing moves, but the run ends and says so.
			var failed = InProgram(p => p.MoveSelected("100000001", beforeMove: target => new DataUtil.Session(CommonUtil.AppConfig.DbType, CommonUtil.AppConfig.ConnString).ExecuteNonQuery("DROP TABLE itemmovepropertypreset")));
			Assert.True(failed.Error == null, failed.Error);
			Assert.Contains(failed.Messages, m => m.StartsWith("迁移数据完成") && m.Contains("示例零食铺迁移成功0个，失败0个"));

			// The ticked target shop is deleted before the start: the summary lists it without its name.
			var gone = InProgram(p => p.MoveSelected("100000001", beforeMove: target => new ShopService().DelShopById(target)));
			Assert.True(gone.Error == null, gone.Error);
			Assert.Contains(gone.Messages, m => m.StartsWith("迁移数据完成") && m.Contains("其中\r\n\r\n迁移成功0个"));
		}

		[Fact]
		public void Fission_of_a_synced_good_adds_a_copy_to_the_same_shop_and_logs_it()
		{
			var result = InProgram(p => p.Fission("100000001"));

			Assert.True(result.Error == null, result.Error);
			// Sync brought the on-sale goods of mall 10001 into the page (the off-sale one stays out).
			Assert.Equal(new[] { "100000001|夏季碎花连衣裙|1|0" }, result.Grid.Take(1).ToArray());
			List<JObject> copies = Goods("10001").Where(g => (string)g["goods_id"] != "100000001" && ((string)g["goods_name"]).Contains("连衣裙")).ToList();
			Assert.Single(copies);
			Assert.Equal(new[] { "1|100000001|" + (string)copies[0]["goods_id"] }, result.Log);
			// After the run the page counts the good's fissions.
			Assert.Equal("100000001|夏季碎花连衣裙|1|1", result.GridAfter.Single(r => r.StartsWith("100000001|")));
		}

		[Fact]
		public void Split_of_a_good_adds_the_kept_specs_as_a_new_good_and_logs_it()
		{
			var result = InProgram(p => p.Split("100000001", "白色"));

			Assert.True(result.Error == null, result.Error);
			JObject added = Goods("10001").Single(g => (string)g["goods_id"] != "100000001" && (string)g["goods_name"] == "夏季碎花连衣裙");
			// Only the SKU whose specs were all kept goes into the new good.
			var skus = (JArray)added["sku_list"];
			Assert.Equal(new[] { "红色", "S" }, ((JArray)skus.Single()["spec"]).Select(x => (string)x["spec_name"]).ToArray());
			Assert.Contains(result.Messages, m => m.StartsWith("拆分商品完成") && m.Contains("拆分成功1个，失败0个"));
			Assert.Equal(new[] { "1|100000001|" + (string)added["goods_id"] }, result.Log);
		}

		[Fact]
		public void Fission_gives_the_copy_the_source_goods_materials()
		{
			var result = InProgram(p => p.Fission("100000001"));

			Assert.True(result.Error == null, result.Error);
			string copy = Goods("10001").Single(g => (string)g["goods_id"] != "100000001" && ((string)g["goods_name"]).Contains("连衣裙")).Value<string>("goods_id");
			// The source's white image (type 1) and detail (type 3) go to the copy, pending review.
			string[] materials;
			lock (server.Store)
			{
				materials = server.Store.List("pdd", "materials").Where(x => (string)x["goods_id"] == copy).Select(x => x["type"] + "|" + x["content"] + "|" + x["check_status"]).OrderBy(x => x).ToArray();
			}
			Assert.Equal(new[] { "1|{host}/files/tb1-white.png|0", "3|{host}/files/tb1-desc1.png|0" }, materials);
		}

		[Serializable]
		public class Result
		{
			public string Error;
			public string[] Messages = new string[0];
			public string[] Log = new string[0];
			public string[] Grid = new string[0];
			public string[] GridAfter = new string[0];
		}

		/// <summary>Runs inside the program's AppDomain, on the thread the forms live on.</summary>
		public class ProgramSide : MarshalByRefObject
		{
			private int shop1;
			private int shop2;
			private readonly List<string> messages = new List<string>();

			public void Init()
			{
				// As Program.Main does: under Mono, System.Web's configured encoder would drop the
				// program's config sections at the first escaped form value.
				System.Web.Util.HttpEncoder.Current = System.Web.Util.HttpEncoder.Default;
				System.Net.ServicePointManager.DefaultConnectionLimit = 512; // as ProgramService.Start does
				new UpdateDBService().UpdateDB();
				ShopService shops = new ShopService();
				shop1 = shops.SaveShop(new Shop { ShopCode = "10001", ShopName = "示例服装店", AccessToken = "pdd-token-10001", SysId = 4, SysName = "拼多多", ModifyTime = DateTime.Now }).Id;
				shop2 = shops.SaveShop(new Shop { ShopCode = "10002", ShopName = "示例零食铺", AccessToken = "pdd-token-10002", SysId = 4, SysName = "拼多多", ModifyTime = DateTime.Now }).Id;
			}

			/// <summary>跨店复制: choose the source shop, tick the other shop, select the goods and press 立即迁移.</summary>
			public Result MoveSelected(string goodsId, string specStart = null, int stock = -1, Action<PddToPddSetting> change = null, Action<int> beforeMove = null)
			{
				var result = new Result();
				// 设置 (spec prefix and others) and the target shop's 设置库存 as their dialogs save them.
				if (specStart != null || change != null)
				{
					PddToPddSetting setting = GetPddToPddSettingUtil.GetPddToPddSetting();
					setting.SpecStart = specStart ?? setting.SpecStart;
					change?.Invoke(setting);
					ConfigUtil.SaveBigDataConfig("PddToPddSetting", Newtonsoft.Json.JsonConvert.SerializeObject(setting));
				}
				var view = new PddToPddSelectViewSH();
				using (view)
				result.Error = Drive(view, async () =>
				{
					Field<ComboBox>(view, "cmbFromShop").SelectedValue = shop1.ToString();
					UploadMoreShopControl target = Field<FlowLayoutPanel>(view, "flpShop").Controls.OfType<UploadMoreShopControl>().Single(c => c.ShopId == shop2);
					target.SetSelect(true);
					typeof(UploadMoreShopControl).GetProperty("Stock").SetValue(target, stock);
					Field<RadioButton>(view, "rdbSelect").Checked = true;
					// 同步商品 of the source shop's on-sale goods; the list then shows them.
					Invoke(view, "btnUpdate_Click", view, EventArgs.Empty);
					DataGridView grid = Field<CommonControl.DataGridViewAndPage>(view, "dgvItem").MyDataGridView;
					while (grid.Rows.Count == 0)
					{
						await Task.Delay(50);
					}
					grid.ClearSelection();
					grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["colGoodId"].Value == goodsId).Selected = true;
					beforeMove?.Invoke(shop2);
					await Call(view, "StartMoveItem", 0);
				}, null);
				result.Messages = messages.ToArray();
				IList<ItemMove> log = new PDDToPDDService().GetItemsByCondition(-1, -1, -1, 1, 100, out int total, out int pages, "");
				result.Log = (log ?? new List<ItemMove>()).Select(m => m.state + "|" + m.oldGoodsId + "|" + m.newGoodsId + "|" + m.oldShopId + "|" + m.newShopId + (m.state == 1 ? "" : "|" + m.errMsg)).ToArray();
				return result;
			}

			/// <summary>裂变拆分: sync the shop's on-sale goods, then fission one of them once.</summary>
			public Result Fission(string goodsId)
			{
				var result = new Result();
				ItemFissionControl page = NewFissionPage(out Form host);
				using (host)
				result.Error = Drive(host, async () =>
				{
					await Sync(page);
					result.Grid = Grid(page);
					await Call(page, "FissionItem", shop1, new List<string> { goodsId });
					result.GridAfter = Grid(page);
				}, form =>
				{
					if (form is ItemFissionSettingView setting)
					{
						Field<TextBox>(setting, "txbFissionNum").Text = "1";
						Click(setting, "btnOK_Click");
					}
				});
				result.Messages = messages.ToArray();
				IList<ItemFission> log = new ItemFissionService().GetItemsByCondition(-1, 1, 100, out int total, out int pages, goodsId);
				result.Log = (log ?? new List<ItemFission>()).Select(m => m.state + "|" + m.oldGoodsId + "|" + m.newGoodsId + (m.state == 1 ? "" : "|" + m.errMsg)).ToArray();
				return result;
			}

			/// <summary>裂变拆分: sync, click 拆分 on the good's row, add one split without dropSpec (and, where title is
			/// given, with its title and pictures edited as 替换 leaves them) and confirm.</summary>
			public Result Split(string goodsId, string dropSpec, string title = null, string mainImage = null, string detailImage = null)
			{
				var result = new Result();
				ItemFissionControl page = NewFissionPage(out Form host);
				bool detailDone = false;
				using (host)
				result.Error = Drive(host, async () =>
				{
					await Sync(page);
					DataGridView grid = Field<CommonControl.DataGridViewAndPage>(page, "dgvItem").MyDataGridView;
					DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["colGoodId"].Value == goodsId);
					var click = new DataGridViewCellMouseEventArgs(grid.Columns["colSplit"].Index, row.Index, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
					Invoke(page, "MyDataGridView_CellMouseClick", grid, click);
					// The handler runs on until its closing message; wait for it.
					while (!messages.Any(m => m.StartsWith("拆分商品完成")) && messages.Count < 10)
					{
						await Task.Delay(100);
					}
				}, form =>
				{
					if (form is ItemSplitDetailView detail)
					{
						foreach (CheckBox spec in All(detail).OfType<CheckBox>().Where(c => c.Text == dropSpec))
						{
							spec.Checked = false;
						}
						if (title != null)
						{
							Field<TextBox>(detail, "txbGoodsname").Text = title;
							Field<FlowLayoutPanel>(detail, "flPanelLunbo").Controls.OfType<PicControlNew>().Single().SetLocation(mainImage);
							Field<FlowLayoutPanel>(detail, "flPanelXiangqing").Controls.OfType<PicControlNew>().Single().SetLocation(detailImage);
						}
						detailDone = true;
						Click(detail, "btnOK_Click");
					}
					else if (form is ItemSplitView split)
					{
						Click(split, detailDone ? "btnOK_Click" : "btnSplit_Click");
					}
				});
				result.Messages = messages.ToArray();
				IList<ItemSplit> log = new ItemSplitService().GetItemsByCondition(-1, 1, 100, out int total, out int pages, goodsId);
				result.Log = (log ?? new List<ItemSplit>()).Select(m => m.state + "|" + m.oldGoodsId + "|" + m.newGoodsId + (m.state == 1 ? "" : "|" + m.errMsg)).ToArray();
				return result;
			}

			/// <summary>The page in a window of its own; MainView only lends its shop-list event.</summary>
			private ItemFissionControl NewFissionPage(out Form host)
			{
				var mainView = (MainView)FormatterServices.GetUninitializedObject(typeof(MainView));
				var page = new ItemFissionControl(mainView) { Dock = DockStyle.Fill };
				host = new Form { Size = new System.Drawing.Size(1200, 700) };
				host.Controls.Add(page);
				return page;
			}

			/// <summary>同步商品 for the first shop, on-sale goods only.</summary>
			private async Task Sync(ItemFissionControl page)
			{
				// The page loads itself on a 10 ms timer after it is shown.
				while (!Field<CommonControl.DataGridViewAndPage>(page, "dgvItem").MyDataGridView.Columns.Contains("colId"))
				{
					await Task.Delay(20);
				}
				Field<ComboBox>(page, "cmbShop").SelectedValue = shop1.ToString();
				await Call(page, "DownloadGood");
			}

			private static string[] Grid(ItemFissionControl page)
			{
				DataGridView grid = Field<CommonControl.DataGridViewAndPage>(page, "dgvItem").MyDataGridView;
				return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["colGoodId"].Value + "|" + r.Cells["colGoodName"].Value + "|" + (r.Cells["colIsOnsale"].Value as string == "已上架" ? 1 : 0) + "|" + r.Cells["colFissionCount"].Value).ToArray();
			}

			/// <summary>
			/// Shows host modally and runs job on its message loop. A timer answers the topmost window
			/// the job opens on this thread: message boxes get OK (their text is kept), 同步商品 gets the
			/// first shop's on-sale goods, other dialogs go to dialog. Returns null, or what went wrong.
			/// </summary>
			private string Drive(Form host, Func<Task> job, Action<Form> dialog)
			{
				string error = null;
				DateTime deadline = DateTime.Now.AddMinutes(1);
				var pending = new HashSet<Form>();
				var timer = new Timer { Interval = 100 };
				timer.Tick += (s, e) =>
				{
					if (DateTime.Now > deadline)
					{
						timer.Stop();
						error = "timed out; messages: " + string.Join(" / ", messages);
						host.Close();
						return;
					}
					Form top;
					try
					{
						top = Application.OpenForms.Cast<Form>().Reverse().FirstOrDefault(f => !f.InvokeRequired && f.Visible && (f.Modal || f == host));
					}
					catch (InvalidOperationException)
					{
						// A progress window on its own thread opened or closed meanwhile; look again next tick.
						return;
					}
					if (top == null || top == host || pending.Contains(top))
					{
						return;
					}
					pending.Add(top);
					if (top.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm")
					{
						FieldInfo text = top.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
						messages.Add(text != null ? (string)text.GetValue(top) : top.Text);
						top.DialogResult = DialogResult.OK;
						return;
					}
					top.BeginInvoke(new Action(() =>
					{
						pending.Remove(top);
						if (top is DownloadStateView sync)
						{
							Field<CheckBox>(sync, "ckbOnsale").Checked = true;
							Field<CheckBox>(sync, "ckbOffSale").Checked = false;
							Field<ComboBox>(sync, "cmbshop").SelectedValue = shop1.ToString();
							Click(sync, "btnOk_Click");
						}
						else if (dialog != null)
						{
							dialog(top);
						}
					}));
				};
				host.Shown += (s, e) =>
				{
					timer.Start();
					host.BeginInvoke(new Action(async () =>
					{
						try
						{
							await job();
						}
						catch (Exception ex)
						{
							error = ex.ToString();
						}
						timer.Stop();
						host.Close();
					}));
				};
				host.ShowDialog();
				timer.Dispose();
				return error;
			}

			private static T Field<T>(object owner, string name)
			{
				return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
			}

			private static object Invoke(object owner, string method, params object[] args)
			{
				return owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
			}

			private static Task Call(object owner, string method, params object[] args)
			{
				return (Task)Invoke(owner, method, args);
			}

			private static void Click(Form form, string handler)
			{
				Invoke(form, handler, form, EventArgs.Empty);
			}

			private static IEnumerable<Control> All(Control parent)
			{
				foreach (Control c in parent.Controls)
				{
					yield return c;
					foreach (Control d in All(c))
					{
						yield return d;
					}
				}
			}

			/// <summary>裂变拆分: sync, then fission one good into copies with a title prefix and suffix set.</summary>
			public Result FissionTitled(string goodsId, int copies, string start, string end)
			{
				var result = new Result();
				ItemFissionControl page = NewFissionPage(out Form host);
				using (host)
				result.Error = Drive(host, async () =>
				{
					await Sync(page);
					await Call(page, "FissionItem", shop1, new List<string> { goodsId });
				}, form =>
				{
					if (form is ItemFissionSettingView setting)
					{
						Field<TextBox>(setting, "txbFissionNum").Text = copies.ToString();
						Field<TextBox>(setting, "txbStartTitle").Text = start;
						Field<TextBox>(setting, "txbEndTitle").Text = end;
						Click(setting, "btnOK_Click");
					}
				});
				result.Messages = messages.ToArray();
				return result;
			}

			/// <summary>跨店复制's move-record list: click 删除 on the first row.</summary>
			public Result DeleteFirstRecord()
			{
				var result = new Result();
				var page = new PddToPddView(null, null) { Dock = DockStyle.Fill };
				var host = new Form { Size = new System.Drawing.Size(1200, 700) };
				host.Controls.Add(page);
				using (host)
				result.Error = Drive(host, async () =>
				{
					DataGridView grid = Field<CommonControl.DataGridViewAndPage>(page, "dgvItem").MyDataGridView;
					while (!grid.Rows.Cast<DataGridViewRow>().Any(r => !r.IsNewRow))
					{
						await Task.Delay(20);
					}
					result.Grid = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string)r.Cells["cololdProductId"].Value).ToArray();
					var click = new DataGridViewCellMouseEventArgs(grid.Columns["colDel"].Index, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
					Invoke(page, "dgvItemCellMouseClickAction", grid, click);
					result.GridAfter = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string)r.Cells["cololdProductId"].Value).ToArray();
				}, null);
				result.Messages = messages.ToArray();
				return result;
			}
		}

		[Fact]
		public void Fission_into_two_copies_with_a_title_prefix_and_suffix_names_each_from_the_source_title()
		{
			var result = InProgram(p => p.FissionTitled("100000001", 2, "新款", "包邮"));

			Assert.True(result.Error == null, result.Error);
			string[] names = Goods("10001").Where(g => (string)g["goods_id"] != "100000001" && ((string)g["goods_name"]).Contains("连衣裙")).Select(g => (string)g["goods_name"]).ToArray();
			Assert.Equal(new[] { "新款夏季碎花连衣裙包邮", "新款夏季碎花连衣裙包邮" }, names);
		}

		[Fact]
		public void Split_takes_the_title_and_pictures_edited_in_the_detail_view()
		{
			string main = server.BaseUrl + "/files/tb1-main1.png", detail = server.BaseUrl + "/files/tb1-desc1.png";
			var result = InProgram(p => p.Split("100000001", null, "碎花连衣裙 拆分款", main, detail));

			Assert.True(result.Error == null, result.Error);
			JObject added = Goods("10001").Single(g => (string)g["goods_id"] != "100000001" && ((string)g["goods_name"]).Contains("连衣裙"));
			Assert.Equal("碎花连衣裙 拆分款", (string)added["goods_name"]);
			Assert.Equal(new[] { main }, added["carousel_gallery_list"].ToObject<string[]>());
			Assert.Equal(new[] { detail }, added["detail_gallery_list"].ToObject<string[]>());
		}

		[Fact]
		public void Second_move_of_the_same_good_to_the_same_shop_is_filtered_as_a_repeat()
		{
			var result = InProgram(p => { p.MoveSelected("100000001"); return p.MoveSelected("100000001"); });

			Assert.True(result.Error == null, result.Error);
			Assert.Single(Goods("10002").Where(g => (string)g["goods_name"] == "夏季碎花连衣裙"));
			Assert.Contains(result.Log, l => l.StartsWith("0|100000001|") && l.EndsWith("|10001|10002|商品已重复上传"));
		}

		[Fact]
		public void Row_delete_link_removes_the_move_record_from_the_grid()
		{
			var result = InProgram(p => { p.MoveSelected("100000001"); return p.DeleteFirstRecord(); });

			Assert.True(result.Error == null, result.Error);
			Assert.Equal(new[] { "100000001" }, result.Grid);
			Assert.Contains("删除成功", result.Messages);
			Assert.Empty(result.GridAfter);
		}
	}
}
