/*
 * Wraps one row of the "good" table as a typed object. Every property reads and writes a named
 * slot in a single EntityCustom store and converts the value on read through DataConvert. Rows
 * come in through the setters or through TransDataTableToEntityList, which copies each DataTable
 * column into that store by column name, so a property only sees a value when its key matches a
 * column name. Clone duplicates the store, and ConnectValuesWithChar passes the stores of a list
 * to ValuesConnectUtil to join one field's values into a string.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using CommonUtil;

namespace garnoro.entity
{
    public class Good : BaseEntity
    {
        /// <summary>
        /// Backing store for every property below; the base class reaches it only through the
        /// EntityCustom override.
        /// </summary>
        private EntityCustom entityCustom;

        public Good()
            : base()
        {
            // The "good" argument is passed on every construction, including the instance Clone
            // builds before swapping its store.
            this.entityCustom = new EntityCustom("good");
        }
        public override CommonUtil.EntityCustom EntityCustom
        {
            get
            {
                return entityCustom;
            }
        }
        public int Id
        {
            get { return DataConvert.ToInt(entityCustom["id"]); }
            set { entityCustom["id"] = value; }
        }
        public int ShopId
        {
            get { return DataConvert.ToInt(entityCustom["shopid"]); }
            set { entityCustom["shopid"] = value; }
        }
        public string GoodsName
        {
            get { return DataConvert.ToString(entityCustom["goods_name"]); }
            set { entityCustom["goods_name"] = value; }
        }
        public string ThumbUrl
        {
            get { return DataConvert.ToString(entityCustom["thumb_url"]); }
            set { entityCustom["thumb_url"] = value; }
        }
        public string GoodsId
        {
            get { return DataConvert.ToString(entityCustom["goods_id"]); }
            set { entityCustom["goods_id"] = value; }
        }
        public string GoodsCode
        {
            get { return DataConvert.ToString(entityCustom["goods_code"]); }
            set { entityCustom["goods_code"] = value; }
        }
        public string ImageUrl
        {
            get { return DataConvert.ToString(entityCustom["image_url"]); }
            set { entityCustom["image_url"] = value; }
        }
        public int IsMoreSku
        {
            get { return DataConvert.ToInt(entityCustom["is_more_sku"]); }
            set { entityCustom["is_more_sku"] = value; }
        }
        public string GoodsQuantity
        {
            get { return DataConvert.ToString(entityCustom["goods_quantity"]); }
            set { entityCustom["goods_quantity"] = value; }
        }
        public int IsOnsale
        {
            get { return DataConvert.ToInt(entityCustom["is_onsale"]); }
            set { entityCustom["is_onsale"] = value; }
        }
        public string MultiPrice
        {
            get { return DataConvert.ToString(entityCustom["multi_price"]); }
            set { entityCustom["multi_price"] = value; }
        }
        /// <summary>
        /// The property name differs from its key: SinglePrice reads and writes the "price" slot,
        /// so a column named "price" fills it, not one named SinglePrice.
        /// </summary>
        public string SinglePrice
        {
            get { return DataConvert.ToString(entityCustom["price"]); }
            set { entityCustom["price"] = value; }
        }
        public string isPreSale
        {
            // These three use camelCase keys, unlike the snake_case keys above, and createTime
            // stays a string with no DateTime conversion.
            get { return DataConvert.ToString(entityCustom["isPreSale"]); }
            set { entityCustom["isPreSale"] = value; }
        }
        public string preSaleTime
        {
            get { return DataConvert.ToString(entityCustom["preSaleTime"]); }
            set { entityCustom["preSaleTime"] = value; }
        }
        public string createTime
        {
            get { return DataConvert.ToString(entityCustom["createTime"]); }
            set { entityCustom["createTime"] = value; }
        }

        /// <summary>
        /// Builds a fresh Good, then replaces its newly made store with the result of
        /// entityCustom.Clone(). Because new hides rather than overrides the base Clone, a call
        /// through a BaseEntity reference does not reach this method.
        /// </summary>
        public new Good Clone()
        {
            Good entity = new Good();
            entity.entityCustom = entityCustom.Clone();
            return entity;
        }

        /// <summary>
        /// Joins the value of one field across every Good in the list, using the given separator
        /// and wrapping and trimming options.
        /// </summary>
        public static string ConnectValuesWithChar(IList<Good> list
                                                    , string fieldName
                                                    , char connectChar
                                                    , WrapCharType wrapCharType
                                                    , bool trim)
        {
            // A null or empty list yields null rather than an empty string, so callers must check
            // for null before using the result.
            if (list == null || list.Count <= 0)
            {
                return null;
            }
            IList<EntityCustom> entityCustomList = new List<EntityCustom>();
            // Stores are gathered in list order, so the joined values follow that order; a null
            // element throws NullReferenceException here.
            for (int i = 0; i < list.Count; i++)
            {
                entityCustomList.Add(list[i].EntityCustom);
            }
            return ValuesConnectUtil.ConnectValuesWithChar(entityCustomList, fieldName, connectChar, wrapCharType, trim);
        }
        public static string ConnectValuesWithChar(IList<Good> list
                                                    , string fieldName
                                                    , WrapCharType wrapCharType
                                                    , bool trim)
        {
            // Same join with ',' as the separator.
            return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
        }


        public static IList<Good> TransDataTableToEntityList(DataTable dt)
        {
            IList<Good> modelList = new List<Good>();
            Good model = null;
            // An empty table gives an empty list, not null, while a null dt throws on dt.Rows.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                model = new Good();
                foreach (DataColumn dc in dt.Columns)
                {
                    // Every column is copied, including DBNull values for SQL NULLs, and keys the
                    // table lacks stay as the new store left them. Example: a two-row table with
                    // columns id and goods_name yields two Goods whose Id and GoodsName come from
                    // those columns.
                    model.EntityCustom.SetValue(dc.ColumnName, dt.Rows[i][dc]);
                }
                modelList.Add(model);
            }
            return modelList;
        }
    }
}
