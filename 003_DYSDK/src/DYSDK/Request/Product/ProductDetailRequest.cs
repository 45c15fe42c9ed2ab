/*
 * Builds a product-detail request typed to ProductDetailResponse. The product is chosen by
 * product_id or out_product_id, show_draft asks for edit information, and from_sysId_shopId
 * carries a source tag. GetParameters puts all four into one DYDictionary under their property
 * names. GetApiName and GetMethod give the same endpoint in dotted and slash form.
 */
using DYXDSDK.Common;
using System.Collections.Generic;
using DYSDK.Response.Product;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DYSDK.Request.Product
{
    /// <summary>
    /// 商品详情请求
    /// </summary>
    public class ProductDetailRequest : DYXDSDK.Common.IDYRequest<DYSDK.Response.Product.ProductDetailResponse>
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
        /// 是否获取商品编辑信息（true：是，false：否，默认false)
        /// </summary>
        private string _show_draft;

        /// <summary>
        /// 用于设置show_draft
        /// </summary>
        public string show_draft
        {
            // The flag is a string, so it is stored and sent as text such as "true" or "false"
            // rather than as a boolean.
            set { _show_draft = value; }
            get { return _show_draft; }
        }
        /// <summary>
        /// 来源标记（例如 "pdd-" + 店铺编码）
        /// </summary>
        public string from_sysId_shopId { get; set; }
        /// <summary>
        /// 商品详情接口名称
        /// </summary>
        public string GetApiName()
        {
            return "product.detail";
        }

        /// <summary>
        /// 商品详情
        /// </summary>
        public string GetMethod()
        {
            return "product/detail";
        }

        /// <summary>
        /// 获取参数
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            DYDictionary parameters = new DYDictionary();
            // Every key is added unconditionally, so unset properties reach Add as null, and no
            // check ensures that either product ID is set.
            parameters.Add("product_id", product_id);
            parameters.Add("out_product_id", out_product_id);
            parameters.Add("show_draft", show_draft);
            // Unlike the other three values, from_sysId_shopId is an auto-property with no backing
            // field, yet it is sent the same way as an ordinary parameter.
            parameters.Add("from_sysId_shopId", from_sysId_shopId);
            return parameters;
        }
    }
}
