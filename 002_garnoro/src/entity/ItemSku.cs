/*
 * Holds one SKU row of an item, such as its property ids, quantity, prices, outer SKU number, sale
 * flag, limit, thumbnail and weight, as column-keyed values in an EntityCustom. Every typed
 * property reads and writes that store by key. Only Id, ItemId and IsOnsale are converted to int;
 * the quantities, prices and weight stay strings. TransDataTableToEntityList builds one entity per
 * DataTable row by copying all its columns. Clone and ConnectValuesWithChar work on the same
 * store.
 */
using System;
using System.Collections.Generic;
using System.Data;

using CommonUtil;

namespace garnoro.entity
{
    /// <summary>
    /// ItemSku:实体类(属性说明自动提取自数据库字段的描述信息)
    /// </summary>
    public class ItemSku : BaseEntity
    {
        #region BaseEntity 成员

        public override EntityCustom EntityCustom
        {
            get
            {
                return _itemsku;
            }
        }
        /// <summary>
        /// This is the sole backing store for all properties and for both static helpers.
        /// </summary>
        private EntityCustom _itemsku = new EntityCustom("itemsku");

        #region 分隔连接字符串
        public static string ConnectValuesWithChar(IList<ItemSku> list, string fieldName, char connectChar,
            WrapCharType wrapCharType, bool trim)
        {
            if (list == null || list.Count <= 0)
            {
                // An empty or null list gives null, so callers must test for null before using the
                // result.
                return null;
            }
            IList<EntityCustom> entityList = new List<EntityCustom>();
            for (int i = 0; i < list.Count; i++)
            {
                // Only the stores are passed on, in list order, and the utility reads the named
                // field from each.
                entityList.Add(list[i].EntityCustom);
            }

            return ValuesConnectUtil.ConnectValuesWithChar(entityList, fieldName, connectChar, wrapCharType, trim);
        }

        public static string ConnectValuesWithChar(IList<ItemSku> list, string fieldName,
            WrapCharType wrapCharType, bool trim)
        {
            // Uses a comma as the separator; the other overload takes any char.
            return ItemSku.ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
        }
        #endregion 分隔连接字符串

        public ItemSku Clone()
        {
            ItemSku clone = new ItemSku();
            // The new entity's initial store is replaced by the copy of this one.
            clone._itemsku = this._itemsku.Clone();
            return clone;
        }
        #region 从数据表读取字段值
        #region 通过字段码读取值

        /// <summary>
        /// DataTable转itemsku实体列表
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static IList<ItemSku> TransDataTableToEntityList(DataTable dt)
        {
            IList<ItemSku> result = new List<ItemSku>();
            ItemSku tempItemSku = null;

            // One entity per row, in row order; a table with no rows returns an empty list.
            for (int k = 0; k < dt.Rows.Count; k++)
            {
                tempItemSku = new ItemSku();

                foreach (DataColumn dc in dt.Columns)
                {
                    // Every column is written under its own name, so extra columns are kept in the
                    // store even though no property reads them.
                    tempItemSku.EntityCustom.SetValue(dc.ColumnName, dt.Rows[k][dc]);
                }

                result.Add(tempItemSku);
            }

            return result;
        }
        #endregion

        #endregion 从数据表读取字段值
        #region Model
        public int Id
        {
            set { _itemsku["Id"]=value; }
            get { return DataConvert.ToInt(_itemsku["Id"]); }
        }
        public int ItemId
        {
            set { _itemsku["itemid"]=value; }
            get { return DataConvert.ToInt(_itemsku["itemid"]); }
        }
        /// <summary>
        /// Kept as one string under the key "propertyIds"; the code here does no splitting or
        /// parsing.
        /// </summary>
        public string PropertyIds
        {
            set { _itemsku["propertyIds"]=value; }
            get { return DataConvert.ToString(_itemsku["propertyIds"]); }
        }
        /// <summary>
        /// Quantity is a string here, so arithmetic needs parsing first, and a missing value comes
        /// back from DataConvert.ToString rather than as a number.
        /// </summary>
        public string Quantity
        {
            set { _itemsku["quantity"]=value; }
            get { return DataConvert.ToString(_itemsku["quantity"]); }
        }
        /// <summary>
        /// Both prices are strings, so callers parse them before doing any arithmetic.
        /// </summary>
        public string MultiPrice
        {
            set { _itemsku["multi_price"]=value; }
            get { return DataConvert.ToString(_itemsku["multi_price"]); }
        }
        public string SinglePrice
        {
            set { _itemsku["single_price"]=value; }
            get { return DataConvert.ToString(_itemsku["single_price"]); }
        }
        public string OutSkuSn
        {
            set { _itemsku["out_sku_sn"]=value; }
            get { return DataConvert.ToString(_itemsku["out_sku_sn"]); }
        }
        /// <summary>
        /// The sale flag is stored and read as an int through DataConvert.ToInt.
        /// </summary>
        public int IsOnsale
        {
            set { _itemsku["is_onsale"]=value; }
            get { return DataConvert.ToInt(_itemsku["is_onsale"]); }
        }
        public string LimitQuantity
        {
            set { _itemsku["limit_quantity"]=value; }
            get { return DataConvert.ToString(_itemsku["limit_quantity"]); }
        }
        public string ThumbUrl
        {
            set { _itemsku["thumb_url"]=value; }
            get { return DataConvert.ToString(_itemsku["thumb_url"]); }
        }
        public string Weight
        {
            set { _itemsku["weight"]=value; }
            get { return DataConvert.ToString(_itemsku["weight"]); }
        }
        #endregion Model
        #endregion 
    }
}
