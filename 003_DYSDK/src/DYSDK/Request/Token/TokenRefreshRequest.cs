/*
 * Builds the token.refresh request from refresh_token and grant_type, typed to
 * TokenRefreshResponse and using the same get verb as the other requests.
 */
using DYXDSDK.Common;
using DYSDK.Response.Token;
using System.Collections.Generic;

namespace DYSDK.Request.Token
{
    public class TokenRefreshRequest: IDYRequest<TokenRefreshResponse>
    {
        public string refresh_token { get; set; }

        public string grant_type { get; set; }

        public string GetApiName()
        {
            return "token.refresh";
        }

        public string GetMethod()
        {
            return "get";
        }
        public IDictionary<string, string> GetParameters()
        {
            // Both values are read only when GetParameters runs, so set them before calling it.
            return new DYDictionary
            {
                {"refresh_token", refresh_token},
                {"grant_type", grant_type}
            };
        }
    }
}
