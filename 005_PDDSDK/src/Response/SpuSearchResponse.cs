/*
 * Carries the list found under spu_list. SpuList is null when the key is missing and empty for an
 * empty array, so check for both before reading SpuList[0].
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    public class SpuSearchResponse
    {
        private List<Spu> _spuList;

        [JsonProperty("spu_list")]
        public List<Spu> SpuList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._spuList;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._spuList = value;
            }
        }
    }
}
