/*
 * Builds the request that fetches a category's properties, typed to GetCatePropertyResponse. The
 * caller sets category_leaf_id, and GetParameters turns it into the single parameter of the call.
 */
using DYXDSDK.Common;
using System.Collections.Generic;
using DYSDK.Response.Product;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DYSDK.Request.Product
{
    /// <summary>
    /// 获取类目属性请求
    /// </summary>
    public class GetCatePropertyRequest : DYXDSDK.Common.IDYRequest<DYSDK.Response.Product.GetCatePropertyResponse>
    {
        /// <summary>
        /// 类目 id
        /// </summary>
        private string _category_leaf_id;

        /// <summary>
        /// 用于设置category_leaf_id
        /// </summary>
        public string category_leaf_id
        {
            set { _category_leaf_id = value; }
            get { return _category_leaf_id; }
        }
        /// <summary>
        /// 获取类目属性接口名称
        /// </summary>
        public string GetApiName()
        {
            return "product.getCateProperty";
        }

        /// <summary>
        /// 获取类目属性
        /// </summary>
        public string GetMethod()
        {
            // Names the same endpoint as GetApiName, with a slash in place of the dot.
            return "product/getCateProperty";
        }

        /// <summary>
        /// 获取参数
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            DYDictionary parameters = new DYDictionary();
            // The id is passed as set, with no check, so an unset id reaches Add as null.
            parameters.Add("category_leaf_id", category_leaf_id);
            return parameters;
        }
    }
}
