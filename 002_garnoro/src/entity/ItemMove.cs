/*
 * ItemMove keeps every column value in its own EntityCustom store, keyed by column name and
 * created with the name "itemmove". Each property reads its key through DataConvert and writes the
 * raw value back. TransDataTableToEntityList fills new instances by copying every column of each
 * DataTable row into that store. The ConnectValuesWithChar overloads pass the stores of a list to
 * ValuesConnectUtil to build one delimited string. Clone gives a copy whose later changes do not
 * reach the source.
 */
using CommonUtil;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace garnoro.entity
{
    /// <summary>
    /// 商品上下架实体
    /// </summary>
    public class ItemMove : BaseEntity
    {
        /// <summary>
        /// Holds the only copy of the field values; BaseEntity reaches it through the overridden
        /// EntityCustom property.
        /// </summary>
        private EntityCustom entityCustom;
        public ItemMove()
        {
            entityCustom = new EntityCustom("itemmove");
        }

        public override EntityCustom EntityCustom { get { return entityCustom; } }
        public int Id { get { return DataConvert.ToInt(this.entityCustom["Id"]); } set { this.entityCustom["Id"] = value; } }
        public string oldGoodsId { get { return DataConvert.ToString(this.entityCustom["oldGoodsId"]); } set { this.entityCustom["oldGoodsId"] = value; } }
        public string oldShopId { get { return DataConvert.ToString(this.entityCustom["oldShopId"]); } set { this.entityCustom["oldShopId"] = value; } }
        public string newGoodsId { get { return DataConvert.ToString(this.entityCustom["newGoodsId"]); } set { this.entityCustom["newGoodsId"] = value; } }
        public int state { get { return DataConvert.ToInt(this.entityCustom["state"]); } set { this.entityCustom["state"] = value; } }
        public string newShopId { get { return DataConvert.ToString(this.entityCustom["newShopId"]); } set { this.entityCustom["newShopId"] = value; } }
        public string goodsName { get { return DataConvert.ToString(this.entityCustom["goodsName"]); } set { this.entityCustom["goodsName"] = value; } }
        public string errMsg { get { return DataConvert.ToString(this.entityCustom["errMsg"]); } set { this.entityCustom["errMsg"] = value; } }
        /// <summary>
        /// The store key "updateTime" differs in case from the property name, so a loaded column
        /// must use that key's spelling.
        /// </summary>
        public DateTime UpdateTime { get { return DataConvert.ToDateTime(this.entityCustom["updateTime"]); } set { this.entityCustom["updateTime"] = value; } }
        public DateTime CreateTime { get { return DataConvert.ToDateTime(this.entityCustom["createTime"]); } set { this.entityCustom["createTime"] = value; } }

        /// <summary>
        /// 实体的值发生变化，只复制次实体，而不影响原来的实体
        /// </summary>
        public ItemMove Clone() { var entity = new ItemMove() { entityCustom = this.entityCustom.Clone() }; return entity; }

        /// <summary>
        /// 将列表连接成字符穿,主表使用
        /// </summary>
        /// <param name="trim">去除字符串两边空白字符</param>
        public static string ConnectValuesWithChar(IList<ItemMove> list, string fieldName, char connectChar, WrapCharType wrapCharType, bool trim)
        {
            // A null or empty list gives null, not an empty string, so callers must check for
            // null.
            if (list == null || list.Count <= 0) return null;
            IList<EntityCustom> ecList = new List<EntityCustom>();
            for (int i = 0; i < list.Count; i++)
            {
                // Only the stores are passed on, so the join works on raw field values rather than
                // the converted property values.
                ecList.Add(list[i].EntityCustom);
            }
            return ValuesConnectUtil.ConnectValuesWithChar(ecList, fieldName, connectChar, wrapCharType, trim);
        }

        /// <summary>
        /// 将列表连接成字符穿,主表使用
        /// </summary>
        /// <param name="trim">去除字符串两边空白字符</param>
        public static string ConnectValuesWithChar(IList<ItemMove> list, string fieldName, WrapCharType wrapCharType, bool trim)
        {
            // Uses a comma as the separator. For example, three rows with the field values 1, 2
            // and 3 join to "1,2,3" before any wrapping.
            return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
        }

        /// <summary>
        /// 将表格转换将List列表
        /// </summary>
        public static IList<ItemMove> TransDataTableToEntityList(DataTable dt)
        {
            IList<ItemMove> list = new List<ItemMove>();
            ItemMove entity = null;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                entity = new ItemMove();
                foreach (DataColumn dc in dt.Columns)
                {
                    // Every column is copied, including columns with no matching property. Values
                    // go in unconverted, so DataConvert only handles them when a property is read.
                    entity.EntityCustom.SetValue(dc.ColumnName, dt.Rows[i][dc]);
                }
                list.Add(entity);
            }
            return list;
        }
    }
}
