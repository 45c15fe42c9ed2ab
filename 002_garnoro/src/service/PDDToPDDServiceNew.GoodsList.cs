/*
 * Pulls a shop's goods from the PDD goods-list API page by page and adds each goods id and name to
 * shared, deduplicated collections on the class. GetAllGoodsList first probes the shop's total.
 * Under 10000 goods it makes one unfiltered paged pass. Otherwise it walks back from now in 7-day
 * creation-time windows through GetGoodsListByTimeRange, and halves a window whenever that method
 * reports 10000 or more goods. Both methods stop early on the fetch cap, the close flag or the
 * stop flag.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CommonUtil;
using CSkin;
using Newtonsoft.Json;

namespace garnoro.service
{
	public partial class PDDToPDDServiceNew
	{
		/// <summary>
		/// Returns the marker string as soon as any page reports total_count of 10000 or more, even
		/// if earlier pages were already stored. Otherwise it returns an empty string, including
		/// after an API error, which is only logged. GetAllGoodsList branches on this value.
		/// </summary>
		public async Task<string> GetGoodsListByTimeRange(DateTime startTime, DateTime endTime, int shopId, bool isonsale)
		{
			PDDSDK.Request.pddGoodsListGetRequest pddGoodsListGetRequest = new PDDSDK.Request.pddGoodsListGetRequest();
			if (isonsale)
			{
				pddGoodsListGetRequest.is_onsale = "1";
			}
			else
			{
				pddGoodsListGetRequest.is_onsale = "0";
			}
			pddGoodsListGetRequest.page_size = 100;
			pddGoodsListGetRequest.page = 1;
			// When both bounds are DateTime.MinValue, no creation-time filter is set, which is how
			// the unfiltered pass is requested.
			if (startTime > DateTime.MinValue && endTime > DateTime.MinValue)
			{
				pddGoodsListGetRequest.created_at_from = startTime;
				pddGoodsListGetRequest.created_at_end = endTime;
			}
			PDDSDK.Response.pddGoodsListGetResponse response = APIUtil.pddGoodsListGet(pddGoodsListGetRequest, shopId);
			// Paging continues only while each response succeeds. An error response ends the loop
			// and is logged after it.
			while (response != null && response.Response != null && ((PDDSDK.Response.PDDResponse)response).errorResponse == null)
			{
				if (response.Response.total_count >= 10000)
				{
					return "超1w";
				}
				if (fetchedCount >= maxFetchCount || garnoro.common.CommonData.IsClose)
				{
					break;
				}
				if (stopFlagEnabled && stopFlagSet)
				{
					break;
				}
				if (response.Response.GoodsList == null || response.Response.GoodsList.Count <= 0)
				{
					break;
				}
				foreach (PDDSDK.Response.PddGoods goods in response.Response.GoodsList)
				{
					garnoro.entity.SpyhGood spyhGood = new garnoro.entity.SpyhGood();
					spyhGood.GoodsId = goods.goods_id;
					spyhGood.GoodsName = goods.goods_name;
					// The id set keeps a goods from being stored twice when overlapping windows or
					// repeated pages return it again.
					lock (goodsLock)
					{
						if (!fetchedGoodsIds.Contains(goods.goods_id))
						{
							fetchedGoodsIds.Add(goods.goods_id);
							fetchedGoodsList.Add(spyhGood);
							fetchedCount = Interlocked.Increment(ref fetchedCount);
						}
					}
				}
				pddGoodsListGetRequest.page++;
				response = APIUtil.pddGoodsListGet(pddGoodsListGetRequest, shopId);
				// DoEvents and the short delay keep the WinForms UI responsive between page
				// requests.
				Application.DoEvents();
				await Task.Delay(TimeSpan.FromMilliseconds(10.0));
			}
			if (response != null && ((PDDSDK.Response.PDDResponse)response).errorResponse != null)
			{
				Log.WriteLog("获取商品列表数据出错，" + ((PDDSDK.Response.PDDResponse)response).errorResponse.error_msg);
			}
			return "";
		}

		public async Task GetAllGoodsList(int shopId, bool isonsale)
		{
			Stopwatch stopwatch = Stopwatch.StartNew();
			// This is the lookback in days from config. Zero or a negative value falls back to
			// 365.
			int num = DataConvert.ToInt(AppConfig.GetConfigInTime("AppConfig", "Basic", "SXKDate"));
			int day = ((num > 0) ? num : 365);
			try
			{
				PDDSDK.Request.pddGoodsListGetRequest request = new PDDSDK.Request.pddGoodsListGetRequest();
				if (isonsale)
				{
					request.is_onsale = "1";
				}
				else
				{
					request.is_onsale = "0";
				}
				// A page size of 1 makes this a cheap probe whose only use is reading total_count.
				request.page_size = 1;
				request.page = 1;
				PDDSDK.Response.pddGoodsListGetResponse pddGoodsListGetResponse = APIUtil.pddGoodsListGet(request, shopId);
				if (pddGoodsListGetResponse != null && ((PDDSDK.Response.PDDResponse)pddGoodsListGetResponse).errorResponse == null && pddGoodsListGetResponse.Response != null)
				{
					string msg = "";
					if (pddGoodsListGetResponse.Response.total_count >= 10000)
					{
						DateTime date = DateTime.Now;
						DateTime date2 = date.AddDays(-7.0);
						DateTime date3 = DateTime.Now.AddDays(-day);
						while (date > date3 && fetchedCount < maxFetchCount && !garnoro.common.CommonData.IsClose && (!stopFlagEnabled || !stopFlagSet) && fetchedCount < totalGoodsCount)
						{
							msg = await GetGoodsListByTimeRange(date2, date, shopId, isonsale);
							if (msg.Contains("超1w"))
							{
								// Example: a 7-day window that is too large gives days2 = 3.5, so
								// the inner loop first tries [date-3.5d, date]. On success the end
								// moves to the old start and the next piece keeps the same width.
								// On another marker the width is halved again from the same end.
								double days = (date - date2).TotalDays;
								double days2 = days / 2.0;
								DateTime dateTime = date.AddDays(0.0 - days2);
								DateTime dateTime2 = date;
								while (dateTime >= date2)
								{
									msg = await GetGoodsListByTimeRange(dateTime, dateTime2, shopId, isonsale);
									if (msg.Contains("超1w"))
									{
										days = (dateTime2 - dateTime).TotalDays;
										days2 = days / 2.0;
										dateTime = dateTime2.AddDays(0.0 - days2);
									}
									else
									{
										dateTime2 = dateTime;
										dateTime = dateTime2.AddDays(0.0 - days2);
									}
									Application.DoEvents();
									await Task.Delay(TimeSpan.FromMilliseconds(10.0));
								}
							}
							date = date2;
							date2 = date.AddDays(-7.0);
							// A non-empty msg here means the last sub-range still held 10000 or
							// more goods, so the week walk stops.
							if (!string.IsNullOrEmpty(msg))
							{
								Log.WriteLog("获取总量错误" + msg);
								break;
							}
							Application.DoEvents();
							await Task.Delay(TimeSpan.FromMilliseconds(10.0));
						}
						// Goods remain unfetched after the full lookback, so the shop has goods
						// older than that many days.
						if (date <= date3 && fetchedCount < totalGoodsCount)
						{
							Log.WriteLog($"店铺商品包含{day}天前的商品");
						}
					}
					else
					{
						await GetGoodsListByTimeRange(DateTime.MinValue, DateTime.MinValue, shopId, isonsale);
					}
				}
			}
			catch (Exception ex)
			{
				Log.WriteLog("获取列表出错，" + ex.ToString());
			}
			finally
			{
				stopwatch.Stop();
				Log.WriteLog("当前商品总数量：" + totalGoodsCount + "，获取数量：" + fetchedCount + ",总耗时：" + DataConvert.ToDecimal(stopwatch.Elapsed.TotalMinutes, 2) + " 分钟");
				// This is set in finally, so it becomes true even when the fetch throws.
				isGoodsFetchDone = true;
			}
		}
	}
}
