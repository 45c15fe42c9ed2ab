/*
 * Queries shop rights information with token.shop.rights.info, typed to ShopRightsInfoResponse
 * from the Token namespace. It sends no parameters, so GetParameters yields an empty DYDictionary.
 */
using DYXDSDK.Common;
using DYSDK.Response;
using DYSDK.Response.Token;
using System.Collections.Generic;

namespace DYSDK.Request.Token
{
    public class ShopRightsInfoRequest : IDYRequest<ShopRightsInfoResponse>
    {

        public string GetApiName()
        {
            return "token.shop.rights.info";
        }

        public string GetMethod()
        {
            return "get";
        }
        public IDictionary<string, string> GetParameters()
        {
            return new DYDictionary();
        }
    }
}
