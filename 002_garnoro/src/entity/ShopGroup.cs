/*
 * Wraps one shop group row in an EntityCustom store tagged "shopGroup" and exposes its id, name,
 * shop info and timestamps as typed properties that convert on read through DataConvert.
 * TransDataTableToEntityList builds entities from a DataTable, and Clone copies the store into a
 * new entity. ConnectValuesWithChar passes a list's stores to ValuesConnectUtil.
 */
using CommonUtil;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace garnoro.entity
{
    public class ShopGroup : BaseEntity
    {
        /// <summary>
        /// This is the entity's only state; every property reads and writes it by key, and the
        /// EntityCustom override returns it directly.
        /// </summary>
        private EntityCustom _entityCustom;

        public ShopGroup()
        {
            _entityCustom = new EntityCustom("shopGroup");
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
        public String GroupName
        {
            get
            {
                return DataConvert.ToString(this._entityCustom["groupName"]);
            }
            set
            {
                this._entityCustom["groupName"] = value;
            }
        }
        public String ShopInfo
        {
            get
            {
                return DataConvert.ToString(this._entityCustom["shopInfo"]);
            }
            set
            {
                this._entityCustom["shopInfo"] = value;
            }
        }
        /// <summary>
        /// The key here is "createtime", all lower case, and the property only finds a value stored
        /// under that key.
        /// </summary>
        public DateTime Createtime
        {
            get
            {
                return DataConvert.ToDateTime(this._entityCustom["createtime"]);
            }
            set
            {
                this._entityCustom["createtime"] = value;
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
        /// Replaces the store made by the constructor with a clone of this one, so the copy and the
        /// original hold separate EntityCustom objects.
        /// </summary>
        public ShopGroup Clone()
        {
            ShopGroup entity = new ShopGroup();
            entity._entityCustom = this._entityCustom.Clone();
            return entity;
        }


        /// <summary>
        /// 将实体列表中的某项属性连接成字符串 x番x,x番x格式
        /// </summary>
        /// <param name="connectChar">连接符只支持半角符号</param>
        public static String ConnectValuesWithChar(IList<ShopGroup> list, String fieldName, char connectChar, WrapCharType wrapCharType, bool trim)
        {
            // Null or empty input returns null, not an empty string.
            if (list == null || list.Count <= 0)
            {
                return null;
            }
            IList<EntityCustom> entityCustomList = new List<EntityCustom>();
            for (int i = 0; i < list.Count; i++)
            {
                entityCustomList.Add(list[i].EntityCustom);
            }
            return ValuesConnectUtil.ConnectValuesWithChar(entityCustomList, fieldName, connectChar, wrapCharType, trim);
        }

        public static String ConnectValuesWithChar(IList<ShopGroup> list, String fieldName, WrapCharType wrapCharType, bool trim)
        {
            // Defaults the separator to ',' and otherwise behaves like the full overload.
            return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
        }


        public static IList<ShopGroup> TransDataTableToEntityList(DataTable dt)
        {
            // An empty table gives an empty list; a null table throws at dt.Rows.
            IList<ShopGroup> list = new List<ShopGroup>();
            ShopGroup entity = null;
            // Builds one ShopGroup per row and copies every column by its name.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                entity = new ShopGroup();
                foreach (DataColumn column in dt.Columns)
                {
                    // Columns that no property reads are stored as well, and properties with no
                    // matching column are not set here.
                    entity.EntityCustom.SetValue(column.ColumnName, dt.Rows[i][column]);
                }
                list.Add(entity);
            }
            return list;
        }
    }
}
