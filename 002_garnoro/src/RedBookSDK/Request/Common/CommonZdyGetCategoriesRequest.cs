using RedBookSDK.Common;
using RedBookSDK.Response.Common;
using System.Collections.Generic;

namespace RedBookSDK.Request.Common
{
    /// <summary>
    /// 按类目id查询类目 common.getCategories
    /// </summary>
    public class CommonZdyGetCategoriesRequest : IRedBookRequest<CommonZdyGetCategoriesResponse>
    {
        public string CategoryId { get; set; }

        public string GetMethod()
        {
            return "common.getCategories";
        }

        public IDictionary<string, object> GetParameters()
        {
            return new Dictionary<string, object>
            {
                { "categoryId", CategoryId }
            };
        }
    }
}
