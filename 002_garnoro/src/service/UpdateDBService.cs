/*
 * Brings the local database schema up to date by creating missing tables and adding missing
 * columns. UpdateDB is the single entry point and calls each step in a fixed order through one
 * shared UpdateDBDao. Every step first asks the dao whether the table or column already exists and
 * only issues DDL when it does not, so calling UpdateDB again skips work that is already done.
 * Each step catches and logs its own exception, so a failure in one table or column does not stop
 * the steps after it.
 */
using CommonUtil;
using garnoro.common;
using garnoro.dao;
using System;

namespace garnoro.service
{
    public class UpdateDBService
    {
        /// <summary>
        /// Shared by every step; it answers the existence checks and runs the CREATE, INDEX and
        /// ALTER statements built here.
        /// </summary>
        UpdateDBDao dao;
        public UpdateDBService()
        {
            // Created once per service instance, so all steps of one UpdateDB run go through the
            // same dao object.
            dao = new UpdateDBDao();
        }
        /// <summary>
        /// Tables are created before columns are added, and this order matters for "good":
        /// AddGoodTable runs before the ALTER calls on good, so on a fresh database the table
        /// exists when those columns are added. The "item" table is expected to exist already,
        /// because none of the methods here create it. Every column call passes true for
        /// ignoreError, which AddDBColumn forwards to the dao.
        /// </summary>
        public void UpdateDB()
        {
            // The split and fission tables are created only when CommonData.AppType is 0; for any
            // other value these three steps are skipped and every table below is still created.
            if (CommonData.AppType == 0)
            {
                AddItemSplitTable();
                AddItemFissionTable();
                AddFissionGoodsTable();
            }
            AddMedicalDeviceInfoTable();
            AddChangeCategoryTable();
            AddTaskTable();
            AddBigDataConfigTable();
            AddCategoryMoveLogTable();
            AddCatSameTotalTable();
            AddSameItemCountTable();
            AddItemMoveTable();
            AddShopGroupTable();
            AddGoodTable();
            AddSPYHGoodTable();
            AddItemMovePropertyPreSet();
            // Length 0 makes AddDBColumn leave off the size suffix, so this becomes "ALTER TABLE
            // item ADD COLUMN isSpu INT". The TEXT column below is built the same way.
            AddDBColumn("item", "isSpu", "INT", 0, true);
            AddDBColumn("item", "spuDetail", "TEXT", 0, true);
            // A positive length is appended in parentheses, giving "ALTER TABLE item ADD COLUMN
            // twoPiecesDiscount NVARCHAR(50)".
            AddDBColumn("item", "twoPiecesDiscount", "NVARCHAR", 50, true);
            // These good columns extend the nine-column table that AddGoodTable creates, so a
            // fresh database and an older one end up with the same good layout.
            AddDBColumn("good", "multi_price", "NVARCHAR", 100, true);
            AddDBColumn("good", "price", "NVARCHAR", 50, true);
            AddDBColumn("good", "isPreSale", "NVARCHAR", 50, true);
            AddDBColumn("good", "preSaleTime", "NVARCHAR", 50, true);
            AddDBColumn("good", "createTime", "NVARCHAR", 50, true);
            AddDBColumn("good", "goods_code", "NVARCHAR", 100, true);
            AddDBColumn("item", "is_group_pre_sale", "NVARCHAR", 50, true);
            AddDBColumn("item", "privacy_delivery", "NVARCHAR", 50, true);
            AddDBColumn("item", "videoPath", "NVARCHAR", 1000, true);
            AddDBColumn("item", "videoId", "NVARCHAR", 100, true);
            AddDBColumn("item", "medicalDevice", "NVARCHAR", 1000, true);
            AddDBColumn("item", "packageTitlePic", "NVARCHAR", 3000, true);
        }

