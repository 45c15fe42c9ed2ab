/*
 * ItemSkuAndProperty holds a shop id, an item id, SKU text, property text and two timestamps in
 * one EntityCustom store, read through DataConvert and written back raw. Clone copies that store
 * into a new instance. The two ConnectValuesWithChar overloads pass a list's stores to
 * ValuesConnectUtil to join one field across the list. TransDataTableToEntityList turns each
 * DataTable row into a new instance column by column. The constructor, the EntityCustom accessor
 * and every property accessor and method carry MethodImplOptions.NoInlining, so the JIT never
 * inlines them.
 */
using System;
using System.Collections.Generic;
using CommonUtil;
using System.Collections;
 
namespace garnoro.entity
{
    public class ItemSkuAndProperty : BaseEntity
    {
		/// <summary>
		/// This is the only state the class holds; Clone swaps it out as a whole, and the static
		/// helpers reach it through the EntityCustom property.
		/// </summary>
		private EntityCustom ___entityCustom;
		/// <summary>
		/// NoInlining keeps the JIT from inlining this constructor. Like the other accessors and
		/// methods marked the same way below, it always runs as its own stack frame.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ItemSkuAndProperty()
        {
			// Each instance gets its own store under this name, so setters on one instance never
			// affect another.
			___entityCustom = new EntityCustom("itemskuandproperty");
        }

			public override EntityCustom EntityCustom 
			{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
             get { return ___entityCustom; }
			}
	
			#region Attributes	    
			/// <summary>
			/// Id, Shopid and Itemid are long here and read with DataConvert.ToLong, so values
			/// beyond int range survive the round trip through the store.
			/// </summary>
			public long Id
			{
			    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return DataConvert.ToLong(___entityCustom["id"]); }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { ___entityCustom["id"] = value; }
			}
			
			/// <summary>
			/// 店铺ID
			/// </summary>		
			public long Shopid
			{
			    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return DataConvert.ToLong(___entityCustom["shopid"]); }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { ___entityCustom["shopid"] = value; }
			}
			
			/// <summary>
			/// 商品ID
			/// </summary>		
			public long Itemid
			{
			    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return DataConvert.ToLong(___entityCustom["itemid"]); }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { ___entityCustom["itemid"] = value; }
			}
			
			/// <summary>
			/// SKU信息
			/// </summary>		
			public string Skus
			{
			    // Skus is kept as one string and this class never parses it; Properties below
			    // works the same way.
			    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return DataConvert.ToString(___entityCustom["skus"]); }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { ___entityCustom["skus"] = value; }
			}
			
			/// <summary>
			/// 属性信息
			/// </summary>		
			public string Properties
			{
			    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return DataConvert.ToString(___entityCustom["properties"]); }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { ___entityCustom["properties"] = value; }
			}
			
			/// <summary>
			/// 创建时间
			/// </summary>		
			public DateTime Createtime
			{
			    // Createtime and Modifytime are plain stored values that no setter in this class
			    // updates. An instance that never had them set returns whatever
			    // DataConvert.ToDateTime gives for the missing key.
			    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return DataConvert.ToDateTime(___entityCustom["createtime"]); }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { ___entityCustom["createtime"] = value; }
			}
			
			/// <summary>
			/// 修改时间
			/// </summary>		
			public DateTime Modifytime
			{
			    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return DataConvert.ToDateTime(___entityCustom["modifytime"]); }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { ___entityCustom["modifytime"] = value; }
			}
			#endregion
		    
			#region Methods	    
	        /// <summary>
	        /// CloneFull
	        /// </summary>
	        /// <returns></returns>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	        public ItemSkuAndProperty Clone()
	        {
                ItemSkuAndProperty val = new ItemSkuAndProperty();
                // The store the constructor just created is discarded and replaced with a clone of
                // this instance's store.
                val.___entityCustom = this.___entityCustom.Clone();
                return val;
            }	
			
			/// <summary>
			/// 连接某个属性的所有值
			/// </summary>
			/// <param name="list">ItemSkuAndProperty列表</param>
			/// <param name="fieldName">需要提取值得属性名</param>
			/// <param name="connectChar">连接字符</param>
			/// <param name="wrapCharType">对每个要连接的属性值使用何种字符包裹</param>
			/// <param name="trim">是否去除每个属性首尾空白，然后再连接</param>
			/// <returns>连接结果</returns>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	        public static string ConnectValuesWithChar(IList<ItemSkuAndProperty> list, string fieldName, 
	            char connectChar, WrapCharType wrapCharType,
	            bool trim)
	        {
	            // A null or empty list returns null, not an empty string, so callers must check
	            // for null.
	            if (list == null || list.Count <= 0) return null;
				IList<EntityCustom> toArray = new List<EntityCustom>();
				for(int i=0;i<list.Count;i++){
					// Stores go in list order, so joined values keep that order. A null element
					// throws NullReferenceException here.
					toArray.Add(list[i].EntityCustom);
				}
				return ValuesConnectUtil.ConnectValuesWithChar(toArray, fieldName, connectChar, wrapCharType, trim);
	        }
			
			/// <summary>
			/// 连接某个属性的所有值
			/// </summary>
			/// <param name="list">ItemSkuAndProperty列表</param>
			/// <param name="fieldName">需要提取值得属性名</param>
			/// <param name="wrapCharType">对每个要连接的属性值使用何种字符包裹</param>
			/// <param name="trim">是否去除每个属性首尾空白，然后再连接</param>
			/// <returns>连接结果</returns>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	        public static string ConnectValuesWithChar(IList<ItemSkuAndProperty> list, string fieldName,
	            WrapCharType wrapCharType,
	            bool trim)
	        {
	            // Uses ',' as the separator and defers to the overload above, including its null
	            // result for a null or empty list.
	            return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
            }

            /// <summary>
            /// 将DataTable转换为对象列表。
            /// <para>不安全转换：转换过程中并不会检查DataTable中是否缺少对应属性列，如果缺少将会抛出异常或者设置该属性值为默认值</para>
            /// </summary>
            /// <param name="dt">被转换的DataTable对象</param>
            /// <returns>转换后的ItemSkuAndProperty对象列表</returns>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static IList<ItemSkuAndProperty> TransDataTableToEntityList(System.Data.DataTable dt)
            {
                IList<ItemSkuAndProperty> list = new List<ItemSkuAndProperty>();
                ItemSkuAndProperty entity = null;
                
                // One new entity per row in row order; a table with no rows yields an empty list,
                // and a null dt throws at dt.Rows.
                for(int i=0;i<dt.Rows.Count;i++){
                    entity = new ItemSkuAndProperty();
                    foreach (System.Data.DataColumn dc in dt.Columns)
                    {
                        // Each column is stored under its exact column name, columns no property
                        // reads included. A database null arrives as DBNull.Value and is stored
                        // unchanged.
                        entity.EntityCustom.SetValue(dc.ColumnName, dt.Rows[i][dc]);
                    }
                    list.Add(entity);
                }
                return list;
            }
		#endregion
	}
}
