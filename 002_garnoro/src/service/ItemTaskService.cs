/*
 * Exposes item task save, lookup by online key, listing and deletion by passing each call straight
 * to an ItemTaskDao, which is created on first use and can be replaced through the private
 * property.
 */
using garnoro.dao;
using garnoro.entity;
using System;
using System.Collections.Generic;

namespace garnoro.service
{
    public class ItemTaskService
    {
		private ItemTaskDao _itemTaskDao;

		private ItemTaskDao itemTaskDao
		{
			get
			{
				if (this._itemTaskDao == null)
				{
					this._itemTaskDao = new ItemTaskDao();
				}
				return this._itemTaskDao;
			}
			set
			{
				this._itemTaskDao = value;
			}
		}

		public ItemTask SaveItemTask(ItemTask itemTask)
		{
			return this.itemTaskDao.SaveItemTask(itemTask);
		}

		public ItemTask GetItemTask(string onlinekey)
		{
			return this.itemTaskDao.GetItemTask(onlinekey);
		}

		public IList<ItemTask> GetItemTasks()
		{
			return this.itemTaskDao.GetItemTasks();
		}

		public void DeleteTask(DateTime dt)
		{
			this.itemTaskDao.DeleteTask(dt);
		}

		public void Delete()
		{
			this.itemTaskDao.Delete();
		}
	}
}
