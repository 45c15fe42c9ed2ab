/*
 * Entity for userconfig rows holding a key, a name and a value. Its properties read and write
 * named entries of an EntityCustom store instead of backing fields. The store is exposed through
 * the BaseEntity override, copied by Clone and gathered by the static joining helpers. When a
 * DataTable is turned into a list, the store is filled column by column.
 */
using System.Collections.Generic;
using CommonUtil;
using System.Data;

namespace garnoro.entity
{
    public class UserConfig : BaseEntity
    {
        /// <summary>
        /// Holds every column value; each property below is a typed view of one named entry.
        /// </summary>
        private EntityCustom entityCustom;

        public UserConfig()
        {
            entityCustom = new EntityCustom("userconfig");
        }

        /// <summary>
        /// Lets BaseEntity code reach the same store that the properties use.
        /// </summary>
        public override EntityCustom EntityCustom
        {
            get { return this.entityCustom; }
        }

        /// <summary>
        ///自增长主键
        /// </summary> 
        public int Id
        {
            // DataConvert turns the stored object into an int for the caller.
            get { return DataConvert.ToInt(entityCustom["id"]); }
            set { entityCustom["id"] = value; }
        }
        /// <summary>
        ///唯一键
        /// </summary> 
        public string Key
        {
            get { return DataConvert.ToString(entityCustom["key"]); }
            set { entityCustom["key"] = value; }
        }
        /// <summary>
        ///名称
        /// </summary> 
        public string Name
        {
            get { return DataConvert.ToString(entityCustom["name"]); }
            set { entityCustom["name"] = value; }
        }
        /// <summary>
        ///值
        /// </summary> 
        public string Value
        {
            get { return DataConvert.ToString(entityCustom["value"]); }
            set { entityCustom["value"] = value; }
        }

        /// <summary>
        /// 克隆对象
        /// </summary>
        /// <returns></returns>
        public UserConfig Clone()
        {
            UserConfig cloneUserConfigEntity = new UserConfig();
            // The store made by the constructor is replaced with the result of cloning this
            // object's store.
            cloneUserConfigEntity.entityCustom = this.entityCustom.Clone();
            return cloneUserConfigEntity;
        }

        /// <summary>
        /// 把集合中的对象的指定字段属性值，按照字符拼接起来，
        /// </summary>
        /// <param name="fieldName">要取对象的哪个属性值来拼字符串，可以省略Entity</param>
        /// <param name="connectChar">自定义连接字符</param>
        /// <param name="wrapCharType">数据处理方式，单引号、双引号还是原样</param>
        /// <param name="trim">是否去掉两边空格</param>
        /// <returns></returns>
        public static string ConnectValuesWithChar(IList<UserConfig> list, string fieldName, char connectChar, WrapCharType wrapCharType, bool trim)
        {
            // A null or empty list gives null, not an empty string.
            if (list == null || list.Count <= 0)
            {
                return null;
            }
            IList<EntityCustom> entityCustomList = new List<EntityCustom>();
            for (int i = 0; i < list.Count; i++)
            {
                // Only the stores are passed on; ValuesConnectUtil builds the string from the
                // field named by fieldName.
                entityCustomList.Add(list[i].EntityCustom);
            }

            return ValuesConnectUtil.ConnectValuesWithChar(entityCustomList, fieldName, connectChar, wrapCharType, trim);
        }

        /// <summary>
        /// 把集合中的对象的指定字段属性值，按照字符拼接起来，逗号连接
        /// </summary>
        /// <param name="fieldName">要取对象的哪个属性值来拼字符串，可以省略Entity</param>
        /// <param name="wrapCharType">数据处理方式，单引号、双引号还是原样</param>
        /// <param name="trim">是否去掉两边空格</param>
        /// <returns></returns>
        public static string ConnectValuesWithChar(IList<UserConfig> list, string fieldName, WrapCharType wrapCharType, bool trim)
        {
            // Same join, with a comma as the separator.
            return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
        }


        /// <summary>
        /// 把DataTable转成实体列表
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static IList<UserConfig> TransDataTableToEntityList(DataTable dt)
        {
            IList<UserConfig> list = new List<UserConfig>();
            UserConfig userConfigEntity = null;
            // One entity is made per row and every column is copied by name. Fields with no
            // matching column are never set, and an empty table gives an empty list.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                userConfigEntity = new UserConfig();
                foreach (DataColumn dc in dt.Columns)
                {
                    userConfigEntity.EntityCustom.SetValue(dc.ColumnName, dt.Rows[i][dc]);
                }
                list.Add(userConfigEntity);
            }
            return list;
        }
    }
}
