/*
 * Holds one property row of an item, such as its property and value ids, name, value, unit, spec
 * ids and group, as column-keyed values in an EntityCustom. The typed properties read and write
 * that store by key. Most are strings, and Id, ItemId and IsSellProp are ints through
 * DataConvert.ToInt. TransDataTableToEntityList fills one entity per DataTable row by copying
 * every column into the store. Clone copies the store into a new entity, and ConnectValuesWithChar
 * hands the stores of a list to ValuesConnectUtil to join one field across them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using CommonUtil;

namespace garnoro.entity
{
	/// <summary>
	/// ItemProperty:实体类(属性说明自动提取自数据库字段的描述信息)
	/// </summary>
    public class ItemProperty:BaseEntity
	{
        #region BaseEntity 成员

        public override EntityCustom EntityCustom
        {
            get
            {
                return _itemproperty;
            }
        }
        /// <summary>
        /// This is the only backing store; each accessor in the Model region and both static
        /// helpers go through it by key.
        /// </summary>
        private EntityCustom _itemproperty = new EntityCustom("itemproperty");

        #region 分隔连接字符串
        public static string ConnectValuesWithChar(IList<ItemProperty> list, string fieldName, char connectChar,
            WrapCharType wrapCharType, bool trim)
        {
            if (list == null || list.Count <= 0)
            {
                // A null or empty list returns null rather than an empty string.
                return null;
            }
            IList<EntityCustom> entityList = new List<EntityCustom>();
            for (int i = 0; i < list.Count; i++)
            {
                // The stores keep the input order, so with two properties whose property_id values
                // are "a" and "b", the utility receives them as a then b.
                entityList.Add(list[i].EntityCustom);
            }

            return ValuesConnectUtil.ConnectValuesWithChar(entityList, fieldName, connectChar, wrapCharType, trim);
        }

        public static string ConnectValuesWithChar(IList<ItemProperty> list, string fieldName,
            WrapCharType wrapCharType, bool trim)
        {
            // Defaults the separator to a comma and forwards all other arguments unchanged.
            return ItemProperty.ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
        }
        #endregion 分隔连接字符串

        public ItemProperty Clone()
        {
            ItemProperty clone = new ItemProperty();
            // The store that the new instance got from its field initializer is discarded in
            // favour of the clone of this one.
            clone._itemproperty = this._itemproperty.Clone();
            return clone;
        }
        #region 从数据表读取字段值

        #region 通过字段码读取值

        /// <summary>
        /// DataTable转itemproperty实体列表
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static IList<ItemProperty> TransDataTableToEntityList(DataTable dt)
        {
            IList<ItemProperty> result = new List<ItemProperty>();
            ItemProperty tempItemProperty = null;

            // A fresh entity is created on every pass, so rows never share a store even though the
            // variable is reused.
            for (int k = 0; k < dt.Rows.Count; k++)
            {
                tempItemProperty = new ItemProperty();

                foreach (DataColumn dc in dt.Columns)
                {
                    // Column names become store keys as they stand, so a column reaches a property
                    // only if its name matches the key that property uses, for example
                    // "property_value" for PropertyValue.
                    tempItemProperty.EntityCustom.SetValue(dc.ColumnName, dt.Rows[k][dc]);
                }

                result.Add(tempItemProperty);
            }

            return result;
        }
        #endregion

        #endregion 从数据表读取字段值
        #region Model
        public int Id
        {
            set { _itemproperty["Id"] = value; }
            // The getter converts with DataConvert.ToInt, so the int returned depends on that
            // conversion when the store holds no value or a non-numeric one.
            get { return DataConvert.ToInt(_itemproperty["Id"]); }
        }
        public int ItemId
        {
            set { _itemproperty["itemid"] = value; }
            get { return DataConvert.ToInt(_itemproperty["itemid"]); }
        }
        public string PropertyId
        {
            set { _itemproperty["property_id"] = value; }
            // Property ids are kept as strings, not ints, so any numeric comparison has to parse
            // them first.
            get { return DataConvert.ToString(_itemproperty["property_id"]); }
        }
        public string PropertyName
        {
            set { _itemproperty["property_name"] = value; }
            get { return DataConvert.ToString(_itemproperty["property_name"]); }
        }
        public string PropertyValue
        {
            set { _itemproperty["property_value"] = value; }
            get { return DataConvert.ToString(_itemproperty["property_value"]); }
        }
        public string PropertyValueId
        {
            set { _itemproperty["property_valueid"] = value; }
            get { return DataConvert.ToString(_itemproperty["property_valueid"]); }
        }
        public string PropertyValueUnit
        {
            // The key mixes case, "property_valueUnit", and the column it comes from must match it
            // as the store compares keys.
            set { _itemproperty["property_valueUnit"] = value; }
            get { return DataConvert.ToString(_itemproperty["property_valueUnit"]); }
        }
        public int IsSellProp
        {
            set { _itemproperty["issellprop"] = value; }
            // The flag is an int, not a bool, so callers compare it against numbers.
            get { return DataConvert.ToInt(_itemproperty["issellprop"]); }
        }
        public string ImgUrl
        {
            set { _itemproperty["imgurl"] = value; }
            get { return DataConvert.ToString(_itemproperty["imgurl"]); }
        }
        public string PropertySpecId
        {
            set { _itemproperty["property_spec_id"] = value; }
            get { return DataConvert.ToString(_itemproperty["property_spec_id"]); }
        }
        public string PropertyValueSpecId
        {
            set { _itemproperty["property_value_spec_id"] = value; }
            get { return DataConvert.ToString(_itemproperty["property_value_spec_id"]); }
        }

        public string GroupId
        {
            set { _itemproperty["group_id"] = value; }
            get { return DataConvert.ToString(_itemproperty["group_id"]); }
        }
        public string RefPid
        {
            set { _itemproperty["refpid"] = value; }
            get { return DataConvert.ToString(_itemproperty["refpid"]); }
        }
        #endregion Model
        #endregion 
    }
}
