/*
 * Data access for SpyhGood rows, plus MedicalDevice rows keyed by goods id. The goods writes catch
 * errors and return null or false, with the list insert and list update each running in one
 * transaction that rolls back on error; the MedicalDevice writes let exceptions through.
 * GetGoodsByCondition assembles its filter without a 1=1 seed, adds ordering only for the page
 * query, and narrows long keyword lists to goods_id. SetOmmerceStatusBatch loads goods through a
 * placeholder IN list, changes their on-sale state and passes them to UpdateOnlineGoodList.
 * GetOnlineGoodsBase runs on a task, collecting goods ids from the remote commit list before it
 * filters and pages the local rows in memory.
 */
using DataUtil;
using garnoro.entity;
using System;
using System.Collections.Generic;
using System.Linq;

namespace garnoro.dao
{
    public class OnlineGoodNewDao : BaseDao
    {
        /// <summary>
        /// 保存线上商品
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public SpyhGood SaveOnlineGood(SpyhGood item)
        {
            SpyhGood resobj = null;
            try
            {
                // A positive Id means update by key, otherwise insert. A failure is logged and
                // leaves the result null.
                if (item.Id > 0)
                {
                    resobj = Session.UpdateByKey<SpyhGood>(item, item.Id);
                }
                else
                    resobj = Session.Insert<SpyhGood>(item);
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog("保存失败，" + ex.Message);
            }
            return resobj;
        }

        public bool SaveOnlineGood(IList<SpyhGood> items)
        {
            try
            {
                // All items are inserted in one transaction. A failure rolls back, is logged and
                // returns false.
                Session.BeginTransaction();
                Session.InsertList(items);
                Session.Commit();
                return true;
            }
            catch (Exception ex)
            {
                Session.Rollback();
                CommonUtil.Log.WriteLog("保存失败，" + ex.Message);
            }
            return false;
        }