        /// <summary>
        /// Creates the medicaldevice table only if CheckTableIsHave reports it absent. An existing
        /// table is left untouched, so column changes to this layout will not reach databases that
        /// already have it.
        /// </summary>
        private void AddMedicalDeviceInfoTable()
        {
            try
            {
                string tableName = "medicaldevice";
                // This check is what allows repeated runs: when the table exists, nothing is
                // executed.
                if (!dao.CheckTableIsHave(tableName))
                {
                    string strTable = @"CREATE TABLE [medicaldevice](
                  [id] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL UNIQUE,
                  [goodsid] NVARCHAR(100), 
                  [shopid] INT, 
                  [goodsName] NVARCHAR(1000), 
                  [imageUrl] NVARCHAR(1000));";
                    dao.UpdateDbSqlStr(strTable, true);
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog("medicaldevice");
            }
        }
        private void AddChangeCategoryTable()
        {
            try
            {
                string tableName = "catchange";
                if (!dao.CheckTableIsHave(tableName))
                {
                    // The id column is an auto-incremented integer key. Old and new category ids
                    // and names are stored as text, and each row is timestamped.
                    string strTable = @"CREATE TABLE [catchange](
                  [id] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL UNIQUE,
                  [oldCatId] NVARCHAR(100), 
                  [oldCatName] NVARCHAR(100), 
                  [newCatId] NVARCHAR(100), 
                  [newCatName] NVARCHAR(100), 
                  [createTime] DATETIME);";
                    // The index is attempted only when the dao reports that the CREATE TABLE
                    // succeeded. If the table already existed on an earlier run, this whole block
                    // is skipped and the index is never retried.
                    if (dao.UpdateDbSqlStr(strTable, true))
                    {
                        strTable = @"CREATE INDEX oldCatId ON catchange (oldCatId);";//加快旧类目id搜索速度
                        dao.UpdateDbSqlStr(strTable, true);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog("添加表itemfission出错");
            }
        }
        /// <summary>
        /// Its columns hold shop and mall ids, a 64-bit goods_id, and fission_count and split_count
        /// counters next to sale state. The create runs only when the AppType check in UpdateDB
        /// passes.
        /// </summary>
        private void AddFissionGoodsTable()
        {
            try
            {
                string tableName = "fissiongood";
                if (!dao.CheckTableIsHave(tableName))
                {
                    // mallId and goods_id are BIGINT here, while several other tables keep goods
                    // ids as NVARCHAR. Code that joins across these tables must convert between
                    // the two types.
                    string strTable = @"CREATE TABLE [fissiongood](
                      [id] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL UNIQUE,
                      [shopid] INT, 
                      [mallId] BIGINT,
                      [goods_id]  BIGINT,
                      [goods_name] NVARCHAR(1000), 
                      [mainUrl] NVARCHAR(1000), 
                      [is_onsale] INT,
                      [fission_count] INT,
                      [split_count] INT,
                      [modifytime] DATETIME, 
                      [createTime] DATETIME);";

                    dao.UpdateDbSqlStr(strTable, true);
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog("添加表fissiongood出错");
            }
        }
        /// <summary>
        /// Its layout is the same, column for column, as itemsplit below. Both record an old and a
        /// new goods id with a state, an error message and two timestamps.
        /// </summary>
        private void AddItemFissionTable()
        {
            try
            {
                string tableName = "itemfission";
                if (!dao.CheckTableIsHave(tableName))
                {
                    string strTable = @"CREATE TABLE [itemfission](
                  [id] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL UNIQUE,
                  [oldGoodsId] NVARCHAR(100), 
                  [ShopId] NVARCHAR(100), 
                  [newGoodsId] NVARCHAR(100), 
                  [state] INT, 
                  [goodsName] NVARCHAR(1000), 
                  [newGoodsName] NVARCHAR(1000), 
                  [errMsg] NVARCHAR(1000), 
                  [updateTime] DATETIME, 
                  [createTime] DATETIME);";

                    dao.UpdateDbSqlStr(strTable, true);
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog("添加表itemfission出错");
            }
        }
        /// <summary>
        /// Runs first in UpdateDB, and only when AppType is 0.
        /// </summary>
        private void AddItemSplitTable()
        {
            try
            {
                string tableName = "itemsplit";
                if (!dao.CheckTableIsHave(tableName))
                {
                    string strTable = @"CREATE TABLE [itemsplit](
                  [id] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL UNIQUE,
                  [oldGoodsId] NVARCHAR(100), 
                  [ShopId] NVARCHAR(100), 
                  [newGoodsId] NVARCHAR(100), 
                  [state] INT, 
                  [goodsName] NVARCHAR(1000), 
                  [newGoodsName] NVARCHAR(1000), 
                  [errMsg] NVARCHAR(1000), 
                  [updateTime] DATETIME, 
                  [createTime] DATETIME);";

                    dao.UpdateDbSqlStr(strTable, true);
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog("添加表itemsplit出错");
            }
        }

        /// <summary>
        /// A key/value store: key is NOT NULL and value is NTEXT. No uniqueness is declared on key,
        /// so the table itself allows duplicate keys.
        /// </summary>
        private void AddBigDataConfigTable()
        {
            try
            {
                string tableName = "bigdataconfig";
                if (!dao.CheckTableIsHave(tableName))
                {
                    string strTable = @"CREATE TABLE [bigdataconfig](
                  [id] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL UNIQUE,
                  [key] NVARCHAR(100) NOT NULL, 
                  [value] NTEXT);";

                    dao.UpdateDbSqlStr(strTable, true);
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog("添加表bigdataconfig出错");
            }
        }
        /// <summary>
        /// 添加数据库字段
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="columnName">增加的列名</param>
        /// <param name="columnType">增加的列类型（如varchar,int等）</param>
        /// <param name="length">增加的列长度（int类型长度不用）</param>
        private void AddDBColumn(string tableName, string columnName, string columnType, int length, bool ignoreError)
        {
            try
            {
                if (!dao.CheckColumnIsHave(tableName, columnName))
                {
                    // The sized form is always built first and then replaced by the unsized one
                    // when length is not positive.
                    string sql = @"ALTER TABLE " + tableName + " ADD COLUMN " + columnName + " " + columnType + "(" + length.ToString() + ")";
                    if (length <= 0)
                    {
                        sql = @"ALTER TABLE " + tableName + " ADD COLUMN " + columnName + " " + columnType;
                    }
                    // The caller's ignoreError value is passed straight to the dao; any exception
                    // thrown here is caught below, and the call logs and returns.
                    dao.UpdateDbSqlStr(sql, ignoreError);
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog("操作数据库失败！");
            }
        }
        /// <summary>
        /// Stores a free-form detailsetting string of up to 3000 characters per categoryid.
        /// categoryid is NOT NULL but not declared unique.
        /// </summary>
        private void AddCatSameTotalTable()
        {
            try
            {
                string tableName = "categorypropertyset";
                if (!dao.CheckTableIsHave(tableName))
                {
                    string strTable = @"CREATE TABLE [categorypropertyset](
                  [id] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL UNIQUE,
                  [categoryid] NVARCHAR(50) NOT NULL, 
                  [detailsetting] NVARCHAR(3000),
                  [createTime] DATETIME);";

                    dao.UpdateDbSqlStr(strTable, true);
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog("添加表categorypropertyset出错");
            }
        }
        /// <summary>
        /// Records one status row per goodsId, with a state, errMsg and update/create timestamps.
        /// goodsId must be supplied on insert because it is NOT NULL.
        /// </summary>
        private void AddCategoryMoveLogTable()
        {
            try
            {
                string tableName = "categorymovelog";
                if (!dao.CheckTableIsHave(tableName))
                {
                    string strTable = @"CREATE TABLE [categorymovelog](
                  [id] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL UNIQUE,
                  [goodsId] NVARCHAR(50) NOT NULL, 
                  [state] INTEGER, 
                  [errMsg] NVARCHAR(500),
                  [updateTime] DATETIME, 
                  [createTime] DATETIME);";

                    dao.UpdateDbSqlStr(strTable, true);
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog("添加表categorymovelog出错");
            }
        }
        private void AddSameItemCountTable()
        {
            try
            {
                string tableName = "sameitemcount";
                if (!dao.CheckTableIsHave(tableName))
                {
                    // onlinekey is NOT NULL, while mallid may be empty. The count is stored per
                    // onlinekey and mallid pair.
                    string strTable = @"CREATE TABLE [sameitemcount](
                  [id] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL UNIQUE,
                  [onlinekey] NVARCHAR(50) NOT NULL, 
                  [mallid] NVARCHAR(50), 
                  [count] INTEGER,
                  [createtime] DATETIME, 
                  [modifytime] DATETIME);";

                    // As in AddChangeCategoryTable, the two-column index is created only right
                    // after a successful table create. Lookups that filter on onlinekey, or on
                    // onlinekey together with mallid, can use it.
                    if (dao.UpdateDbSqlStr(strTable, true))
                    {
                        strTable = @"CREATE INDEX onlinekey_mallid ON sameitemcount (onlinekey,mallid);";//加快onlinekey和mallid搜索速度
                        dao.UpdateDbSqlStr(strTable, true);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog("添加表SameItemCount出错");
            }
        }
        /// <summary>
        /// groupName is required. The shops in a group are kept together in the single shopInfo
        /// text column of up to 1000 characters, not as one row per shop.
        /// </summary>
        private void AddShopGroupTable()
        {
            try
            {
                string tableName = "shopgroup";
                if (!dao.CheckTableIsHave(tableName))
                {
                    string strTable = @"CREATE TABLE [shopgroup](
                  [id] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL UNIQUE,
                  [groupName] NVARCHAR(100) NOT NULL, 
                  [shopInfo] NVARCHAR(1000), 
                  [createtime] DATETIME, 
                  [modifytime] DATETIME);";
                    dao.UpdateDbSqlStr(strTable, true);
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog("添加表shopgroup出错");
            }
        }

        /// <summary>
        /// Unlike itemsplit, this table keeps both an old and a new shop id, so each row links a
        /// goods id in one shop to its copy in another.
        /// </summary>
        private void AddItemMoveTable()
        {
            try
            {
                string tableName = "itemmove";
                if (!dao.CheckTableIsHave(tableName))
                {
                    string strTable = @"CREATE TABLE [itemmove](
                  [id] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL UNIQUE,
                  [oldGoodsId] NVARCHAR(100), 
                  [oldShopId] NVARCHAR(100), 
                  [newGoodsId] NVARCHAR(100), 
                  [newShopId] NVARCHAR(100), 
                  [state] INT, 
                  [goodsName] NVARCHAR(1000), 
                  [errMsg] NVARCHAR(1000), 
                  [updateTime] DATETIME, 
                  [createTime] DATETIME);";

                    dao.UpdateDbSqlStr(strTable, true);
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog("添加表itemmove出错");
            }
        }
        /// <summary>
        /// shopid, mallId and goods_name are NOT NULL, so inserts must supply all three. Image
        /// lists, SKUs and properties are stored as NTEXT, and the two status columns are integers.
        /// </summary>
        private void AddSPYHGoodTable()
        {
            try
            {
                string tableName = "spyhgood";
                if (!dao.CheckTableIsHave(tableName))
                {
                    string strTable = @"CREATE TABLE [spyhgood](
                  [id] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL UNIQUE,
                  [shopid] INT NOT NULL,
                  [mallId] BIGINT NOT NULL,
                  [goods_name] NVARCHAR(100) NOT NULL, 
                  [mainUrl] NVARCHAR(1000), 
                  [mainWarterUrl] NVARCHAR(1000), 
                  [whiteUrl] NVARCHAR(1000), 
                  [sys_whiteUrl] NVARCHAR(1000), 
                  [lunboUrls] NTEXT,
                  [decsUrls] NTEXT,
                  [vedioUrl] NVARCHAR(1000),
                  [goods_id] NVARCHAR(50),
                  [goods_code] NVARCHAR(100),
                  [goods_quantity] INT,
                  [is_onsale] INT,
                  [isPreSale] INT,
                  [preSaleStr] NVARCHAR(1000),
                  [multi_price]  NVARCHAR(100),
                  [price] NVARCHAR(100),
                  [skus] NTEXT,
                  [propertis] NTEXT,
                  [templateId] BIGINT,
                  [catid] BIGINT,
                  [check_result] NVARCHAR(1000),
                  [result] NVARCHAR(4000),
                  [vedio_Status] INT,
                  [white_Status] INT,
                  [Bak_MainUrl] NVARCHAR(1000),
                  [createtime] DATETIME, 
                  [modifytime] DATETIME);";

                    dao.UpdateDbSqlStr(strTable, true);
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog("添加表spyhGood出错！");
            }
        }
        /// <summary>
        /// Public, so it can run outside UpdateDB. Called alone it creates only the base nine
        /// columns; the price, presale and code columns come from the AddDBColumn calls in
        /// UpdateDB.
        /// </summary>
        public void AddGoodTable()
        {
            try
            {
                string tableName = "good";
                if (!dao.CheckTableIsHave(tableName))
                {
                    // Its id column is declared without the UNIQUE constraint that the bracketed
                    // tables add, and its column names are not bracketed.
                    string strTable = @"CREATE TABLE good 
							(
							id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, 
                            shopid INTEGER, 
                            goods_name NVARCHAR(200), 
                            thumb_url NVARCHAR(200), 
                            goods_id NVARCHAR(100), 
                            image_url NVARCHAR(200), 
                            is_more_sku INTEGER, 
                            goods_quantity NVARCHAR(100), 
                            is_onsale INTEGER
							)";

                    dao.UpdateDbSqlStr(strTable, true);
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog("添加表good出错");
            }
        }
        /// <summary>
        /// Holds preset values per catid, with detail ids and names in NVARCHAR(500) columns and
        /// the preset itself in NTEXT. If this create fails, the log message is the same one
        /// AddGoodTable uses.
        /// </summary>
        public void AddItemMovePropertyPreSet()
        {
            try
            {
                string tableName = "itemmovepropertypreset";
                if (!dao.CheckTableIsHave(tableName))
                {
                    string strTable = @"CREATE TABLE itemmovepropertypreset 
							(
							id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, 
                            catid INTEGER, 
                            catdetailid NVARCHAR(500), 
                            catdetailname NVARCHAR(500), 
                            presetdetail NTEXT
							)";

                    dao.UpdateDbSqlStr(strTable, true);
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog("添加表good出错");
            }
        }
        /// <summary>
        /// Stores the input (catchSetData) and output (catchResultData) of a task as NTEXT, keyed
        /// by onlineKey and url, with a BOOL isSucess flag and a creation time.
        /// </summary>
        public void AddTaskTable()
        {
            try
            {
                string tableName = "itemtask";
                if (!dao.CheckTableIsHave(tableName))
                {
                    string strTable = @"CREATE TABLE itemtask(
                              id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, 
                              onlineKey NVARCHAR(100), 
                              url NVARCHAR(1000), 
                              catchSetData NTEXT, 
                              catchResultData NTEXT, 
                              createTime DATETIME,
                              isSucess BOOL)";

                    dao.UpdateDbSqlStr(strTable, true);
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog("添加表itemtask出错");
            }
        }
    }
}
