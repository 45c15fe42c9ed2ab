/*
 * Provides data access for item-migration records (ItemMove), category mappings (Catchange) and
 * per-category property presets (ItemMovePropertyPreset), all through the BaseDao Session.
 * GetItemsByCondition is the main query. It builds a where clause from shop filters, state and
 * keywords, counts the matching rows, and only then fetches one page ordered newest first. It
 * resolves shop filters through ShopDao, so the stored shop codes are matched rather than local
 * shop ids. The save, bulk-save, id-list delete, clear and category-mapping methods log errors or
 * swallow them. The other methods let exceptions reach the caller.
 */
using System;
using System.Collections.Generic;


using garnoro;
using garnoro.common;
using garnoro.entity;

namespace garnoro.dao
{
    public class PddToPddDao : BaseDao
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ItemMove SaveItemMove(ItemMove item)
        {
            DataUtil.Session session = Session;
            ItemMove itemSave = null;
            try
            {
                // A positive Id means the record already exists, so it is updated by that key. An
                // Id of 0 or below inserts a new row. On any error, null is returned instead of
                // the input.
                if (item.Id > 0)
                {
                    itemSave = session.UpdateByKey<ItemMove>(item, item.Id);
                }
                else
                {
                    itemSave = session.Insert<ItemMove>(item);
                }
            }
            catch (Exception e)
            {
                CommonUtil.Log.WriteLog("保存失败，" + e.Message);
            }
            return itemSave;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool SaveItemMoveList(IList<ItemMove> items)
        {
            DataUtil.Session session = Session;
            try
            {
                // All items are inserted inside one transaction, and true is returned only after
                // Commit. If any step throws, the error is logged and the method returns false.
                session.BeginTransaction();
                session.InsertList<ItemMove>(items);
                session.Commit();
                return true;
            }
            catch (Exception e)
            {
                CommonUtil.Log.WriteLog("保存失败，" + e.Message);
            }
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool DeleteItemMove(string ids)
        {
            // ids must contain only digits, commas and whitespace, for example "12, 15,30",
            // because the string is placed directly inside an in(...) clause. Anything else,
            // including null, returns false without touching the database.
            if (ids == null || !System.Text.RegularExpressions.Regex.IsMatch(ids, @"^[\d,\s]*$"))
            {
                return false;
            }
            try
            {
                Session.DeleteByWhere<ItemMove>("id in(" + ids + ")", null);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ClearMoveLog()
        {
            try
            {
                // Removes every row of the itemMove table. A failure is logged and otherwise
                // ignored.
                string sql = "DELETE FROM itemMove";
                Session.ExecuteScalar(sql);
            }
            catch (Exception)
            {
                CommonUtil.Log.WriteLog("清空迁移记录失败");
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IList<ItemMove> GetItemsByCondition(int state,int shopOldId,int shopNewId,int page, int pageSize, out int totalCount, out int totalPageCount,string keywords)
        {
            totalCount = 0;
            totalPageCount = 0;
            // Starting with 1=1 lets each filter be appended with a leading and. Because where is
            // never empty, the IsNullOrEmpty checks below always add the joining and.
            string where = "1=1";
            IList<ItemMove> items = null;
            ShopDao dao = new ShopDao();
            // For shopNewId, shopOldId and state, the value -1 means no filter. The shop is looked
            // up by id, and its ShopCode is compared with the newShopId column as an unquoted
            // value.
            if (shopNewId != -1)
            {
                Shop shopnew = dao.GetShopById(shopNewId);
                where += " and newShopId=" + shopnew.ShopCode;
            }
            if (shopOldId != -1)
            {
                // The old-shop filter works the same way, comparing the old shop's ShopCode with
                // the oldShopId column.
                Shop shopnew = dao.GetShopById(shopOldId);
                where += " and oldShopId=" + shopnew.ShopCode;
            }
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
                if (!string.IsNullOrEmpty(where))
                {
                    where += " and ";
                }

                // When the keywords contain commas, each keyword is matched exactly against both
                // goods-id columns and partially against goodsName. For example, a,b gives
                // (newGoodsId in('a','b') or oldGoodsId in ('a','b') or goodsName like '%a%' or
                // goodsName like '%b%').
                if (keywords.IndexOf(",") >= 0)
                {
                    string goodName = string.Empty;
                    string goodNameList = string.Empty;
                    string[] kws = keywords.Split(',');
                    foreach (string kw in kws)
                    {
                        string safeKw = CommonHelper.EscapeSqlText(kw);
                        goodNameList += "'" + safeKw + "',";
                        goodName += " or goodsName like '%" + safeKw + "%'";
                    }
                    // Removes the comma left after the last quoted keyword before the list is
                    // wrapped in in(...).
                    goodNameList = goodNameList.Trim(',');
                    where += "(newGoodsId in(" + goodNameList + ") or oldGoodsId in (" + goodNameList + ")" + goodName + ")";
                }
                else
                {
                    // A single keyword matches either id column exactly, or any part of the goods
                    // name.
                    string safeKeywords = CommonHelper.EscapeSqlText(keywords);
                    where += "(newGoodsId ='" + safeKeywords + "' or oldGoodsId = '" + safeKeywords + "' or  goodsName like '%" + safeKeywords + "%')";
                }

            }

            // The count runs on the filter alone, before order by is appended. The page query runs
            // only when something matched; with no match, items stays null and both totals stay 0.
            totalCount = Session.GetCount<ItemMove>(where, null, true);
            if (totalCount > 0)
            {
                // This is ceiling division. For example, 45 rows with pageSize 20 gives 2 full
                // pages plus 1 for the remaining 5, making 3. pageSize must be non-zero once any
                // row matches.
                totalPageCount = totalCount / pageSize;
                if (totalCount % pageSize > 0)
                {
                    totalPageCount = totalPageCount + 1;
                }
                where = where + " order by id desc";
                // Rows come back newest first because of the order by id desc appended just above.
                items = Session.GetEntityListByWhere<ItemMove>(where, null, page, pageSize, true);
            }
            return items;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DeleteGood(int id)
        {
            Session.DeleteByKey<ItemMove>(id);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ItemMovePropertyPreset GetItemMovePropertyPresetByCatid(int catid)
        {
            return Session.GetFristEntityByWhere<ItemMovePropertyPreset>("catid={0}", catid);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IList<ItemMovePropertyPreset> GetAllItemMovePropertyPreset()
        {
            return Session.GetAllEntity<ItemMovePropertyPreset>();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AddCatchange(Catchange catchange)
        {
            try
            {
                // Upsert keyed on oldCatId. An existing mapping takes the new category name and id
                // and is updated in place; otherwise the argument is inserted. Errors are logged,
                // not thrown.
                var checkExist = Session.GetFristEntityByWhere<Catchange>("oldCatId={0}", catchange.oldCatId);
                if (checkExist != null)
                {
                    checkExist.newCatName = catchange.newCatName;
                    checkExist.newCatId = catchange.newCatId;
                    Session.UpdateByKey(checkExist);
                }
                else
                {
                    Session.Insert(catchange);
                }
            }
            catch (Exception)
            {
                CommonUtil.Log.WriteLog("保存类目改变失败");
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Catchange GetCatchangeByOldCateId(string oldCatId)
        {
            try
            {
                // Any query error becomes null, the same result as finding no mapping.
                return Session.GetFristEntityByWhere<Catchange>("oldCatId={0}", oldCatId);
            }
            catch (Exception)
            {
                return null;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DelItemMovePropertyPresetByCatid(int catid)
        {
            Session.DeleteByWhere<ItemMovePropertyPreset>("catid={0}", catid);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdateItemMovePropertyPresetByCatid(ItemMovePropertyPreset itemMovePropertyPreset)
        {
            // Upsert keyed on catid. The incoming preset takes the existing row's Id, so the
            // update by key overwrites that row instead of adding a second one for the same
            // category.
            ItemMovePropertyPreset checkExist = Session.GetFristEntityByWhere<ItemMovePropertyPreset>("catid={0}", itemMovePropertyPreset.catid);
            if (checkExist == null)
            {
                Session.Insert<ItemMovePropertyPreset>(itemMovePropertyPreset);
            }
            else
            {
                itemMovePropertyPreset.Id = checkExist.Id;
                Session.UpdateByKey<ItemMovePropertyPreset>(itemMovePropertyPreset);
            }
        }
    }
}
