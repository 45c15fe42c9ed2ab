/*
 * Wraps an EntityCustom record bound to the name "bigdataconfig" and exposes its id, key and value
 * fields as typed properties that convert through DataConvert on read and store the given value on
 * write. Static helpers build instances row by row from a DataTable and join one field across a
 * list of instances into a delimited string through ValuesConnectUtil. Clone gives a new instance
 * the record returned by EntityCustom.Clone.
 */
namespace garnoro.entity
{
  using CommonUtil;
  using System;
  using System.Collections.Generic;
  using System.Data;

  public class BigDataConfigEntity : BaseEntity
  {
    /// <summary>
    /// Backing record for every property; set in the constructor and replaced only by Clone.
    /// </summary>
    private EntityCustom _entityCustom;

    public BigDataConfigEntity()
    {
      this._entityCustom = new EntityCustom("bigdataconfig");
    }

    public override EntityCustom EntityCustom
    {
      get
      {
        return this._entityCustom;
      }
    }

    public int Id
    {
      get
      {
        return DataConvert.ToInt(this._entityCustom["id"]);
      }
      set
      {
        this._entityCustom["id"] = (object) value;
      }
    }

    public string Key
    {
      get
      {
        return DataConvert.ToString(this._entityCustom["key"]);
      }
      set
      {
        this._entityCustom["key"] = (object) value;
      }
    }

    public string Value
    {
      get
      {
        return DataConvert.ToString(this._entityCustom["value"]);
      }
      set
      {
        this._entityCustom["value"] = (object) value;
      }
    }

    public BigDataConfigEntity Clone()
    {
      // The object initializer swaps the record the constructor just made for the clone of this
      // one.
      return new BigDataConfigEntity {
        _entityCustom = this._entityCustom.Clone()
      };
    }

    /// <summary>
    /// Returns null for a null or empty list; otherwise hands each entity's record, in list order,
    /// to ValuesConnectUtil, which does the joining.
    /// </summary>
    public static string ConnectValuesWithChar(IList<BigDataConfigEntity> list, string fieldName, char connectChar, WrapCharType wrapCharType, bool trim)
    {
      if ((list == null) || (list.Count <= 0))
      {
        return null;
      }
      IList<EntityCustom> objList = new List<EntityCustom>();
      for (int i = 0; i < list.Count; i++)
      {
        objList.Add(list[i].EntityCustom);
      }
      return ValuesConnectUtil.ConnectValuesWithChar(objList, fieldName, connectChar, wrapCharType, trim);
    }

    /// <summary>
    /// The same join with a comma as the separator.
    /// </summary>
    public static string ConnectValuesWithChar(IList<BigDataConfigEntity> list, string fieldName, WrapCharType wrapCharType, bool trim)
    {
      return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
    }

    /// <summary>
    /// Makes one entity per row and copies every column into it under the column's name, so a
    /// column must be named id, key or value for a property to read it. An empty table gives an
    /// empty list; a null dt throws on dt.Rows.
    /// </summary>
    public static IList<BigDataConfigEntity> TransDataTableToEntityList(DataTable dt)
    {
      IList<BigDataConfigEntity> list = new List<BigDataConfigEntity>();
      BigDataConfigEntity item = null;
      for (int i = 0; i < dt.Rows.Count; i++)
      {
        item = new BigDataConfigEntity();
        foreach (DataColumn column in dt.Columns)
        {
          item.EntityCustom.SetValue(column.ColumnName, dt.Rows[i][column]);
        }
        list.Add(item);
      }
      return list;
    }
  }
}
