/*
 * Turns one scraped product into stored item records. SaveItemInfo cleans the scraped entity and
 * applies the configured keyword filter, which either strips keywords or rejects the product. It
 * then calls SaveItem, which resolves categories, service rules, description, name and price range
 * and saves the base Item. Next it collects images through SaveItemImg, builds spec and property
 * lists, groups the specs by property name for SaveSku, uploads images through HandleAllImgs, and
 * saves the item again with its gallery JSON plus a separate serialized SKU/property record. The
 * instance counters catchSavedCount, catchFailedCount, catchKeywordFilteredCount and
 * catchCategoryFailedCount record how each call ends.
 */
using CatchUtil.Entity;
using Common;
using Common.EldaniaUserUtil;
using Common.EldaniaUserUtil.request;
using Common.EldaniaUserUtil.response;
using CommonUtil;
using Newtonsoft.Json;
using garnoro.common;
using garnoro.entity;
using PDDSDK.Common;
using PDDSDK.Request;
using PDDSDK.Response;
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;

namespace garnoro.service
{
	public partial class ItemListMainService
	{
		/// <summary>
		/// Runs the whole save pipeline for one scraped product. Errors while building properties,
		/// building SKUs or uploading images are logged and the method carries on, so an item can
		/// still be saved without some of that data. Any other exception is logged and counted as a
		/// failure. The catchEntity parameter is replaced by the result of StripSpecialCharacters,
		/// so every later step works on that returned object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SaveItemInfo(CatchEntity catchEntity, CatchCommonEntity commonEntity, CatchInfo catchInfo, CatchSetEntity catchSetEntity)
		{
			ItemInfoEntity itemInfoEntity = new ItemInfoEntity();
			try
			{
				// Cleaning comes first, so the keyword matching below sees the cleaned text.
				catchEntity = this.StripSpecialCharacters(catchEntity);
				// The "mAh" rewrite of skuList and PropertyPicDic also sits inside this check, so
				// it is skipped when SkuPropertyDic is null, even if those collections exist. A
				// value such as "5000mAh" becomes "5000毫安".
				if (catchEntity.SkuPropertyDic != null)
				{
					foreach (string skuKey in catchEntity.SkuPropertyDic.Keys)
					{
						// Only list elements are reassigned, never dictionary entries, so
						// enumerating Keys stays valid.
						for (int index = catchEntity.SkuPropertyDic[skuKey].Count - 1; index > -1; index--)
						{
							if (catchEntity.SkuPropertyDic[skuKey][index].EndsWith("mAh"))
							{
								catchEntity.SkuPropertyDic[skuKey][index] = catchEntity.SkuPropertyDic[skuKey][index].Replace("mAh", "毫安");
							}
						}
					}
					if (catchEntity.skuList != null)
					{
						foreach (CatchSku sku in catchEntity.skuList)
						{
							// Specs is read without a null check; a null value throws, and the
							// outer handler counts that as a failed save.
							if (sku.Specs.Contains("mAh"))
							{
								sku.Specs = sku.Specs.Replace("mAh", "毫安");
							}
						}
					}
					// Keys cannot be renamed in place, so the dictionary is rebuilt. If two keys
					// become equal after replacement, the later one overwrites the earlier.
					// PropertyPicDic must be non-null at this point.
					Dictionary<string, string> picDic = new Dictionary<string, string>();
					foreach (string picKey in catchEntity.PropertyPicDic.Keys)
					{
						string newKey = picKey;
						if (newKey.Contains("mAh"))
						{
							newKey = newKey.Replace("mAh", "毫安");
						}
						picDic[newKey] = catchEntity.PropertyPicDic[picKey];
					}
					catchEntity.PropertyPicDic = picDic;
				}
				string keyWords = this.GetKeyWords();
				// The keyword list is applied whenever it is not empty, so a single keyword with
				// no comma is used too. Empty entries such as a trailing comma are skipped
				// below.
				if (!string.IsNullOrEmpty(keyWords))
				{
					string[] keyWordArray = keyWords.Split(new char[]
					{
						','
					});
					// RemoveAndCatchValue chooses the mode. True strips every matching keyword and
					// keeps the product. False rejects the product on the first match, counting it
					// as both keyword-filtered and failed, and returns before anything is saved.
					bool removeAndCatch = catchSetEntity.RemoveAndCatchValue;
					foreach (string keyWord in keyWordArray)
					{
						if (string.IsNullOrEmpty(keyWord))
						{
							continue;
						}
						// goodsName is read without a null check, while goodsContent below is
						// checked first.
						if (catchEntity.goodsName.Contains(keyWord))
						{
							if (removeAndCatch)
							{
								catchEntity.goodsName = catchEntity.goodsName.Replace(keyWord, "");
							}
							else
							{
								Log.WriteLog("商品名称包含关键词<" + keyWord + ">，已被过滤,onlinekey：" + catchEntity.onlinekey);
								this.catchKeywordFilteredCount++;
								this.catchFailedCount++;
								return;
							}
						}
						if (!string.IsNullOrEmpty(catchEntity.goodsContent) && catchEntity.goodsContent.Contains(keyWord))
						{
							if (removeAndCatch)
							{
								catchEntity.goodsContent = catchEntity.goodsContent.Replace(keyWord, "");
							}
							else
							{
								Log.WriteLog("商品详情包含关键词<" + keyWord + ">，已被过滤,onlinekey：" + catchEntity.onlinekey);
								this.catchKeywordFilteredCount++;
								this.catchFailedCount++;
								return;
							}
						}
						if (catchEntity.propList != null)
						{
							foreach (CatchProp prop in catchEntity.propList)
							{
								// When either Name or Value contains the keyword, the keyword is
								// stripped from both.
								if (prop.Name.Contains(keyWord) || prop.Value.Contains(keyWord))
								{
									if (removeAndCatch)
									{
										prop.Name = prop.Name.Replace(keyWord, "");
										prop.Value = prop.Value.Replace(keyWord, "");
									}
									else
									{
										Log.WriteLog("商品属性包含关键词<" + keyWord + ">，已被过滤,onlinekey：" + catchEntity.onlinekey);
										this.catchKeywordFilteredCount++;
										this.catchFailedCount++;
										return;
									}
								}
							}
						}
						// In strip mode, a SKU value that equals the keyword is removed from its
						// list, and a value that contains it is shortened. For example, with
						// keyword "gift", ["gift", "red gift"] becomes ["red "]. The loop walks
						// backwards so RemoveAt does not skip elements.
						if (catchEntity.SkuPropertyDic != null)
						{
							foreach (string skuKey in catchEntity.SkuPropertyDic.Keys)
							{
								for (int index = catchEntity.SkuPropertyDic[skuKey].Count - 1; index > -1; index--)
								{
									if (catchEntity.SkuPropertyDic[skuKey][index] == keyWord)
									{
										if (removeAndCatch)
										{
											catchEntity.SkuPropertyDic[skuKey].RemoveAt(index);
											// After RemoveAt, this index holds an element that was
											// already processed, or is past the end, so the
											// Contains check must be skipped.
											continue;
										}
										Log.WriteLog("商品属性包含关键词" + keyWord + "，已被过滤,onlinekey：" + catchEntity.onlinekey);
										this.catchKeywordFilteredCount++;
										this.catchFailedCount++;
										return;
									}
									if (catchEntity.SkuPropertyDic[skuKey][index].Contains(keyWord))
									{
										if (removeAndCatch)
										{
											catchEntity.SkuPropertyDic[skuKey][index] = catchEntity.SkuPropertyDic[skuKey][index].Replace(keyWord, "");
										}
										else
										{
											Log.WriteLog("商品属性包含关键词<" + keyWord + ">，已被过滤,onlinekey：" + catchEntity.onlinekey);
											this.catchKeywordFilteredCount++;
											this.catchFailedCount++;
											return;
										}
									}
								}
							}
							// The skuList and picture-key passes are nested inside the
							// SkuPropertyDic check, so they run only when that dictionary is
							// present.
							if (catchEntity.skuList != null)
							{
								foreach (CatchSku sku in catchEntity.skuList)
								{
									if (sku.Specs.Contains(keyWord))
									{
										if (removeAndCatch)
										{
											sku.Specs = sku.Specs.Replace(keyWord, "");
										}
										else
										{
											Log.WriteLog("商品属性包含关键词<" + keyWord + ">，已被过滤,onlinekey：" + catchEntity.onlinekey);
											this.catchKeywordFilteredCount++;
											this.catchFailedCount++;
											return;
										}
									}
								}
							}
							// The picture dictionary is rebuilt once for each keyword, so a key is
							// renamed once per keyword it contains.
							Dictionary<string, string> newPicDic = new Dictionary<string, string>();
							foreach (string picKey in catchEntity.PropertyPicDic.Keys)
							{
								string newKey = picKey;
								if (newKey.Contains(keyWord))
								{
									if (removeAndCatch)
									{
										newKey = newKey.Replace(keyWord, "");
									}
									else
									{
										Log.WriteLog("商品属性包含关键词<" + keyWord + ">，已被过滤,onlinekey：" + catchEntity.onlinekey);
										this.catchKeywordFilteredCount++;
										this.catchFailedCount++;
										return;
									}
								}
								newPicDic[newKey] = catchEntity.PropertyPicDic[picKey];
							}
							catchEntity.PropertyPicDic = newPicDic;
						}
					}
				}
				// value holds the price range ratio and value2 the spec count limit. Both stay 0
				// when there is no SKU rule, and with a limit of 0 any non-empty spec list counts
				// as over the limit unless SkuNumLimitSet is "NotSet".
				decimal value = default(decimal);
				int value2 = 0;
				string value3 = string.Empty;
				GetCatRuleResponse getCatRuleResponse;
				// SaveItem saves and returns the base Item and reports problems through value3.
				// Only the category-matching message is treated as failure here; on that path
				// SaveItem returns null and nothing more is saved.
				itemInfoEntity.ItemInfo = this.SaveItem(catchEntity, commonEntity, catchInfo, catchSetEntity, out getCatRuleResponse, out value3);
				if (value3 == "商品自动匹配类目失败")
				{
					this.catchCategoryFailedCount++;
					this.catchFailedCount++;
				}
				else
				{
					if (getCatRuleResponse != null && getCatRuleResponse.GoodsSkuRule != null)
					{
						value = DataConvert.ToDecimal(getCatRuleResponse.GoodsSkuRule.PriceRangeRatio);
						value2 = DataConvert.ToInt(getCatRuleResponse.GoodsSkuRule.SpecNumLimit);
					}
					IList<ItemImg> list;
					IList<ItemImg> list2;
					// Main images come back in list and description images in list2. The
					// description images are appended so that every later pass works on one
					// combined list.
					this.SaveItemImg(catchEntity, commonEntity.ShopId, out list, out list2, catchSetEntity);
					foreach (ItemImg item in list2)
					{
						list.Add(item);
					}
					// The main image URL comes from the type 1 image with ImgIndex 1. If several
					// match, the last one wins; if none match, Image_url is left unchanged.
					foreach (ItemImg current2 in list)
					{
						if (current2.Type == 1 && current2.ImgIndex == 1)
						{
							itemInfoEntity.ItemInfo.Image_url = current2.ImgPath;
						}
					}
					string catId = itemInfoEntity.ItemInfo.CatId;
					string skuNumLimitSet = catchSetEntity.SkuNumLimitSet;
					IList<ItemPropertyInfo> list3 = null;
					IList<ItemPropertyInfo> propertyList = null;
					Dictionary<string, IList<ItemPropertyInfo>> dictionary = new Dictionary<string, IList<ItemPropertyInfo>>();
					List<IList<ItemPropertyInfo>> paramArray = new List<IList<ItemPropertyInfo>>();
					// GetSpecProperty sets flag; later it selects a fixed length limit of 18 for
					// spec values instead of SpecNum.
					bool flag = false;
					try
					{
						propertyList = this.GetItemProperty(catchEntity, commonEntity, itemInfoEntity.ItemInfo.GoodsName, catId, catchSetEntity);
						IList<ItemPropertyInfo> specProperty = this.GetSpecProperty(catchEntity, commonEntity, catchSetEntity, catId, out flag, itemInfoEntity.ItemInfo.FirstCname, getCatRuleResponse);
						// For example, 40 spec values against a limit of 24 with SkuNumLimitSet
						// not "NotSet" are passed to RecursionProperty with 24, and its grouped
						// lists are flattened back into one list.
						if (specProperty.Count > value2 && skuNumLimitSet != "NotSet")
						{
							IList<ItemPropertyInfo> list4 = new List<ItemPropertyInfo>();
							Dictionary<string, IList<ItemPropertyInfo>> dictionary2 = this.RecursionProperty(specProperty, value2);
							foreach (string current3 in dictionary2.Keys)
							{
								foreach (ItemPropertyInfo current4 in dictionary2[current3])
								{
									list4.Add(current4);
								}
							}
							list3 = list4;
						}
						else
						{
							list3 = specProperty;
						}
						// Builds one list per Property_name, and paramArray collects those lists;
						// SaveSku receives specs in this grouped shape.
						foreach (ItemPropertyInfo current5 in list3)
						{
							Thread.Sleep(1);
							if (dictionary.Keys.Contains(current5.Property_name))
							{
								dictionary[current5.Property_name].Add(current5);
							}
							else
							{
								IList<ItemPropertyInfo> list5 = new List<ItemPropertyInfo>();
								list5.Add(current5);
								dictionary.Add(current5.Property_name, list5);
							}
						}
						foreach (string current6 in dictionary.Keys)
						{
							paramArray.Add(dictionary[current6]);
						}
					}
					catch (Exception ex)
					{
						Log.WriteLog(ex);
					}
					try
					{
						// SaveSku receives the grouped specs, the price range ratio and the
						// combined image list, and its result becomes the item's SKUs.
						itemInfoEntity.Skus = this.SaveSku(catchEntity, catchSetEntity, paramArray, value, catchInfo, commonEntity, itemInfoEntity.ItemInfo, list);
						// Truncation runs after SaveSku has been called. For example, with flag
						// false, SpecNum "10" and a 14-character value, the value is passed to
						// TruncateSpecValue with limit 10.
						foreach (ItemPropertyInfo current7 in list3)
						{
							int num;
							if (flag)
							{
								num = 18;
							}
							else
							{
								num = DataConvert.ToInt(catchSetEntity.SpecNum);
							}
							if (current7.Property_value.Length > num)
							{
								current7.Property_value = this.TruncateSpecValue(catchSetEntity, current7.Property_value, num);
							}
						}
						// Ordinary properties are appended after the spec properties, and the
						// merged list becomes Properties.
						if (propertyList != null && propertyList.Count > 0)
						{
							foreach (ItemPropertyInfo current8 in propertyList)
							{
								Thread.Sleep(1);
								list3.Add(current8);
							}
						}
						itemInfoEntity.Properties = list3;
					}
					catch (Exception ex2)
					{
						Log.WriteLog("处理sku出错:" + ((ex2 != null) ? ex2.ToString() : null));
					}
					IList<ItemImg> collection = null;
					try
					{
						// HandleAllImgs returns a message, which is logged when non-empty, and
						// gives the processed image list through its out parameter. That list
						// replaces list only when the call does not throw.
						string text = this.HandleAllImgs(list, itemInfoEntity.Properties, itemInfoEntity.Skus, commonEntity.ShopId, out collection);
						if (!string.IsNullOrEmpty(text))
						{
							Log.WriteLog(text);
						}
						list = collection;
					}
					catch (Exception ex3)
					{
						Log.WriteLog("上传图片出错:" + ((ex3 != null) ? ex3.ToString() : null));
					}
					IList<string> list6 = new List<string>();
					IList<string> list7 = new List<string>();
					// Type 1 images go to the carousel gallery and type 2 images to the detail
					// gallery. Empty paths are skipped, and each gallery is stored as a JSON array
					// of path strings.
					foreach (ItemImg current9 in list)
					{
						if (current9.Type == 1)
						{
							if (!string.IsNullOrEmpty(current9.ImgPath))
							{
								list7.Add(current9.ImgPath);
							}
						}
						else if (current9.Type == 2 && !string.IsNullOrEmpty(current9.ImgPath))
						{
							list6.Add(current9.ImgPath);
						}
					}
					itemInfoEntity.ItemInfo.Detail_gallery = JsonConvert.SerializeObject(list6);
					itemInfoEntity.ItemInfo.Carousel_gallery = JsonConvert.SerializeObject(list7);
					// This second save writes the item again, now carrying the image URL and
					// galleries. The returned Id keys the SKU/property record.
					Item item2 = this.itemDao.SaveItem(itemInfoEntity.ItemInfo);
					string skus = JsonConvert.SerializeObject(itemInfoEntity.Skus);
					string properties = JsonConvert.SerializeObject(itemInfoEntity.Properties);
					this.SaveItemSkuAndProperty(commonEntity.ShopId, item2.Id, skus, properties);
					// For this source system with task mode on, the task found by product id, if
					// any, is marked successful.
					if (catchInfo.SysId == (int)CatchSysidEnum.淘宝 && catchSetEntity.IsStartTask)
					{
						ItemTask itemTask = this.itemTaskDao.GetItemTask(catchInfo.ProductId);
						if (itemTask != null)
						{
							itemTask.IsSucess = true;
							this.itemTaskDao.SaveItemTask(itemTask);
						}
					}
					// The saved count is reached only after both saves and the task update have
					// returned.
					this.catchSavedCount++;
				}
			}
			catch (Exception ex4)
			{
				Log.WriteLog("保存商品信息失败，" + ((ex4 != null) ? ex4.ToString() : null));
				this.catchFailedCount++;
			}
		}
		/// <summary>
		/// Stores serialized SKUs and properties in their own record, keyed by shop and item id,
		/// with both timestamps set to the current local time.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SaveItemSkuAndProperty(long shopId, long itemId, string skus, string properties)
		{
			ItemSkuAndProperty entity = new ItemSkuAndProperty
			{
				Shopid = shopId,
				Itemid = itemId,
				Skus = skus,
				Properties = properties,
				Createtime = DateTime.Now,
				Modifytime = DateTime.Now
			};
			this.itemDao.SaveItemSkuAndProperty(entity);
		}
		/// <summary>
		/// Builds and saves the base Item. Categories come either from the outer-category mapping
		/// API or from the user's choices in commonEntity. The method then picks a leaf category,
		/// loads its rules, and fills service flags, description, name, shipment, price range,
		/// discount and an optional video. It returns the saved Item, or null with errorMsg set
		/// when automatic category matching fails.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Item SaveItem(CatchEntity catchEntity, CatchCommonEntity commonEntity, CatchInfo catchInfo, CatchSetEntity catchSetEntity, out GetCatRuleResponse getCatRuleResponse, out string errorMsg)
		{
			int badClaimRule = 0;
			int deliveryOneDayRule = 0;
			int foltRule = 0;
			int refundableRule = 0;
			int quanGuoLianBaoRule = 0;
			int zhiHuanBuXiuRule = 0;
			getCatRuleResponse = null;
			errorMsg = "";
			Item item = new Item();
			item.Shopid = DataConvert.ToInt(commonEntity.ShopId);
			if (commonEntity.IsAutoCategory)
			{
				pddGoodsOuterCatMappingGetRequest pddGoodsOuterCatMappingGetRequest = new pddGoodsOuterCatMappingGetRequest();
				// outer_cat_id falls back to "0" when it is empty or not positive, so "" and "-5"
				// both become "0". The goods name is sent as both the category name and the goods
				// name hint.
				pddGoodsOuterCatMappingGetRequest.outer_cat_id = (string.IsNullOrEmpty(catchEntity.CatId) ? "0" : catchEntity.CatId);
				if (DataConvert.ToLong(pddGoodsOuterCatMappingGetRequest.outer_cat_id) <= 0L)
				{
					pddGoodsOuterCatMappingGetRequest.outer_cat_id = "0";
				}
				pddGoodsOuterCatMappingGetRequest.outer_cat_name = catchEntity.goodsName;
				pddGoodsOuterCatMappingGetRequest.outer_goods_name = catchEntity.goodsName;
				pddGoodsOuterCatMappingGetResponse pddGoodsOuterCatMappingGetResponse = APIUtil.pddGoodsOuterCatMappingGet(pddGoodsOuterCatMappingGetRequest, commonEntity.ShopId);
				if (pddGoodsOuterCatMappingGetResponse != null && pddGoodsOuterCatMappingGetResponse.outer_cat_mapping_get_response != null)
				{
					// The four category ids are copied from the mapping response. Each name is
					// then looked up with its parent id, using "0" as the root's parent, and the
					// fourth name only when that id is present and not "0".
					item.FirstCid = pddGoodsOuterCatMappingGetResponse.outer_cat_mapping_get_response.cat_id1;
					item.SecondCid = pddGoodsOuterCatMappingGetResponse.outer_cat_mapping_get_response.cat_id2;
					item.ThirdCid = pddGoodsOuterCatMappingGetResponse.outer_cat_mapping_get_response.cat_id3;
					item.FouthCid = pddGoodsOuterCatMappingGetResponse.outer_cat_mapping_get_response.cat_id4;
					item.FirstCname = this.GetCatName(item.FirstCid, "0", commonEntity.ShopId);
					item.SecondCname = this.GetCatName(item.SecondCid, item.FirstCid, commonEntity.ShopId);
					item.ThirdCname = this.GetCatName(item.ThirdCid, item.SecondCid, commonEntity.ShopId);
					if (!string.IsNullOrEmpty(item.FouthCid) && item.FouthCid != "0")
					{
						item.FouthCname = this.GetCatName(item.FouthCid, item.ThirdCid, commonEntity.ShopId);
					}
				}
				else
				{
					// Without a mapping response, the method stops with the category-failure
					// message if any of the four ids on item is empty or "-1". SaveItemInfo
					// recognizes that exact message.
					if (string.IsNullOrEmpty(item.FirstCid) || item.FirstCid == "-1" || string.IsNullOrEmpty(item.SecondCid) || item.SecondCid == "-1" || string.IsNullOrEmpty(item.ThirdCid) || item.ThirdCid == "-1" || string.IsNullOrEmpty(item.FouthCid) || item.FouthCid == "-1")
					{
						Log.WriteLog("商品自动匹配类目失败,onlinekey：" + catchEntity.onlinekey);
						errorMsg = "商品自动匹配类目失败";
						return null;
					}
				}
			}
			else
			{
				item.FirstCid = commonEntity.Cat1Id;
				item.SecondCid = commonEntity.Cat2Id;
				item.ThirdCid = commonEntity.Cat3Id;
				item.FouthCid = commonEntity.Cat4Id;
				item.FirstCname = commonEntity.Cat1Name;
				item.SecondCname = commonEntity.Cat2Name;
				item.ThirdCname = commonEntity.Cat3Name;
				// When the fourth category name is the placeholder meaning "no selection needed",
				// FouthCname is left unset.
				if (!string.IsNullOrEmpty(commonEntity.Cat4Name) && commonEntity.Cat4Name != "无需选择")
				{
					item.FouthCname = commonEntity.Cat4Name;
				}
			}
			// Picks the leaf category: FouthCid if it converts to a positive number, otherwise
			// ThirdCid unless it is empty, "-1" or "0", otherwise SecondCid. For example, ids
			// 1/2/3/"0" give "3", and ids 1/2/"0"/"" give "2".
			string text = (string.IsNullOrEmpty(item.FouthCid) || DataConvert.ToInt(item.FouthCid) <= 0) ? ((string.IsNullOrEmpty(item.ThirdCid) || item.ThirdCid == "-1" || item.ThirdCid == "0") ? item.SecondCid : item.ThirdCid) : item.FouthCid;
			getCatRuleResponse = this.GetGoodsCatRule(text, commonEntity.ShopId);
			// A missing rule map becomes an empty dictionary, so the scan below is skipped and all
			// six service rules stay 0.
			Dictionary<int, GoodsServiceRuleValue> dictionary = (getCatRuleResponse != null && getCatRuleResponse.GoodsServiceRule != null && getCatRuleResponse.GoodsServiceRule.GoodsServiceRuleMap != null) ? getCatRuleResponse.GoodsServiceRule.GoodsServiceRuleMap : new Dictionary<int, GoodsServiceRuleValue>();
			if (dictionary != null && dictionary.Count > 0)
			{
				using (Dictionary<int, GoodsServiceRuleValue>.KeyCollection.Enumerator enumerator = dictionary.Keys.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						int current = enumerator.Current;
						// Finds the rule entry whose key equals the numeric goods type and stops
						// at the first match.
						if (current == DataConvert.ToInt(commonEntity.GoodsType))
						{
							badClaimRule = dictionary[current].BadClaimRule;
							deliveryOneDayRule = dictionary[current].DeliveryOneDayRule;
							foltRule = dictionary[current].FoltRule;
							refundableRule = dictionary[current].RefundableRule;
							quanGuoLianBaoRule = dictionary[current].QuanGuoLianBaoRule;
							zhiHuanBuXiuRule = dictionary[current].ZhiHuanBuXiuRule;
							break;
						}
					}
				}
			}
			item.CatId = text;
			// The folt and seven-day refund flags follow the user's checkboxes only when the
			// category rule is nonzero; otherwise they are stored as "false". The other four rule
			// values are stored as their numbers in text form.
			item.IsFolt = ((foltRule != 0) ? catchSetEntity.CkbIsFolt.ToString() : "false");
			item.IsRefundable = ((refundableRule != 0) ? catchSetEntity.Ckb7Day.ToString() : "false");
			item.BadFruitClaim = DataConvert.ToString(badClaimRule);
			item.DeliveryOneDay = DataConvert.ToString(deliveryOneDayRule);
			item.QuanGuoLianBao = DataConvert.ToString(quanGuoLianBaoRule);
			item.ZhiHuanBuXiu = DataConvert.ToString(zhiHuanBuXiuRule);
			item.CostTemplateId = commonEntity.TemplateId.ToString();
			item.CountryId = commonEntity.CountryId;
			item.CustomerNum = commonEntity.GroupNum;
			// The warehouse is set only for goods type "3".
			if (commonEntity.GoodsType == "3")
			{
				item.Warehouse = commonEntity.Warehouse;
			}
			// DescType "Name" uses the goods name and "Custom" uses the user config value. Any
			// other type joins properties as "Name:Value|". It skips entries mentioning material,
			// fabric, composition, production date, shelf life or several marketplace names, and
			// entries whose name mentions brand or manufacturer contact. An entry is added only
			// while the Encoding.Default byte count plus 2 stays under 500.
			string text2 = string.Empty;
			if (catchSetEntity.DescType == "Name")
			{
				text2 = catchEntity.goodsName;
			}
			else if (catchSetEntity.DescType == "Custom")
			{
				text2 = ConfigUtil.GetUserConfig("GoodDescSet", "GoodDesc");
			}
			else if (catchEntity.propList != null)
			{
				foreach (CatchProp current in catchEntity.propList)
				{
					string text3 = "";
					if (current != null)
					{
						text3 = current.Name + ":" + current.Value;
					}
					if (text3.IndexOf("材质") < 0 && text3.IndexOf("面料") < 0 && text3.IndexOf("成分含量") < 0 && text3.IndexOf("成分") < 0 && text3.IndexOf("亚马逊") < 0 && text3.IndexOf("天猫") < 0 && text3.IndexOf("淘宝") < 0 && text3.IndexOf("阿里巴巴") < 0 && text3.IndexOf("生产日期") < 0 && text3.IndexOf("保质期") < 0 && current.Name.IndexOf("品牌") < 0 && current.Name.IndexOf("厂家联系方式") < 0 && Encoding.Default.GetByteCount(text2 + text3) + 2 < 500)
					{
						text2 = text2 + text3 + "|";
					}
				}
			}
			int num = 0;
			// After trimming pipes, short descriptions are padded with the goods name, at most
			// five times. For example, "Color:Red" (9 chars) with name "Lamp" grows to 14, 19,
			// then 24 characters, giving "Color:Red|Lamp|Lamp|Lamp".
			text2 = ((!string.IsNullOrEmpty(text2)) ? text2.Trim(new char[]
			{
				'|'
			}) : text2);
			while (text2.Length < 20 && num < 5)
			{
				text2 = text2 + "|" + catchEntity.goodsName;
				num++;
			}
			item.GoodsDesc = ((!string.IsNullOrEmpty(text2)) ? text2.Trim(new char[]
			{
				'|'
			}) : text2);
			// A replacement name from catchInfo takes precedence over the scraped name; both go
			// through FormatGoodsName.
			if (!string.IsNullOrEmpty(catchInfo.NewName))
			{
				item.GoodsName = this.FormatGoodsName(catchInfo.NewName, catchSetEntity);
			}
			else
			{
				item.GoodsName = this.FormatGoodsName(catchEntity.goodsName, catchSetEntity);
			}
			item.GoodsType = commonEntity.GoodsType;
			item.IsPreSale = DataConvert.ToString(commonEntity.IsPreSale);
			item.PreSaleTime = DataConvert.ToString(commonEntity.PreSaleTime);
			item.IsGroupPreSale = DataConvert.ToString(commonEntity.IsGroupPreSale);
			item.OrderLimit = "999999";
			string productId = catchInfo.ProductId;
			// The external goods id joins the source system name and product id, as in "Name_123".
			item.OutGoodsId = catchInfo.SysName + "_" + catchInfo.ProductId;
			item.SecondHand = catchSetEntity.CkbIsSecondHand.ToString();
			item.ShipmentLimitSecond = catchSetEntity.ShipmentLimitSecond;
			// For group pre-sale, the group send days replace the configured shipment limit. A
			// category rule that allows exactly one shipment value then overrides both.
			if (DataConvert.ToBoolean(item.IsGroupPreSale))
			{
				item.ShipmentLimitSecond = commonEntity.GroupPreSaleSendDay;
			}
			if (getCatRuleResponse != null && getCatRuleResponse.GoodsServiceRule != null && getCatRuleResponse.GoodsServiceRule.GoodsServiceRuleMap != null && getCatRuleResponse.GoodsServiceRule.GoodsServiceRuleMap.ContainsKey(DataConvert.ToInt(item.GoodsType)))
			{
				GoodsServiceRuleValue goodsServiceRuleValue = getCatRuleResponse.GoodsServiceRule.GoodsServiceRuleMap[DataConvert.ToInt(item.GoodsType)];
				if (goodsServiceRuleValue.ShipmentLimitSecondList != null && goodsServiceRuleValue.ShipmentLimitSecondList.Length == 1)
				{
					item.ShipmentLimitSecond = DataConvert.ToString(goodsServiceRuleValue.ShipmentLimitSecondList[0]);
				}
			}
			item.Modifytime = DateTime.Now;
			item.CreateTime = DateTime.Now;
			item.CatchOnlineKey = productId;
			item.CatchUrl = catchInfo.Url;
			// Scraped SKU prices are sorted ascending, so the first is the minimum and the last
			// the maximum. With no SKUs, the product price is used for both.
			List<decimal> list = new List<decimal>();
			if (catchEntity.skuList != null)
			{
				foreach (CatchSku current2 in catchEntity.skuList)
				{
					list.Add(current2.Price);
				}
			}
			list.Sort();
			if (list.Count > 0)
			{
				item.CatchMinPrice = list[0].ToString();
				item.CatchMaxPrice = list[list.Count - 1].ToString();
			}
			else
			{
				item.CatchMinPrice = DataConvert.ToString(catchEntity.price);
				item.CatchMaxPrice = DataConvert.ToString(catchEntity.price);
			}
			// Postage is copied only when it is present and not zero.
			if (!string.IsNullOrEmpty(catchEntity.PostFee) && DataConvert.ToDouble(catchEntity.PostFee) != 0.0)
			{
				item.PostFee = catchEntity.PostFee;
			}
			item.CatchSysid = catchInfo.SysId;
			item.UploadStatus = 0;
			item.Originalurl = catchInfo.Url;
			item.TwoPiecesDiscount = catchSetEntity.TwoPiecesDiscount;
			// When the configured two-piece discount converts to 0 and the category rule requires
			// one, the rule's maximum discount is used instead.
			if (DataConvert.ToInt(item.TwoPiecesDiscount) == 0 && getCatRuleResponse != null && getCatRuleResponse.TwoPiecesDiscountRule != null && DataConvert.ToBoolean(getCatRuleResponse.TwoPiecesDiscountRule.if_must_two_pieces_discount))
			{
				item.TwoPiecesDiscount = getCatRuleResponse.TwoPiecesDiscountRule.max_two_pieces_discount;
			}
			// A video is downloaded only when video capture is enabled, the shop exists and passes
			// ShopUtil.isHighVer, and there is a primary URL or a non-empty alternate list.
			if (catchSetEntity.IsCatchVideo)
			{
				Shop shopById = this.shopDao.GetShopById(item.Shopid);
				if (shopById != null && ShopUtil.isHighVer(shopById))
				{
					if (!string.IsNullOrEmpty(catchEntity.Video) || (catchEntity.videosList != null && catchEntity.videosList.Count > 0))
					{
						if (!Directory.Exists(catchSetEntity.VideoPath))
						{
							Directory.CreateDirectory(catchSetEntity.VideoPath);
						}
						this.DownloadVideo(catchSetEntity.VideoPath, catchEntity.Video, item.GoodsName, catchEntity.videosList, item);
					}
				}
			}
			// The saved Item returned here becomes ItemInfo in SaveItemInfo, which reads its CatId
			// and FirstCname.
			return this.itemDao.SaveItem(item);
		}
		/// <summary>
		/// Saves the video as directory + "//" + the goods name with * &lt; &gt; ? | / \ removed +
		/// ".mp4". The primary URL is tried first. Only if it throws are the alternate URLs tried,
		/// in order, until one download completes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DownloadVideo(string directory, string first, string goodName, IList<string> vList, Item item)
		{
			string text = string.Concat(new string[]
			{
				directory,
				"//",
				goodName.Replace("*", "").Replace("<", "").Replace(">", "").Replace("?", "").Replace("|", "").Replace("/", "").Replace("\\", ""),
				".mp4"
			});
			try
			{
				new EldaniaWebClient
				{
					Timeout = 60
				}.DownloadFile(first, text);
			}
			catch (Exception ex)
			{
				Log.WriteLog("下载视频失败，" + ((ex != null) ? ex.ToString() : null));
				if (vList != null && vList.Count > 0)
				{
					bool flag = false;
					foreach (string text2 in vList)
					{
						try
						{
							new EldaniaWebClient
							{
								Timeout = 60
							}.DownloadFile(text2, text);
							flag = true;
						}
						catch (Exception)
						{
						}
						if (flag)
						{
							break;
						}
					}
				}
			}
			// VideoPath is set whenever the target file exists afterwards, which includes a file
			// left by an earlier item with the same cleaned name.
			if (File.Exists(text))
			{
				item.VideoPath = text;
			}
		}
		/// <summary>
		/// Looks up a category name through the user service first. If that yields nothing, it
		/// lists the authorized categories under the parent id and takes the name whose id matches
		/// cid, the last match winning. It returns an empty string when both lookups fail.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string GetCatName(string cid, string pid, int shopId)
		{
			string result = string.Empty;
			UserClient userClient = new UserClient(CommonInfo.UserUrl);
			PddCatsGetRequest pddCatsGetRequest = new PddCatsGetRequest();
			pddCatsGetRequest._catId = DataConvert.ToLong(cid);
			PddCatsGetResponse pddCatsGetResponse = userClient.Execute<PddCatsGetResponse>(pddCatsGetRequest);
			if (pddCatsGetResponse != null)
			{
				result = pddCatsGetResponse.Cat_Name;
			}
			if (string.IsNullOrEmpty(result))
			{
				PDDSDK.Response.pddGoodsAuthorizationCatsResponse pddGoodsAuthorizationCatsResponse = APIUtil.pddGoodsAuthorizationCats(new pddGoodsAuthorizationCatsRequest
				{
					parent_cat_id = pid
				}, shopId);
				if (pddGoodsAuthorizationCatsResponse != null && pddGoodsAuthorizationCatsResponse.Response != null && pddGoodsAuthorizationCatsResponse.Response.SortList != null && pddGoodsAuthorizationCatsResponse.Response.SortList.Count > 0)
				{
					foreach (PDDSDK.Response.Sort current in pddGoodsAuthorizationCatsResponse.Response.SortList)
					{
						if (current.id == cid)
						{
							result = current.cat_name;
						}
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Makes sure the image folder exists, then handles the main images first, because
		/// HandleItemHtmls receives that list. The out lists start empty and are replaced by the
		/// two handler results.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SaveItemImg(CatchEntity catchEntity, int shopId, out IList<ItemImg> pddImgList, out IList<ItemImg> pddDescImgList, CatchSetEntity catchSetEntity)
		{
			pddImgList = new List<ItemImg>();
			pddDescImgList = new List<ItemImg>();
			if (!Directory.Exists(catchSetEntity.ImgPath))
			{
				Directory.CreateDirectory(catchSetEntity.ImgPath);
			}
			pddImgList = this.HandleItemImgs(catchEntity, catchSetEntity, shopId);
			pddDescImgList = this.HandleItemHtmls(catchEntity, pddImgList, catchSetEntity, shopId);
		}
		/// <summary>
		/// Maps five position names (top-left, top-right, bottom-left, bottom-right, center) to
		/// fixed x/y coordinates. Any other value falls back to the top-left position, (25, 15).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void GetImageLocation(string location, out int x, out int y)
		{
			if (location == "左上角")
			{
				x = 25;
				y = 15;
				return;
			}
			if (location == "右上角")
			{
				x = 880;
				y = 15;
				return;
			}
			if (location == "左下角")
			{
				x = 25;
				y = 880;
				return;
			}
			if (location == "右下角")
			{
				x = 880;
				y = 880;
				return;
			}
			if (location == "中间")
			{
				x = 600;
				y = 600;
				return;
			}
			x = 25;
			y = 15;
		}
	}
}
