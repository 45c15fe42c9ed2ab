/*
 * Provides schema-maintenance helpers for the SQLite database behind Session. They run a raw
 * statement and optionally reload the session's schema, or probe sqlite_master for a table or a
 * column.
 */
using System;
using System.Linq;


using garnoro;
using garnoro.common;
using System.Windows.Forms;
using Newtonsoft.Json;
using garnoro.entity;

namespace garnoro.dao
{
    public class UpdateDBDao : BaseDao
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool UpdateDbSqlStr(string sqlStr,bool reStart)
        {
            try
            {
                Session.ExecuteNonQuery(sqlStr);
                if (reStart)
                {
                    // reStart asks the session to reload its schema after the statement, which
                    // matters after DDL such as adding a column. Any error is logged and reported
                    // as false.
                    Session.ReloadDbSchema();
                }
                return true;
            }
            catch (Exception e)
            {
                CommonUtil.Log.WriteLog(e);

            }
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool CheckColumnIsHave(string tableName, string columnName)
        {
            string sql = "select sql from sqlite_master where type='table' and name='" + CommonHelper.EscapeSqlText(tableName) + "'";
            string result = Session.ExecuteScalarToString(sql);
            if (!string.IsNullOrEmpty(result))
            {
                // The column check is a substring test on the stored CREATE TABLE text. For
                // example, id is found in any table with a goodsId column. A missing table gives
                // false.
                if (result.Contains(columnName))
                {
                    return true;
                }

            }

            return false;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool CheckTableIsHave(string tableName)
        {
            string sql = "select * from sqlite_master where type='table' and name='" + CommonHelper.EscapeSqlText(tableName) + "'";
            // Returns whether sqlite_master lists a table with exactly this name.
            return Session.ExistsRecord(sql, null);
        }
    }
}
