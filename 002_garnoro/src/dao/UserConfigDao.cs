/*
 * Persists user settings and big-data settings through the BaseDao Session. UserConfig is keyed by
 * key plus name, and BigDataConfigEntity by key alone. Each save first finds an existing row with
 * the same key and copies its id onto the entity, then saves by key. This way, repeated saves of
 * the same key reuse the existing row's id. Reads return the first matching row, or null when the
 * query fails. Save errors are logged, and the entity passed in is returned.
 */
using System;

using garnoro;
using garnoro.common;
using System.Windows.Forms;
using Newtonsoft.Json;
using garnoro.entity;

namespace garnoro.dao
{
    public class UserConfigDao : BaseDao
    {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public UserConfig SaveUserConfig(UserConfig config)
        {
            try
            {
                // The pair of key and name is the natural key, so saving (k, n) twice reuses the
                // first row's id. Quotes in either value are doubled for the SQL literal.
                int firstid = Session.GetFirstIdByWhere<UserConfig>("key='" + CommonHelper.EscapeSqlText(config.Key) + "' and name='" + CommonHelper.EscapeSqlText(config.Name) + "'", new object[0], true);
                if (firstid > 0)
                {
                    config.Id = firstid;
                }

                config = Session.InsertOrUpdateByKey<UserConfig>(config);
            }
            catch (Exception e)
            {
                CommonUtil.Log.WriteLog("保存失败，" + e.Message);

            }
            // After a failed save this is still the argument, and its Id may already have been set
            // from the lookup.
            return config;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public UserConfig GetUserConfigByKeyAndName(string key, string name)
        {
            UserConfig config = null;
            try
            {

                // Matches both key and name exactly. A failed query leaves config null.
                config = Session.GetFristEntityByWhere<UserConfig>("key='" + CommonHelper.EscapeSqlText(key) + "' and name='" + CommonHelper.EscapeSqlText(name) + "'", null, true);

            }
            catch (Exception e)
            {
                CommonUtil.Log.WriteLog("查询数据库失败，" + e);
            }
            return config;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BigDataConfigEntity SaveBigDataConfig(BigDataConfigEntity config)
        {
            try
            {
                // Big-data settings are unique by key alone, unlike UserConfig, which also needs
                // the name.
                int firstid = Session.GetFirstIdByWhere<BigDataConfigEntity>("key='" + CommonHelper.EscapeSqlText(config.Key) + "' ", new object[0], true);
                if (firstid > 0)
                {
                    config.Id = firstid;
                }

                config = Session.InsertOrUpdateByKey<BigDataConfigEntity>(config);
            }
            catch (Exception e)
            {
                CommonUtil.Log.WriteLog("保存失败，" + e.Message);

            }
            return config;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BigDataConfigEntity GetBigDataConfigByKey(string key)
        {
            BigDataConfigEntity config = null;
            try
            {

                // Returns the first row whose key matches exactly, or null when the query throws.
                config = Session.GetFristEntityByWhere<BigDataConfigEntity>("key='" + CommonHelper.EscapeSqlText(key) + "'", null, true);

            }
            catch (Exception e)
            {
                CommonUtil.Log.WriteLog("查询数据库失败，" + e);
            }
            return config;
        }
    }
}
