using CommonControl;
using CommonUtil;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using garnoro.common;
using garnoro.entity;
using garnoro.enums;
using garnoro.service;
using garnoro.view.ItemControl;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace garnoro.view
{
// Left out of the build (garnoro.csproj says why): first-commit members of OnlineGoodControlNew.cs.
public partial class OnlineGoodControlNew : UserControl
{
		private async void OperateAllGoods(int operateType)
		{
			int TotalCount = 0;
			int PageCount = 0;
			// Despite the name, this is the sale-state filter value (-1 all, 1 listed, 0
			// delisted); it is passed first to GetGoodsByCondition.
			int shopId = (this.cmbSaleState.SelectedValue != null) ? CommonUtil.DataConvert.ToInt(this.cmbSaleState.SelectedValue.ToString()) : (-1);
			int shopId2 = (this.cmbShop.SelectedValue != null) ? CommonUtil.DataConvert.ToInt(this.cmbShop.SelectedValue.ToString()) : (-1);
			int d = 100;
			// Builds the prompt from the sale-state filter text and maps the operation: the Redis
			// enum value reads as refresh, 3 as list, anything else as delist. The cast to Bean
			// throws if no sale state is picked.
			if (DialogResult.OK != MessageBox.Show(string.Format("是否对[ {0} ] 结果中的商品进行[ {1} ] 操作", (cmbSaleState.SelectedValue as Bean).Text, (((int)GoodControlNewEnum.Redis) == operateType) ? "刷新" : ((3 == operateType) ? "上架" : "下架")), "操作提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk))
			{
				return;
			}
			// Reset so the page loop below starts from a single page.
			this.dgvGoods.PageCount = 0;
			string keyWord = string.Empty;
			if (!string.IsNullOrEmpty(this.txtKeyword.Text))
			{
				// Same hint-text check as in LoadGoods; both must match the placeholder exactly.
				if (this.txtKeyword.Text == "可查询商品名称/商品编码/商品ID信息，多个编码或ID需用英文逗号 , 隔开")
				{
					keyWord = string.Empty;
				}
				else
				{
					keyWord = this.txtKeyword.Text.Trim();
				}
			}
			// The loop bound is re-read each pass but only ever holds zero here, since the local
			// PageCount out value is never copied back; so only the first page of 100 is walked.
			for (int pageCount = 0; pageCount <= this.dgvGoods.PageCount; pageCount++)
			{
				IList<garnoro.entity.SpyhGood> lists = GetOnlineGoodNewService().GetGoodsByCondition(shopId, shopId2, pageCount + 1, d, out TotalCount, out PageCount, keyWord);
				foreach (garnoro.entity.SpyhGood item in lists)
				{
					// Asks before every single good; Cancel stops the whole run at once, OK
					// carries on. The progress figure is page-based, so on page 1 of 250 goods it
					// shows 100/250 regardless of which item is current.
					if (DialogResult.Cancel == MessageBox.Show("当前操作进度：" + (pageCount + 1) * 100 + "个/" + TotalCount + "个,是否确定终止操作?", "提示", MessageBoxButtons.OKCancel))
					{
						return;
					}
					await GetBatchEditShopSaleStateService().SetOnSaleGoodStateAsync(item, operateType);
				}
			}
			MessageBox.Show("检查上下架属性操作完成！");
		}

		private void ExportSalesItems()
		private async Task RefreshGoodInfoAsync()
		{
			IList<garnoro.entity.SpyhGood> list = GetSelectedGoods();
			// Acts only on rows ticked in the grid, not on the whole filtered result.
			if (list.Count <= 0)
			{
				MessageBox.Show("请选择需要刷新商品信息的商品");
				return;
			}
			if (!garnoro.service.ShopUtil.CheckShopVersoin(list))
			{
				return;
			}
			if (DialogResult.Yes != MessageBox.Show("是否刷新商品的信息（如果是下单欠库存商品，通过刷新后还能乱序中！", "刷新提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
			{
				return;
			}
			foreach (garnoro.entity.SpyhGood item in list)
			{
				await GetOnlineGoodControlNewService().RefreshGoodInfoAsync(item);
			}
			// Reloads the current page so refreshed data shows up.
			LoadGoods(this.dgvGoods.PageNum, pageSize);
			MessageBox.Show("刷新商品信息完成！请前往拼多多商家后台检查");
		}

		private async Task ResetLuruImageAsync()
		{
			IList<garnoro.entity.SpyhGood> list = GetSelectedGoods();
			if (list.Count <= 0)
			{
				MessageBox.Show("请选择需要刷新商品信息的商品");
				return;
			}
			if (!garnoro.service.ShopUtil.CheckShopVersoin(list))
			{
				return;
			}
			if (DialogResult.Yes != MessageBox.Show("重置录入图片：会将线上主图重置为录入图片，\r\n是否重置商品录入图片？", "重置提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
			{
				return;
			}
			LoadingView loadingView = new LoadingView();
            // The control is disabled while images are reset so no second action can start; it is
            // re-enabled only after all goods finish.
            Enabled = false;
			loadingView.Show();
            foreach (garnoro.entity.SpyhGood item in list)
            {
                await GetOnlineGoodControlNewService().ResetLuruImageAsync(item);
            }
            loadingView.Close();
            Enabled = true;
			LoadGoods(dgvGoods.PageNum, pageSize);
		}

		private async Task BatchEditImagesAsync(int type)
		{
			IList<garnoro.entity.SpyhGood> list = GetSelectedGoods();
			if (list.Count <= 0)
			{
				MessageBox.Show("请选择需要编辑的商品！");
				return;
			}
			string text = string.Empty;
			switch (type)
			{
			case 1:
				text = "【打标】";
				break;
			case 2:
				text = "【伪原创】";
				break;
			case 3:
				text = "【批量替换】";
				break;
			case 4:
				text = "【批量删除】";
				break;
			case 5:
				text = "【水印处理】";
				break;
			case 6:
				text = "勾选图片组";
				break;
			}
			// Editing images lists any delisted goods, so the user must confirm when any selected
			// good is not on sale.
			if ((from item in list
			where item.IsOnsale != 1
			select item).ToList().Count > 0 && DialogResult.Yes != MessageBox.Show("检查到选择商品中有下架中的商品，将会使商品上架！是否继续下一步？", "提示", MessageBoxButtons.YesNo))
			{
				return;
			}
			if (!garnoro.service.ShopUtil.CheckShopVersoin(list))
			{
				return;
			}
			switch (type)
			{
			case 1:
                lLYOPLQBRf(list);
				break;
			case 2:
				lrgORiObgb(list);
				break;
			case 3:
                mAWOH0FHve(list);
				break;
			// Types 4 and 5 pass the checks but run nothing here.
			case 4:
				break;
			case 5:
				break;
			}
			// Type 6 only repeats the listing confirmation and runs no edit of its own.
			if (type == 6)
			{
				if ((from item in list
				where item.IsOnsale != 1
				select item).ToList().Count > 0 && DialogResult.Yes != MessageBox.Show("检查到选择商品中有下架中的商品，将会使商品上架！是否继续下一步？", "提示", MessageBoxButtons.YesNo))
				{
					return;
				}
            }
		}
	}
}
