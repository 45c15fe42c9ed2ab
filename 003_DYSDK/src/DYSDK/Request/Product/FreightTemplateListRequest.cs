/*
 * Describes the shop.logistics.template.get call for listing freight templates. GetApiName,
 * GetMethod and GetParameters supply its name, its verb and its query values, and the generic
 * argument ties the request to FreightTemplateListResponse.
 */
using DYXDSDK.Common;
using DYSDK.Response.Product;
using System.Collections.Generic;

namespace DYSDK.Request.Product
{
    public class FreightTemplateListRequest : IDYRequest<FreightTemplateListResponse>
    {
        /// <summary>
        /// 模版名称
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// 页数
        /// </summary>
        public string page { get; set; }

        /// <summary>
        /// 每页条数
        /// </summary>
        public string size { get; set; }

        public string GetApiName()
        {
            return "shop.logistics.template.get";
        }

        public string GetMethod()
        {
            return "get";
        }
        public IDictionary<string, string> GetParameters()
        {
            // A new DYDictionary is built on each call, so property changes show up in later
            // calls. page and size are strings here, so this class does no numeric conversion.
            return new DYDictionary
            {
                {"name", name},
                {"page", page},
                {"size", size}
            };
        }
    }
}
