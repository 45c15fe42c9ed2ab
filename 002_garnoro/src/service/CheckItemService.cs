/*
 * Validates a batch of captured items before upload and splits it into items that pass and items
 * that are rejected. Check reads the stored capture settings, optionally drops repeats of the same
 * capture key within the batch, then runs CheckItem on the remaining items in parallel. CheckItem
 * applies a fixed chain of shop, image, SKU price, category, template, title and description
 * checks, and can finish with a remote duplicate lookup through CheckItemRepeat. Rejected items
 * get their message saved and are removed from the caller's list, so the list that comes back
 * holds only items that passed.
 */
using CommonUtil;
using Newtonsoft.Json;
using garnoro.dao;
using garnoro.entity;
using PDDSDK.Request;
using PDDSDK.Response;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace garnoro.service
{
	public class CheckItemService
	{
		/// <summary>
		/// Maps shop id to shop code. It is static, so every instance and every parallel check
		/// shares it, and all access goes through DicLock. CheckItemRepeat fills it, and nothing
		/// here ever removes an entry.
		/// </summary>
		private static Dictionary<int, string> dicPddShop = new Dictionary<int, string> { };
		private static readonly object DicLock = new object();
		private PddItemSettingInfoService _pddItemSettingInfoService;
		private ItemDao _itemDao;
		private ShopDao _shopDao;
		/// <summary>
		/// Created on first access unless a caller has assigned an instance through the setter; the
		/// DAO properties below follow the same pattern.
		/// </summary>
		private PddItemSettingInfoService pddItemSettingInfoService { get { if (_pddItemSettingInfoService == null) { _pddItemSettingInfoService = new PddItemSettingInfoService(); } return _pddItemSettingInfoService; } set { _pddItemSettingInfoService = value; } }
		private ItemDao itemDao { get { if (_itemDao == null) { _itemDao = new ItemDao(); } return _itemDao; } set { _itemDao = value; } }
        private ShopDao shopDao { get { if (_shopDao == null) { _shopDao = new ShopDao(); } return _shopDao; } set { _shopDao = value; } }
        /// <summary>
        /// Expects parms[0] to be a mutable IList&lt;Item&gt;, which is changed in place. Returns a
        /// one-entry dictionary whose key is the concatenated rejection messages, or "0" when
        /// nothing failed, and whose value is that same list.
        /// </summary>
        public object Check(params object[] parms)
		{
			IList<Item> itemList = parms[0] as IList<Item>;
			ConcurrentDictionary<Item, string> dicCheckMsgToItem = new ConcurrentDictionary<Item, string>();
			IList<string> filterItem = new List<string>();
			// Caps the parallel checks at twice the core count plus one; for example, 8 cores
			// allow 17 concurrent CheckItem calls.
			int queueCount = Environment.ProcessorCount * 2 + 1;
			var ret = "";
			CatchSetEntity entity = new CatchSetEntity();
			PddItemSettingInfo setInfo = pddItemSettingInfoService.GetSettingInfo();
			if (setInfo != null)
			{
				// If no setting is stored, entity stays a default CatchSetEntity, and both the
				// batch repeat filter and the remote repeat check depend on its CheckGoodRepeat
				// flag.
				entity = JsonConvert.DeserializeObject<CatchSetEntity>(setInfo.Value);
			}
			IList<Item> needRuleCheckItemList = new List<Item>();
			if (entity != null && entity.CheckGoodRepeat)
			{ // 检测同一批次商品
				foreach (var item in itemList)
				{
					// The first item with a given CatchOnlineKey is kept and checked, and every
					// later one is rejected without running CheckItem.
					if (filterItem.Contains(item.CatchOnlineKey))
					{
						dicCheckMsgToItem.TryAdd(item, "当前商品已过滤，原因是当前批次存在重复商品");
					}
					else
					{
						filterItem.Add(item.CatchOnlineKey);
						needRuleCheckItemList.Add(item);
					}
				}
			}
			else
			{
				// This is the caller's list object itself, not a copy; the parallel loop only
				// reads it, and removal happens after the loop ends.
				needRuleCheckItemList = itemList;
			}

			// CheckItem runs on several threads at once, which is why the results go into a
			// ConcurrentDictionary. TryAdd keeps only the first message stored for a key.
			Parallel.ForEach(needRuleCheckItemList, new ParallelOptions() { MaxDegreeOfParallelism = queueCount }, item =>
			{
				string msg = CheckItem(item, entity);
				if (!string.IsNullOrEmpty(msg))
				{
					dicCheckMsgToItem.TryAdd(item, msg);
				}
			});
			if (dicCheckMsgToItem != null && dicCheckMsgToItem.Count > 0)
			{
				foreach (var item in dicCheckMsgToItem.Keys)
				{
					// Messages are appended with no separator. Each rejected item is removed from
					// the returned list and saved with its message in UploadMsg.
					ret += dicCheckMsgToItem[item];
					itemList.Remove(item);
					if (dicCheckMsgToItem.ContainsKey(item))
					{
						item.UploadMsg = dicCheckMsgToItem[item];
						itemDao.SaveItem(item); // 更新
					}
				}
			}
			Dictionary<string, IList<Item>> dics = new Dictionary<string, IList<Item>>();
			if (string.IsNullOrEmpty(ret))
			{
				// "0" is the key that tells the caller no item was rejected.
				ret = "0";
			}
			dics.Add(ret, itemList);
			return dics;
		}
		/// <summary>
		/// 商品检测
		/// </summary>
		/// <param name="item"></param>
		/// <returns></returns>
		public string CheckItem(Item item, CatchSetEntity entity)
		{
			// Checks run in a fixed order and stop at the first failure, so only one message is
			// returned. An exception is logged and yields an error message, so the item does not
			// pass.
			string msg = string.Empty;
			try
			{
				// A missing shop ends the check before any other rule runs.
				Shop shop = shopDao.GetShopById(item.Shopid);
				if (shop == null)
				{
					msg = "店铺不存在";
					return msg;
				}
                // When itemUpdateCount reports 10 or more for this capture key and shop code, the
                // item is rejected.
                if (itemDao.itemUpdateCount(item.CatchOnlineKey, shop.ShopCode) >= 10)
                {
                    msg = "当前商品上传次数已经超出最大上传次数，请选择其他商品上传";
                    return msg;
                }

                //商品图
                if (!string.IsNullOrEmpty(item.Carousel_gallery))
				{
					// An empty JSON array gives an empty list and the image message. A literal
					// JSON null makes Select throw, and the catch below turns that into the
					// generic error message.
					IList<ItemImg> lstImgs = JsonConvert.DeserializeObject<List<string>>(item.Carousel_gallery).Select(p => new ItemImg { ImgPath = p, Type = 1 }).ToList();
					if (lstImgs == null || lstImgs.Count == 0)
					{
						msg += "商品图片不能为0";
						return msg;
					}
				}
				else
				{
					msg += "商品轮播图不能为0";
					return msg;
				}
				//详情图
				if (!string.IsNullOrEmpty(item.Detail_gallery))
				{
					IList<ItemImg> lstImgs = JsonConvert.DeserializeObject<List<string>>(item.Detail_gallery).Select(p => new ItemImg { ImgPath = p, Type = 2 }).ToList();
					if (lstImgs == null || lstImgs.Count == 0)
					{
						msg += "商品详情图不能为0";
						return msg;
					}
				}
				else
				{
					msg += "商品详情图不能为0";
					return msg;
				}

				ItemSkuAndProperty skuInfo = itemDao.GetItemSkuAndProperty(item.Id);
				if (skuInfo != null && !string.IsNullOrEmpty(skuInfo.Skus))
				{
					IList<ItemSkuInfo> lstSku = JsonConvert.DeserializeObject<IList<ItemSkuInfo>>(skuInfo.Skus);
					if (lstSku == null || lstSku.Count == 0)
					{
						msg += "规格SKU属性错误";
						return msg;
					}
					decimal? maxPrice = 0; // 拼团价格
                    foreach (var sku in lstSku)
					{
						if (maxPrice == 0 || maxPrice > sku.Multi_price)
						{
							maxPrice = sku.Multi_price;
						}

                        // Applied per SKU, and the first failing SKU ends the check. For example,
                        // with CatchMaxPrice 100 and PostFee 10, the limit is 100*1.08+10 = 118,
                        // so a Multi_price of 119 is rejected. A CatchMaxPrice that converts to 0
                        // skips this rule.
                        if (DataConvert.ToDecimal(item.CatchMaxPrice) != 0 && DataConvert.ToDecimal(sku.Multi_price) > DataConvert.ToDecimal(item.CatchMaxPrice) * DataConvert.ToDecimal(1.08) + DataConvert.ToDecimal(item.PostFee))
                        {
                            msg += "商品价格不能超过抓取价格的8%";
                            return msg;
                        }


						if (DataConvert.ToDecimal(sku.OldPrice) != 0 && DataConvert.ToDecimal(sku.Multi_price) > DataConvert.ToDecimal(sku.OldPrice) * DataConvert.ToDecimal(1.08) + DataConvert.ToDecimal(item.PostFee))
						{
							msg += "商品部分sku价格超过商品原价的8%";
							return msg;
						}
						// A Single_price of 0 disables the group-versus-single comparison for that
						// SKU.
						if (DataConvert.ToDecimal(sku.Multi_price) >= DataConvert.ToDecimal(sku.Single_price) && DataConvert.ToDecimal(sku.Single_price) != 0)
						{
							msg += "团购价必须小于单买价";
							return msg;
						}
						if (sku.Is_onsale == 1 && DataConvert.ToDecimal(sku.Multi_price) <= 0)
						{
							msg += "上架商品价格不能为0";
							return msg;
						}
						// Because this runs for every SKU, MarketPrice has to be strictly greater
						// than the largest Single_price.
						if (DataConvert.ToDecimal(item.MarketPrice) <= DataConvert.ToDecimal(sku.Single_price))
						{
							msg += "市场价应高于商品规格和库存中的最大单买价格";
							return msg;
						}
					}
				}
				else
				{
					msg += "规格SKU属性错误";
					return msg;
				}
				
				if (string.IsNullOrEmpty(item.CatId) || DataConvert.ToInt(item.CatId) == 0)
				{
					msg += "尚未选择类目";
					return msg;
				}
				if (string.IsNullOrEmpty(item.CostTemplateId) || DataConvert.ToLong(item.CostTemplateId) <= 0)
				{
					msg += "运费模板选择错误";
					return msg;
				}
				// The limit counts GBK bytes, so 30 Chinese characters (2 bytes each) or 60 ASCII
				// characters reach it.
				if (string.IsNullOrEmpty(item.GoodsName) || GetByteCount(item.GoodsName) > 60)
				{
					msg += "商品标题不符合规范，必须是1-60字之间(30汉字，60字符)";
					return msg;
				}
				// Unlike the title, the description is measured in UTF-16 characters, and its
				// length must be from 20 to 500.
				if (string.IsNullOrEmpty(item.GoodsDesc) || item.GoodsDesc.Length > 500 || item.GoodsDesc.Length < 20)
				{
					msg += "商品描述不符合规范，必须是20-500字之间";
					return msg;
				}
				// The remote repeat lookup is reached only when every local rule has passed. It
				// sets the message but does not return early, so control falls through to the
				// shared return.
				if (entity != null && entity.CheckGoodRepeat && CheckItemRepeat(item))
				{
					msg += "商品已重复上传";
				}
			}
			catch (Exception ex)
			{
				CommonUtil.Log.WriteLog("检测商品出错，", ex);
				msg = "检测商品出错";
			}
			return msg;
        }
		/// <summary>
		/// 单独的商品检测，是否有同款
		/// </summary>
		/// <param name="item"></param>
		/// <returns></returns>
		private bool CheckItemRepeat(Item item)
		{
			// Returns true only when the remote service answers without an error and reports a
			// repeat. A missing key, a missing shop, a null response or an error response all give
			// false.
			if (item != null && !string.IsNullOrEmpty(item.CatchOnlineKey))
			{
				// Double-checked: the first lookup avoids the shop query in the common case, and the
				// recheck inside the lock keeps two threads from adding the same key, since Add
				// throws on a duplicate.
				bool cached;
				lock (DicLock) { cached = dicPddShop.ContainsKey(item.Shopid); }
				if (!cached)
				{
					Shop shop = shopDao.GetShopById(item.Shopid);
					if (shop != null)
					{
						lock (DicLock)
                        {
							if (!dicPddShop.ContainsKey(item.Shopid))
							{
								dicPddShop.Add(item.Shopid, shop.ShopCode);
							}
						}

					}
					else
					{
						return false;
					}
				}
				string shopCode;
				lock (DicLock) { shopCode = dicPddShop[item.Shopid]; }
				// Exceptions from this call are not caught here, so they reach CheckItem's catch
				// and reject the item with the generic error message.
				EldaniaCheckGoodsResponse resp = APIUtil.EldaniaCheckGoods(new EldaniaCheckGoodsRequest()
				{
					mallid = DataConvert.ToLong(shopCode),
					onlinekey = item.CatchOnlineKey,
					sysId = item.CatchSysid
				});
				if (resp != null && resp.errorResponse == null)
				{
					return resp.IsRepeat;
				}
				else if (resp != null && resp.errorResponse != null)
				{
					CommonUtil.Log.WriteLog("检测商品是否重复失败，" + resp.errorResponse.error_msg);
				}
			}
			return false;
        }
		/// <summary>
		/// Makes the same remote repeat lookup, but takes the shop id directly as mallid with no
		/// shop-code lookup. Every failure, including exceptions, is logged and returns false.
		/// </summary>
		public bool CheckGoodLog(string prouctId, int sysId, long shopId)
		{
			if (!string.IsNullOrEmpty(prouctId))
			{
				try
				{
					EldaniaCheckGoodsResponse resp = APIUtil.EldaniaCheckGoods(new EldaniaCheckGoodsRequest()
					{
						mallid = shopId,
						onlinekey = prouctId,
						sysId = sysId
					});
					if (resp != null && resp.errorResponse == null)
					{
						return resp.IsRepeat;
					}
					else if (resp != null && resp.errorResponse != null)
					{
						CommonUtil.Log.WriteLog("检测商品是否重复失败，" + resp.errorResponse.error_msg);
					}
					else
                    {
						CommonUtil.Log.WriteLog("检测商品是否重复失败，接口返回NULL");
					}
				}
				catch (Exception exp)
				{
					CommonUtil.Log.WriteLog("检测商品是否重复失败，" + exp.Message);
				}
			}
			return false;
        }
		private int GetByteCount(string str)
		{
			// Requires the GBK encoding to be available at runtime, or GetEncoding throws.
			return Encoding.GetEncoding("GBK").GetByteCount(str);
		}
	}
}
