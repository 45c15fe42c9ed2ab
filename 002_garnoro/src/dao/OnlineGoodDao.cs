/*
 * Stores and queries Good rows through the inherited Session. The single save updates or inserts
 * depending on whether Id is positive and returns null on a logged failure, while the list save
 * inserts without a transaction. The delete methods report success as a bool instead of throwing.
 * GetGoodsByCondition builds a WHERE text from state, shop and keyword filters, counts the matches
 * and fetches one page only when the count is positive. GetRepeatGoods returns a shop's on-sale
 * goods whose name occurs more than once in the table.
 */
using DataUtil;
using Newtonsoft.Json;
using garnoro.entity;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace garnoro.dao
{
    public class OnlineGoodDao : BaseDao
    {
        /// <summary>
        /// 保存线上商品
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public Good SaveOnlineGood(Good item)
        {
            Good resobj = null;
            try
            {
                // An Id above zero marks an existing row, which is updated by that key. Zero or a
                // negative Id means a new insert.
                if (item.Id > 0)
                {
                    resobj = Session.UpdateByKey<Good>(item, item.Id);
                }
                else
                    resobj = Session.Insert<Good>(item);
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog("保存失败，" + ex.Message);
            }
            return resobj;
        }

        public bool SaveOnlineGood(IList<Good> items)
        {
            try
            {
                // No transaction is opened, so rows inserted before a failure are not rolled back
                // here. The error is logged and false is returned.
                Session.InsertList(items);
                return true;
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog("保存失败，" + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// 通过商品编号
        /// </summary>
        /// <param name="goodid"></param>
        /// <returns></returns>
        public Good GetGoodByGoodId(string goodid) 
        {
            // Passes goodid as a parameter and returns the first Good whose goods_id matches.
            return Session.GetFristEntityByWhere<Good>("goods_id={0}", new object[] { goodid });
        }

        /// <summary>
        /// 通过线上商品编号获取Good中的ID
        /// </summary>
        /// <param name="goodid"></param>
        /// <returns></returns>
        public int GetGoodItemIdByGoodId(string goodid)
        {
            // Returns only the id of the first match. What comes back when nothing matches is
            // decided by the Session.
            return Session.GetFirstIdByWhere<Good>("goods_id={0}", new object[] { goodid });
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool DeleteGood(int id)
        {
            // Any exception is swallowed without logging and reported as false.
            try
            {
                Session.DeleteByKey<Good>(id);
                return true;
            }
            catch (Exception) 
            {
                return false;
            }
        }

        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public bool DeleteGoodList(string ids)
        {
            try
            {
                // Keeps only digits, treating any other character as a separator, so the text can be
                // spliced into the IN list; for example "3, 7;9" becomes "3,7,9". Empty or
                // separator-only input yields an invalid IN list, which ends in false.
                ids = string.Join(",", new string(ids.Select(c => char.IsDigit(c) ? c : ',').ToArray()).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
                Session.DeleteByWhere<Good>("id in(" + ids + ")");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// state filters is_onsale and shopid filters the shop, with -1 skipping either one. The
        /// keyword filter doubles single quotes first.
        /// </summary>
        public IList<Good> GetGoodsByCondition(int state, int shopid, int page, int pageSize, out int totalCount, out int totalPageCount, string keywords)
        {
            totalCount = 0;
            totalPageCount = 0;
            IList<Good> goodsList = null;
            string whereStr = "1=1";
            if (state != -1)
            {
                    whereStr += " and is_onsale=" + state;
            }
            if (shopid != -1)
            {
                whereStr += " and shopid=" + shopid;
            }
            if (!string.IsNullOrEmpty(keywords))
            {
                keywords = keywords.Replace("'", "''");
                // A comma turns keywords into a list. For "A1,B2" the filter becomes goods_id
                // in('A1','B2') or goods_code in ('A1','B2') or goods_code like '%A1%' or
                // goods_code like '%B2%'. A single keyword also searches goods_name with LIKE.
                if (keywords.IndexOf(",") >= 0)
                {
                    string goodcodeStr = string.Empty, goodidsStr = string.Empty;
                    string[] arrs = keywords.Split(',');
                    foreach (string item in arrs)
                    {
                        goodidsStr += "'" + item + "',";
                        goodcodeStr += " or goods_code like '%" + item + "%'";
                    }
                    goodidsStr = goodidsStr.Trim(',');
                    whereStr += " and (goods_id in(" + goodidsStr + ") or goods_code in (" + goodidsStr + ")"+ goodcodeStr +")";
                }
                else
                {
                    whereStr += " and (goods_id ='" + keywords + "' or goods_code = '"+keywords+"' or  goods_name like '%" + keywords + "%' or goods_code like '%" + keywords + "%')";
                }
            }
            //加上 order by,加快速度
            whereStr += " order by id desc";
            //取条数
            totalCount = this.Session.GetCount<Good>(whereStr, null, true);
            // Pages round up. For example, 100 matches with pageSize 25 give exactly 4 pages,
            // while 101 matches give 5.
            if (totalCount > 0) 
            {
                totalPageCount = totalCount / pageSize;
                if ((totalCount % pageSize) > 0)
                    totalPageCount = totalPageCount + 1;
                //分页取数据
                goodsList = Session.GetEntityListByWhere<Good>(whereStr, null, page, pageSize,true);
            }
            return goodsList;
        }

        /// <summary>
        /// 获取重复商品
        /// </summary>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public IList<Good> GetRepeatGoods(int shopId) 
        {
            // The subquery collects every goods_name held by more than one row of the good table
            // in any shop. The outer filter then keeps this shop's on-sale rows with such a name.
            string sql = "goods_name in (select goods_name from good group by goods_name having(count(*)>1)) and shopid =" + shopId + " and is_onsale=1";
            return Session.GetEntityListByWhere<Good>(sql);
        }
    }
}
