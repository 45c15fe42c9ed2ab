/*
 * Provides data access for shops and shop groups through the BaseDao Session. A shop's business
 * identity is its ShopCode. SaveShop looks up an existing row by code first, so saving the same
 * code again reuses that row's Id. Lookups log errors and return null. Saves log errors and also
 * return null. Deletions log failures without reporting them to the caller.
 */
using System;
using System.Collections.Generic;

using garnoro;
using garnoro.common;
using System.Windows.Forms;
using Newtonsoft.Json;
using garnoro.entity;

namespace garnoro.dao
{
    public class ShopDao : BaseDao
    {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Shop SaveShop(Shop shop)
        {
            try
            {
                // Finds the id of a row with the same code, with quotes doubled for the literal. A
                // positive id is copied onto the shop so the save by key targets that row. If
                // there is no match, shop.Id keeps its incoming value.
                int firstid = Session.GetFirstIdByWhere<Shop>("shopcode='" + CommonHelper.EscapeSqlText(shop.ShopCode) + "'", new object[0], true);
                if (firstid > 0)
                {
                    shop.Id = firstid;
                }

                shop = Session.InsertOrUpdateByKey<Shop>(shop);
            }
            catch (Exception e)
            {
                CommonUtil.Log.WriteLog("保存失败，" + e.Message);
                // A failed save returns null rather than the input, so callers can test the
                // result.
                return null;
            }
            return shop;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ShopGroup SaveShopGroup(ShopGroup shopgroup)
        {
            try
            {
                shopgroup = Session.InsertOrUpdateByKey<ShopGroup>(shopgroup);
            }
            catch (Exception e)
            {
                CommonUtil.Log.WriteLog("保存失败，" + e.Message);
                return null;
            }
            return shopgroup;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IList<Shop> GetShopBySysid(int sysid)
        {
            IList<Shop> shop = null;
            try
            {

                // The int sysid is compared as a quoted literal. The result is null when the query
                // throws.
                shop = Session.GetEntityListByWhere<Shop>("sysid='" + sysid + "'", null, true);

            }
            catch (Exception e)
            {
                CommonUtil.Log.WriteLog("保存失败，" + e);
            }
            return shop;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IList<Shop> GetShopByKeyword(string keyWord,int sysid)
        {
            IList<Shop> shop = null;
            // Always filters by sysid. A non-empty keyword adds a partial match on either the shop
            // code or the shop name, so keyWord ab matches codes or names containing ab.
            string where = "sysid=" + sysid;
            if (!string.IsNullOrEmpty(keyWord))
            {
                string safeKeyWord = CommonHelper.EscapeSqlText(keyWord);
                where += " and (shopcode like '%" + safeKeyWord + "%' or shopname like '%" + safeKeyWord + "%')";
            }
            try
            {

                shop = Session.GetEntityListByWhere<Shop>(where, null, true);

            }
            catch (Exception e)
            {
                CommonUtil.Log.WriteLog("保存失败，" + e);
            }
            return shop;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IList<ShopGroup> GetShopGroupList()
        {
            IList<ShopGroup> shopgroup = null;
            try
            {

                // Returns every group without a filter, or null when the query throws.
                shopgroup = Session.GetAllEntity<ShopGroup>();

            }
            catch (Exception e)
            {
                CommonUtil.Log.WriteLog("保存失败，" + e);
            }
            return shopgroup;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Shop GetShopById(long shopId)
        {
            Shop shop = null;
            try
            {

                // Reads by primary key. The result is null when the query throws.
                shop = Session.GetEntityByKey<Shop>(shopId);

            }
            catch (Exception e)
            {
                CommonUtil.Log.WriteLog("查询数据库失败，" + e);
            }
            return shop;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Shop GetShopByCode(string shopCode)
        {
            Shop shop = null;
            try
            {

                // Unlike SaveShop, this method passes shopCode as a {0} argument to the session
                // instead of building the literal by hand.
                shop = Session.GetFristEntityByWhere<Shop>("shopcode={0}", shopCode);

            }
            catch (Exception e)
            {
                CommonUtil.Log.WriteLog("查询数据库失败，" + e);
            }
            return shop;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ShopGroup GetShopGroupById(int id)
        {
            ShopGroup shopgroup = null;
            try
            {

                shopgroup = Session.GetEntityByKey<ShopGroup>(id);

            }
            catch (Exception e)
            {
                CommonUtil.Log.WriteLog("查询数据库失败，" + e);
            }
            return shopgroup;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DelShopById(int shopId)
        {
            try
            {
                // Errors are logged and swallowed, so the caller gets no signal that the delete
                // failed.
                Session.DeleteByKey<Shop>(shopId);
            }
            catch (Exception e)
            {
                CommonUtil.Log.WriteLog("删除店铺失败，" + e);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DelShopGroupById(int id)
        {
            try
            {
                Session.DeleteByKey<ShopGroup>(id);
            }
            catch (Exception e)
            {
                CommonUtil.Log.WriteLog("删除店铺失败，" + e);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool CheckShopGroupIsExist(string groupName)
        {
            try
            {
                // Returns true only when a row with exactly this group name has a positive id. A
                // query error is logged and reported as false, the same as a group that does not
                // exist.
                int firstid = Session.GetFirstIdByWhere<ShopGroup>("groupname='" + CommonHelper.EscapeSqlText(groupName) + "'", new object[0], true);

                if (firstid > 0)
                {
                    return true;
                }

            }
            catch (Exception e)
            {
                CommonUtil.Log.WriteLog("删除店铺失败，" + e);
            }
            return false;
        }
    }
}
