/*
 * Holds the fields returned when a token is refreshed: the new access and refresh tokens,
 * expires_in, scope, and the shop and authority ids and shop name.
 */
using Newtonsoft.Json;

namespace DYSDK.Response.Token
{
    public class TokenRefreshData
    {
        [JsonProperty("access_token")]
        public string access_token
        {
            get;
            set;
        }

        /// <summary>
        /// expires_in is a string, so it must be parsed before any expiry time is computed from it.
        /// </summary>
        [JsonProperty("expires_in")]
        public string expires_in
        {
            get;
            set;
        }

        [JsonProperty("refresh_token")]
        public string refresh_token
        {
            get;
            set;
        }

        [JsonProperty("scope")]
        public string scope
        {
            get;
            set;
        }

        [JsonProperty("shop_id")]
        public string shop_id
        {
            get;
            set;
        }

        [JsonProperty("shop_name")]
        public string shop_name
        {
            get;
            set;
        }

        [JsonProperty("authority_id")]
        public string authority_id
        {
            get;
            set;
        }
    }
}
