/*
 * Saves, deletes, clears and searches ItemFission records. The search starts from the filter 1=1
 * and adds an optional state clause and keyword clause. It then counts the matches and reads one
 * page with the highest id first. The save methods log a failing database call and return null or
 * false.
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
    public class ItemFissionDao : BaseDao
    {
        /// <summary>
        /// 保存商品
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public ItemFission SaveItemFission(ItemFission item)
        {
            Session session = this.Session;
            ItemFission itemItemFission = null;
            try
            {
                // A positive Id updates the existing row by that key; otherwise the record is
                // inserted.
                if (item.Id > 0)
                {
                    itemItemFission = session.UpdateByKey<ItemFission>(item, item.Id);
                }
                else
                {
                    itemItemFission = session.Insert<ItemFission>(item);
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog("保存失败，" + ex.Message);
            }
            return itemItemFission;
        }


        /// <summary>
        /// 保存裂变记录
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public bool SaveItemFissionList(IList<ItemFission> items)
        {
            // The batch insert runs in one transaction on this single Session object, because each
            // read of the Session property builds a new one.
            Session session = this.Session;
            try
            {
                session.BeginTransaction();
                session.InsertList<ItemFission>(items);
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
        public bool DeleteItemFission(string ids)
        {
            try
            {
                // Non-numeric and empty pieces are dropped, so "4,a, 9" becomes "4,9".
                ids = string.Join(",", ids.Split(',').Select(s => s.Trim()).Where(s => s.Length > 0 && s.All(char.IsDigit)));
                Session.DeleteByWhere<ItemFission>("id in(" + ids + ")");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void ClearFissionLog()
        {
            try
            {
                string sql = "DELETE FROM ItemFission";
                // Removes every ItemFission row; a failure is only logged.
                Session.ExecuteScalar(sql);
            }
            catch (Exception)
            {
                Log.WriteLog("清空裂变记录失败");
            }
        }

        public IList<ItemFission> GetItemsByCondition(int state, int page, int pageSize, out int totalCount, out int totalPageCount, string keywords)
        {
            totalCount = 0;
            totalPageCount = 0;
            // Because the filter starts as 1=1, every added clause is preceded by " and ".
            String where = "1=1";
            IList<ItemFission> itemItemFissionList = null;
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
                // Quotes are doubled once here, so every piece built from keywords below stays
                // inside its string literal.
                keywords = keywords.Replace("'", "''");
                if (!string.IsNullOrEmpty(where))
                {
                    where += " and ";
                }
                // A comma switches to multi-value search: "a,b" matches newGoodsId or oldGoodsId
                // in ('a','b'), or either name containing a or b. Without a comma, only oldGoodsId
                // equality or a goodsName substring is tested.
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
                    // Drops the trailing comma left by the loop.
                    joinstr = joinstr.Trim(',');
                    where += "(newGoodsId in(" + joinstr + ") or oldGoodsId in (" + joinstr + ")" + likeStr + ")";
                }
                else
                {
                    where += "(oldGoodsId = '" + keywords + "' or  goodsName like '%" + keywords + "%')";
                }
            }

            totalCount = (int)Session.GetCount<ItemFission>(where);
            // The out values stay 0 and null is returned when nothing matches. Otherwise the page
            // count rounds up, so 21 rows at 10 per page gives 3.
            if (totalCount > 0)
            {
                totalPageCount = totalCount / pageSize;
                if (totalCount % pageSize > 0)
                {
                    totalPageCount = totalPageCount + 1;
                }
                where += " order by id desc";
                // The ordering is added only after GetCount has used the bare filter.
                itemItemFissionList = Session.GetEntityListByWhere<ItemFission>(where, page, pageSize);
            }
            return itemItemFissionList;
        }

        /// <summary>
        /// 删除商品
        /// </summary>
        /// <param name="id"></param>
        public void DeleteGood(int id)
        {
            // There is no try block, so an exception from the delete reaches the caller.
            Session.DeleteByKey<ItemFission>(id);
        }
    }
}
