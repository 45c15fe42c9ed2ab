/*
 * Models the reply to creating an access token. Newtonsoft.Json fills TokenCreateResponse.Data
 * from the "data" object. TokenCreateData exposes the access and refresh tokens, their lifetime,
 * the granted scope, and the shop and authority the token belongs to. Each property name matches
 * its JSON key exactly, and the NoInlining attributes stop the JIT from inlining the accessors.
 */
using Newtonsoft.Json;
using System.Runtime.CompilerServices;

namespace DYSDK.Response.Token
{
    public class TokenCreateResponse : DYXDSDK.Common.DYResponse
    {
        /// <summary>
        /// Null when the reply has no "data" member.
        /// </summary>
        private TokenCreateData tokenCreateData;
        [JsonProperty("data")]
        public TokenCreateData Data { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.tokenCreateData; } [MethodImpl(MethodImplOptions.NoInlining)] set { this.tokenCreateData = value; } }
    }

    public class TokenCreateData
    {
        private string _access_token;
        /// <summary>
        /// Declared as a string, so a numeric expires_in is held as text; callers must parse it
        /// before comparing it with or adding it to a time.
        /// </summary>
        private string _expires_in;
        private string _refresh_token;
        private string _scope;
        /// <summary>
        /// Also text, so shop ids are compared here as strings, not as numbers.
        /// </summary>
        private string _shop_id;
        private string _shop_name;
        private string _authority_id;

        [JsonProperty("access_token")]
        public string access_token { [MethodImpl(MethodImplOptions.NoInlining)] get { return this._access_token; } [MethodImpl(MethodImplOptions.NoInlining)] set { this._access_token = value; } }

        [JsonProperty("expires_in")]
        public string expires_in { [MethodImpl(MethodImplOptions.NoInlining)] get { return this._expires_in; } [MethodImpl(MethodImplOptions.NoInlining)] set { this._expires_in = value; } }

        [JsonProperty("refresh_token")]
        public string refresh_token { [MethodImpl(MethodImplOptions.NoInlining)] get { return this._refresh_token; } [MethodImpl(MethodImplOptions.NoInlining)] set { this._refresh_token = value; } }

        [JsonProperty("scope")]
        public string scope { [MethodImpl(MethodImplOptions.NoInlining)] get { return this._scope; } [MethodImpl(MethodImplOptions.NoInlining)] set { this._scope = value; } }

        [JsonProperty("shop_id")]
        public string shop_id { [MethodImpl(MethodImplOptions.NoInlining)] get { return this._shop_id; } [MethodImpl(MethodImplOptions.NoInlining)] set { this._shop_id = value; } }

        [JsonProperty("shop_name")]
        public string shop_name { [MethodImpl(MethodImplOptions.NoInlining)] get { return this._shop_name; } [MethodImpl(MethodImplOptions.NoInlining)] set { this._shop_name = value; } }

        [JsonProperty("authority_id")]
        public string authority_id { [MethodImpl(MethodImplOptions.NoInlining)] get { return this._authority_id; } [MethodImpl(MethodImplOptions.NoInlining)] set { this._authority_id = value; } }
    }
}
