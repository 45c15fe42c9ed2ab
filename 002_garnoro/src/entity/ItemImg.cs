/*
 * Holds one image record of an item as column-keyed values in an EntityCustom, and exposes typed
 * properties that read and write those values by key. TransDataTableToEntityList turns each
 * DataTable row into an entity by copying every column into that store, so the properties see
 * whatever columns the query returned. Clone builds a new entity around a copy of the store.
 * ConnectValuesWithChar passes the stores of a list to ValuesConnectUtil to join one field's
 * values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CommonUtil;

namespace garnoro.entity
{
    #region Model
	public class ItemImg : BaseEntity
    {
		public int Id
		{
			// The stored object goes through DataConvert.ToInt rather than a cast, so what comes
			// back depends on that conversion; the key "Id" has to match the column name as the
			// store looks it up.
			get{ return DataConvert.ToInt( _itemimg["Id"]); }
			set{ _itemimg["Id"]=value; }
		}
		public int ItemId
		{
			get{ return DataConvert.ToInt( _itemimg["itemid"]); }
			set{ _itemimg["itemid"]=value; }
		}
		public int Type
		{
			get{ return DataConvert.ToInt( _itemimg["type"]); }
			set{ _itemimg["type"]=value; }
		}
        /// <summary>
		/// 淘宝图片地址
		/// </summary>
		public string ImgPath
		{
			get{ return DataConvert.ToString( _itemimg["imgpath"]); }
			set{ _itemimg["imgpath"]=value; }
		}
		/// <summary>
        /// 图片索引:数值越大越靠前
		/// </summary>
		public int ImgIndex
		{
			get{ return DataConvert.ToInt( _itemimg["imgindex"]); }
			set{ _itemimg["imgindex"]=value; }
		}
        #endregion Model

        public ItemImg Clone()
        {
            ItemImg clone = new ItemImg();
            // The field initializer has already given the new instance a fresh store; it is
            // replaced here, so the copy holds whatever the store's Clone returns.
            clone._itemimg = this._itemimg.Clone();
            return clone;
        }
        #region BaseEntity 成员

        public override EntityCustom EntityCustom
        {
            get
            {
                return _itemimg;
            }
        }
        /// <summary>
        /// This is the single backing store for every property above, and the static helpers reach
        /// it through the EntityCustom override.
        /// </summary>
        private EntityCustom _itemimg= new EntityCustom("itemimg");

        #region 分隔连接字符串
        public static string ConnectValuesWithChar(IList<ItemImg> list, string fieldName, char connectChar,
            WrapCharType wrapCharType, bool trim)
        {
            // A null or empty list returns null, not an empty string, so callers must handle null.
            if (list == null || list.Count <= 0)
            {
                return null;
            }
            IList<EntityCustom> entityList = new List<EntityCustom>();
            for (int i = 0; i < list.Count; i++)
            {
                // Stores are collected in list order, so the joined values follow the order of the
                // input list.
                entityList.Add(list[i].EntityCustom);
            }

            return ValuesConnectUtil.ConnectValuesWithChar(entityList, fieldName, connectChar, wrapCharType, trim);
        }

        public static string ConnectValuesWithChar(IList<ItemImg> list, string fieldName,
            WrapCharType wrapCharType, bool trim)
        {
            // Does the same join with a comma as the separator.
            return ItemImg.ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
        }
        #endregion 分隔连接字符串

        #region 从数据表读取字段值
        #region 通过字段码读取值
        /// <summary>
        /// DataTable转itemimg实体列表
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static IList<ItemImg> TransDataTableToEntityList(DataTable dt)
        {
            IList<ItemImg> result = new List<ItemImg>();
            ItemImg tempItemImg = null;

            // A null table throws on dt.Rows, and a table with no rows returns an empty list.
            for (int k = 0; k < dt.Rows.Count; k++)
            {
                tempItemImg = new ItemImg();

                foreach (DataColumn dc in dt.Columns)
                {
                    // Every column is copied, including ones no property maps; a table of 3 rows
                    // with columns Id and itemid yields 3 entities, each holding those two keys.
                    tempItemImg.EntityCustom.SetValue(dc.ColumnName, dt.Rows[k][dc]);
                }

                result.Add(tempItemImg);
            }

            return result;
        }
        #endregion

        #endregion 从数据表读取字段值
        #endregion 
    }
}
