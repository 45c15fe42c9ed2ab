/*
 * Builds a product-deletion request typed to ProductDelResponse. The caller sets product_id,
 * out_product_id or both, and GetParameters copies them into a DYDictionary under their own names.
 * GetApiName and GetMethod give the endpoint in dotted and slash-separated form.
 */
using DYXDSDK.Common;
using System.Collections.Generic;
using DYSDK.Response.Product;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DYSDK.Request.Product
{
    /// <summary>
    /// 删除商品请求
    /// </summary>
    public class ProductDelRequest : DYXDSDK.Common.IDYRequest<DYSDK.Response.Product.ProductDelResponse>
    {
        /// <summary>
        /// 商品 ID（ID 和 out_product_id 不能同时为空)
        /// </summary>
        private string _product_id;

        /// <summary>
        /// 用于设置product_id
        /// </summary>
        public string product_id
        {
            set { _product_id = value; }
            get { return _product_id; }
        }
        /// <summary>
        /// 外部商品 ID（抖店 ID和外部ID不能同时为空）
        /// </summary>
        private string _out_product_id;

        /// <summary>
        /// 用于设置out_product_id
        /// </summary>
        public string out_product_id
        {
            set { _out_product_id = value; }
            get { return _out_product_id; }
        }
        /// <summary>
        /// 删除商品接口名称
        /// </summary>
        public string GetApiName()
        {
            return "product.del";
        }

        /// <summary>
        /// 删除商品
        /// </summary>
        public string GetMethod()
        {
            // Names the same endpoint as GetApiName, with a slash in place of the dot.
            return "product/del";
        }

        /// <summary>
        /// 获取参数
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            DYDictionary parameters = new DYDictionary();
            // Both keys are added whichever ID was set, so an unset one reaches Add as null.
            // Nothing here ensures that at least one ID is set; that falls to the caller.
            parameters.Add("product_id", product_id);
            parameters.Add("out_product_id", out_product_id);
            return parameters;
        }
    }
}
