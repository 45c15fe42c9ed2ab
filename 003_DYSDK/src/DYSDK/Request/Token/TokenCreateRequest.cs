/*
 * Builds the token.create request, typed to TokenCreateResponse, from four string properties read
 * each time GetParameters runs.
 */
using DYXDSDK.Common;
using DYSDK.Response.Token;
using System.Collections.Generic;

namespace DYSDK.Request.Token
{
    public class TokenCreateRequest : IDYRequest<TokenCreateResponse>
    {
        public string code { get; set; }

        public string grant_type { get; set; }

        public string test_shop { get; set; }

        public string shop_id { get; set; }

        public string GetApiName()
        {
            return "token.create";
        }

        public string GetMethod()
        {
            return "get";
        }
        public IDictionary<string, string> GetParameters()
        {
            // All four keys are added on every call, including test_shop and shop_id when they are
            // null, and nothing here decides which combination the service expects.
            return new DYDictionary
            {
                {"code", code},
                {"grant_type", grant_type},
                {"test_shop", test_shop},
                {"shop_id", shop_id}
            };
        }
    }
}
