/*
 * Wraps one row of fission goods data in an EntityCustom store and exposes its columns as typed
 * properties. Each getter reads the stored value by key and converts it through DataConvert, and
 * each setter writes the raw value back under the same key, so the entity holds no state outside
 * that store. TransDataTableToEntityList fills new entities column by column from a DataTable.
 * Clone copies the store into a fresh entity, and ConnectValuesWithChar hands the stores of a list
 * to ValuesConnectUtil to join one field's values.
 */
using CommonUtil;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace garnoro.entity
{
    public class FissionGood : BaseEntity
    {
        /// <summary>
        /// The constructor creates this store and Clone replaces it. The EntityCustom override
        /// hands out this same instance, so writes made through it change what the properties
        /// return.
        /// </summary>
        private EntityCustom _entityCustom;

        public FissionGood()
        {
            // Each new instance gets its own store tagged "fissiongood", so entities share no
            // values unless a caller shares the EntityCustom object.
            _entityCustom = new EntityCustom("fissiongood");
        }

        public override EntityCustom EntityCustom
        {
            get
            {
                return _entityCustom;
            }
        }

        public Int32 Id
        {
            get
            {
                return DataConvert.ToInt(this._entityCustom["id"]);
            }
            set
            {
                this._entityCustom["id"] = value;
            }
        }
        public Int32 ShopId
        {
            get
            {
                return DataConvert.ToInt(this._entityCustom["shopid"]);
            }
            set
            {
                this._entityCustom["shopid"] = value;
            }
        }
        /// <summary>
        /// The key "mallId" is camel case while "shopid" and "goods_name" are not. A property only
        /// sees a DataTable value when its key matches the column name that
        /// TransDataTableToEntityList stored.
        /// </summary>
        public Int64 MallId
        {
            get
            {
                return DataConvert.ToLong(this._entityCustom["mallId"]);
            }
            set
            {
                this._entityCustom["mallId"] = value;
            }
        }
        public String GoodsName
        {
            get
            {
                return DataConvert.ToString(this._entityCustom["goods_name"]);
            }
            set
            {
                this._entityCustom["goods_name"] = value;
            }
        }
        public String MainUrl
        {
            get
            {
                return DataConvert.ToString(this._entityCustom["mainUrl"]);
            }
            set
            {
                this._entityCustom["mainUrl"] = value;
            }
        }
        public String GoodsId
        {
            get
            {
                return DataConvert.ToString(this._entityCustom["goods_id"]);
            }
            set
            {
                this._entityCustom["goods_id"] = value;
            }
        }
        public Int32 IsOnsale
        {
            get
            {
                return DataConvert.ToInt(this._entityCustom["is_onsale"]);
            }
            set
            {
                this._entityCustom["is_onsale"] = value;
            }
        }
        public Int32 FissionCount
        {
            get
            {
                return DataConvert.ToInt(this._entityCustom["fission_count"]);
            }
            set
            {
                this._entityCustom["fission_count"] = value;
            }
        }
        public Int32 SplitCount
        {
            get
            {
                return DataConvert.ToInt(this._entityCustom["split_count"]);
            }
            set
            {
                this._entityCustom["split_count"] = value;
            }
        }
        public DateTime CreateTime
        {
            get
            {
                return DataConvert.ToDateTime(this._entityCustom["createTime"]);
            }
            set
            {
                this._entityCustom["createTime"] = value;
            }
        }
        public DateTime Modifytime
        {
            get
            {
                return DataConvert.ToDateTime(this._entityCustom["modifytime"]);
            }
            set
            {
                this._entityCustom["modifytime"] = value;
            }
        }


        /// <summary>
        /// The constructor first builds a store that is then replaced by a clone of this entity's
        /// store, so later writes through the copy's setters go to that cloned store.
        /// </summary>
        public FissionGood Clone()
        {
            FissionGood entity = new FissionGood();
            entity._entityCustom = this._entityCustom.Clone();
            return entity;
        }


        /// <summary>
        /// 将实体列表中的某项属性连接成字符串 x番x,x番x格式
        /// </summary>
        /// <param name="connectChar">连接符只支持半角符号</param>
        public static String ConnectValuesWithChar(IList<FissionGood> list, String fieldName, char connectChar, WrapCharType wrapCharType, bool trim)
        {
            // A null or empty list yields null rather than an empty string, so callers must check
            // for null before using the result.
            if (list == null || list.Count <= 0)
            {
                return null;
            }
            IList<EntityCustom> entityCustomList = new List<EntityCustom>();
            // Stores are collected in list order, so the joined values follow the order of the
            // input list.
            for (int i = 0; i < list.Count; i++)
            {
                entityCustomList.Add(list[i].EntityCustom);
            }
            return ValuesConnectUtil.ConnectValuesWithChar(entityCustomList, fieldName, connectChar, wrapCharType, trim);
        }

        public static String ConnectValuesWithChar(IList<FissionGood> list, String fieldName, WrapCharType wrapCharType, bool trim)
        {
            // Supplies ',' as the separator; null and empty lists still return null through the
            // full overload.
            return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
        }


        /// <summary>
        /// A table with no rows gives an empty list, not null; a null table throws a
        /// NullReferenceException at dt.Rows.
        /// </summary>
        public static IList<FissionGood> TransDataTableToEntityList(DataTable dt)
        {
            IList<FissionGood> list = new List<FissionGood>();
            FissionGood entity = null;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                entity = new FissionGood();
                foreach (DataColumn column in dt.Columns)
                {
                    // Every column is copied under its own name, including ones no property reads.
                    // A property whose key has no matching column is not set by this loop.
                    entity.EntityCustom.SetValue(column.ColumnName, dt.Rows[i][column]);
                }
                list.Add(entity);
            }
            return list;
        }
    }
}
