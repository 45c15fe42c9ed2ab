using garnoro.entity;
using garnoro.service;
using System;
using CommonUtil;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace garnoro.view
{
	public partial class OnlineGoodControlNew : UserControl
	{
		private bool isTaskRunning;

		private async void BatchOperate(int operateType)
		{
			// The flag is only checked and set on the UI thread before the first await, so a
			// second click while a job awaits is turned away here rather than starting a second
			// job.
			if (isTaskRunning)
			{
				MessageBox.Show("当前正在进行其他任务，请等待任务完毕后再操作。");
				return;
			}
			isTaskRunning = true;
			try
			{
				switch (operateType)
				{
				case 0:
					await RunOperate0();
					break;
				case 1:
					await RunOperate1(0);
					break;
				case 2:
					await RunOperate1(1);
					break;
				case 3:
					await RunOperate3();
					break;
				case 4:
					await RunOperate4(1);
					break;
				case 5:
					await RunOperate4(0);
					break;
				case 6:
					await RunOperate6();
					break;
				case 7:
					await RunOperate7();
					break;
				case 8:
					await RunOperate8();
					break;
				case 9:
					await RunOperate9();
					break;
				case 10:
					await RunOperate10();
					break;
				case 11:
					await RunOperate11();
					break;
				case 12:
					RunOperate12();
					break;
				case 13:
					RunOperate13();
					break;
				case 14:
					await RunOperate14();
					break;
				case 15:
					await RunOperate15(1, 1);
					break;
				case 16:
					await RunOperate15(0, 0);
					break;
				case 17:
					await RunOperate17();
					break;
				case 18:
					await RunOperate18();
					break;
				case 19:
					await RunOperate19();
					break;
				case 20:
					await RunOperate20(0, 0);
					break;
				case 21:
					await RunOperate20(0, 1);
					break;
				case 22:
					await RunOperate20(1, 0);
					break;
				case 23:
					await RunOperate20(1, 1);
					break;
				case 24:
					await BatchDeleteImageAsync(0);
					break;
				case 25:
					await BatchDeleteImageAsync(1);
					break;
				case 26:
					await RunOperate26();
					break;
				case 27:
					await RunOperate27();
					break;
				case 28:
					await RunOperate28();
					break;
				case 29:
					await RunOperate29();
					break;
				case 30:
					await RunOperate30();
					break;
				case 31:
					RunOperate31();
					break;
				case 32:
					await RunOperate32();
					break;
				case 33:
					await RunOperate33();
					break;
				case 34:
					await RunOperate34();
					break;
				case 35:
					await RunOperate35(false);
					break;
				}
			}
			finally
			{
				// Cleared in finally so a job that throws does not leave every later batch
				// operation blocked.
				isTaskRunning = false;
			}
		}

		private async Task DeleteLocalGoodsAsync()
		{
			IList<SpyhGood> list = GetSelectedGoods();
			if (list == null || list.Count == 0)
			{
				MessageBox.Show("请先勾选需要删除的商品");
				return;
			}
			if (MessageBox.Show("当前功能仅删除本地下载商品，不删除店铺后台商品，确定要删除吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
			{
				return;
			}
			// Only the local records are removed; the confirmation above states that shop goods
			// are untouched.
			await GetOnlineGoodControlNewService().DeleteLocalGoods(list);
			// Reloads from page 1 because deleted rows can shift or empty the current page.
			LoadGoods(1, pageSize);
		}

		private async Task BatchDeleteGoodsAsync()
		{
			IList<SpyhGood> list = GetSelectedGoods();
			// This Count check runs before the null check below, so a null list from
			// GetCheckedGoods would throw here.
			if (list.Count > 0)
			{
				// Only off-sale goods (IsOnsale == 0) are kept; checked on-sale goods are silently
				// dropped, and if none remain the user gets the prompt below.
				list = (from p in list
				where p.IsOnsale == 0
				select p).ToList();
			}
			if (list == null || list.Count == 0)
			{
				MessageBox.Show("请先勾选需要删除的商品,仅可选下架商品进行删除操作");
				return;
			}
			if (!ShopUtil.CheckShopVersoin(list))
			{
				return;
			}
			if (MessageBox.Show("是否确认删除商品？（删除商品后，后台将查询不到当前需要删除的商品）", "商品删除提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
			{
				return;
			}
			// The log entry uses only the first good's ShopId, so one entry is written per batch,
			// not per shop.
			UseLog(list[0].ShopId, "批量删除商品");
			await GetOnlineGoodControlNewService().BatchDeleteGoods(list);
			LoadGoods(1, pageSize);
		}

		// The jobs BatchOperate runs, in the order of its switch (the designer's menu handlers pass the numbers).
		private async Task RunOperate0()
		{
			DownloadStateView view = new DownloadStateView(false, 0);
			if (view.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			IList<int> shopIds = (view.ShopId == -1) ? GetShopService().GetShopBySysid(4).Select(p => p.Id).ToList() : new List<int> { view.ShopId };
			string msg = string.Empty;
			foreach (string status in view.Status.Split(','))
			{
				if (string.IsNullOrEmpty(status))
				{
					continue;
				}
				foreach (int shopId in shopIds)
				{
					msg += await GetOnlineGoodControlNewService().DownLoadGood(DataConvert.ToInt(status), shopId, view.IsByTime, view.StartTime, view.EndTime) + Environment.NewLine;
				}
			}
			MessageBox.Show(string.IsNullOrEmpty(msg) ? "同步商品完成" : msg);
			LoadGoods(1, pageSize);
		}

		private Task RunOperate1(int type) => CheckGoodsAsync(type);

		private Task RunOperate3() => btn_Batch_BuquanLBT_Click(null, EventArgs.Empty);

		private Task RunOperate4(int saleStatus) => 批量宝贝下架_Click(saleStatus);

		private Task RunOperate6() => BatchUpdateItemNameAsync();

		private Task RunOperate7() => 批量修改运费模板_Click(null, EventArgs.Empty);

		private Task RunOperate8() => 批量预售ToolStripMenuItem_ClickAsync(null, EventArgs.Empty);

		private Task RunOperate9() => 批量规格预售ToolStripMenuItem_ClickAsync(null, EventArgs.Empty);

		private Task RunOperate10() => 批量修改库存ToolStripMenuItem_ClickAsync(null, EventArgs.Empty);

		private Task RunOperate11() => BatchUpdateItemCodeAsync();

		private void RunOperate12() => BatchExportGoods();

		private void RunOperate13() => BatchExportGoodsImage();

		private Task RunOperate14() => BatchUpdateItemPropertyAsync();

		private Task RunOperate15(int type, int status) => OnGoodItemSelectClick(type, status);

		private Task RunOperate17() => BatchUpdateItemDescAsync();

		private Task RunOperate18() => BatchUpdatePackageTitleImageAsync();

		private Task RunOperate19() => 批量修改属性ToolStripMenuItem_ClickAsync(null, EventArgs.Empty);

		private Task RunOperate20(int type, int operateType) => 批量换图ToolStripMenuItem_ClickAsync(type, operateType);

		private Task RunOperate26() => btn_zhengdianYushou_Click(null, EventArgs.Empty);

		private Task RunOperate27() => FunIdEdit_按标题下架商品_Click(null, EventArgs.Empty);

		private Task RunOperate28() => btn_Batch_2jianzhekou_Click(null, EventArgs.Empty);

		private Task RunOperate29() => button1_Click(null, EventArgs.Empty);

		private Task RunOperate30() => btn_quandianbuquanpinpai_ClickAsync(null, EventArgs.Empty);

		private void RunOperate31() => OptimizeProperties();

		private Task RunOperate32() => btn_QuandianchongfuxiaJia_ClickAsync(null, EventArgs.Empty);

		private Task RunOperate33() => BatchDeleteGoodsAsync();

		private Task RunOperate34() => DeleteLocalGoodsAsync();

		private Task RunOperate35(bool isSecondHand) => BatchUpdateSecondHandAsync(isSecondHand);
	}
}
