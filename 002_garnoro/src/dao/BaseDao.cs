/*
 * Base for the DAO classes: it builds a fresh Session from the configured database type and a
 * statically cached connection string, and copies chosen DataRows into a new table with the source
 * table's columns.
 */
using CommonUtil;
using DataUtil;
using System.Data;

namespace garnoro.dao
{
    public class BaseDao
    {
        /// <summary>
        /// Shared by all instances; it is read from AppConfig on first use and read again whenever
        /// it is still empty.
        /// </summary>
        private static string connStr = string.Empty;

        protected Session Session
        {
            get
            {
                // A new Session is created on every read, so a method that needs one transaction
                // must keep the result in a local.
                return new Session(AppConfig.DbType, this.ConnString);
            }
        }

        private string ConnString
        {
            get
            {
                if (string.IsNullOrEmpty(connStr))
                {
                    connStr = AppConfig.ConnString;
                }
                return connStr;
            }
        }

        protected DataTable GetNewDt(DataTable oldDt, DataRow oldRow)
        {
            DataRow[] rows = null;
            if (oldRow != null)
            {
                rows = new DataRow[] { oldRow };
            }
            return GetNewDt(oldDt, rows);
        }

        protected DataTable GetNewDt(DataTable oldDt, DataRow[] oldRows)
        {
            if (oldDt == null)
            {
                return new DataTable();
            }

            // Clone copies the schema without any rows; each row's values are then copied through
            // ItemArray into a new row.
            DataTable newDt = oldDt.Clone();
            if (oldRows == null || oldRows.Length == 0)
            {
                return newDt;
            }

            for (int i = 0; i < oldRows.Length; i++)
            {
                DataRow dr = newDt.NewRow();
                dr.ItemArray = oldRows[i].ItemArray;
                newDt.Rows.Add(dr);
            }

            return newDt;
        }
    }
}
