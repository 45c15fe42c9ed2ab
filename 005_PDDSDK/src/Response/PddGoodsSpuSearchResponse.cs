/*
 * Wraps the object under spu_search_response, which leads to SpuSearchResponse and its list of Spu
 * entries. Response stays null when that key is absent.
 */
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace PDDSDK.Response
{
  public class PddGoodsSpuSearchResponse : PDDResponse
  {
    private SpuSearchResponse _response;

        [JsonProperty("spu_search_response")]
        public SpuSearchResponse Response
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this._response;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this._response = value;
      }
    }
  }
}
