using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using garnoro.common;
using garnoro.entity;
using garnoro.service;
using garnoro.view;
using PDDSDK.Response.Eldania;
using Xunit;

namespace Tests
{
	// The program starts: both main windows open with their pages; jobs of those pages: timed tasks
	// (定时上下架) and the start-up database update the category presets rest on. Forms are built and
	// driven under xvfb (run-tests.sh); their message boxes are answered with OK as they appear.
	public class StartTests
	{
		// Runs body in an AppDomain whose settings point the PDD router at routerUrl and the
		// database at a fresh SQLite file.
		private static T InProgram<T>(string routerUrl, Func<ProgramSide, T> body)
		{
			return ProgramDomain.Run(routerUrl, body);
		}

		// Runs inside the program's AppDomain.
		public class ProgramSide : MarshalByRefObject
		{
			private static object Field(object owner, string name)
			{
				return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
			}

			// Runs a private method of a view; message boxes it opens are answered with OK and
			// their texts returned.
			private static List<string> Run(object view, string method, params object[] args)
			{
				var texts = new List<string>();
				var timer = new Timer { Interval = 50 };
				timer.Tick += (s, e) =>
				{
					foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
					{
						if (open.GetType().Name.Contains("MessageBox"))
						{
							// Mono's message box keeps its text in a private field rather than a label.
							texts.AddRange(open.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(open)));
							open.DialogResult = DialogResult.OK;
						}
					}
				};
				timer.Start();
				try
				{
					view.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, args);
				}
				finally
				{
					timer.Stop();
				}
				return texts;
			}

			public int SaveShop(string shopCode)
			{
				return new ShopService().SaveShop(new Shop { ShopCode = shopCode, ShopName = "本地店铺", AccessToken = "tok-" + shopCode, SysId = 4, SysName = "拼多多", ModifyTime = DateTime.Now }).Id;
			}

			// 定时上下架: a one-off on-sale task for one good, at 09:30 two days ahead.
			public string CreateOnceOnSaleTask()
			{
				using (var view = new CreateTimerTaskView(0))
				{
					var radios = ((FlowLayoutPanel)Field(view, "flowLayoutPanel1")).Controls.OfType<RadioButton>();
					radios.First(r => (string)r.Tag == "1").Checked = true;
					view.GoodsIdAndNameDic = new Dictionary<string, string> { { "1001", "袜子" } };
					((TextBox)Field(view, "txbTaskName")).Text = "早上架";
					((DateTimePicker)Field(view, "dateTimePicker")).Value = DateTime.Today.AddDays(2);
					((ComboBox)Field(view, "cmbHour")).SelectedValue = "9";
					((ComboBox)Field(view, "cmbMinute")).SelectedValue = "30";
					List<string> texts = Run(view, "btnOk_Click", view, EventArgs.Empty);
					return view.DialogResult + "|" + string.Join("/", texts);
				}
			}

			// 定时修改库存: a stock task for one good with the first option left as checked.
			public string CreateStockTask()
			{
				using (var view = new CreateTimerTaskView(1))
				{
					view.GoodsIdAndNameDic = new Dictionary<string, string> { { "1001", "袜子" } };
					view.GoodsIdAndSkuIdsDic = new Dictionary<string, IList<TimingSkuInfo>> { { "1001", new List<TimingSkuInfo>() } };
					((TextBox)Field(view, "txbTaskName")).Text = "改库存";
					((TextBox)Field(view, "txbStock")).Text = "5";
					((DateTimePicker)Field(view, "dateTimePicker")).Value = DateTime.Today.AddDays(2);
					List<string> texts = Run(view, "btnOk_Click", view, EventArgs.Empty);
					return view.DialogResult + "|" + string.Join("/", texts);
				}
			}

			// Switches a listed task from the timed-task page (confirmed with OK).
			public void SwitchTask(long mallId, long taskId, int taskStatus)
			{
				using (var page = new TimerTaskView { Type = 0 })
				{
					Run(page, "SwitchTask", new TimingTask { Id = taskId, ShopId = mallId, TaskName = "早上架", TaskStatus = taskStatus, OperateType = 1 });
				}
			}

