/*
 * Holds the reply of a shop rights query. Newtonsoft.Json maps the "data" object onto a single
 * ShopRightsInfoData, whose expire_time and spec_val are kept as raw strings and whose rights_type
 * and spec_type are integers.
 */
using Newtonsoft.Json;
using System.Runtime.CompilerServices;

namespace DYSDK.Response.Token
{
    public class ShopRightsInfoResponse:DYXDSDK.Common.DYResponse
    {
        /// <summary>
        /// A single object rather than a list; null when the reply carries no "data".
        /// </summary>
        private ShopRightsInfoData shopRightsInfoData;
        [JsonProperty("data")]
        public ShopRightsInfoData Data { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.shopRightsInfoData; } [MethodImpl(MethodImplOptions.NoInlining)] set { this.shopRightsInfoData = value; } }
    }

    public class ShopRightsInfoData
    {
        /// <summary>
        /// Kept as text, so no date parsing happens here and callers must interpret the format
        /// themselves.
        /// </summary>
        private string expire_time;
        /// <summary>
        /// Both integer codes default to 0 when missing from the JSON.
        /// </summary>
        private int rights_type;
        private int spec_type;
        private string spec_val;

        [JsonProperty("expire_time")]
        public string Expire_Time { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.expire_time; } [MethodImpl(MethodImplOptions.NoInlining)] set { this.expire_time = value; } }

        [JsonProperty("rights_type")]
        public int Rights_Type { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.rights_type; } [MethodImpl(MethodImplOptions.NoInlining)] set { this.rights_type = value; } }

        [JsonProperty("spec_type")]
        public int Spec_Type { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.spec_type; } [MethodImpl(MethodImplOptions.NoInlining)] set { this.spec_type = value; } }

        [JsonProperty("spec_val")]
        public string Spec_Val { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.spec_val; } [MethodImpl(MethodImplOptions.NoInlining)] set { this.spec_val = value; } }
    }
}
