/*
 * Holds one row of the pdditemsettinginfo table, where each property reads or writes a named
 * column slot in a single EntityCustom owned by the instance and converts values on read through
 * DataConvert. The constructor creates that store, and Clone swaps in a copy of it. The static
 * helpers either build instances from DataTable rows or pass a list's stores to ValuesConnectUtil
 * to join one field's values into a string.
 */
using System;
using CommonUtil;
using System.Data;
using System.Collections.Generic;

//////////////////////////////////////////////////////////
// 实体类:PddItemSettingInfo 表名:pdditemsettinginfo 主键Id:id
//////////////////////////////////////////////////////////

namespace garnoro.entity
{
    /// <summary>
    /// PddItemSettingInfo 
    /// </summary>
    public class PddItemSettingInfo : BaseEntity
    {
        /// <summary>
        /// The only store behind every property; it is set in the constructor and replaced only
        /// inside Clone.
        /// </summary>
        private EntityCustom entity = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public PddItemSettingInfo()
		{
			entity = new EntityCustom("pdditemsettinginfo");
		}

        /// <summary>
        /// 返回实体所包装的EntityCustom变量
        /// </summary>
        public override EntityCustom EntityCustom
        {
            get { return entity;}
		}


		// 定义属性,属性实际存取EntityCustom里的值

        /// <summary>
        /// id
        /// </summary>
        public int Id
        {
            get { return DataConvert.ToInt(entity["id"]); }
            set { entity["id"] = value; }
        }

        /// <summary>
        /// shopid
        /// </summary>
        public long Shopid
        {
            get { return DataConvert.ToLong(entity["shopid"]); }
            set { entity["shopid"] = value; }
        }

        /// <summary>
        /// value
        /// </summary>
        public string Value
        {
            get { return DataConvert.ToString(entity["value"]); }
            set { entity["value"] = value; }
        }

        /// <summary>
        /// createtime
        /// </summary>
        public DateTime Createtime
        {
            get { return DataConvert.ToDateTime(entity["createtime"]); }
            set { entity["createtime"] = value; }
        }

        /// <summary>
        /// modifytime
        /// </summary>
        public DateTime Modifytime
        {
            get { return DataConvert.ToDateTime(entity["modifytime"]); }
            set { entity["modifytime"] = value; }
        }



        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns>克隆对象</returns>
        public PddItemSettingInfo Clone()
        {
            PddItemSettingInfo info = new PddItemSettingInfo();
            // Clone builds a fresh instance and then replaces its store with the result of
            // EntityCustom.Clone, so the copy's values come from that call and not from the
            // properties.
            info.entity = this.entity.Clone();

            return info;
        }

		
		/// <summary>
		/// 把列表内的指定字段取出，拼成以指定字符分开的字符串
		/// </summary>
		/// <param name="fieldName">字段名,可以以Id,AdminId这样的样式</param>
		public static string ConnectValuesWithChar(IList<PddItemSettingInfo> list, string fieldName, char connectChar, WrapCharType wrapCharType,bool trim)
		{
			// A null or empty list returns null rather than an empty string.
			if(list == null || list.Count <= 0)
			{
				return null;
			}
			
			// Each entity is unwrapped to its EntityCustom because the joining utility takes
			// stores, not this type.
			IList<EntityCustom> l = new List<EntityCustom>(); 
			for(int i=0;i<list.Count;i++)
			{
				l.Add(list[i].EntityCustom);
			}
		
			return ValuesConnectUtil.ConnectValuesWithChar(l, fieldName, connectChar, wrapCharType,trim);
		}


		/// <summary>
		/// 把列表内的指定字段取出，拼成,分开的字符串
		/// </summary>
		/// <param name="fieldName">字段名,可以以Id,AdminId这样的样式</param>
		public static string ConnectValuesWithChar(IList<PddItemSettingInfo> list, string fieldName, WrapCharType wrapCharType,bool trim)
		{
			// This overload is the same as the one above with the separator fixed to a comma.
			return ConnectValuesWithChar(list, fieldName, ',', wrapCharType,trim);
		}
		
		
		
		
		/// <summary>
		/// 把数据表内的记录转为实体类列表
		/// </summary>
		public static IList<PddItemSettingInfo> TransDataTableToEntityList(DataTable dt)
		{
		    IList<PddItemSettingInfo> l = new List<PddItemSettingInfo>();
		    PddItemSettingInfo m = null;
		
		    // dt is used without a null check, and each row becomes one new instance, so an empty
		    // table gives an empty list.
		    for(int i=0;i<dt.Rows.Count;i++)
		    {
			    m = new PddItemSettingInfo();		    
				foreach(DataColumn dc in dt.Columns)
            	{
            		// Every column is copied by its own name, so columns that match no property
            		// are still put into the store.
            		m.EntityCustom.SetValue(dc.ColumnName,dt.Rows[i][dc]);   
            	}
		
			    l.Add(m);
		    }
		
		    return l;	
		}
		
		
    }
}
