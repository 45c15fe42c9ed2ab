/*
 * Holds one SPU entry from a search result: a category id, a name and a list of key properties,
 * each mapped from its snake_case JSON key. Nested objects under key_prop become SpuKeyProp
 * instances.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    public class Spu
    {
        private string _catId;
        private string _spuName;
        private IList<SpuKeyProp> _keyProp;

        [JsonProperty("cat_id")]
        public string cat_id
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

        [JsonProperty("spu_name")]
        public string spu_name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._spuName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._spuName = value;
            }
        }

        /// <summary>
        /// Declared as IList, so Newtonsoft fills it with a List&lt;SpuKeyProp&gt;. It stays null
        /// when key_prop is absent and becomes an empty list for an empty JSON array.
        /// </summary>
        [JsonProperty("key_prop")]
        public IList<SpuKeyProp> key_prop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._keyProp;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._keyProp = value;
            }
        }
    }
}
