/*
 * Data access for ItemSplit records: single and batch saves, deletes by id list, clearing the
 * whole table and a paged keyword search. The search builds a filter string from state and
 * keywords, counts first, then fetches one page ordered by descending id. Save and list-delete
 * failures are logged or turned into null and false instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using garnoro.entity;
using CommonUtil;
using DataUtil;
using System.Data;

namespace garnoro.dao
{
    public class ItemSplitDao : BaseDao
    {
        /// <summary>
        /// 保存商品
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public ItemSplit SaveItemSplit(ItemSplit item)
        {
            Session session = this.Session;
            ItemSplit itemItemSplit = null;
            try
            {
                // An Id above zero selects an update keyed on that Id; anything else inserts.
                if (item.Id > 0)
                {
                    itemItemSplit = session.UpdateByKey<ItemSplit>(item, item.Id);
                }
                else
                {
                    itemItemSplit = session.Insert<ItemSplit>(item);
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog("保存失败，" + ex.Message);
            }
            return itemItemSplit;
        }


        /// <summary>
        /// 保存拆分记录
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public bool SaveItemSplitList(IList<ItemSplit> items)
        {
            // One Session object carries BeginTransaction, InsertList and Commit, since the
            // Session property returns a new instance on each read.
            Session session = this.Session;
            try
            {
                session.BeginTransaction();
                session.InsertList<ItemSplit>(items);
                session.Commit();
                return true;
            }
            catch (Exception ex)
            {
                Log.WriteLog("保存失败，" + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// 批量删除商品
        /// </summary>
        /// <param name="ids"></param>
        public bool DeleteItemSplit(string ids)
        {
            try
            {
                // Only digit-only pieces survive, trimmed, so " 2,,15 " yields "2,15".
                ids = string.Join(",", ids.Split(',').Select(s => s.Trim()).Where(s => s.Length > 0 && s.All(char.IsDigit)));
                Session.DeleteByWhere<ItemSplit>("id in(" + ids + ")");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }


        public void ClearSplitLog()
        {
            try
            {
                string sql = "DELETE FROM ItemSplit";
                // Deletes all rows of ItemSplit; errors are logged and not rethrown.
                Session.ExecuteScalar(sql);
            }
            catch (Exception)
            {
                Log.WriteLog("清空拆分记录失败");
            }
        }

        public IList<ItemSplit> GetItemsByCondition(int state, int page, int pageSize, out int totalCount, out int totalPageCount, string keywords)
        {
            totalCount = 0;
            totalPageCount = 0;
            // Because the filter is never empty, " and " is always added before the state and
            // keyword clauses.
            String where = "1=1";
            IList<ItemSplit> itemItemSplitList = null;
            if (state != -1)
            {
                if (!string.IsNullOrEmpty(where))
                {
                    where += " and ";
                }
                where += "state=" + state.ToString();
            }

            if (!string.IsNullOrEmpty(keywords))
            {
                // Doubling single quotes here covers every literal built from keywords afterwards.
                keywords = keywords.Replace("'", "''");
                if (!string.IsNullOrEmpty(where))
                {
                    where += " and ";
                }
                // With commas, each piece is tested for an exact match on newGoodsId and
                // oldGoodsId and as a substring of goodsName or newGoodsName, so "x,y" gives the
                // IN lists ('x','y'). A single keyword checks only oldGoodsId equality or a
                // goodsName substring.
                if (keywords.IndexOf(",") >= 0)
                {
                    string likeStr = string.Empty;
                    string joinstr = string.Empty;
                    foreach (string str in keywords.Split(','))
                    {
                        joinstr += "'" + str + "',";
                        likeStr += " or goodsName like '%" + str + "%'";
                        likeStr += " or newGoodsName like '%" + str + "%'";
                    }
                    // Removes the comma after the last quoted piece.
                    joinstr = joinstr.Trim(',');
                    where += "(newGoodsId in(" + joinstr + ") or oldGoodsId in (" + joinstr + ")" + likeStr + ")";
                }
                else
                {
                    where += "(oldGoodsId = '" + keywords + "' or  goodsName like '%" + keywords + "%')";
                }
            }

            totalCount = (int)Session.GetCount<ItemSplit>(where);
            if (totalCount > 0)
            {
                // The page count is rounded up: 30 rows with pageSize 7 gives 4 full pages plus
                // one, so 5. A pageSize of 0 throws here.
                totalPageCount = totalCount / pageSize;
                if (totalCount % pageSize > 0)
                {
                    totalPageCount = totalPageCount + 1;
                }
                where += " order by id desc";
                // The page is read with the filter plus the descending id order, which is added
                // after counting.
                itemItemSplitList = Session.GetEntityListByWhere<ItemSplit>(where, page, pageSize);
            }
            return itemItemSplitList;
        }

        /// <summary>
        /// 删除商品
        /// </summary>
        /// <param name="id"></param>
        public void DeleteGood(int id)
        {
            // There is no try block, so a failing delete throws to the caller.
            Session.DeleteByKey<ItemSplit>(id);
        }
    }
}
