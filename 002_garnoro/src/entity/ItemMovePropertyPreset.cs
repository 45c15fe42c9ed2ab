/*
 * ItemMovePropertyPreset keeps all of its values in one EntityCustom store instead of in fields.
 * Each property reads its key from that store through DataConvert and writes the raw value back
 * under the same key. Clone gives a new instance a copy of the store. ConnectValuesWithChar passes
 * the stores of a list to ValuesConnectUtil to join one field's values. TransDataTableToEntityList
 * builds one store per DataTable row. No call order is needed: an instance can be used as soon as
 * it is constructed.
 */
using CommonUtil;
using System;
using System.Collections.Generic;
 
namespace garnoro.entity
{
    public class ItemMovePropertyPreset : BaseEntity
    {
		/// <summary>
		/// This is the only state the class holds: every property reads and writes through it, and
		/// Clone replaces it as a whole.
		/// </summary>
		private EntityCustom ___entityCustom;
        public ItemMovePropertyPreset()
        {
			// Every new instance gets its own store under this name, so two instances never share
			// values unless one's store is assigned to the other.
			___entityCustom = new EntityCustom("itemmovepropertypreset");
        }
        public override EntityCustom EntityCustom 
        {
             get { return ___entityCustom;}
        }

        #region Attributes
        /// <summary>
        /// id
        /// </summary>		
		public int Id
        {
            get { return DataConvert.ToInt(___entityCustom["id"]);}
            set { ___entityCustom["id"] = value;}
        }

        /// <summary>
        /// 编辑的属性的类目
        /// </summary>		
		public int catid
        {
            // The getter reads the all-lowercase key "catid", as do catdetailid and catdetailname
            // below. A value loaded from a DataTable reaches these properties only if it is stored
            // under the key the getter reads.
            get { return DataConvert.ToInt(___entityCustom["catid"]);}
            set { ___entityCustom["catid"] = value;}
        }

        /// <summary>
        /// 属性ID
        /// </summary>		
		public string catDetailId
        {
            get { return DataConvert.ToString(___entityCustom["catdetailid"]);}
            set { ___entityCustom["catdetailid"] = value;}
        }

        /// <summary>
        /// 属性名称
        /// </summary>		
		public string catDetailName
        {
            get { return DataConvert.ToString(___entityCustom["catdetailname"]);}
            set { ___entityCustom["catdetailname"] = value;}
        }

        /// <summary>
        /// 预设的值
        /// </summary>		
		public string PresetDetail
        {
            get { return DataConvert.ToString(___entityCustom["presetdetail"]);}
            set { ___entityCustom["presetdetail"] = value;}
        }
        #endregion

        #region Methods

        /// <summary>
        /// CloneFull
        /// </summary>
        /// <returns></returns>
        public ItemMovePropertyPreset Clone()
        {
            ItemMovePropertyPreset val = new ItemMovePropertyPreset();
            // The constructor above already made a fresh store; it is thrown away here and
            // replaced by a clone of this instance's store.
            val.___entityCustom = this.___entityCustom.Clone();
            return val;
        }

        /// <summary>
        /// 连接某个属性的所有值
        /// </summary>
        /// <param name="list">ItemMovePropertyPreset列表</param>
        /// <param name="fieldName">需要提取值得属性名</param>
        /// <param name="connectChar">连接字符</param>
        /// <param name="wrapCharType">对每个要连接的属性值使用何种字符包裹</param>
        /// <param name="trim">是否去除每个属性首尾空白，然后再连接</param>
        /// <returns>连接结果</returns>
        public static string ConnectValuesWithChar(IList<ItemMovePropertyPreset> list, string fieldName, 
            char connectChar, WrapCharType wrapCharType,
            bool trim)
        {
            // A null or empty list returns null, not an empty string, so callers must check for
            // null before using the result.
            if (list == null || list.Count <= 0) return null;
            IList<EntityCustom> toArray = new List<EntityCustom>();
            for (int i = 0; i < list.Count; i++)
            {
                // Stores are collected in list order, so the joined values follow the list order.
                // A null element throws NullReferenceException when its EntityCustom is read.
                toArray.Add(list[i].EntityCustom);
            }
            return ValuesConnectUtil.ConnectValuesWithChar(toArray, fieldName, connectChar, wrapCharType, trim);
        }

        /// <summary>
        /// 连接某个属性的所有值
        /// </summary>
        /// <param name="list">ItemMovePropertyPreset列表</param>
        /// <param name="fieldName">需要提取值得属性名</param>
        /// <param name="wrapCharType">对每个要连接的属性值使用何种字符包裹</param>
        /// <param name="trim">是否去除每个属性首尾空白，然后再连接</param>
        /// <returns>连接结果</returns>
        public static string ConnectValuesWithChar(IList<ItemMovePropertyPreset> list, string fieldName,
            WrapCharType wrapCharType,
            bool trim)
        {
            // Fixes the separator to ',' and otherwise passes everything to the overload above,
            // including its null result for a null or empty list.
            return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
        }

        /// <summary>
        /// 将DataTable转换为对象列表。
        /// <para>不安全转换：转换过程中并不会检查DataTable中是否缺少对应属性列，如果缺少将会抛出异常或者设置该属性值为默认值</para>
        /// </summary>
        /// <param name="dt">被转换的DataTable对象</param>
        /// <returns>转换后的ItemMovePropertyPreset对象列表</returns>
        public static IList<ItemMovePropertyPreset> TransDataTableToEntityList(System.Data.DataTable dt)
        {
            IList<ItemMovePropertyPreset> list = new List<ItemMovePropertyPreset>();
            ItemMovePropertyPreset entity = null;

            // A table with no rows gives an empty list rather than null; a null dt throws at
            // dt.Rows.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                entity = new ItemMovePropertyPreset();
                foreach (System.Data.DataColumn dc in dt.Columns)
                {
                    // Every column is copied under its own column name, including columns no
                    // property reads. A database null comes from the row indexer as DBNull.Value
                    // and is stored as it is.
                    entity.EntityCustom.SetValue(dc.ColumnName, dt.Rows[i][dc]);
                }
                list.Add(entity);
            }
            return list;
        }
        #endregion
    }
}
