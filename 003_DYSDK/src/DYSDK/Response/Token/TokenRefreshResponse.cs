/*
 * Maps the "data" member of a token-refresh JSON reply onto a TokenRefreshData object; Data stays
 * null when that member is absent.
 */
using Newtonsoft.Json;
using System.Runtime.CompilerServices;

namespace DYSDK.Response.Token
{
    public class TokenRefreshResponse : DYXDSDK.Common.DYResponse
    {
        private TokenRefreshData data;
        [JsonProperty("data")]
        public TokenRefreshData Data { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.data; } [MethodImpl(MethodImplOptions.NoInlining)] set { this.data = value; } }
    }
}
