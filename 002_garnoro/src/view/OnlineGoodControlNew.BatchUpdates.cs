/*
 * Batch actions on the goods ticked in this control's grid. Most handlers share one path:
 * GetSelectedGoods supplies the selection, ShopUtil.CheckShopVersoin can cancel it, an optional
 * dialog gathers the settings, and UseLog records the action against the first good's ShopId. Then
 * a service method is awaited. Some handlers reload the grid through LoadGoods afterwards; others
 * leave it unchanged. The one exception is the shop-wide mode of CheckGoodsAsync, which works from
 * the shop chosen in cmbSearchShop instead of the selection.
 */
using CommonUtil;
using garnoro.entity;
using garnoro.service;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace garnoro.view
{
	public partial class OnlineGoodControlNew : UserControl
	{
		/// <summary>
		/// With type 0 it checks only the selected goods that are on sale. Any other type checks
		/// the shop picked in cmbSearchShop, using the id list from GetSpyhGoodIdList.
		/// </summary>
		private async Task CheckGoodsAsync(int type)
		{
			if (type == 0)
			{
				IList<SpyhGood> list = this.GetSelectedGoods();
				if (list.Count > 0)
				{
					if (!ShopUtil.CheckShopVersoin(list))
					{
						return;
					}
					// Goods with IsOnsale other than 1 are dropped. For example, if three goods
					// are selected and one is off sale, two ids are sent, and if none remain the
					// user gets the prompt below.
					list = list.ToList<SpyhGood>().FindAll((SpyhGood p) => p.IsOnsale == 1);
					if (list.Count > 0)
					{
						IList<int> goodsIdList = list.ToList<SpyhGood>().Select((SpyhGood p) => p.Id).ToList<int>();
						await this.GetOnlineGoodControlNewService().BatchCheckGood(goodsIdList);
						// Reloading dgvItem.PageNum keeps the user on the page they were viewing.
						this.LoadGoods(this.dgvItem.PageNum, this.pageSize);
					}
					else
					{
						MessageBox.Show("请选择需要体检的在售商品");
					}
				}
				else
				{
					MessageBox.Show("请选择需要体检的在售商品");
				}
				return;
			}
			// Starting at -1 means an empty combo selection falls into the shopId <= 0 rejection
			// below.
			int shopId = -1;
			if (this.cmbSearchShop.SelectedValue != null)
			{
				shopId = DataConvert.ToInt(this.cmbSearchShop.SelectedValue.ToString());
			}
			if (shopId <= 0)
			{
				MessageBox.Show("请选择需商品体检的店铺");
				return;
			}
			// Trial shops may not run batch operations, so the purchase page is opened in the
			// default browser instead.
			if (ShopUtil.IsTest(shopId))
			{
				MessageBox.Show("当前选择的店铺为试用店铺，试用店铺仅可使用单条操作。请订购后在进行批量操作");
				UrlUtil.OpenUrlUseDefaultBrowser(garnoro.common.CommonInfo.GoodBuyUrl);
				return;
			}
			IList<int> shopGoodsIdList = this.GetOnlineGoodNewService().GetSpyhGoodIdList(shopId, true);
			// A null or empty id list stops the operation before any service call is made.
			if (shopGoodsIdList == null || shopGoodsIdList.Count <= 0)
			{
				MessageBox.Show("当前店铺无需体检的商品，请确认是否已同步商品或者店铺存在在售中商品");
				return;
			}
			await this.GetOnlineGoodControlNewService().BatchCheckGood(shopGoodsIdList);
			// After a shop-wide check the grid goes back to page 1.
			this.LoadGoods(1, this.pageSize);
		}

		private async Task BatchDeleteImageAsync(int type)
		{
			IList<SpyhGood> list = this.GetSelectedGoods();
			if (list == null || list.Count == 0)
			{
				MessageBox.Show("请先勾选需要删除图片的商品");
				return;
			}
			if (!ShopUtil.CheckShopVersoin(list))
			{
				return;
			}
			if (MessageBox.Show("是否确认删除商品图片？（删除商品图片，后台将查看删除了的商品图片）", "商品图片删除提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
			{
				return;
			}
			// The type is passed both to the dialog and to BatchDeleteImg, together with the
			// dialog's OperateType and Num. The grid is not reloaded afterwards.
			BatchDeleteImageView view = new BatchDeleteImageView(type);
			if (view.ShowDialog() == DialogResult.OK)
			{
				this.UseLog(list[0].ShopId, "批量删图");
				await this.GetOnlineGoodControlNewService().BatchDeleteImg(list, type, view.OperateType, view.Num);
			}
		}

		private async Task BatchUpdateItemDescAsync()
		{
			IList<SpyhGood> list = this.GetSelectedGoods();
			if (list == null || list.Count <= 0)
			{
				MessageBox.Show("请先勾选需要批量修改商品描述的商品");
				return;
			}
			if (!ShopUtil.CheckShopVersoin(list))
			{
				return;
			}
			BatchUpdateItemDescOnlineView view = new BatchUpdateItemDescOnlineView();
			if (view.ShowDialog() == DialogResult.OK)
			{
				this.UseLog(list[0].ShopId, "批量修改商品描述");
				await this.GetOnlineGoodControlNewService().UpdateItemdesc(list, view.Desc);
				this.LoadGoods(1, this.pageSize);
			}
		}

		private async Task BatchUpdateItemCodeAsync()
		{
			IList<SpyhGood> list = this.GetSelectedGoods();
			if (list == null || list.Count <= 0)
			{
				MessageBox.Show("请先勾选需要批量修改商品编码的商品");
				return;
			}
			if (!ShopUtil.CheckShopVersoin(list))
			{
				return;
			}
			BatchUpdateItemCodeView view = new BatchUpdateItemCodeView();
			// The dialog is filled with the selected goods and returns GoodsidAndNewCodeDic, the
			// map handed to UpdateItemCode.
			view.IntitalView(list);
			if (view.ShowDialog() == DialogResult.OK)
			{
				this.UseLog(list[0].ShopId, "批量修改商品编码");
				await this.GetOnlineGoodControlNewService().UpdateItemCode(list, view.GoodsidAndNewCodeDic);
			}
		}

		private async Task BatchUpdateItemNameAsync()
		{
			IList<SpyhGood> list = this.GetSelectedGoods();
			if (list == null || list.Count <= 0)
			{
				MessageBox.Show("请先勾选需要批量修改商品名称的商品");
				return;
			}
			if (!ShopUtil.CheckShopVersoin(list))
			{
				return;
			}
			BatchUpdateItemNameView view = new BatchUpdateItemNameView(true);
			if (view.ShowDialog() == DialogResult.OK)
			{
				UpdateItemNameSettingEntity setting = view.UpdateItemNameSettingEntity;
				this.UseLog(list[0].ShopId, "批量修改标题");
				await this.GetOnlineGoodControlNewService().UpdateItemname(list, setting);
				this.LoadGoods(1, this.pageSize);
			}
		}

		private async Task BatchUpdatePackageTitleImageAsync()
		{
			IList<SpyhGood> list = this.GetSelectedGoods();
			if (list == null || list.Count <= 0)
			{
				MessageBox.Show("请先勾选需要批量修改商品描述的商品");
				return;
			}
			if (!ShopUtil.CheckShopVersoin(list))
			{
				return;
			}
			string errorMsg = "";
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = "所有图片类型|*.jpeg;*.jpg;*.png;|jpg(*.jpg)|*.jpg|png(*.png)|*.png|jpeg(*.jpeg)|*.jpeg";
			dialog.Multiselect = true;
			IList<string> imageUrlList = new List<string>();
			// If the user cancels or picks no files, the method returns without a message.
			if (dialog.ShowDialog() != DialogResult.OK || dialog.FileNames.Length == 0)
			{
				return;
			}
			foreach (string fileName in dialog.FileNames)
			{
				string imageUrl = "";
				if (File.Exists(fileName))
				{
					Image image = ImageUtil.GetImg(fileName);
					if (image != null)
					{
						// Only square images or images whose width/height equals 0.75 pass. For
						// example, 750x1000 gives 0.75 and is accepted, while 800x600 gives about
						// 1.33 and is rejected. Files that are missing or yield a null image skip
						// this check and still go on to upload.
						if (image.Width != image.Height && (double)image.Width / image.Height != 0.75)
						{
							errorMsg = errorMsg + fileName + "：添加失败，轮播图宽高比例必须为1:1或3:4\r\n";
							// The image is disposed before skipping so the loaded file is
							// released.
							image.Dispose();
							image = null;
							continue;
						}
						image.Dispose();
						image = null;
					}
				}
				string uploadMsg = "";
				// Every file is uploaded to the first selected good's shop. An empty URL means
				// failure, and uploadMsg supplies the reason when present.
				imageUrl = this.GetItemImgReplaceOrAddService().UpdatePic(fileName, list[0].ShopId, out uploadMsg);
				if (string.IsNullOrEmpty(imageUrl))
				{
					errorMsg = errorMsg + fileName + "：" + (string.IsNullOrEmpty(uploadMsg) ? "添加失败" : uploadMsg) + "\r\n";
				}
				else
				{
					imageUrlList.Add(imageUrl);
				}
			}
			// Any single error aborts the whole batch. URLs uploaded in this pass are then not
			// applied to the goods.
			if (!string.IsNullOrEmpty(errorMsg))
			{
				MessageBox.Show(errorMsg);
				return;
			}
			this.UseLog(list[0].ShopId, "批量修改商品标签图");
			await this.GetOnlineGoodControlNewService().UpdatePackageTitleImage(list, imageUrlList);
			this.LoadGoods(1, this.pageSize);
		}

		private async Task BatchUpdateItemPropertyAsync()
		{
			IList<SpyhGood> list = this.GetSelectedGoods();
			if (list == null || list.Count <= 0)
			{
				MessageBox.Show("请先勾选需要批量修改商品属性的商品");
				return;
			}
			if (!ShopUtil.CheckShopVersoin(list))
			{
				return;
			}
			BatchUpdateOnlinePropertyView view = new BatchUpdateOnlinePropertyView();
			if (view.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			// An empty result from the dialog is rejected, with a hint that custom property names
			// and values are separated by an ASCII colon.
			if (view.PropNameAndValueDic == null || view.PropNameAndValueDic.Count <= 0)
			{
				MessageBox.Show("请填写正确的属性及属性值（自定义的属性及属性值间使用英文冒号隔开“:”）");
				return;
			}
			this.UseLog(list[0].ShopId, "批量修改属性");
			await this.GetOnlineGoodControlNewService().UpdateItemProperty(list, view.PropNameAndValueDic);
		}

		private async Task BatchUpdateSecondHandAsync(bool isSecondHand)
		{
			IList<SpyhGood> list = this.GetSelectedGoods();
			// The label becomes the negated form when isSecondHand is false, so the prompt names
			// the action being applied.
			string secondHandName = (isSecondHand ? "" : "非") + "二手";
			if (list == null || list.Count <= 0)
			{
				MessageBox.Show("请先勾选需要批量改" + secondHandName + "的商品");
				return;
			}
			if (!ShopUtil.CheckShopVersoin(list))
			{
				return;
			}
			// Unlike the other handlers, this one shows no dialog, writes no usage log and does
			// not reload the grid.
			await this.GetOnlineGoodControlNewService().BatchUpdateSecondHand(list, isSecondHand);
		}
	}
}
