/*
 * Wraps an EntityCustom record bound to the name "catchange" that holds an old and a new category
 * ID and name plus a creation time. Each property converts through DataConvert on read and stores
 * the given value on write. The category IDs are strings, unlike the integer Id. Static helpers
 * build instances from DataTable rows and join one field across a list into a delimited string
 * through ValuesConnectUtil; Clone gives a new instance the cloned record.
 */
namespace garnoro.entity
{
  using CommonUtil;
  using System;
  using System.Collections.Generic;
  using System.Data;

  public class Catchange : BaseEntity
  {
    /// <summary>
    /// Backing record for every property; set in the constructor and replaced only by Clone.
    /// </summary>
    private EntityCustom _entityCustom;

    public Catchange()
    {
      this._entityCustom = new EntityCustom("catchange");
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

    /// <summary>
    /// The property name doubles as the field key, so a DataTable column must be spelled oldCatId,
    /// with that casing, to fill it.
    /// </summary>
    public string oldCatId
    {
      get
      {
        return DataConvert.ToString(this._entityCustom["oldCatId"]);
      }
      set
      {
        this._entityCustom["oldCatId"] = (object) value;
      }
    }

    public string oldCatName
    {
      get
      {
        return DataConvert.ToString(this._entityCustom["oldCatName"]);
      }
      set
      {
        this._entityCustom["oldCatName"] = (object) value;
      }
    }

    public string newCatId
    {
      get
      {
        return DataConvert.ToString(this._entityCustom["newCatId"]);
      }
      set
      {
        this._entityCustom["newCatId"] = (object) value;
      }
    }

    public string newCatName
    {
      get
      {
        return DataConvert.ToString(this._entityCustom["newCatName"]);
      }
      set
      {
        this._entityCustom["newCatName"] = (object) value;
      }
    }

    /// <summary>
    /// Read through DataConvert.ToDateTime, so what an unset or unparsable value yields depends on
    /// that helper.
    /// </summary>
    public DateTime createTime
    {
      get
      {
        return DataConvert.ToDateTime(this._entityCustom["createTime"]);
      }
      set
      {
        this._entityCustom["createTime"] = (object) value;
      }
    }

    public Catchange Clone()
    {
      // The object initializer replaces the freshly constructed record with this instance's clone.
      return new Catchange {
        _entityCustom = this._entityCustom.Clone()
      };
    }

    /// <summary>
    /// A null or empty list yields null rather than an empty string; otherwise the records go to
    /// ValuesConnectUtil in list order.
    /// </summary>
    public static string ConnectValuesWithChar(IList<Catchange> list, string fieldName, char connectChar, WrapCharType wrapCharType, bool trim)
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
    /// Comma-separated form of the join above.
    /// </summary>
    public static string ConnectValuesWithChar(IList<Catchange> list, string fieldName, WrapCharType wrapCharType, bool trim)
    {
      return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
    }

    /// <summary>
    /// One Catchange per row, each column copied under its own name; an empty table gives an empty
    /// list and a null dt throws on dt.Rows.
    /// </summary>
    public static IList<Catchange> TransDataTableToEntityList(DataTable dt)
    {
      IList<Catchange> list = new List<Catchange>();
      Catchange item = null;
      for (int i = 0; i < dt.Rows.Count; i++)
      {
        item = new Catchange();
        foreach (DataColumn column in dt.Columns)
        {
          // Column names become field keys unchanged, so names that differ from the property keys
          // leave those properties unfilled.
          item.EntityCustom.SetValue(column.ColumnName, dt.Rows[i][column]);
        }
        list.Add(item);
      }
      return list;
    }
  }
}
