/*
 * Holds one key property with the same four fields as SpuKeyProp plus pname, so JSON read into
 * this class keeps pname where SpuKeyProp drops it. Every field is a string, so numeric JSON
 * values are stored as their text. A missing key leaves its field null.
 */
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace PDDSDK.Response
{
  public class key_prop
  {
    private string _pname;
    private string _refPid;
    private string _valueUnit;
    private string _value;
    private string _vid;

    /// <summary>
    /// Newtonsoft matches on the name in JsonProperty, not on the C# member name. Renaming the
    /// member alone leaves deserialization as it is, but changing the attribute text breaks the
    /// match.
    /// </summary>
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
