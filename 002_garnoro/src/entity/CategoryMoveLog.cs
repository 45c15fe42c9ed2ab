/*
 * Wraps an EntityCustom bound to the name "categorymovelog" and exposes typed properties that read
 * and write named keys in that store, converting values through DataConvert. Clone copies the
 * store into a new wrapper. The static helpers either join one field across a list of these
 * entities or build a list of them from a DataTable, one entity per row.
 */
using System;
using System.Collections.Generic;
using System.Data;

using CommonUtil;

namespace garnoro.entity
{
    public class CategoryMoveLog : BaseEntity
    {
        private EntityCustom _entityCustom;
        public CategoryMoveLog()
        {
            // Every instance gets its own EntityCustom with this table name, and all property keys
            // below read from and write to it.
            this._entityCustom = new EntityCustom(@"categorymovelog");
        }

        /// <summary>
        /// 获取实体
        /// </summary>
        public override EntityCustom EntityCustom
        {
            get
            {
                return _entityCustom;
            }
        }


		 /// <summary>
        /// Id
        /// </summary>
        public int Id
        {
            // Reads go through DataConvert, so a missing or unconvertible value becomes whatever
            // DataConvert.ToInt returns instead of an exception raised here.
            get { return DataConvert.ToInt(this._entityCustom["Id"]); }
            set { this._entityCustom["Id"] = value; }
        }

		 /// <summary>
        /// goodsId
        /// </summary>
        public string GoodsId
        {
            // The key is the lower-camel "goodsId", while the property is GoodsId. Because
            // TransDataTableToEntityList stores values under the column names, keys must match
            // those names as EntityCustom compares them.
            get { return DataConvert.ToString(this._entityCustom["goodsId"]); }
            set { this._entityCustom["goodsId"] = value; }
        }

		 /// <summary>
        /// 0未执行1执行成功2执行失败
        /// </summary>
        public int state
        {
            get { return DataConvert.ToInt(this._entityCustom["state"]); }
            set { this._entityCustom["state"] = value; }
        }

		 /// <summary>
        /// 执行错误原因
        /// </summary>
        public string errMsg
        {
            get { return DataConvert.ToString(this._entityCustom["errMsg"]); }
            set { this._entityCustom["errMsg"] = value; }
        }

		 /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime UpdateTime
        {
            // The property UpdateTime reads the key "updateTime", and CreateTime below reads
            // "createTime".
            get { return DataConvert.ToDateTime(this._entityCustom["updateTime"]); }
            set { this._entityCustom["updateTime"] = value; }
        }

		 /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime
        {
            get { return DataConvert.ToDateTime(this._entityCustom["createTime"]); }
            set { this._entityCustom["createTime"] = value; }
        }
		
		
        /// <summary>
        /// 复制当前实体信息
        /// </summary>
        /// <returns>当前实体的复制结果</returns>
        public CategoryMoveLog Clone()
        {
            // The object initializer can set the private field because Clone is inside the class.
            // The copy depends on whatever EntityCustom.Clone produces.
            return new CategoryMoveLog { _entityCustom = this._entityCustom.Clone() };
        }

        /// <summary>
        /// 把实体集合转换成以指定分隔符链接的字符串
        /// </summary>
        /// <param name="list">要处理的实体集合</param>
        /// <param name="fieldName">实体链接的字段</param>
        /// <param name="connectChar">分隔符</param>
        /// <param name="wrapCharType">生成字符串时每一个Value用wrapChar包裹起来wrap char type</param>
        /// <param name="trim">是否对结果字符串进行trim操作（未实现）</param>
        /// <returns></returns>
        public static string ConnectValuesWithChar(IList<CategoryMoveLog> list, string fieldName, char connectChar, WrapCharType wrapCharType, bool trim)
        {
            if (list == null || list.Count <= 0)
            {
                // A null or empty list gives null rather than an empty string, so callers must
                // check for null.
                return null;
            }
            // The method collects each entity's store in list order and passes the field lookup,
            // wrapping and joining to ValuesConnectUtil.
            IList<EntityCustom> entityCustomList = new List<EntityCustom>();
            for (int i = 0; i < list.Count; i++)
            {
                entityCustomList.Add(list[i].EntityCustom);
            }

            return ValuesConnectUtil.ConnectValuesWithChar(entityCustomList, fieldName, connectChar, wrapCharType, trim);
        }

        /// <summary>
        /// The connect values with char.
        /// </summary>
        /// <param name="list">The list.</param>
        /// <param name="fieldName">Name of the field.</param>
        /// <param name="wrapCharType">Type of the wrap char.</param>
        /// <param name="trim">if set to <c>true</c> [trim].</param>
        /// <returns>The connect values with char.</returns>
        public static string ConnectValuesWithChar(IList<CategoryMoveLog> list, string fieldName, WrapCharType wrapCharType, bool trim)
        {
            // This overload fixes the separator to a comma, so three entities give their values
            // joined by two commas.
            return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
        }

        public static IList<CategoryMoveLog> TransDataTableToEntityList(DataTable dt)
        {
            // Zero rows give an empty list, not null. A null dt would fail when dt.Rows is
            // accessed.
            IList<CategoryMoveLog> CategoryMoveLogList = new List<CategoryMoveLog>();

            CategoryMoveLog entity = null;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Each row gets a new entity so rows never share a store. Every column is copied
                // under its ColumnName, including columns that have no matching property.
                entity = new CategoryMoveLog();
                foreach (DataColumn item in dt.Columns)
                {
                    entity.EntityCustom.SetValue(item.ColumnName, dt.Rows[i][item]);
                }
                CategoryMoveLogList.Add(entity);
            }
            return CategoryMoveLogList;
        }
    }
}
