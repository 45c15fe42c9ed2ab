using RedBookSDK.Common;
using RedBookSDK.Response;
using System.Collections.Generic;

namespace RedBookSDK.Request
{
    /// <summary>
    /// 用授权码换取访问令牌 oauth.getAccessToken
    /// </summary>
    public class GetAccessTokenRequest : IRedBookRequest<GetAccessTokenResponse>
    {
        public string Code { get; set; }

        public string GetMethod()
        {
            return "oauth.getAccessToken";
        }

        public IDictionary<string, object> GetParameters()
        {
            return new Dictionary<string, object>
            {
                { "code", Code }
            };
        }
    }
}
