/*
 * Holds one goods record with its image, video, price, SKU and status fields in an EntityCustom
 * store tagged "spyhgood". Each column is exposed as a typed property that converts on read
 * through DataConvert. The store is the only state that Clone copies, that
 * TransDataTableToEntityList fills and that ConnectValuesWithChar reads. IsSelected sits outside
 * it as a plain property of the object. Entities start empty and are then filled either column by
 * column from a DataTable or by setting properties.
 */
using CommonUtil;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace garnoro.entity
{
    public class SpyhGood : BaseEntity
    {
        /// <summary>
        /// Every column-backed property reads and writes this one store. The EntityCustom override
        /// returns it directly, so writes made through it are seen by the properties.
        /// </summary>
        private EntityCustom _entityCustom;

        public SpyhGood()
        {
            // Each instance gets its own store, so rows share no values unless a caller shares the
            // EntityCustom object.
            _entityCustom = new EntityCustom("spyhgood");
        }

        public override EntityCustom EntityCustom
        {
            get
            {
                return _entityCustom;
            }
        }

        public Int32 Id
        {
            get
            {
                return DataConvert.ToInt(this._entityCustom["id"]);
            }
            set
            {
                this._entityCustom["id"] = value;
            }
        }
        public Int32 ShopId
        {
            get
            {
                return DataConvert.ToInt(this._entityCustom["shopid"]);
            }
            set
            {
                this._entityCustom["shopid"] = value;
            }
        }
        /// <summary>
        /// MallId is read as Int64 while ShopId is Int32, so the two ids are not interchangeable in
        /// code.
        /// </summary>
        public Int64 MallId
        {
            get
            {
                return DataConvert.ToLong(this._entityCustom["mallId"]);
            }
            set
            {
                this._entityCustom["mallId"] = value;
            }
        }
        public String GoodsName
        {
            get
            {
                return DataConvert.ToString(this._entityCustom["goods_name"]);
            }
            set
            {
                this._entityCustom["goods_name"] = value;
            }
        }
        public String MainUrl
        {
            get
            {
                return DataConvert.ToString(this._entityCustom["mainUrl"]);
            }
            set
            {
                this._entityCustom["mainUrl"] = value;
            }
        }

        /// <summary>
        /// The key "Bak_MainUrl" starts with a capital letter, unlike its neighbours, and the
        /// property only sees a value stored under that key.
        /// </summary>
        public String Bak_MainUrl
        {
            get
            {
                return DataConvert.ToString(this._entityCustom["Bak_MainUrl"]);
            }
            set
            {
                this._entityCustom["Bak_MainUrl"] = value;
            }
        }


        public String MainWarterUrl
        {
            get
            {
                return DataConvert.ToString(this._entityCustom["mainWarterUrl"]);
            }
            set
            {
                this._entityCustom["mainWarterUrl"] = value;
            }
        }
        public String WhiteUrl
        {
            get
            {
                return DataConvert.ToString(this._entityCustom["whiteUrl"]);
            }
            set
            {
                this._entityCustom["whiteUrl"] = value;
            }
        }

        public String Sys_WhiteUrl
        {
            get
            {
                return DataConvert.ToString(this._entityCustom["sys_whiteUrl"]);
            }
            set
            {
                this._entityCustom["sys_whiteUrl"] = value;
            }
        }
        public String GoodsId
        {
            get
            {
                return DataConvert.ToString(this._entityCustom["goods_id"]);
            }
            set
            {
                this._entityCustom["goods_id"] = value;
            }
        }
        public String LunboUrls
        {
            get
            {
                return DataConvert.ToString(this._entityCustom["lunboUrls"]);
            }
            set
            {
                this._entityCustom["lunboUrls"] = value;
            }
        }
        public String DecsUrls
        {
            get
            {
                return DataConvert.ToString(this._entityCustom["decsUrls"]);
            }
            set
            {
                this._entityCustom["decsUrls"] = value;
            }
        }
        public String VedioUrl
        {
            get
            {
                return DataConvert.ToString(this._entityCustom["vedioUrl"]);
            }
            set
            {
                this._entityCustom["vedioUrl"] = value;
            }
        }
        public String GoodsCode
        {
            get
            {
                return DataConvert.ToString(this._entityCustom["goods_code"]);
            }
            set
            {
                this._entityCustom["goods_code"] = value;
            }
        }
        /// <summary>
        /// The quantity is stored and returned as a string, so any numeric comparison or arithmetic
        /// must parse it first.
        /// </summary>
        public String GoodsQuantity
        {
            get
            {
                return DataConvert.ToString(this._entityCustom["goods_quantity"]);
            }
            set
            {
                this._entityCustom["goods_quantity"] = value;
            }
        }
        public Int32 IsOnsale
        {
            get
            {
                return DataConvert.ToInt(this._entityCustom["is_onsale"]);
            }
            set
            {
                this._entityCustom["is_onsale"] = value;
            }
        }
        public String MultiPrice
        {
            get
            {
                return DataConvert.ToString(this._entityCustom["multi_price"]);
            }
            set
            {
                this._entityCustom["multi_price"] = value;
            }
        }

        /// <summary>
        /// SinglePrice maps to the "price" key rather than a key named after the property, so a
        /// DataTable column named price is what fills it.
        /// </summary>
        public String SinglePrice
        {
            get
            {
                return DataConvert.ToString(this._entityCustom["price"]);
            }
            set
            {
                this._entityCustom["price"] = value;
            }
        }
        /// <summary>
        /// isPreSale, like IsOnsale and the two status fields, is an Int32 read through
        /// DataConvert.ToInt rather than a bool.
        /// </summary>
        public Int32 isPreSale
        {
            get
            {
                return DataConvert.ToInt(this._entityCustom["isPreSale"]);
            }
            set
            {
                this._entityCustom["isPreSale"] = value;
            }
        }
        public String PreSaleStr
        {
            get
            {
                return DataConvert.ToString(this._entityCustom["preSaleStr"]);
            }
            set
            {
                this._entityCustom["preSaleStr"] = value;
            }
        }
        public String Skus
        {
            get
            {
                return DataConvert.ToString(this._entityCustom["skus"]);
            }
            set
            {
                this._entityCustom["skus"] = value;
            }
        }
        public String Propertis
        {
            get
            {
                return DataConvert.ToString(this._entityCustom["propertis"]);
            }
            set
            {
                this._entityCustom["propertis"] = value;
            }
        }
        /// <summary>
        /// TemplateId and Catid are read through DataConvert.ToLong as Int64, unlike the Int32 Id
        /// and ShopId.
        /// </summary>
        public Int64 TemplateId
        {
            get
            {
                return DataConvert.ToLong(this._entityCustom["templateId"]);
            }
            set
            {
                this._entityCustom["templateId"] = value;
            }
        }
        public Int64 Catid
        {
            get
            {
                return DataConvert.ToLong(this._entityCustom["catid"]);
            }
            set
            {
                this._entityCustom["catid"] = value;
            }
        }
        /// <summary>
        /// Check_result and Result are separate keys, so writing one leaves the other unchanged.
        /// </summary>
        public String Check_result
        {
            get
            {
                return DataConvert.ToString(this._entityCustom["check_result"]);
            }
            set
            {
                this._entityCustom["check_result"] = value;
            }
        }
        public String Result
        {
            get
            {
                return DataConvert.ToString(this._entityCustom["result"]);
            }
            set
            {
                this._entityCustom["result"] = value;
            }
        }
        /// <summary>
        /// The key is "vedio_Status" with a capital S, and the property reads only that key.
        /// </summary>
        public Int32 Vedio_Status
        {
            get
            {
                return DataConvert.ToInt(this._entityCustom["vedio_Status"]);
            }
            set
            {
                this._entityCustom["vedio_Status"] = value;
            }
        }

        public Int32 White_Status
        {
            get
            {
                return DataConvert.ToInt(this._entityCustom["white_Status"]);
            }
            set
            {
                this._entityCustom["white_Status"] = value;
            }
        }

        public DateTime CreateTime
        {
            get
            {
                return DataConvert.ToDateTime(this._entityCustom["createTime"]);
            }
            set
            {
                this._entityCustom["createTime"] = value;
            }
        }
        public DateTime Modifytime
        {
            get
            {
                return DataConvert.ToDateTime(this._entityCustom["modifytime"]);
            }
            set
            {
                this._entityCustom["modifytime"] = value;
            }
        }


        /// <summary>
        /// Whether a batch job still holds the good as picked; not a column.
        /// </summary>
        public bool IsSelected { get; set; }

        /// <summary>
        /// The copy gets only a clone of the store. IsSelected is an auto-property outside it, so
        /// the copy starts with IsSelected false whatever this entity holds.
        /// </summary>
        public SpyhGood Clone()
        {
            SpyhGood entity = new SpyhGood();
            entity._entityCustom = this._entityCustom.Clone();
            return entity;
        }


        /// <summary>
        /// 将实体列表中的某项属性连接成字符串 x番x,x番x格式
        /// </summary>
        /// <param name="connectChar">连接符只支持半角符号</param>
        public static String ConnectValuesWithChar(IList<SpyhGood> list, String fieldName, char connectChar, WrapCharType wrapCharType, bool trim)
        {
            // Null or empty lists return null rather than an empty string.
            if (list == null || list.Count <= 0)
            {
                return null;
            }
            IList<EntityCustom> entityCustomList = new List<EntityCustom>();
            // Only the stores are passed on, so a fieldName of IsSelected cannot read the
            // auto-property.
            for (int i = 0; i < list.Count; i++)
            {
                entityCustomList.Add(list[i].EntityCustom);
            }
            return ValuesConnectUtil.ConnectValuesWithChar(entityCustomList, fieldName, connectChar, wrapCharType, trim);
        }

        public static String ConnectValuesWithChar(IList<SpyhGood> list, String fieldName, WrapCharType wrapCharType, bool trim)
        {
            // Passes ',' as the separator to the full overload.
            return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
        }


        public static IList<SpyhGood> TransDataTableToEntityList(DataTable dt)
        {
            // An empty table gives an empty list; a null table throws a NullReferenceException at
            // dt.Rows.
            IList<SpyhGood> list = new List<SpyhGood>();
            SpyhGood entity = null;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // A fresh entity for each row keeps rows apart even though the variable is
                // declared outside the loop. IsSelected starts false because no column feeds it.
                entity = new SpyhGood();
                foreach (DataColumn column in dt.Columns)
                {
                    // Copies every column under its own name. Properties whose key has no matching
                    // column are not set here, and extra columns are stored anyway.
                    entity.EntityCustom.SetValue(column.ColumnName, dt.Rows[i][column]);
                }
                list.Add(entity);
            }
            return list;
        }
    }
}
