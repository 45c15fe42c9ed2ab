/*
 * Builds the open.product.component.template.get request for component templates. The request is
 * filtered by type, subtype, ID and shareability, and paged by page_num and page_size.
 * GetParameters gathers all six properties into a new DYDictionary on each call, typed against
 * GetComponentTemplateResponse.
 */
using DYXDSDK.Common;
using DYSDK.Response.Product;
using System.Collections.Generic;

namespace DYSDK.Request.Product
{
    public class GetComponentTemplateRequest : IDYRequest<GetComponentTemplateResponse>
    {
        /// <summary>
        /// 模板类型
        /// </summary>
        public string template_type { get; set; }

        /// <summary>
        /// 模板子类型
        /// </summary>
        public string template_sub_type { get; set; }

        /// <summary>
        /// 模板ID
        /// </summary>
        public string template_id { get; set; }

        /// <summary>
        /// 是否可以共享
        /// </summary>
        public string shareable { get; set; }

        /// <summary>
        /// 页码
        /// </summary>
        public int page_num { get; set; }

        /// <summary>
        /// 每页数量
        /// </summary>
        public int page_size { get; set; }

        public string GetApiName()
        {
            return "open.product.component.template.get";
        }

        public string GetMethod()
        {
            return "get";
        }
        public IDictionary<string, string> GetParameters()
        {
            // page_num and page_size are ints, so this initializer compiles only because
            // DYDictionary offers an Add that takes non-string values. If they are never set they
            // hold 0 and are still added, while unset string filters stay null.
            return new DYDictionary
            {
                {"template_type", template_type},
                {"template_sub_type", template_sub_type},
                {"template_id", template_id},
                {"shareable", shareable},
                {"page_num", page_num},
                {"page_size", page_size}
            };
        }
    }
}
