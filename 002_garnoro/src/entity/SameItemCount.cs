/*
 * Keeps every property in a keyed EntityCustom bag created with the name "sameitemcount". Each
 * read converts the stored value through DataConvert, so the bag is the only state and no
 * converted value is cached. BaseEntity sees that bag through the overridden EntityCustom
 * property. Of the static list helpers, one joins a chosen field's values through
 * ValuesConnectUtil. Another builds entities from a DataTable by copying each column into the bag
 * under the column's name.
 */
using CommonUtil;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;

namespace garnoro.entity
{
    /// <summary>
    /// 同款计数
    /// </summary>
    public class SameItemCount : BaseEntity
    {
        /// <summary>
        /// This bag is the object's only state: every property reads and writes through it, and
        /// Clone swaps it for a copy.
        /// </summary>
        private EntityCustom _entityCustom;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SameItemCount()
        {
            // Each new instance gets its own bag, so two instances share no values unless a bag is
            // handed from one to the other.
            _entityCustom = new EntityCustom("sameitemcount");
        }

        public override EntityCustom EntityCustom
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _entityCustom;
            }
        }
        /// <summary>
        /// 编号
        /// </summary>
        public int Id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            // Key spelling varies by property and by case, for example "Id" here but "createTime"
            // further down. Getter and setter must use the identical string, or written values
            // become unreadable.
            return DataConvert.ToInt(_entityCustom["Id"]);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            _entityCustom["Id"] = value;
        }
        }
        /// <summary>
        /// 拼多多在线编号
        /// </summary>
        public string onlinekey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return DataConvert.ToString(_entityCustom["onlinekey"]);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            _entityCustom["onlinekey"] = value;
        }
        }
        /// <summary>
        /// 店铺编号
        /// </summary>
        public string mallid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return DataConvert.ToString(_entityCustom["mallid"]);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            _entityCustom["mallid"] = value;
        }
        }
        /// <summary>
        /// 数量
        /// </summary>
        public int count
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return DataConvert.ToInt(_entityCustom["count"]);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            _entityCustom["count"] = value;
        }
        }
        /// <summary>
        /// 更新时间
        /// </summary>
        public DateTime modifytime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return DataConvert.ToDateTime(_entityCustom["modifytime"]);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            _entityCustom["modifytime"] = value;
        }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return DataConvert.ToDateTime(_entityCustom["createTime"]);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            _entityCustom["createTime"] = value;
        }
        }

        /// <summary>
        /// 复制
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SameItemCount Clone()
        {
            // The parameterless constructor first makes a fresh bag, then the initializer replaces
            // it with _entityCustom.Clone(). How independent the copy is therefore depends on how
            // EntityCustom.Clone copies its values.
            return new SameItemCount() { _entityCustom = _entityCustom.Clone() };
        }

        #region 集合数据处理

        /// <summary>
        /// 列表数据根据指定列，按照指定分隔符连接
        /// </summary>
        /// <param name="list">列表</param>
        /// <param name="fieldName">指定列</param>
        /// <param name="connectChar">连接符</param>
        /// <param name="wrapCharType">具体对象的修饰符</param>
        /// <param name="trim">是否去除对象前后的空白（如果要使用该功能，对象的值为字符串）</param>
        /// <returns>连接后的字符串</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ConnectValuesWithChar(IList<SameItemCount> list, string fieldName, char connectChar, WrapCharType wrapCharType, bool trim)
        {
            // A null or empty list returns null, not an empty string.
            if (list == null || list.Count <= 0) return null;

            // ValuesConnectUtil works on EntityCustom bags, so each entity's bag is gathered in
            // list order; a null element throws NullReferenceException here.
            IList<EntityCustom> ec = new List<EntityCustom>();
            for (int i = 0; i < list.Count; i++)
            {
                ec.Add(list[i].EntityCustom);
            }
            return ValuesConnectUtil.ConnectValuesWithChar(ec, fieldName, connectChar, wrapCharType, trim);
        }

        /// <summary>
        /// 列表数据根据指定列，按照逗号分隔符连接
        /// </summary>
        /// <param name="list">列表</param>
        /// <param name="fieldName">指定列</param>
        /// <param name="wrapCharType">具体对象的修饰符</param>
        /// <param name="trim">是否去除对象前后的空白（如果要使用该功能，对象的值为字符串）</param>
        /// <returns>连接后的字符串</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ConnectValuesWithChar(IList<SameItemCount> list, string fieldName, WrapCharType wrapCharType, bool trim)
        {
            // This overload only fixes the separator to a comma and gives the same null result on
            // empty input.
            return SameItemCount.ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
        }

        /// <summary>
        /// 将DataTable数据转为实体对象数据列表
        /// </summary>
        /// <param name="dt">数据表</param>
        /// <returns>实体对象列表</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IList<SameItemCount> TransDataTableToEntityList(DataTable dt)
        {
            IList<SameItemCount> list = new List<SameItemCount>();
            SameItemCount entity = null;

            // Rows become entities in table order; an empty table gives an empty list, and a null
            // dt throws when Rows is read.
            for (int j = 0; j < dt.Rows.Count; j++)
            {
                entity = new SameItemCount();

               foreach (DataColumn col in dt.Columns)
               {
                   // Every column is copied, including ones no property reads; those values stay
                   // in the bag and can still be joined by field name through
                   // ConnectValuesWithChar.
                   entity.EntityCustom.SetValue(col.ColumnName, dt.Rows[j][col]);
               }

                list.Add(entity);
            }

            return list;

        }

        #endregion
    }
}
