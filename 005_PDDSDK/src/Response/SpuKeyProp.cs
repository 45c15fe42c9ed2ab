/*
 * Holds one key property of an SPU by mapping four JSON keys to string fields. Newtonsoft's
 * default handling skips any other keys in the object, such as pname, so they are not stored.
 */
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace PDDSDK.Response
{
  public class SpuKeyProp
  {
    private string _refPid;
    private string _valueUnit;
    private string _value;
    private string _vid;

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

    /// <summary>
    /// The property is named value, so inside its own setter value means the incoming argument. The
    /// assignment writes to _value, not back to the property, so there is no recursion.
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
