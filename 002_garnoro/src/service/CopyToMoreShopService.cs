/*
 * Copies each item into every other shop in a shop-to-template map, running one background thread
 * per item and keeping at most three alive at once, then reports the totals. The list overload
 * runs on the UI thread: it advances the progress bar, waits while the static thread counter is at
 * the limit, and starts the object overload on a new thread. That overload calls the item overload
 * and tallies success or failure under lock_SuccessCount. The thread counter is static and shared
 * by all instances, while the instance tallies reset on each list call.
 */
using garnoro.common;
using garnoro.dao;
using garnoro.entity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace garnoro.service
{
	public class CopyToMoreShopService
	{
		private EldaniaProgressBar progressBar = new EldaniaProgressBar();

		private static readonly object lock_SuccessCount = new object();

		private ItemDao _itemDao;

		private static object obj_count = new object();

		/// <summary>
		/// Number of copy threads started and not yet finished; AddCount raises it and ClearCount
		/// lowers it, never below zero.
		/// </summary>
		private static int threadCount = 0;

		private int m_SuccessNum;

		private int m_TotalFailNum;

		private int m_TotalNum;

		private int m_CurrentId;

		private ItemDao itemDao
		{
			get
			{
				if (this._itemDao == null)
				{
					this._itemDao = new ItemDao();
				}
				return this._itemDao;
			}
			set
			{
				this._itemDao = value;
			}
		}

		private void clear()
		{
			lock (CopyToMoreShopService.obj_count)
			{
				CopyToMoreShopService.threadCount = 0;
			}
		}

		private void AddCount()
		{
			lock (CopyToMoreShopService.obj_count)
			{
				CopyToMoreShopService.threadCount++;
			}
		}

		private int count
		{
			get
			{
				return CopyToMoreShopService.threadCount;
			}
		}

		private void ClearCount()
		{
			lock (CopyToMoreShopService.obj_count)
			{
				CopyToMoreShopService.threadCount--;
				if (CopyToMoreShopService.threadCount < 0)
				{
					CopyToMoreShopService.threadCount = 0;
				}
			}
		}

		public int[] CopyItem(IList<Item> items, Dictionary<int, string> DicShopIdAndTemplateId)
		{
			this.m_SuccessNum = 0;
			this.m_TotalFailNum = 0;
			this.m_CurrentId = 0;
			this.m_TotalNum = items.Count;
			this.progressBar.InitProgressBarView(items.Count);
			this.clear();
			// Cap on concurrent copy threads: with 10 items, the loop stalls before starting the
			// fourth until a running thread calls ClearCount.
			int num = 3;
			
			foreach (Item item in items)
			{
				try
				{
					object obj = lock_SuccessCount;
					lock (obj)
					{
						this.progressBar.RunProgressBar(this.m_CurrentId, "共" + this.m_TotalNum.ToString() + "条,正在复制第" + (this.m_CurrentId + 1).ToString() + "条");
					}
					while (this.count >= num)
					{
						// Pumps window messages so the form stays responsive while the loop waits
						// for a free slot.
						Application.DoEvents();
						Thread.Sleep(100);
					}
					CopyEntity copy = new CopyEntity();
					copy.Item = item;
					copy.DicShopIdAndTemplateId = DicShopIdAndTemplateId;
					Thread thread = new Thread(new ParameterizedThreadStart(this.CopyItem));
					thread.IsBackground = true;
					// Counted before Start, so the next check of count already includes this
					// thread.
					this.AddCount();
					thread.Start(copy);
				}
				catch (Exception ex)
				{
					CommonUtil.Log.WriteLog(ex);
					object obj = lock_SuccessCount;
					lock (obj)
					{
						this.m_TotalFailNum++;
					}
				}
				object obj2 = lock_SuccessCount;
				lock (obj2)
				{
					// Advances even when starting the thread threw, so the progress text still
					// moves to the next item.
					this.m_CurrentId++;
				}
			}
			// Waits until every started thread has released its slot before the tallies are read.
			while (this.count > 0)
			{
				Application.DoEvents();
				Thread.Sleep(100);
			}
			object obj3 = lock_SuccessCount;
			lock (obj3)
			{
				this.progressBar.CloseProgressBar();
			}
			// Order is total, succeeded, failed.
			return new int[]
			{
				this.m_TotalNum,
				this.m_SuccessNum,
				this.m_TotalFailNum
			};
		}

		/// <summary>
		/// Thread entry: an empty string from the item overload counts as success, and a non-empty
		/// result or an exception counts as failure.
		/// </summary>
		public void CopyItem(object obj)
		{
			CopyEntity copyEntity = obj as CopyEntity;
			Item item = copyEntity.Item;
			Dictionary<int, string> dictionary = copyEntity.DicShopIdAndTemplateId;
			try
			{
				if (string.IsNullOrEmpty(this.CopyItem(item, dictionary)))
				{
					object obj2 = lock_SuccessCount;
					lock (obj2)
					{
						this.m_SuccessNum++;
					}
				}
				else
				{
					object obj3 = lock_SuccessCount;
					lock (obj3)
					{
						this.m_TotalFailNum++;
					}
				}
			}
			catch (Exception ex)
			{
				CommonUtil.Log.WriteLog("复制出错：" + ex.Message);
				object obj4 = lock_SuccessCount;
				lock (obj4)
				{
					this.m_TotalFailNum++;
				}
			}
			finally
			{
				// Runs on every outcome so the slot is always released and the waiting loops can
				// proceed.
				this.ClearCount();
				Thread.CurrentThread.Abort();
			}
		}

		/// <summary>
		/// For each target shop, saves a clone of the item as a new record with that shop's
		/// template and cleared upload state, then saves a copy of the source item's SKU and
		/// property record linked to the new id; returns empty on success or a failure message if
		/// any step throws.
		/// </summary>
		public string CopyItem(Item item, Dictionary<int, string> DicShopIdAndTemplateId)
		{
			string text = string.Empty;
			try
			{
				if (DicShopIdAndTemplateId != null)
				{
					foreach (int current in DicShopIdAndTemplateId.Keys)
					{
						// Skips the item's own shop, so it is never duplicated into the shop it
						// came from.
						if (current != item.Shopid)
						{
							Item item2 = item.Clone();
							item2.Id = 0;
							item2.Shopid = current;
							item2.CostTemplateId = DicShopIdAndTemplateId[current];
							item2.UploadMsg = "";
							item2.UploadTime = DateTime.MinValue;
							item2.UploadStatus = 0;
							item2.GoodsId = "";
							item2.GoodsCommitId = "";
							item2 = this.itemDao.SaveItem(item2);
							// Looked up by the source item's Id; the new record gets Id 0 and
							// points at the clone.
							ItemSkuAndProperty skuAndProperty = this.itemDao.GetItemSkuAndProperty(item.Id).Clone();
							skuAndProperty.Id = 0L;
							skuAndProperty.Itemid = item2.Id;
							skuAndProperty = this.itemDao.SaveItemSkuAndProperty(skuAndProperty);
						}
					}
				}
			}
			catch (Exception)
			{
				text = "插入数据失败";
			}
			return text;
		}
	}
}
