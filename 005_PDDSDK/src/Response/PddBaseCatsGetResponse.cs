/*
 * Holds one category record read from JSON. Newtonsoft fills the four backing fields through the
 * setters, matching the snake_case key in each JsonProperty attribute. Callers then read the
 * values back through the getters. A key missing from the JSON leaves its field at the default:
 * null for the strings and 0 for the level.
 */
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace PDDSDK.Response
{
  public class PddBaseCatsGetResponse : PDDResponse
  {
    private string _catId;
    private string _catName;
    private string _parentCatId;
    private int _lev;

    [JsonProperty("cat_id")]
    public string Cat_Id
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this._catId;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this._catId = value;
      }
    }

    [JsonProperty("cat_name")]
    public string Cat_Name
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this._catName;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this._catName = value;
      }
    }

    [JsonProperty("parent_cat_id")]
    public string Parent_Cat_Id
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this._parentCatId;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this._parentCatId = value;
      }
    }

    /// <summary>
    /// Lev is an int, so a JSON null for lev makes Newtonsoft throw. A quoted number such as "2"
    /// still converts to 2.
    /// </summary>
    [JsonProperty("lev")]
    public int Lev
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this._lev;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this._lev = value;
      }
    }
  }
}
