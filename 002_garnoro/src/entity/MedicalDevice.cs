/*
 * Holds one medical device goods row, with its id, goods id, shop id, name and image URL, as
 * column-keyed values in an EntityCustom. The typed properties read and write that store by key.
 * TransDataTableToEntityList fills one entity per DataTable row from all of its columns. Clone
 * copies the store into a new entity, and ConnectValuesWithChar passes the stores of a list to
 * ValuesConnectUtil to join one field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonUtil;
using System.Data;

namespace garnoro.entity
{
    public class MedicalDevice:BaseEntity
    {
        /// <summary>
        /// This is the backing store for every property and helper in this class.
        /// </summary>
        private EntityCustom _medicaldevice = new EntityCustom("medicaldevice");
        public override EntityCustom EntityCustom
        {
            get
            {
                return _medicaldevice;
            }
        }
        public int Id
        {
            // The key here is lowercase "id", not the "Id" used by the other entities, so the
            // source column must match this spelling as the store compares keys.
            set { _medicaldevice["id"] = value; }
            get { return DataConvert.ToInt(_medicaldevice["id"]); }
        }
        /// <summary>
        /// The goods id is a string while the shop id is an int.
        /// </summary>
        public string Goodsid
        {
            set { _medicaldevice["goodsid"] = value; }
            get { return DataConvert.ToString(_medicaldevice["goodsid"]); }
        }
        public int Shopid
        {
            set { _medicaldevice["shopid"] = value; }
            get { return DataConvert.ToInt(_medicaldevice["shopid"]); }
        }
        public string GoodsName
        {
            set { _medicaldevice["goodsName"] = value; }
            get { return DataConvert.ToString(_medicaldevice["goodsName"]); }
        }
        public string ImageUrl
        {
            set { _medicaldevice["imageUrl"] = value; }
            get { return DataConvert.ToString(_medicaldevice["imageUrl"]); }
        }

        #region 从数据表读取字段值
        #region 通过字段码读取值
        /// <summary>
        /// DataTable转medicaldevice实体列表
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static IList<MedicalDevice> TransDataTableToEntityList(DataTable dt)
        {
            IList<MedicalDevice> result = new List<MedicalDevice>();
            MedicalDevice temp = null;

            for (int k = 0; k < dt.Rows.Count; k++)
            {
                // A new device is built for each row, so every entity owns a separate store.
                temp = new MedicalDevice();

                foreach (DataColumn dc in dt.Columns)
                {
                    // Copies every column of the row into the store by column name; a row with
                    // goodsid and shopid gives an entity holding both keys.
                    temp.EntityCustom.SetValue(dc.ColumnName, dt.Rows[k][dc]);
                }

                result.Add(temp);
            }

            return result;
        }
        #endregion

        #endregion 从数据表读取字段值

        public MedicalDevice Clone()
        {
            MedicalDevice clone = new MedicalDevice();
            // The store from the new instance's field initializer is swapped for a clone of this
            // one.
            clone._medicaldevice = this._medicaldevice.Clone();
            return clone;
        }


        #region 分隔连接字符串
        public static string ConnectValuesWithChar(IList<MedicalDevice> list, string fieldName, char connectChar,
            WrapCharType wrapCharType, bool trim)
        {
            if (list == null || list.Count <= 0)
            {
                // A null or empty list returns null.
                return null;
            }
            IList<EntityCustom> entityList = new List<EntityCustom>();
            for (int i = 0; i < list.Count; i++)
            {
                entityList.Add(list[i].EntityCustom);
            }

            return ValuesConnectUtil.ConnectValuesWithChar(entityList, fieldName, connectChar, wrapCharType, trim);
        }

        public static string ConnectValuesWithChar(IList<MedicalDevice> list, string fieldName,
            WrapCharType wrapCharType, bool trim)
        {
            // Joins with a comma as the separator and forwards the other arguments.
            return MedicalDevice.ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
        }
        #endregion 分隔连接字符串
    }
}
