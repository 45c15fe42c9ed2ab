/*
 * Describes the call that fetches the public category list. It takes no parameters and is sent
 * with POST.
 */
using KSSDK.Common;
using KSSDK.Response.Distribution;
using System.Collections.Generic;

namespace KSSDK.Request.Distribution
{
    /// <summary>
    /// 获取快手电商公域类目列表（API接口）
    /// </summary>
    public class OpenDistributionPublicCategoryListRequest : IKSRequest<OpenDistributionPublicCategoryListResponse>
    {
        public string GetApiName()
        {
            return ("uop.distribution.public.category.list");
        }

        public string GetMethod()
        {
            return ("kuaishou.uop.distribution.public.category.list");
        }

        public string GetOrPost()
        {
            return ("POST");
        }

        public IDictionary<string, string> GetParameters()
        {
            // There are no fields, so both parameter methods return a new empty dictionary on each
            // call. Entries a caller adds to one result therefore never reach a later request.
            return new KSDictionary();
        }

        public IDictionary<string, object> GetParametersForObj()
        {
            // Returns an empty plain dictionary to match the empty KSDictionary above.
            return new Dictionary<string, object>();
        }
    }
}