        public bool UpdateOnlineGoodList(IList<SpyhGood> items)
        {
            try
            {
                Session.BeginTransaction();
                // Each item is updated by its own key inside one transaction, so a failure rolls
                // back the updates already made. An empty list just commits and returns true.
                foreach (var item in items)
                {
                    Session.UpdateByKey(item);
                }
                Session.Commit();
                return true;
            }
            catch (Exception ex)
            {
                Session.Rollback();
                CommonUtil.Log.WriteLog("保存失败，" + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// 通过商品编号
        /// </summary>
        /// <param name="goodid"></param>
        /// <returns></returns>
        public SpyhGood GetGoodByGoodId(string goodid)
        {
            return Session.GetFristEntityByWhere<SpyhGood>("goods_id={0}", new object[] { goodid });
        }
        public SpyhGood GetSpyhGoodById(int id)
        {
            // Looks up by primary key, unlike GetGoodByGoodId, which matches the goods_id text.
            return Session.GetEntityByKey<SpyhGood>(id);
        }
        /// <summary>
        /// 通过线上商品编号获取Good中的ID
        /// </summary>
        /// <param name="goodid"></param>
        /// <returns></returns>
        public int GetGoodItemIdByGoodId(string goodid)
        {
            return Session.GetFirstIdByWhere<SpyhGood>("goods_id={0}", new object[] { goodid });
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool DeleteGood(int id)
        {
            try
            {
                // Any exception is swallowed without logging and reported as false.
                Session.DeleteByKey<SpyhGood>(id);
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
                // Only digits survive, any other character separating ids, so the string spliced into
                // the IN list holds nothing else.
                ids = string.Join(",", new string(ids.Select(c => char.IsDigit(c) ? c : ',').ToArray()).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
                Session.DeleteByWhere<SpyhGood>("id in(" + ids + ")");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Conditions are joined with " and " only when text is already present, in the order shop,
        /// on-sale state, keywords. 1=1 is used only when no filter applies.
        /// </summary>
        public IList<SpyhGood> GetGoodsByCondition(int state, int shopid, int page, int pageSize, out int totalCount, out int totalPageCount, string keywords)
        {
            totalCount = 0;
            totalPageCount = 0;
            IList<SpyhGood> goodsList = null;
            string whereStr = "";
            if (shopid != -1)
            {
                whereStr += "shopid=" + shopid;
            }
            if (state != -1)
            {
                if (!string.IsNullOrEmpty(whereStr))
                {
                    whereStr += " and ";
                }
                whereStr += "is_onsale=" + state;
            }
            if (!string.IsNullOrEmpty(keywords))
            {
                if (!string.IsNullOrEmpty(whereStr))
                {
                    whereStr += " and ";
                }
                keywords = keywords.Replace("'", "''");
                if (keywords.IndexOf(",") >= 0)
                {
                    string goodcodeStr = string.Empty, goodidsStr = string.Empty;
                    // With more than 50 comma-separated keywords, only goods_id in (...) is used;
                    // for example, 51 ids give one IN list of 51 quoted values. With 50 or fewer,
                    // goods_id, exact goods_code and goods_code LIKE are all searched.
                    string[] arrs = keywords.Split(',');
                    //超过50个时只按商品编号查询
                    if (arrs.Length > 50)
                    {
                        foreach (string item in arrs)
                        {
                            goodidsStr += "'" + item + "',";
                        }
                        goodidsStr = goodidsStr.Trim(',');
                        whereStr += "goods_id in(" + goodidsStr + ")";
                    }
                    else
                    {
                        foreach (string item in arrs)
                        {
                            goodidsStr += "'" + item + "',";
                            goodcodeStr += " or goods_code like '%" + item + "%'";
                        }
                        goodidsStr = goodidsStr.Trim(',');
                        whereStr += "(goods_id in(" + goodidsStr + ") or goods_code in (" + goodidsStr + ")" + goodcodeStr + ")";
                    }
                }
                else
                {
                    whereStr += "(goods_id ='" + keywords + "' or goods_code = '" + keywords + "' or  goods_name like '%" + keywords + "%' or goods_code like '%" + keywords + "%')";
                }
            }
            if (string.IsNullOrEmpty(whereStr))
            {
                whereStr += "1=1";
            }
            //取条数
            totalCount = this.Session.GetCount<SpyhGood>(whereStr, null, true);
            // Ordering is appended only after counting, so GetCount sees just the filter, and the
            // page comes back with the newest createTime first. A positive pageSize is required
            // once any row matches.
            if (totalCount > 0)
            {
                totalPageCount = totalCount / pageSize;
                if ((totalCount % pageSize) > 0)
                    totalPageCount = totalPageCount + 1;
                //加上 order by,加快速度
                whereStr += " order by createTime desc";
                //分页取数据
                goodsList = Session.GetEntityListByWhere<SpyhGood>(whereStr, null, page, pageSize, true);
            }
            return goodsList;
        }

        /// <summary>
        /// 获取重复商品
        /// </summary>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public IList<SpyhGood> GetRepeatGoods(int shopId)
        {
            // Same duplicate-name rule as the older DAO, applied to the spyhgood table.
            string sql = "goods_name in (select goods_name from spyhgood group by goods_name having(count(*)>1)) and shopid =" + shopId + " and is_onsale=1";
            return Session.GetEntityListByWhere<SpyhGood>(sql);
        }


        /// <summary>
        /// 获取商品的id
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="isSale"></param>
        /// <returns></returns>
        public IList<int> GetSpyhGoodIdList(int shopId,bool isSale)
        {
            // isSale maps to 1 or 0 for is_onsale. Only ids are returned, not whole entities.
            return Session.GetIdListByWhere<SpyhGood>("shopid={0} and is_onsale={1}",new object[] { shopId,isSale?1:0}, true);
        }

        /// <summary>
        /// 批量设置本地商品上下架状态
        /// </summary>
        public bool SetOmmerceStatusBatch(IList<string> goodsIds, int saleState)
        {
            try
            {
                // InList makes one placeholder per id, so three ids give goods_id in
                // ({0},{1},{2}), filled in order from the ids cast to object.
                IList<SpyhGood> items = Session.GetEntityListByWhere<SpyhGood>("goods_id in (" + InList(goodsIds.Count) + ")", goodsIds.Cast<object>().ToArray(), true);
                foreach (var item in items)
                {
                    item.IsOnsale = saleState;
                }
                // Returns the outcome of the transactional batch update. A failure while loading
                // is logged here and yields false.
                return UpdateOnlineGoodList(items);
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog("保存失败，" + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// 按商品编号批量删除本地商品
        /// </summary>
        public bool BatchDeleteCommonGoods(IList<string> goodsIds)
        {
            try
            {
                // Deletes every row whose goods_id matches any listed id, using the same
                // placeholder list as SetOmmerceStatusBatch.
                Session.DeleteByWhere<SpyhGood>("goods_id in (" + InList(goodsIds.Count) + ")", goodsIds.Cast<object>().ToArray());
                return true;
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog("删除失败，" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// One page of a shop's local goods with the given on-sale state that have a commit in one of
        /// the check states of stateList (0 未审核, 1 审核中, 2 审核通过, 3 审核驳回). The local table
        /// keeps no check state, so the shop's commit list of each state is read from PDD.
        /// </summary>
        public System.Threading.Tasks.Task<IList<SpyhGood>> GetOnlineGoodsBase(int shopId, int isOnsale, int page, int pageSize, IList<int> stateList)
        {
            // The work runs on a thread-pool task, and the Session is used from inside that task.
            return System.Threading.Tasks.Task.Run(() =>
            {
                var goodsIds = new HashSet<string>();
                // A null stateList is treated as empty, which leaves goodsIds empty and so the
                // result empty.
                foreach (int state in stateList ?? new List<int>())
                {
                    // Commit pages of 100 are read until a page is missing, empty or shorter than
                    // 100. For example, 230 commits are read as pages 1 to 3 holding 100, 100 and
                    // 30. An id found under several states is kept once by the HashSet.
                    for (int commitPage = 1; ; commitPage++)
                    {
                        var response = garnoro.service.APIUtil.pddGoodsCommitListGet(new PDDSDK.Request.Goods.pddGoodsCommitListGetRequest { check_status = state.ToString(), page = commitPage.ToString(), page_size = "100" }, shopId);
                        var commits = response?.goods_commit_list_get_response?.list;
                        if (commits == null || commits.Count == 0) break;
                        goodsIds.UnionWith(commits.Select(c => c.goods_id));
                        if (commits.Count < 100) break;
                    }
                }
                // Loads all of the shop's goods with the requested on-sale state, ordered by id,
                // then filters them by the commit ids and pages them in memory. For example, page
                // 2 with pageSize 20 skips 20 and takes up to 20.
                IList<SpyhGood> goods = Session.GetEntityListByWhere<SpyhGood>("shopid={0} and is_onsale={1} order by id", new object[] { shopId, isOnsale }, true);
                return (IList<SpyhGood>)goods.Where(g => goodsIds.Contains(g.GoodsId)).Skip((page - 1) * pageSize).Take(pageSize).ToList();
            });
        }

        // "{0},{1},..." for count parameters.
        private static string InList(int count)
        {
            // For a count of 3 this gives "{0},{1},{2}", and for 0 an empty string.
            return string.Join(",", Enumerable.Range(0, count).Select(i => "{" + i + "}"));
        }

        public MedicalDevice UpdateMedicalDevice(MedicalDevice device) 
        {
            // If a device already exists for the goods id, only its ImageUrl is replaced before
            // the update. Otherwise the passed device is stored through InsertOrUpdateByKey.
            // Exceptions are not caught.
            MedicalDevice obj = Session.GetFristEntityByWhere<MedicalDevice>("goodsid={0}", new object[] { device.Goodsid }, true);

            if (obj == null)
                return Session.InsertOrUpdateByKey(device);
            else
            {
                obj.ImageUrl = device.ImageUrl;
                return Session.UpdateByKey(obj);
            }
        }
        
        public MedicalDevice GetMedicalDeviceByGoodsid(string goodsid)
        {
            return Session.GetFristEntityByWhere<MedicalDevice>("goodsid={0}", new object[] { goodsid }, true);
        }

        public void DeleteMedicalDevice(string goodsid)
        {
            // Removes every device row for the goods id. Errors propagate to the caller.
            Session.DeleteByWhere<MedicalDevice>("goodsid={0}", new object[] { goodsid });
        }

        public IList<MedicalDevice> GetMedicalDeviceListByGoodsidList(IList<string> goodsidList)
        {
            // Each id is null-guarded, has its quotes doubled and is wrapped in quotes. For
            // example, "a" and "b'c" give goodsid in ('a','b''c').
            string goodsidText = string.Empty;
            foreach (string item in goodsidList)
            {
                goodsidText += "'" + (item ?? string.Empty).Replace("'", "''") + "',";
            }
            goodsidText = goodsidText.Trim(',');
            return Session.GetEntityListByWhere<MedicalDevice>("goodsid  in (" + goodsidText + ")");
        }
    }
}
