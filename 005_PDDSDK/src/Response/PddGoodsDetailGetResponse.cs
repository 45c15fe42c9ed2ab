/*
 * Wraps the object found under the goods_detail_get_response key. If that key is missing, Response
 * stays null, so check it before reading the inner PddGoodResponse.
 */
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace PDDSDK.Response
{
  public class PddGoodsDetailGetResponse : PDDResponse
  {
    private PddGoodResponse _response;

        [JsonProperty("goods_detail_get_response")]
        public PddGoodResponse Response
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
