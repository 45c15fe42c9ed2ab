/*
 * Persists ItemTask records and finds those still to run. Single and batch saves log errors and
 * return null. It also looks up a task by onlineKey, queries tasks not yet marked successful, and
 * deletes tasks by creation time or clears the whole table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using garnoro.entity;
using CommonUtil;

namespace garnoro.dao
{
    public class ItemTaskDao : BaseDao
    {
        /// <summary>
        /// 保存任务
        /// </summary>
        /// <param name="itemTask"></param>
        /// <returns></returns>
        public ItemTask SaveItemTask(ItemTask itemTask)
        {
            ItemTask ItemTaskEntity = null;
            try
            {
                ItemTaskEntity = Session.InsertOrUpdateByKey<ItemTask>(itemTask);
            }
            catch (Exception ex)
            {
                Log.WriteLog("保存失败，" + ex.Message);
            }
            return ItemTaskEntity;
        }

        /// <summary>
        /// 批量保存任务
        /// </summary>
        /// <param name="itemTasks"></param>
        public IList<ItemTask> SaveItemTask(IList<ItemTask> itemTasks)
        {
            IList<ItemTask> ItemTaskEntitys = null;
            try
            {
                // On an exception the error is logged and null is returned instead of the list.
                ItemTaskEntitys = Session.InsertList<ItemTask>(itemTasks);
            }
            catch (Exception ex)
            {
                Log.WriteLog("保存失败，" + ex.Message);
            }
            return ItemTaskEntitys;
        }

        /// <summary>
        ///通过onlineKey获取任务
        /// </summary>
        /// <param name="onlinekey"></param>
        /// <returns></returns>
        public ItemTask GetItemTask(string onlinekey)
        {
            return Session.GetFristEntityByWhere<ItemTask>("onlineKey={0}", onlinekey);
        }

        /// <summary>
        ///查询未成功执行的任务
        /// </summary>
        /// <returns></returns>
        public IList<ItemTask> GetItemTasks()
        {
            // A null isSucess counts as not yet successful, so tasks never marked either way are
            // returned too.
            return Session.GetEntityListByWhere<ItemTask>("isSucess is null or isSucess=false");
        }

        /// <summary>
        /// 删除指定日期之前的任务
        /// </summary>
        /// <param name="dt"></param>
        public void DeleteTask(DateTime dt)
        {
            // The cutoff is written as a yyyy-MM-dd HH:mm:ss literal, and only rows created
            // strictly before it are removed.
            Session.DeleteByWhere<ItemTask>("createTime < '" + dt.ToString("yyyy-MM-dd HH:mm:ss") + "'");
        }

        public void Delete()
        {
            // Removes every row of itemtask, regardless of state or age.
            Session.ExecuteNonQuery("delete from itemtask");
        }
    }
}