			// The two main windows as the program starts them (AppType 0: MainView, 1: SPYHMainView),
			// each with its start page, then the timed on/off-sale and shop list pages of each.
			public string OpenMainWindows()
			{
				var pages = new List<string>();
				// As ProgramService.Init does before the window.
				new UpdateDBService().UpdateDB();
				CommonData.AppType = 0;
				using (var main = new MainView())
				{
					main.Show();
					Application.DoEvents();
					Panel panel = (Panel)Field(main, "mainPanel");
					pages.Add(main.Text + ":" + panel.Controls[0].GetType().Name);
					Run(main, "btnOnOffSale_Click", main, EventArgs.Empty);
					pages.Add(panel.Controls[0].GetType().Name + ((TimerTaskView)panel.Controls[0]).Type);
					Run(main, "btnShopList_Click", main, EventArgs.Empty);
					pages.Add(panel.Controls[0].GetType().Name);
				}
				CommonData.AppType = 1;
				using (var main = new SPYHMainView())
				{
					main.Show();
					Application.DoEvents();
					Panel panel = (Panel)Field(main, "mainPanel");
					pages.Add(main.Text + ":" + panel.Controls[0].GetType().Name);
					Run(main, "btnTimerEdit_Click", main, EventArgs.Empty);
					pages.Add(panel.Controls[0].GetType().Name + ((TimerTaskView)panel.Controls[0]).Type);
					Run(main, "btnShopList_Click", main, EventArgs.Empty);
					pages.Add(panel.Controls[0].GetType().Name);
				}
				return string.Join("|", pages);
			}

			// Start-up database update, then a category property preset saved and read back.
			public string CategoryPresetRoundTrip()
			{
				new UpdateDBService().UpdateDB();
				var service = new CategoryMoveService();
				service.SaveCategoryProperty(new CategoryPropertySet { CategoryId = "9316", DetailSetting = "[{\"pid\":\"1\"}]", CreateTime = DateTime.Now });
				CategoryPropertySet read = service.GetCategoryPropertySetByCatId("9316");
				return read == null ? null : read.CategoryId + "|" + read.DetailSetting + "|" + (service.GetCategoryPropertySetByCatId("9317") == null);
			}
		}

		[Fact]
		public void BothMainWindowsOpenWithTheirPages()
		{
			string pages = InProgram("http://127.0.0.1:1/test/gateway.do", p => p.OpenMainWindows());

			Assert.Equal("上货大侠:ItemListMainControl|TimerTaskView0|ShopListView|大侠商品优化:OnlineGoodControlNew|TimerTaskView1|ShopListView", pages);
		}

		[Fact]
		public void OnceOnSaleTaskIsCreatedForTheShopAndGood()
		{
			using (var router = new Router("{\"code\":\"1\"}"))
			{
				string result = InProgram(router.Url, p =>
				{
					p.SaveShop("90011");
					return p.CreateOnceOnSaleTask();
				});

				Assert.StartsWith("OK|", result);
				Assert.Contains("创建成功", result);
				NameValueCollection sent = router.Sent("eldania.createtimingupanddown");
				Assert.Equal("90011", sent["mallid"]);
				Assert.Equal("1", sent["operateType"]);
				Assert.Equal("1001", sent["goodIds"]);
				Assert.Equal("早上架", sent["taskName"]);
				Assert.Equal(DateTime.Today.AddDays(2).ToString("yyyy-MM-dd") + " 09:30:00", sent["time"]);
				Assert.Equal("1", sent["source"]);
				Assert.Equal("0", sent["weekStop"]);
			}
		}

		[Fact]
		public void StockTaskWithTheFirstOptionIsSentAsAStockTask()
		{
			using (var router = new Router("{\"code\":\"1\"}"))
			{
				string result = InProgram(router.Url, p =>
				{
					p.SaveShop("90014");
					return p.CreateStockTask();
				});

				Assert.StartsWith("OK|", result);
				Assert.Equal("6", router.Sent("eldania.createtimingupanddown")["operateType"]);
			}
		}

		[Fact]
		public void ARefusedTaskLeavesTheDialogOpen()
		{
			using (var router = new Router("{\"error_response\":{\"error_code\":\"40001\",\"error_msg\":\"商品不存在\"}}"))
			{
				string result = InProgram(router.Url, p =>
				{
					p.SaveShop("90012");
					return p.CreateOnceOnSaleTask();
				});

				Assert.StartsWith("None|", result);
				Assert.Contains("商品不存在", result);
			}
		}

		[Fact]
		public void TimedTaskIsSwitchedOffFromThePage()
		{
			using (var router = new Router("{\"code\":\"1\"}"))
			{
				InProgram(router.Url, p =>
				{
					p.SwitchTask(90013, 77, 1);
					return 0;
				});

				NameValueCollection sent = router.Sent("pdd.eldania.update.timing.task");
				Assert.Equal("90013", sent["mall_id"]);
				Assert.Equal("77", sent["task_id"]);
				Assert.Equal("0", sent["status"]);
			}
		}

		[Fact]
		public void CategoryPresetIsKeptAfterTheStartUpDatabaseUpdate()
		{
			string result = InProgram("http://127.0.0.1:1/gateway.do", p => p.CategoryPresetRoundTrip());

			Assert.Equal("9316|[{\"pid\":\"1\"}]|True", result);
		}
	}
}
