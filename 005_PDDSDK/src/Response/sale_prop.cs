/*
 * Holds one sale property entry: the four fields of key_prop plus group_id, parent_spec_id and
 * spec_id, each bound to its snake_case JSON key. All eight are strings, so an id arrives as text
 * whether the JSON sends it quoted or as a number. Any key missing from the object leaves its
 * field null.
 */
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace PDDSDK.Response
{
  public class sale_prop
  {
    private string _groupId;
    private string _parentSpecId;
    private string _pname;
    private string _refPid;
    private string _specId;
    private string _valueUnit;
    private string _value;
    private string _vid;

    [JsonProperty("group_id")]
    public string group_id
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this._groupId;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this._groupId = value;
      }
    }

    [JsonProperty("parent_spec_id")]
    public string parent_spec_id
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this._parentSpecId;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this._parentSpecId = value;
      }
    }

    [JsonProperty("pname")]
    public string pname
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this._pname;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this._pname = value;
      }
    }

    [JsonProperty("ref_pid")]
    public string ref_pid
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this._refPid;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this._refPid = value;
      }
    }

    /// <summary>
    /// Ids are stored as strings, so an ordinal comparison treats "7" and "07" as different values.
    /// The setter keeps the text unchanged and does no trimming or number parsing.
    /// </summary>
    [JsonProperty("spec_id")]
    public string spec_id
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this._specId;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this._specId = value;
      }
    }

    [JsonProperty("value_unit")]
    public string value_unit
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this._valueUnit;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this._valueUnit = value;
      }
    }

    /// <summary>
    /// Inside this setter the keyword value is the incoming argument, not the property. The
    /// assignment therefore stores it in _value and does not call the setter again.
    /// </summary>
    [JsonProperty("value")]
    public string value
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this._value;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this._value = value;
      }
    }

    [JsonProperty("vid")]
    public string vid
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this._vid;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this._vid = value;
      }
    }
  }
}
