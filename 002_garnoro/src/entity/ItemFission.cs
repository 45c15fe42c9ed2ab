/*
 * Holds one itemfission record in a single EntityCustom store: a shop id, the old and new goods
 * ids and names, an int state, an error message and two DateTime values. Properties convert stored
 * values through DataConvert on every read and store values unconverted on write.
 * TransDataTableToEntityList fills stores from a DataTable by column name, Clone copies a store
 * into a new instance, and ConnectValuesWithChar gathers the stores of a list and lets
 * ValuesConnectUtil join one field's values.
 */
using System;
using System.Data;
using System.Collections.Generic;
using CommonUtil;

namespace garnoro.entity
{
    /// <summary>
    /// 实体类ItemFission (属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class ItemFission : BaseEntity
    {
        /// <summary>
        /// Sole store behind every property; Clone replaces it as a whole in the copy.
        /// </summary>
        private EntityCustom entityCustom;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ItemFission()
            : base()
        {
            this.entityCustom = new EntityCustom("itemfission");
        }
        /// <summary>
        /// 自定义类EntityCustom，用于封装表字段值和泛型类型T属性的相互转换过程
        /// </summary>
        public override CommonUtil.EntityCustom EntityCustom
        {
            get
            {
                return entityCustom;
            }
        }

        /// <summary>
        /// Keys here mix cases ("Id", "shopId", "updateTime"), so a loaded row fills a property
        /// only when its column name matches the key that property uses.
        /// </summary>
        public int Id
        {
            get { return DataConvert.ToInt(entityCustom["Id"]); }
            set { entityCustom["Id"] = value; }
        }
        public string oldGoodsId
        {
            get { return DataConvert.ToString(entityCustom["oldGoodsId"]); }
            set { entityCustom["oldGoodsId"] = value; }
        }
        /// <summary>
        /// 拼多多ID
        /// </summary>
        public string ShopId
        {
            // ShopId is a string here although Good.ShopId is an int, so matching the two needs a
            // conversion.
            get { return DataConvert.ToString(entityCustom["shopId"]); }
            set { entityCustom["shopId"] = value; }
        }
        public string newGoodsId
        {
            get { return DataConvert.ToString(entityCustom["newGoodsId"]); }
            set { entityCustom["newGoodsId"] = value; }
        }
        public int state
        {
            // state is an int code whose values this class does not define or check.
            get { return DataConvert.ToInt(entityCustom["state"]); }
            set { entityCustom["state"] = value; }
        }
        public string goodsName
        {
            get { return DataConvert.ToString(entityCustom["goodsName"]); }
            set { entityCustom["goodsName"] = value; }
        }
        public string newGoodsName
        {
            get { return DataConvert.ToString(entityCustom["newGoodsName"]); }
            set { entityCustom["newGoodsName"] = value; }
        }
        /// <summary>
        /// 失败时的错误原因
        /// </summary>
        public string errMsg
        {
            get { return DataConvert.ToString(entityCustom["errMsg"]); }
            set { entityCustom["errMsg"] = value; }
        }
        public DateTime UpdateTime
        {
            // Unlike Good's string createTime, both timestamps go through DataConvert.ToDateTime
            // on every read, while setting one stores the DateTime itself.
            get { return DataConvert.ToDateTime(entityCustom["updateTime"]); }
            set { entityCustom["updateTime"] = value; }
        }
        public DateTime CreateTime
        {
            get { return DataConvert.ToDateTime(entityCustom["createTime"]); }
            set { entityCustom["createTime"] = value; }
        }

        /// <summary>
        /// 拷贝当前实体类对象的所有属性，结果返回新的实体实例
        /// </summary>
        /// <returns>新的实体类，与当前实体类对象的所有属性均相同</returns>
        public new ItemFission Clone()
        {
            // The new instance gets its own freshly made store, which is then replaced by
            // entityCustom.Clone(). The method hides BaseEntity.Clone, so it is reached only
            // through an ItemFission-typed reference.
            ItemFission entity = new ItemFission();
            entity.entityCustom = entityCustom.Clone();
            return entity;
        }

        /// <summary>
        /// 将实体类List以指定连接符组合。常用于Select ... in (arrayString) ... sql语句中的arrayString拼接。【字段类型可以是数字、字符等类型】
        /// </summary>
        /// <param name="list">实体类List【引用类型】</param>
        /// <param name="fieldName">属性名称</param>
        /// <param name="connectChar">连接符字符（not null）</param>
        /// <param name="wrapCharType">非数值型字段，是否用单引号将组合后的值包上</param>
        /// <param name="trim">是否Trim组合后的值</param>
        /// <returns>返回组合后的字符串</returns>
        public static string ConnectValuesWithChar(IList<ItemFission> list
                                                    , string fieldName
                                                    , char connectChar
                                                    , WrapCharType wrapCharType
                                                    , bool trim)
        {
            // Null or an empty list returns null, not an empty string, so a caller building an IN
            // clause must handle that before concatenating.
            if (list == null || list.Count <= 0)
            {
                return null;
            }
            IList<EntityCustom> entityCustomList = new List<EntityCustom>();
            // Stores are added in list order, so the joined output keeps the list's order; every
            // element must be non-null or the EntityCustom access throws.
            for (int i = 0; i < list.Count; i++)
            {
                entityCustomList.Add(list[i].EntityCustom);
            }
            return ValuesConnectUtil.ConnectValuesWithChar(entityCustomList, fieldName, connectChar, wrapCharType, trim);
        }
        /// <summary>
        /// 将实体类List以逗号组合。常用于Select ... in (arrayString) ... sql语句中的arrayString拼接。【字段类型可以是数字、字符等类型】
        /// </summary>
        /// <param name="list">实体类List【引用类型】</param>
        /// <param name="fieldName">属性名称</param>
        /// <param name="wrapCharType">非数值型字段，是否用单引号将组合后的值包上</param>
        /// <param name="trim">是否Trim组合后的值</param>
        /// <returns>返回组合后的字符串</returns>
        public static string ConnectValuesWithChar(IList<ItemFission> list
                                                    , string fieldName
                                                    , WrapCharType wrapCharType
                                                    , bool trim)
        {
            // Fixes the separator to ',', the usual separator for an IN list; the remaining
            // options pass through unchanged.
            return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
        }

        /// <summary>
        /// 将DataTable转换为实体类对象集【注意:必须和【实体类.表名】相同。如果存在数据表无对应字段，则使用的是实体类对应表字段的默认值】
        /// </summary>
        /// <param name="dt">dt</param>
        /// <returns>转换之后的实体类对象集</returns>
        public static IList<ItemFission> TransDataTableToEntityList(DataTable dt)
        {
            IList<ItemFission> modelList = new List<ItemFission>();
            ItemFission model = null;
            // An empty table yields an empty list and a null table throws; each row gets its own
            // new ItemFission, so list entries never share a store.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                model = new ItemFission();
                foreach (DataColumn dc in dt.Columns)
                {
                    // Each column value is set under the column's own name, DBNull included.
                    // Example: a row with columns Id=7 and state=2 gives Id 7 and state 2, while
                    // errMsg keeps whatever the new store holds.
                    model.EntityCustom.SetValue(dc.ColumnName, dt.Rows[i][dc]);
                }
                modelList.Add(model);
            }
            return modelList;
        }
    }
}
