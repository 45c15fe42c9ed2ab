/*
 * Wraps an EntityCustom bound to "categorypropertyset" and exposes an id, a category id, a
 * detail-setting string and a creation time as typed properties over keys in that store. Like the
 * other entity wrappers, it can clone its store, join one field across a list, and turn each
 * DataTable row into a new instance.
 */
using System;
using System.Collections.Generic;
using System.Data;

using CommonUtil;

namespace garnoro.entity
{
    public class CategoryPropertySet : BaseEntity
    {
        private EntityCustom _entityCustom;
        public CategoryPropertySet()
        {
            // The table name is fixed when the instance is constructed, and each instance owns a
            // separate store.
            this._entityCustom = new EntityCustom(@"categorypropertyset");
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
            get { return DataConvert.ToInt(this._entityCustom["Id"]); }
            set { this._entityCustom["Id"] = value; }
        }

		 /// <summary>
        /// categoryid
        /// </summary>
        public string CategoryId
        {
            // CategoryId reads the lowercase key "categoryid", and DetailSetting below reads
            // "detailsetting". Rows loaded from a DataTable fill these keys only if their column
            // names match.
            get { return DataConvert.ToString(this._entityCustom["categoryid"]); }
            set { this._entityCustom["categoryid"] = value; }
        }

		 /// <summary>
        /// 存储选项值
        /// </summary>
        public string DetailSetting
        {
            get { return DataConvert.ToString(this._entityCustom["detailsetting"]); }
            set { this._entityCustom["detailsetting"] = value; }
        }

		 /// <summary>
        /// createTime
        /// </summary>
        public DateTime CreateTime
        {
            // DataConvert.ToDateTime decides what a missing or unparsable createTime becomes.
            get { return DataConvert.ToDateTime(this._entityCustom["createTime"]); }
            set { this._entityCustom["createTime"] = value; }
        }
		
		
        /// <summary>
        /// 复制当前实体信息
        /// </summary>
        /// <returns>当前实体的复制结果</returns>
        public CategoryPropertySet Clone()
        {
            // Cloning replaces only the store. The constructor has already created a fresh
            // EntityCustom, which is then overwritten by the copy.
            return new CategoryPropertySet { _entityCustom = this._entityCustom.Clone() };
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
        public static string ConnectValuesWithChar(IList<CategoryPropertySet> list, string fieldName, char connectChar, WrapCharType wrapCharType, bool trim)
        {
            if (list == null || list.Count <= 0)
            {
                // An empty or null list returns null instead of an empty string.
                return null;
            }
            IList<EntityCustom> entityCustomList = new List<EntityCustom>();
            for (int i = 0; i < list.Count; i++)
            {
                entityCustomList.Add(list[i].EntityCustom);
            }

            // The field named by fieldName is looked up in each store by ValuesConnectUtil, not by
            // the typed properties here.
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
        public static string ConnectValuesWithChar(IList<CategoryPropertySet> list, string fieldName, WrapCharType wrapCharType, bool trim)
        {
            // This overload uses ',' as the separator.
            return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
        }

        public static IList<CategoryPropertySet> TransDataTableToEntityList(DataTable dt)
        {
            IList<CategoryPropertySet> CategoryPropertySetList = new List<CategoryPropertySet>();

            CategoryPropertySet entity = null;
            // A DataTable with no rows gives an empty list. A null table fails when dt.Rows is
            // accessed.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                entity = new CategoryPropertySet();
                foreach (DataColumn item in dt.Columns)
                {
                    // Values are copied under the raw column names, so a column whose name differs
                    // from the property keys is stored but never read by those properties.
                    entity.EntityCustom.SetValue(item.ColumnName, dt.Rows[i][item]);
                }
                CategoryPropertySetList.Add(entity);
            }
            return CategoryPropertySetList;
        }
    }
}
