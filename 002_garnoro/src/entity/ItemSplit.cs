/*
 * ItemSplit records how one goods record maps to another: old and new goods ids, a shop id, old
 * and new names, a numeric state, an error message and two timestamps. It keeps them all in one
 * EntityCustom store, read through DataConvert and written back raw. Clone copies that store into
 * a new instance. The two ConnectValuesWithChar overloads join one field of a list through
 * ValuesConnectUtil. TransDataTableToEntityList builds one instance per DataTable row. Its keys
 * are mixed-case ("Id", "shopId", "oldGoodsId"), and every accessor and method is marked
 * NoInlining, so the JIT never inlines them.
 */
using System;
using System.Collections.Generic;
using CommonUtil;
using System.Collections;
 
namespace garnoro.entity
{
    public class ItemSplit : BaseEntity
    {
		/// <summary>
		/// This is the only state the class holds; every property goes through it and Clone
		/// replaces it as a whole.
		/// </summary>
		private EntityCustom ___entityCustom;
		/// <summary>
		/// NoInlining keeps this constructor, like each accessor and method marked the same way
		/// below, from being inlined, so it always appears as its own frame.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ItemSplit()
        {
			// Each instance starts with its own store under this name, so setting a value on one
			// instance never changes another.
			___entityCustom = new EntityCustom("itemsplit");
        }

			public override EntityCustom EntityCustom 
			{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
             get { return ___entityCustom; }
			}
	
			#region Attributes	    
			public int Id
			{
			    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return DataConvert.ToInt(___entityCustom["Id"]); }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { ___entityCustom["Id"] = value; }
			}
			
			/// <summary>
			/// 源唯一值
			/// </summary>		
			public string oldGoodsId
			{
			    // oldGoodsId and newGoodsId are independent strings; nothing here ties them
			    // together or checks that either is set.
			    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return DataConvert.ToString(___entityCustom["oldGoodsId"]); }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { ___entityCustom["oldGoodsId"] = value; }
			}
			
			/// <summary>
			/// 店铺id
			/// </summary>		
			public string ShopId
			{
			    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return DataConvert.ToString(___entityCustom["shopId"]); }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { ___entityCustom["shopId"] = value; }
			}
			
			/// <summary>
			/// 新唯一值
			/// </summary>		
			public string newGoodsId
			{
			    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return DataConvert.ToString(___entityCustom["newGoodsId"]); }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { ___entityCustom["newGoodsId"] = value; }
			}
			
			/// <summary>
			/// 1:已拆分，2：已修改新信息
			/// </summary>		
			public int state
			{
			    // Any int can be stored; nothing in this class limits state to the values its
			    // summary lists, and an unset key reads as whatever DataConvert.ToInt returns for
			    // it.
			    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return DataConvert.ToInt(___entityCustom["state"]); }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { ___entityCustom["state"] = value; }
			}
			
			/// <summary>
			/// 原商品名称
			/// </summary>		
			public string goodsName
			{
			    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return DataConvert.ToString(___entityCustom["goodsName"]); }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { ___entityCustom["goodsName"] = value; }
			}
			
			/// <summary>
			/// 新商品名称
			/// </summary>		
			public string newGoodsName
			{
			    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return DataConvert.ToString(___entityCustom["newGoodsName"]); }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { ___entityCustom["newGoodsName"] = value; }
			}
			
			/// <summary>
			/// 错误信息
			/// </summary>		
			public string errMsg
			{
			    // errMsg is stored as given and is not cleared when state or other fields change.
			    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return DataConvert.ToString(___entityCustom["errMsg"]); }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { ___entityCustom["errMsg"] = value; }
			}
			
			/// <summary>
			/// 更新时间
			/// </summary>		
			public DateTime UpdateTime
			{
			    // UpdateTime and CreateTime are not refreshed by any setter in this class; callers
			    // set them explicitly.
			    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return DataConvert.ToDateTime(___entityCustom["updateTime"]); }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { ___entityCustom["updateTime"] = value; }
			}
			
			/// <summary>
			/// 创建时间
			/// </summary>		
			public DateTime CreateTime
			{
			    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return DataConvert.ToDateTime(___entityCustom["createTime"]); }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set { ___entityCustom["createTime"] = value; }
			}
			#endregion
		    
			#region Methods	    
	        /// <summary>
	        /// CloneFull
	        /// </summary>
	        /// <returns></returns>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	        public ItemSplit Clone()
	        {
                ItemSplit val = new ItemSplit();
                // The fresh store from the constructor is replaced with a clone of this instance's
                // store, so the copy does not share this instance's store.
                val.___entityCustom = this.___entityCustom.Clone();
                return val;
            }	
			
			/// <summary>
			/// 连接某个属性的所有值
			/// </summary>
			/// <param name="list">ItemSplit列表</param>
			/// <param name="fieldName">需要提取值得属性名</param>
			/// <param name="connectChar">连接字符</param>
			/// <param name="wrapCharType">对每个要连接的属性值使用何种字符包裹</param>
			/// <param name="trim">是否去除每个属性首尾空白，然后再连接</param>
			/// <returns>连接结果</returns>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	        public static string ConnectValuesWithChar(IList<ItemSplit> list, string fieldName, 
	            char connectChar, WrapCharType wrapCharType,
	            bool trim)
	        {
	            // A null or empty list returns null rather than an empty string.
	            if (list == null || list.Count <= 0) return null;
				IList<EntityCustom> toArray = new List<EntityCustom>();
				for(int i=0;i<list.Count;i++){
					// Stores are gathered in list order; a null element throws
					// NullReferenceException when its EntityCustom is read.
					toArray.Add(list[i].EntityCustom);
				}
				return ValuesConnectUtil.ConnectValuesWithChar(toArray, fieldName, connectChar, wrapCharType, trim);
	        }
			
			/// <summary>
			/// 连接某个属性的所有值
			/// </summary>
			/// <param name="list">ItemSplit列表</param>
			/// <param name="fieldName">需要提取值得属性名</param>
			/// <param name="wrapCharType">对每个要连接的属性值使用何种字符包裹</param>
			/// <param name="trim">是否去除每个属性首尾空白，然后再连接</param>
			/// <returns>连接结果</returns>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	        public static string ConnectValuesWithChar(IList<ItemSplit> list, string fieldName,
	            WrapCharType wrapCharType,
	            bool trim)
	        {
	            // Passes ',' as the separator to the overload above and returns its result
	            // unchanged, null included.
	            return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
            }

            /// <summary>
            /// 将DataTable转换为对象列表。
            /// <para>不安全转换：转换过程中并不会检查DataTable中是否缺少对应属性列，如果缺少将会抛出异常或者设置该属性值为默认值</para>
            /// </summary>
            /// <param name="dt">被转换的DataTable对象</param>
            /// <returns>转换后的ItemSplit对象列表</returns>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static IList<ItemSplit> TransDataTableToEntityList(System.Data.DataTable dt)
            {
                IList<ItemSplit> list = new List<ItemSplit>();
                ItemSplit entity = null;
                
                // Rows are turned into entities in row order, one fresh instance each. An empty
                // table yields an empty list, and a null dt throws at dt.Rows.
                for(int i=0;i<dt.Rows.Count;i++){
                    entity = new ItemSplit();
                    foreach (System.Data.DataColumn dc in dt.Columns)
                    {
                        // Every column goes in under its own name, whether or not a property reads
                        // it. A database null arrives as DBNull.Value and is stored unchanged.
                        entity.EntityCustom.SetValue(dc.ColumnName, dt.Rows[i][dc]);
                    }
                    list.Add(entity);
                }
                return list;
            }
		#endregion
	}
}
