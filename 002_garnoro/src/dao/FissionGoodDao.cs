/*
 * Stores, looks up, deletes and pages through FissionGood records. A single save picks update or
 * insert from the Id. List saves and list updates run in one transaction on a locally held Session
 * and roll back on any error. The paged search builds a SQL filter from optional criteria, counts
 * the matches, then fetches one page with the newest createTime first. Most writes catch
 * exceptions and report them as a null or false result.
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
    public class FissionGoodDao : BaseDao
    {
        /// <summary>
        /// 保存商品
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public FissionGood SaveOnlineGood(FissionGood item)
        {
            FissionGood FissionGood = null;
            try
            {
                // A positive Id means the row exists and is updated by that key; zero or a
                // negative Id inserts a new row.
                if (item.Id > 0)
                {
                    FissionGood = Session.UpdateByKey<FissionGood>(item, item.Id);
                }
                else
                {
                    FissionGood = Session.Insert<FissionGood>(item);
                }
            }
            catch (Exception ex)
            {
                // The error is only logged, so the caller gets null rather than an exception.
                Log.WriteLog("保存失败，" + ex.Message);
            }
            return FissionGood;
        }

        /// <summary>
        /// 保存商品
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public bool SaveOnlineGood(IList<FissionGood> items)
        {
            // Kept in a local because the Session property builds a new object on each read;
            // BeginTransaction, InsertList, Commit and Rollback must all use the same one.
            Session session = this.Session;
            try
            {
                session.BeginTransaction();
                session.InsertList<FissionGood>(items);
                session.Commit();
                return true;
            }
            catch (Exception ex)
            {
                session.Rollback();
                Log.WriteLog("保存失败，" + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// 保存商品
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public bool UpdateOnlineGoodList(IList<FissionGood> items)
        {
            Session session = this.Session;
            try
            {
                session.BeginTransaction();
                foreach (FissionGood good in items)
                {
                    // All updates share the transaction, so a failure part way through rolls back
                    // every earlier update in the loop.
                    session.UpdateByKey<FissionGood>(good);
                }
                session.Commit();
                return true;
            }
            catch (Exception ex)
            {
                session.Rollback();
                Log.WriteLog("保存失败，" + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// 根据商品Id获取商品
        /// </summary>
        /// <param name="goodid"></param>
        /// <returns></returns>
        public FissionGood GetGoodByGoodId(string goodid)
        {
            return Session.GetFristEntityByWhere<FissionGood>("goods_id={0}", goodid);
        }

        /// <summary>
        /// 根据商品Id获取商品
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public FissionGood GetSpyhGoodById(int id)
        {
            return Session.GetEntityByKey<FissionGood>(id);
        }


        /// <summary>
        /// 根据商品ID查找商品主键Id
        /// </summary>
        /// <param name="goodid"></param>
        /// <returns></returns>
        public int GetGoodItemIdByGoodId(string goodid)
        {
            // Returns only the primary key of the first row whose goods_id matches, not the
            // entity.
            return Session.GetFirstIdByWhere<FissionGood>("goods_id={0}", goodid);
        }


        /// <summary>
        /// 删除商品
        /// </summary>
        /// <param name="id"></param>
        public bool DeleteGood(int id)
        {
            try
            {
                Session.DeleteByKey<FissionGood>(id);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 批量删除商品
        /// </summary>
        /// <param name="ids"></param>
        public bool DeleteGoodList(string ids)
        {
            try
            {
                // Keeps only trimmed, non-empty, all-digit pieces for the IN list; for example "3,
                // 7,x,,12" becomes "3,7,12", giving the filter id in(3,7,12).
                ids = string.Join(",", ids.Split(',').Select(s => s.Trim()).Where(s => s.Length > 0 && s.All(char.IsDigit)));
                Session.DeleteByWhere<FissionGood>("id in(" + ids + ")");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 根据状态获取商品列表
        /// </summary>
        /// <param name="state"></param>
        /// <param name="shopid"></param>
        /// <returns></returns>
        public IList<FissionGood> GetGoodsByCondition(int state, int shopid, int page, int pageSize, out int totalCount, out int totalPageCount, string goodId, string goodName, int fissionState, int splitState)
        {
            // When nothing matches, both out values stay 0 and the method returns null, not an
            // empty list.
            totalCount = 0;
            totalPageCount = 0;
            IList<FissionGood> list = null;
            string where = "";
            // A value of -1 for shopid or state means no filter on that column. Each later clause
            // is prefixed with " and " only when the filter already has text, so shopid 5 and
            // state 1 with everything else off gives "shopid=5 and is_onsale=1".
            if (shopid != -1)
            {
                where += "shopid=" + shopid.ToString();
            }
            if (state != -1)
            {
                where += (!string.IsNullOrEmpty(where) ? " and " : "") + "is_onsale=" + state.ToString();
            }

            // For fissionState and splitState, any negative value skips the clause. A value of 1
            // asks for a count above zero, and any other non-negative value asks for a count of
            // zero.
            if (fissionState > -1)
            {
                if (fissionState == 1)
                {
                    where += (!string.IsNullOrEmpty(where) ? " and " : "") + "fission_count>0";
                }
                else
                {
                    where += (!string.IsNullOrEmpty(where) ? " and " : "") + "fission_count=0";
                }
            }

            if (splitState > -1)
            {
                if (splitState == 1)
                {
                    where += (!string.IsNullOrEmpty(where) ? " and " : "") + "split_count>0";
                }
                else
                {
                    where += (!string.IsNullOrEmpty(where) ? " and " : "") + "split_count=0";
                }
            }

            // Single quotes are doubled so the value stays inside its SQL string literal; goodName
            // matches anywhere in goods_name.
            if (!string.IsNullOrEmpty(goodId))
            {
                where += (!string.IsNullOrEmpty(where) ? " and " : "") + "goods_id ='" + goodId.Replace("'", "''") + "'";
            }

            if (!string.IsNullOrEmpty(goodName))
            {
                where += (!string.IsNullOrEmpty(where) ? " and " : "") + "goods_name like '%" + goodName.Replace("'", "''") + "%'";
            }

            // With no criteria the filter becomes 1=1, so the count and list calls always get a
            // condition.
            if (string.IsNullOrEmpty(where))
            {
                where += "1=1";
            }

            totalCount = (int)Session.GetCount<FissionGood>(where);
            if (totalCount > 0)
            {
                // The page count is rounded up: 23 rows with pageSize 10 gives 2 full pages plus 1
                // for the remainder, so 3. pageSize must be positive, because 0 throws
                // DivideByZeroException here.
                totalPageCount = totalCount / pageSize;
                if (totalCount % pageSize > 0)
                {
                    totalPageCount = totalPageCount + 1;
                }
                where += " order by createTime desc";
                // The sort is added only after counting, so GetCount sees the bare filter and only
                // this page is ordered newest createTime first.
                list = Session.GetEntityListByWhere<FissionGood>(where, page, pageSize);
            }
            return list;
        }


        /// <summary>
        /// 获取裂变商品Id列表
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="isSale"></param>
        /// <returns></returns>
        public IList<int> GetFissionGoodIdList(int shopId, bool isSale)
        {
            // isSale is matched against is_onsale as 1 or 0.
            return Session.GetIdListByWhere<FissionGood>("shopid={0} and is_onsale={1}", shopId, isSale ? 1 : 0);
        }
    }
}
