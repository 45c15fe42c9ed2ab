/*
 * Runs one numbered batch job at a time for the goods control. BatchOperate checks and sets a
 * shared busy flag, awaits the handler chosen by the number, and clears the flag in a finally
 * block. Most jobs go through thin Run wrappers that forward to other members of this control,
 * some with a null sender and empty event args. The two delete flows and the sync flow each
 * confirm or collect options from the user, call the goods service, then reload the first page of
 * goods.
 */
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
		/// <summary>
		/// Set while a BatchOperate job is awaiting, so a second menu click made before the first
		/// job finishes is turned away rather than run alongside it.
		/// </summary>
		private bool isTaskRunning;

		/// <summary>
		/// Maps an operation code from 0 to 35 onto its job; a code outside that range matches no
		/// case, so nothing runs and the flag is simply reset.
		/// </summary>
		private async void BatchOperate(int operateType)
		{
			// Rejects the request with a message box and leaves the running job's flag untouched.
			if (isTaskRunning)
			{
				MessageBox.Show("当前正在进行其他任务，请等待任务完毕后再操作。");
				return;
			}
			isTaskRunning = true;
			try
			{
				// Codes 12, 13 and 31 call synchronous handlers, so those jobs finish before the
				// switch exits.
				switch (operateType)
				{
				case 0:
					await RunSyncGoodsAsync();
					break;
				case 1:
					await RunCheckGoodsAsync(0);
					break;
				case 2:
					await RunCheckGoodsAsync(1);
					break;
				case 3:
					await RunComplementCarouselAsync();
					break;
				case 4:
					await RunSetSaleStatusAsync(1);
					break;
				case 5:
					await RunSetSaleStatusAsync(0);
					break;
				case 6:
					await RunUpdateItemNameAsync();
					break;
				case 7:
					await RunUpdateFreightTemplateAsync();
					break;
				case 8:
					await RunSetPresaleAsync();
					break;
				case 9:
					await RunSetSkuPresaleAsync();
					break;
				case 10:
					await RunUpdateStockAsync();
					break;
				case 11:
					await RunUpdateItemCodeAsync();
					break;
				case 12:
					RunExportGoods();
					break;
				case 13:
					RunExportGoodsImage();
					break;
				case 14:
					await RunUpdateItemPropertyAsync();
					break;
				case 15:
					await RunShopSaleStatusAsync(1, 1);
					break;
				case 16:
					await RunShopSaleStatusAsync(0, 0);
					break;
				case 17:
					await RunUpdateItemDescAsync();
					break;
				case 18:
					await RunUpdatePackageTitleImageAsync();
					break;
				case 19:
					await RunRemovePropertiesAsync();
					break;
				case 20:
					await RunReplaceOrAddImagesAsync(0, 0);
					break;
				case 21:
					await RunReplaceOrAddImagesAsync(0, 1);
					break;
				case 22:
					await RunReplaceOrAddImagesAsync(1, 0);
					break;
				case 23:
					await RunReplaceOrAddImagesAsync(1, 1);
					break;
				case 24:
					await BatchDeleteImageAsync(0);
					break;
				case 25:
					await BatchDeleteImageAsync(1);
					break;
				case 26:
					await RunShopPresaleAsync();
					break;
				case 27:
					await RunOffSaleByTitleAsync();
					break;
				case 28:
					await RunShopTwoPieceDiscountAsync();
					break;
				case 29:
					await RunClearShopDraftsAsync();
					break;
				case 30:
					await RunShopOffSaleNoBrandAsync();
					break;
				case 31:
					RunOptimizeProperties();
					break;
				case 32:
					await RunShopOffSaleRepeatsAsync();
					break;
				case 33:
					await RunDeleteGoodsAsync();
					break;
				case 34:
					await RunDeleteLocalGoodsAsync();
					break;
				case 35:
					await RunSetSecondHandAsync(false);
					break;
				}
			}
			finally
			{
				// In finally so the flag is cleared even when a job throws; otherwise every later
				// request would be rejected.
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
			// Only an OK answer continues; Cancel or closing the box leaves the goods in place.
			if (MessageBox.Show("当前功能仅删除本地下载商品，不删除店铺后台商品，确定要删除吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
			{
				return;
			}
			await GetOnlineGoodControlNewService().DeleteLocalGoods(list);
			// Reloads from page 1 because deleted rows may leave the current page short or empty.
			LoadGoods(1, pageSize);
		}

		private async Task BatchDeleteGoodsAsync()
		{
			IList<SpyhGood> list = GetSelectedGoods();
			if (list.Count > 0)
			{
				// Only goods with IsOnsale equal to 0 are kept, so on-sale goods in the selection
				// are silently dropped; if none remain, the message below is shown.
				list = (from p in list
				where p.IsOnsale == 0
				select p).ToList();
			}
			if (list == null || list.Count == 0)
			{
				MessageBox.Show("请先勾选需要删除的商品,仅可选下架商品进行删除操作");
				return;
			}
			// A false result from the shop version check ends the operation before the user is
			// asked to confirm.
			if (!ShopUtil.CheckShopVersoin(list))
			{
				return;
			}
			if (MessageBox.Show("是否确认删除商品？（删除商品后，后台将查询不到当前需要删除的商品）", "商品删除提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
			{
				return;
			}
			// The log entry uses the first remaining good's shop id, even when the selection spans
			// several shops.
			UseLog(list[0].ShopId, "批量删除商品");
			await GetOnlineGoodControlNewService().BatchDeleteGoods(list);
			LoadGoods(1, pageSize);
		}

		// The jobs BatchOperate runs, in the order of its switch (the designer's menu handlers pass the numbers).
		private async Task RunSyncGoodsAsync()
		{
			DownloadStateView view = new DownloadStateView(false, 0);
			if (view.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			// A ShopId of -1 from the dialog means every shop returned by GetShopBySysid for the
			// enum value; any other id targets that one shop.
			IList<int> shopIds = (view.ShopId == -1) ? GetShopService().GetShopBySysid((int)SysidEnum.拼多多).Select(p => p.Id).ToList() : new List<int> { view.ShopId };
			string msg = string.Empty;
			// Status is a comma-separated list, and empty entries are skipped, so "1,2," downloads
			// statuses 1 and 2.
			foreach (string status in view.Status.Split(','))
			{
				if (string.IsNullOrEmpty(status))
				{
					continue;
				}
				foreach (int shopId in shopIds)
				{
					// Each status is downloaded for each shop, so two statuses and three shops
					// make six calls, each appending its result and a newline.
					msg += await GetOnlineGoodControlNewService().DownLoadGood(DataConvert.ToInt(status), shopId, view.IsByTime, view.StartTime, view.EndTime) + Environment.NewLine;
				}
			}
			// Because every download appends a newline, msg is empty only when no download ran, so
			// only then is the completion text shown.
			MessageBox.Show(string.IsNullOrEmpty(msg) ? "同步商品完成" : msg);
			LoadGoods(1, pageSize);
		}

		private Task RunCheckGoodsAsync(int type) => CheckGoodsAsync(type);

		private Task RunComplementCarouselAsync() => btn_Batch_BuquanLBT_Click(null, EventArgs.Empty);

		private Task RunSetSaleStatusAsync(int saleStatus) => 批量宝贝下架_Click(saleStatus);

		private Task RunUpdateItemNameAsync() => BatchUpdateItemNameAsync();

		private Task RunUpdateFreightTemplateAsync() => 批量修改运费模板_Click(null, EventArgs.Empty);

		private Task RunSetPresaleAsync() => 批量预售ToolStripMenuItem_ClickAsync(null, EventArgs.Empty);

		private Task RunSetSkuPresaleAsync() => 批量规格预售ToolStripMenuItem_ClickAsync(null, EventArgs.Empty);

		private Task RunUpdateStockAsync() => 批量修改库存ToolStripMenuItem_ClickAsync(null, EventArgs.Empty);

		private Task RunUpdateItemCodeAsync() => BatchUpdateItemCodeAsync();

		private void RunExportGoods() => BatchExportGoods();

		private void RunExportGoodsImage() => BatchExportGoodsImage();

		private Task RunUpdateItemPropertyAsync() => BatchUpdateItemPropertyAsync();

		/// <summary>
		/// Passes both arguments through unchanged; BatchOperate uses (1, 1) for code 15 and (0, 0)
		/// for code 16.
		/// </summary>
		private Task RunShopSaleStatusAsync(int type, int status) => OnGoodItemSelectClick(type, status);

		private Task RunUpdateItemDescAsync() => BatchUpdateItemDescAsync();

		private Task RunUpdatePackageTitleImageAsync() => BatchUpdatePackageTitleImageAsync();

		private Task RunRemovePropertiesAsync() => 批量修改属性ToolStripMenuItem_ClickAsync(null, EventArgs.Empty);

		/// <summary>
		/// Codes 20 to 23 pass the four combinations of type and operateType, from (0, 0) through
		/// (1, 1).
		/// </summary>
		private Task RunReplaceOrAddImagesAsync(int type, int operateType) => 批量换图ToolStripMenuItem_ClickAsync(type, operateType);

		private Task RunShopPresaleAsync() => btn_zhengdianYushou_Click(null, EventArgs.Empty);

		private Task RunOffSaleByTitleAsync() => FunIdEdit_按标题下架商品_Click(null, EventArgs.Empty);

		private Task RunShopTwoPieceDiscountAsync() => btn_Batch_2jianzhekou_Click(null, EventArgs.Empty);

		private Task RunClearShopDraftsAsync() => btn_ClearDrafts_ClickAsync(null, EventArgs.Empty);

		private Task RunShopOffSaleNoBrandAsync() => btn_quandianbuquanpinpai_ClickAsync(null, EventArgs.Empty);

		private void RunOptimizeProperties() => OptimizeProperties();

		private Task RunShopOffSaleRepeatsAsync() => btn_QuandianchongfuxiaJia_ClickAsync(null, EventArgs.Empty);

		private Task RunDeleteGoodsAsync() => BatchDeleteGoodsAsync();

		private Task RunDeleteLocalGoodsAsync() => DeleteLocalGoodsAsync();

		private Task RunSetSecondHandAsync(bool isSecondHand) => BatchUpdateSecondHandAsync(isSecondHand);
	}
}
