/*
 * Represents one shop record held in an EntityCustom bag named "shop". The record holds an id,
 * code and name, two token strings with two expiry times, a modify time, a related id and name,
 * and two remarks. Each property reads through DataConvert and writes straight into the bag,
 * keeping no other fields. The static helpers join one field's values across a list via
 * ValuesConnectUtil, or turn each DataTable row into a Shop by copying every column by name. Clone
 * returns a Shop holding a cloned bag.
 */
using System;
using System.Data;
using CommonUtil;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace garnoro.entity
{
    /// <summary>
    /// 店铺
    /// </summary>
    public class Shop : BaseEntity
    {
        /// <summary>
        /// The bag is the object's whole state; BaseEntity reaches it through the EntityCustom
        /// override below.
        /// </summary>
        private EntityCustom _entityCustom;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Shop()
        {
            // Every instance starts with a fresh bag, so setting a property on one Shop never
            // changes another.
            _entityCustom = new EntityCustom("shop");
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
            // This key is lowercase "id", unlike SameItemCount's "Id", so the two classes cannot
            // be assumed to share key names.
            return DataConvert.ToInt(_entityCustom["id"]);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            _entityCustom["id"] = value;
        }
        }
        /// <summary>
        /// 店铺编号
        /// </summary>
        public string ShopCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return DataConvert.ToString(_entityCustom["shopcode"]);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            _entityCustom["shopcode"] = value;
        }
        }
        /// <summary>
        /// 店铺名称
        /// </summary>
        public string ShopName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return DataConvert.ToString(_entityCustom["shopname"]);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            _entityCustom["shopname"] = value;
        }
        }
        /// <summary>
        /// accesstoken
        /// </summary>
        public string AccessToken
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            // Token keys are capitalized ("Accesstoken", "Refreshtoken") unlike most keys here.
            // Getter and setter must keep the same string, since changing only one would hide
            // stored values from the getter.
            return DataConvert.ToString(_entityCustom["Accesstoken"]);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            _entityCustom["Accesstoken"] = value;
        }
        }
        /// <summary>
        /// refreshtoken
        /// </summary>
        public string RefreshToken
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return DataConvert.ToString(_entityCustom["Refreshtoken"]);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            _entityCustom["Refreshtoken"] = value;
        }
        }
        /// <summary>
        /// 口令刷新失效时间
        /// </summary>
        public DateTime ExpireTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            // The two expiry times are separate keys, and nothing here ties them together, for
            // instance by requiring one to come before the other.
            return DataConvert.ToDateTime(_entityCustom["expireTime"]);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            _entityCustom["expireTime"] = value;
        }
        }
        /// <summary>
        /// 口令重新获取失效时间
        /// </summary>
        public DateTime ReExpireTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return DataConvert.ToDateTime(_entityCustom["reExpireTime"]);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            _entityCustom["reExpireTime"] = value;
        }
        }
        /// <summary>
        /// modifyTime
        /// </summary>
        public DateTime ModifyTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return DataConvert.ToDateTime(_entityCustom["modifyTime"]);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            _entityCustom["modifyTime"] = value;
        }
        }
        /// <summary>
        /// 信可ID
        /// </summary>
        public int SysId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            // SysId and SysName are stored independently; setting the id does not update the name.
            return DataConvert.ToInt(_entityCustom["sysId"]);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            _entityCustom["sysId"] = value;
        }
        }
        /// <summary>
        /// 信可名称
        /// </summary>
        public string SysName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return DataConvert.ToString(_entityCustom["sysName"]);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            _entityCustom["sysName"] = value;
        }
        }
        /// <summary>
        /// remark1
        /// </summary>
        public string Remark1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            // The remarks are free text read through DataConvert.ToString with no format imposed
            // here.
            return DataConvert.ToString(_entityCustom["remark1"]);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            _entityCustom["remark1"] = value;
        }
        }
        /// <summary>
        /// remark2
        /// </summary>
        public string Remark2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return DataConvert.ToString(_entityCustom["remark2"]);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            _entityCustom["remark2"] = value;
        }
        }

        /// <summary>
        /// 复制
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Shop Clone()
        {
            // The new Shop's freshly made bag is immediately replaced by a clone of this one, so
            // the result keeps only what EntityCustom.Clone leaves shared with this bag.
            return new Shop() { _entityCustom = this._entityCustom.Clone() };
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
        public static string ConnectValuesWithChar(IList<Shop> list, string fieldName, char connectChar, WrapCharType wrapCharType, bool trim)
        {
            // Null and empty lists return null before any bag is collected.
            if (list == null || list.Count <= 0) return null;

            // The util takes EntityCustom bags, so each Shop's bag is gathered in list order; a
            // null entry throws NullReferenceException when its EntityCustom is read.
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
        public static string ConnectValuesWithChar(IList<Shop> list, string fieldName, WrapCharType wrapCharType, bool trim)
        {
            // The separator passed is ','. For example, three shops are joined into one
            // comma-separated string, with each value shaped by wrapCharType and trim.
            return Shop.ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
        }

        /// <summary>
        /// 将DataTable数据转为实体对象数据列表
        /// </summary>
        /// <param name="dt">数据表</param>
        /// <returns>实体对象列表</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IList<Shop> TransDataTableToEntityList(DataTable dt)
        {
            IList<Shop> list = new List<Shop>();
            Shop entity = null;

            // One Shop is made per row in row order; zero rows yields an empty list, and dt itself
            // is not checked for null.
            for (int j = 0; j < dt.Rows.Count; j++)
            {
                entity = new Shop();
                foreach (DataColumn col in dt.Columns)
                {
                    // Columns are copied under their own names with no mapping, so a column that
                    // matches no property key is still stored but no property exposes it.
                    entity.EntityCustom.SetValue(col.ColumnName, dt.Rows[j][col]);
                }

               
                list.Add(entity);
            }

            return list;

        }
        #endregion
    }
}
