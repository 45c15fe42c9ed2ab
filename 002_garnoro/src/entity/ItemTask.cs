/*
 * ItemTask stores one task's key, request URL, capture data, result data, creation time and
 * success flag in a single EntityCustom store. Each property reads its key through DataConvert and
 * writes the raw value back. Clone copies that store into a new instance. The two
 * ConnectValuesWithChar overloads join one field of a list through ValuesConnectUtil.
 * TransDataTableToEntityList fills one new instance per DataTable row. Its keys are camelCase with
 * "Id" capitalised.
 */
using System;
using System.Collections.Generic;
using CommonUtil;
using System.Collections;
 
namespace garnoro.entity
{
    public class ItemTask : BaseEntity
    {
		/// <summary>
		/// This is the only state the class holds; Clone replaces it and the static helpers reach
		/// it through the EntityCustom property.
		/// </summary>
		private EntityCustom ___entityCustom;
        public ItemTask()
        {
			// Each instance builds its own store under this name, so setters on one instance never
			// affect another.
			___entityCustom = new EntityCustom("itemtask");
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
            // The key is "Id" with a capital I. A DataTable column reaches this property only if
            // it is stored under the key the getter reads.
            get { return DataConvert.ToInt(___entityCustom["Id"]);}
            set { ___entityCustom["Id"] = value;}
        }

        /// <summary>
        /// 网站搜索词的key
        /// </summary>		
		public string OnlineKey
        {
            get { return DataConvert.ToString(___entityCustom["onlineKey"]);}
            set { ___entityCustom["onlineKey"] = value;}
        }

        /// <summary>
        /// 请求的URL
        /// </summary>		
		public string Url
        {
            get { return DataConvert.ToString(___entityCustom["url"]);}
            set { ___entityCustom["url"] = value;}
        }

        /// <summary>
        /// 捕获的数据
        /// </summary>		
		public string CatchSetData
        {
            // CatchSetData, CatchSetMoreData and CatchResultData are independent strings; this
            // class never combines or parses them.
            get { return DataConvert.ToString(___entityCustom["catchSetData"]);}
            set { ___entityCustom["catchSetData"] = value;}
        }

        /// <summary>
        /// 捕获的追加数据
        /// </summary>		
		public string CatchSetMoreData
        {
            get { return DataConvert.ToString(___entityCustom["catchSetMoreData"]);}
            set { ___entityCustom["catchSetMoreData"] = value;}
        }

        /// <summary>
        /// 捕获后得到的结果数据
        /// </summary>		
		public string CatchResultData
        {
            get { return DataConvert.ToString(___entityCustom["catchResultData"]);}
            set { ___entityCustom["catchResultData"] = value;}
        }

        /// <summary>
        /// 创建时间
        /// </summary>		
		public DateTime CreateTime
        {
            get { return DataConvert.ToDateTime(___entityCustom["createTime"]);}
            set { ___entityCustom["createTime"] = value;}
        }

        /// <summary>
        /// 任务执行状态
        /// </summary>		
		public bool IsSucess
        {
            // The flag is read with DataConvert.ToBoolean, so an unset key gives whatever that
            // conversion returns for it rather than an error from this class.
            get { return DataConvert.ToBoolean(___entityCustom["isSucess"]);}
            set { ___entityCustom["isSucess"] = value;}
        }
        #endregion

        #region Methods

        /// <summary>
        /// CloneFull
        /// </summary>
        /// <returns></returns>
        public ItemTask Clone()
        {
            ItemTask val = new ItemTask();
            // The store made by the constructor is discarded and replaced by a clone of this
            // instance's store.
            val.___entityCustom = this.___entityCustom.Clone();
            return val;
        }

        /// <summary>
        /// 连接某个属性的所有值
        /// </summary>
        /// <param name="list">ItemTask列表</param>
        /// <param name="fieldName">需要提取值得属性名</param>
        /// <param name="connectChar">连接字符</param>
        /// <param name="wrapCharType">对每个要连接的属性值使用何种字符包裹</param>
        /// <param name="trim">是否去除每个属性首尾空白，然后再连接</param>
        /// <returns>连接结果</returns>
        public static string ConnectValuesWithChar(IList<ItemTask> list, string fieldName, 
            char connectChar, WrapCharType wrapCharType,
            bool trim)
        {
            // A null or empty list returns null, not an empty string, so callers must check for
            // null.
            if (list == null || list.Count <= 0) return null;
            IList<EntityCustom> toArray = new List<EntityCustom>();
            for (int i = 0; i < list.Count; i++)
            {
                // Stores are collected in list order; a null element throws NullReferenceException
                // when its EntityCustom is read.
                toArray.Add(list[i].EntityCustom);
            }
            return ValuesConnectUtil.ConnectValuesWithChar(toArray, fieldName, connectChar, wrapCharType, trim);
        }

        /// <summary>
        /// 连接某个属性的所有值
        /// </summary>
        /// <param name="list">ItemTask列表</param>
        /// <param name="fieldName">需要提取值得属性名</param>
        /// <param name="wrapCharType">对每个要连接的属性值使用何种字符包裹</param>
        /// <param name="trim">是否去除每个属性首尾空白，然后再连接</param>
        /// <returns>连接结果</returns>
        public static string ConnectValuesWithChar(IList<ItemTask> list, string fieldName,
            WrapCharType wrapCharType,
            bool trim)
        {
            // Fixes ',' as the separator and returns whatever the overload above returns, null
            // included.
            return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
        }

        /// <summary>
        /// 将DataTable转换为对象列表。
        /// <para>不安全转换：转换过程中并不会检查DataTable中是否缺少对应属性列，如果缺少将会抛出异常或者设置该属性值为默认值</para>
        /// </summary>
        /// <param name="dt">被转换的DataTable对象</param>
        /// <returns>转换后的ItemTask对象列表</returns>
        public static IList<ItemTask> TransDataTableToEntityList(System.Data.DataTable dt)
        {
            IList<ItemTask> list = new List<ItemTask>();
            ItemTask entity = null;

            // One new entity per row in row order; a table with no rows gives an empty list, and a
            // null dt throws at dt.Rows.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                entity = new ItemTask();
                foreach (System.Data.DataColumn dc in dt.Columns)
                {
                    // Every column is stored under its exact name, including ones no property
                    // reads. A database null arrives as DBNull.Value and is stored as it is.
                    entity.EntityCustom.SetValue(dc.ColumnName, dt.Rows[i][dc]);
                }
                list.Add(entity);
            }
            return list;
        }
        #endregion
    }
}
