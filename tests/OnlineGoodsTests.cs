using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using garnoro.entity;
using garnoro.service;
using garnoro.view;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The online-goods page (OnlineGoodControlNew) on a form, driven through its own job methods
	/// against the local replacement server (stubs/Server) and a fresh SQLite database. Dialogs the
	/// jobs open are answered by a timer on the UI thread; message boxes are read and confirmed.
	/// </summary>
	public class OnlineGoodsTests : IDisposable
	{
		readonly string dataDir;
		readonly string programDir;
		readonly StubServer.Server server;
		const string BuyUrl = "http://127.0.0.1:9/buy";

		public OnlineGoodsTests()
		{
			dataDir = Path.Combine(Path.GetTempPath(), "ogdata-" + Guid.NewGuid().ToString("N"));
			server = ProgramDomain.StartServerOnSample(dataDir);
			programDir = Path.Combine(Path.GetTempPath(), "og-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(programDir);
			// The purchase page is opened with xdg-open; a stand-in on PATH records the address.
			string bin = Path.Combine(programDir, "bin");
			Directory.CreateDirectory(bin);
			File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$@\" >> '" + Path.Combine(programDir, "opened.txt") + "'\n");
			System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
		}

		public void Dispose()
		{
			server.Dispose();
			try { Directory.Delete(dataDir, true); Directory.Delete(programDir, true); } catch (IOException) { }
		}

		// The program reads its routers, purchase page and database from its settings, so the page
		// runs in an AppDomain whose config file points them here. "test" skips PDDClient's clock
		// sync, "gateway.do" keeps the api name in the type field.
		T InProgram<T>(Func<PageSide, T> body)
		{
			string path = Environment.GetEnvironmentVariable("PATH");
			Environment.SetEnvironmentVariable("PATH", Path.Combine(programDir, "bin") + ":" + path);
			try
			{
				return ProgramDomain.Run<PageSide, T>(server.BaseUrl + "/test/gateway.do", side =>
				{
					side.Init();
					try
					{
						return body(side);
					}
					finally
					{
						side.Close();
					}
				}, @"    <Server>
      <add key=""UserUrl"" value=""" + server.BaseUrl + @"/user"" />
      <add key=""GoodBuyUrl"" value=""" + BuyUrl + @""" />
      <add key=""HelpUrl"" value=""" + server.BaseUrl + @"/help/check"" />
    </Server>", false);
			}
			finally
			{
				Environment.SetEnvironmentVariable("PATH", path);
			}
		}

		JObject Good(string goodsId) => server.Store.List("pdd", "goods").OfType<JObject>().Single(g => (string)g["goods_id"] == goodsId);

		string[] MallGoodsIds(string mallId) => server.Store.List("pdd", "goods").Where(g => (string)g["mall_id"] == mallId).Select(g => (string)g["goods_id"]).OrderBy(x => x).ToArray();

		string Opened() => File.Exists(Path.Combine(programDir, "opened.txt")) ? File.ReadAllText(Path.Combine(programDir, "opened.txt")) : "";

		[Fact]
		public void SyncStoresTheShopsGoodsAndThePageListsThemFromTheDatabase()
		{
			var r = InProgram(p =>
			{
				int shopId = p.SaveShop("10001", "pdd-token-10001");
				var rows = p.SyncAndList(shopId, "0,1");
				return new { rows, db = p.DbGoods(shopId), Messages = p.GetMessages() };
			});

			string[] ids = MallGoodsIds("10001");
			Assert.NotEmpty(ids);
			Assert.Equal(ids, r.db.Select(x => x.Split('|')[0]).OrderBy(x => x).ToArray());
			Assert.Equal(ids, r.rows.Select(x => x.Split('|')[0]).OrderBy(x => x).ToArray());
			string name = (string)Good(ids[0])["goods_name"];
			Assert.Contains(r.rows, x => x.StartsWith(ids[0] + "|" + name + "|"));
			// The other shop's goods are not fetched with this shop's token.
			Assert.DoesNotContain(r.rows, x => MallGoodsIds("10002").Contains(x.Split('|')[0]));
			Assert.Contains(r.Messages, m => m.Contains("同步上架商品完成"));
		}

		[Fact]
		public void BatchOffSaleSetsTheSelectedGoodsOffSaleOnPddAndInTheDatabase()
		{
			string[] ids = MallGoodsIds("10001");
			string target = ids.First(id => (int)Good(id)["is_onsale"] == 1);
			var r = InProgram(p =>
			{
				int shopId = p.SaveShop("10001", "pdd-token-10001");
				p.SyncAndList(shopId, "0,1");
				return new { rows = p.RunOnSelected(new[] { target }, "btnUnderSale_Click"), db = p.DbGoods(shopId) };
			});

			Assert.Equal(0, (int)Good(target)["is_onsale"]);
			Assert.EndsWith("|0", r.db.Single(x => x.StartsWith(target + "|")));
			Assert.EndsWith("|下架中", r.rows.Single(x => x.StartsWith(target + "|")));
			// Goods not selected keep their state.
			foreach (string other in ids.Where(id => id != target))
			{
				Assert.Equal((int)Good(other)["is_onsale"], int.Parse(r.db.Single(x => x.StartsWith(other + "|")).Split('|')[2]));
			}
		}

		[Fact]
		public void BatchRenameSendsTheNewTitlesToPddAndStoresThem()
		{
			string target = MallGoodsIds("10001")[0];
			string other = MallGoodsIds("10001")[1];
			string name = (string)Good(target)["goods_name"];
			string otherName = (string)Good(other)["goods_name"];
			var r = InProgram(p =>
			{
				int shopId = p.SaveShop("10001", "pdd-token-10001");
				p.SyncAndList(shopId, "0,1");
				p.AnswerRename("新款");
				return new { rows = p.RunOnSelected(new[] { target }, "btnEditName_Click"), db = p.DbGoods(shopId) };
			});

			Assert.Equal("新款" + name, (string)Good(target)["goods_name"]);
			Assert.Equal(target + "|新款" + name + "|" + (int)Good(target)["is_onsale"], r.db.Single(x => x.StartsWith(target + "|")));
			Assert.StartsWith(target + "|新款" + name + "|", r.rows.Single(x => x.StartsWith(target + "|")));
			Assert.Equal(otherName, (string)Good(other)["goods_name"]);
		}

		[Fact]
		public void AnUnpaidShopIsRefusedTheAdvancedJobAndSentToThePurchasePage()
		{
			string[] before = MallGoodsIds("10001").Select(id => Good(id).ToString()).ToArray();
			var r = InProgram(p =>
			{
				int shopId = p.SaveShop("10001", "pdd-token-10001");
				p.AnswerShop(shopId);
				p.Run("tsmUnderSaleByName_Click");
				return new { Dialogs = p.GetDialogs(), Messages = p.GetMessages() };
			});

			Assert.Contains(r.Messages, m => m.Contains("高级版"));
			Assert.Contains(BuyUrl, Opened());
			// The job stops before it asks for titles; the shop's goods are untouched.
			Assert.DoesNotContain("GoodsNameSetView", r.Dialogs);
			Assert.Equal(before, MallGoodsIds("10001").Select(id => Good(id).ToString()).ToArray());
		}

		[Fact]
		public void ATrialShopMayActOnOneGoodOnly()
		{
			server.Store.List("pdd", "contracts").Add(JObject.Parse("{\"mallId\":\"10001\",\"orderSns\":[\"T-1\"],\"specValue\":{\"specValueList\":[{\"id\":1,\"specName\":\"版本\",\"specValue\":\"试用版\"}]}}"));
			string[] ids = MallGoodsIds("10001");
			string[] names = ids.Select(id => (string)Good(id)["goods_name"]).ToArray();
			var r = InProgram(p =>
			{
				int shopId = p.SaveShop("10001", "pdd-token-10001");
				p.SyncAndList(shopId, "0,1");
				p.AnswerRename("新款");
				p.RunOnSelected(ids.Take(2).ToArray(), "btnEditName_Click");
				var refused = new { Messages = p.GetMessages(), Dialogs = p.GetDialogs() };
				p.RunOnSelected(ids.Take(1).ToArray(), "btnEditName_Click");
				return new { refused, Dialogs = p.GetDialogs() };
			});

			Assert.Contains(r.refused.Messages, m => m.Contains("试用店铺仅可使用单条操作"));
			Assert.DoesNotContain("BatchUpdateItemNameView", r.refused.Dialogs);
			Assert.Contains(BuyUrl, Opened());
			// One good at a time goes through.
			Assert.Contains("BatchUpdateItemNameView", r.Dialogs);
			Assert.Equal("新款" + names[0], (string)Good(ids[0])["goods_name"]);
			Assert.Equal(names[1], (string)Good(ids[1])["goods_name"]);
		}

		/// <summary>Runs inside the program's AppDomain: the page on a form on an STA thread.</summary>
		public class PageSide : MarshalByRefObject
		{
			readonly List<string> Messages = new List<string>();
			readonly List<string> Dialogs = new List<string>();
			readonly Dictionary<string, Action<Form>> answers = new Dictionary<string, Action<Form>>();
			readonly HashSet<Form> seen = new HashSet<Form>();

			public string[] GetMessages() => Messages.ToArray();

			public string[] GetDialogs() => Dialogs.ToArray();

			public void Init()
			{
				// Mono's HttpUtility.UrlEncode, the first time a value needs escaping, looks up the
				// web encoder through System.Web's configuration, which replaces the program's
				// config sections (database type, routers) for the rest of the AppDomain. The
				// default encoder set beforehand keeps that lookup from happening.
				System.Web.Util.HttpEncoder.Current = System.Web.Util.HttpEncoder.Default;
				// As ProgramService.Start does: with Mono's default of two connections a host, the
				// page's requests could wait on connections that earlier replies still hold.
				System.Net.ServicePointManager.DefaultConnectionLimit = 512;
				new UpdateDBService().UpdateDB();
			}

			public int SaveShop(string shopCode, string token)
			{
				return new ShopService().SaveShop(new Shop { ShopCode = shopCode, ShopName = "店铺" + shopCode, AccessToken = token, SysId = 4, SysName = "拼多多", ModifyTime = DateTime.Now, ExpireTime = DateTime.Now.AddDays(30) }).Id;
			}

			public string[] DbGoods(int shopId)
			{
				int total, pages;
				var goods = new OnlineGoodNewService().GetGoodsByCondition(-1, shopId, 1, 100, out total, out pages, "") ?? new List<SpyhGood>();
				return goods.Select(g => g.GoodsId + "|" + g.GoodsName + "|" + g.IsOnsale).ToArray();
			}

			public void AnswerRename(string prefix)
			{
				answers["BatchUpdateItemNameView"] = f =>
				{
					Field<RadioButton>(f, "rdbADD").Checked = true;
					Field<TextBox>(f, "txtPrefix").Text = prefix;
					Field<Button>(f, "btnOk").PerformClick();
				};
			}

			static T Field<T>(Form f, string name)
			{
				return (T)f.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
			}

			public void AnswerShop(int shopId)
			{
				answers["SelectShopView"] = f =>
				{
					var cmb = f.Controls.OfType<Control>().SelectMany(c => c.Controls.OfType<ComboBox>()).First();
					cmb.SelectedItem = cmb.Items.Cast<CommonUtil.Bean>().First(b => b.Value == shopId.ToString());
					Click(f, "确定");
				};
			}

			static void Click(Form f, string text)
			{
				var all = new List<Control>();
				var stack = new Stack<Control>(f.Controls.Cast<Control>());
				while (stack.Count > 0) { var c = stack.Pop(); all.Add(c); foreach (Control x in c.Controls) stack.Push(x); }
				((Button)all.First(c => c is Button && c.Text == text)).PerformClick();
			}

			/// <summary>The sync job with the sync dialog answered for one shop; returns the page's rows.</summary>
			public string[] SyncAndList(int shopId, string status)
			{
				answers["DownloadStateView"] = f =>
				{
					var v = (DownloadStateView)f;
					v.Status = status;
					v.ShopId = shopId;
					v.IsByTime = false;
					v.DialogResult = DialogResult.OK;
				};
				return Ui(async page => { await Job(page, "toolStripButton5_Click"); return Rows(page); });
			}

			/// <summary>Ticks the rows of the given goods and runs one job of the page; returns the rows after it.</summary>
			public string[] RunOnSelected(string[] goodsIds, string handler)
			{
				return Ui(async page =>
				{
					foreach (DataGridViewRow row in Grid(page).Rows)
					{
						row.Cells["checkBox"].Value = goodsIds.Contains(((SpyhGood)row.Tag).GoodsId);
					}
					await Job(page, handler);
					return Rows(page);
				});
			}

			public string[] Run(string handler)
			{
				return Ui(async page => { await Job(page, handler); return Rows(page); });
			}

			/// <summary>
			/// Clicks one of the page's menu handlers; they start BatchOperate, which runs the job
			/// while isTaskRunning is set.
			/// </summary>
			static async Task Job(OnlineGoodControlNew page, string handler)
			{
				typeof(OnlineGoodControlNew).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { null, EventArgs.Empty });
				FieldInfo running = typeof(OnlineGoodControlNew).GetField("isTaskRunning", BindingFlags.Instance | BindingFlags.NonPublic);
				while ((bool)running.GetValue(page))
				{
					await Task.Delay(50);
				}
			}

			static DataGridView Grid(OnlineGoodControlNew page)
			{
				var dgv = (CommonControl.DataGridViewAndPage)typeof(OnlineGoodControlNew).GetField("dgvItem", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
				return dgv.MyDataGridView;
			}

			static string[] Rows(OnlineGoodControlNew page)
			{
				return Grid(page).Rows.Cast<DataGridViewRow>()
					.Select(r => r.Cells["colGoodId"].Value + "|" + r.Cells["colGoodName"].Value + "|" + r.Cells["colSaleState"].Value).ToArray();
			}

			Form host;
			OnlineGoodControlNew page;
			Thread uiThread;

			/// <summary>
			/// Shows the page on a form on its own STA thread and lets its start-up timer load it. A
			/// timer on that thread answers the dialogs the page opens.
			/// </summary>
			void StartPage()
			{
				var loaded = new ManualResetEvent(false);
				uiThread = new Thread(() =>
				{
					host = new Form { Width = 1200, Height = 700 };
					page = new OnlineGoodControlNew(null, null) { Dock = DockStyle.Fill };
					host.Controls.Add(page);
					var driver = new System.Windows.Forms.Timer { Interval = 30 };
					driver.Tick += (s, e) => Drive();
					driver.Start();
					host.Shown += async (s, e) => { await Task.Delay(300); loaded.Set(); };
					Application.Run(host);
					driver.Stop();
				});
				uiThread.SetApartmentState(ApartmentState.STA);
				uiThread.Start();
				if (!loaded.WaitOne(TimeSpan.FromSeconds(30)))
				{
					throw new TimeoutException("the page did not load");
				}
			}

			public void Close()
			{
				if (host != null)
				{
					host.BeginInvoke(new Action(host.Close));
					uiThread.Join(TimeSpan.FromSeconds(30));
				}
			}

			/// <summary>Runs body on the page's UI thread and waits for it.</summary>
			string[] Ui(Func<OnlineGoodControlNew, Task<string[]>> body)
			{
				if (host == null)
				{
					StartPage();
				}
				string[] result = null;
				Exception error = null;
				var done = new ManualResetEvent(false);
				host.BeginInvoke(new Action(async () =>
				{
					try
					{
						result = await body(page);
					}
					catch (Exception ex)
					{
						error = ex;
					}
					finally
					{
						done.Set();
					}
				}));
				if (!done.WaitOne(TimeSpan.FromMinutes(2)))
				{
					throw new TimeoutException("the page did not finish; dialogs seen: " + string.Join(",", Dialogs));
				}
				if (error != null)
				{
					throw new Exception(error.ToString());
				}
				return result;
			}

			void Drive()
			{
				// Progress windows of other threads come and go meanwhile: a list changed under the copy is read again next tick.
				List<Form> forms;
				try
				{
					forms = Application.OpenForms.Cast<Form>().ToList();
				}
				catch (InvalidOperationException)
				{
					return;
				}
				foreach (Form f in forms)
				{
					if (!f.Modal || !seen.Add(f))
					{
						continue;
					}
					string name = f.GetType().Name;
					FieldInfo buttons = f.GetType().GetField("msgbox_buttons", BindingFlags.Instance | BindingFlags.NonPublic);
					if (buttons != null)
					{
						Messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
						f.DialogResult = buttons.GetValue(f).ToString().StartsWith("Yes") ? DialogResult.Yes : DialogResult.OK;
						continue;
					}
					// Progress windows close themselves.
					if (f.GetType() == typeof(Form) || name.Contains("ProgressBar"))
					{
						continue;
					}
					Dialogs.Add(name);
					Action<Form> answer;
					if (answers.TryGetValue(name, out answer))
					{
						answer(f);
					}
					else
					{
						f.DialogResult = DialogResult.Cancel;
					}
				}
			}

			/// <summary>Answers BatchDeleteImageView: the num-th image, counted from the first or the last.</summary>
			public void AnswerDeleteImage(bool fromLast, int num)
			{
				answers["BatchDeleteImageView"] = f =>
				{
					Field<RadioButton>(f, "rdbFirst").Checked = !fromLast;
					Field<NumericUpDown>(f, "numIndex").Value = num;
					Click(f, "确定");
				};
			}

			/// <summary>Opens the main window as the program does; whether its support links (微信客服 and the QR links) show.</summary>
			public bool HelpShown()
			{
				bool shown = false;
				Ui(async page =>
				{
					using (var main = new MainView())
					{
						main.Show();
						// Its start page loads on a 50 ms timer; that runs before the window goes.
						await Task.Delay(500);
						shown = ((ToolStripButton)typeof(MainView).GetField("btnContact", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main)).Available
							&& ((LinkLabel)typeof(MainView).GetField("linkWX", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main)).Visible;
					}
					return null;
				});
				return shown;
			}
		}

		[Fact]
		public void BatchDeleteImagesRemovesTheChosenCarouselAndDetailImageOfTheTickedGoods()
		{
			string[] ids = MallGoodsIds("10001").Take(2).ToArray();
			foreach (string id in ids)
			{
				Good(id)["carousel_gallery_list"] = new JArray("c1", "c2", "c3");
				Good(id)["detail_gallery_list"] = new JArray("d1", "d2", "d3");
			}
			InProgram(p =>
			{
				int shopId = p.SaveShop("10001", "pdd-token-10001");
				p.SyncAndList(shopId, "0,1");
				p.AnswerDeleteImage(false, 2);
				p.RunOnSelected(ids, "btnDeleteLunbo_Click");
				p.AnswerDeleteImage(true, 1);
				return p.RunOnSelected(ids, "btnDelteDesc_Click");
			});

			foreach (string id in ids)
			{
				Assert.Equal(new[] { "c1", "c3" }, Good(id)["carousel_gallery_list"].Select(x => (string)x).ToArray());
				Assert.Equal(new[] { "d1", "d2" }, Good(id)["detail_gallery_list"].Select(x => (string)x).ToArray());
			}
		}

		[Fact]
		public void AMallTheServerMarksHidesTheSupportLinks()
		{
			var r = InProgram(p =>
			{
				p.SaveShop("10001", "pdd-token-10001");
				bool plain = p.HelpShown();
				// maker.json marks mall 10002.
				p.SaveShop("10002", "pdd-token-10002");
				return new[] { plain, p.HelpShown() };
			});

			Assert.Equal(new[] { true, false }, r);
		}
	}
}
