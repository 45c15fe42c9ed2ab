/*
 * Sends a POST that takes one product offline, identified by product_id. It mirrors the set-online
 * request, and only the API name differs. The single parameter is rebuilt from the property each
 * time GetParameters is called.
 */
using System.Collections.Generic;
using DYSDK.Response.Product;
using DYXDSDK.Common;

namespace DYSDK.Request.Product
{
    public class ProductSetOfflineRequest : IDYRequest<ProductSetOfflineResponse>
    {
        private string _product_id;

        /// <summary>
        /// 
        ///	product_id: 必填,类型String:	"抖音电商侧商品ID"
        /// </summary>
        public string product_id
        {
            get => _product_id;
            set => _product_id = value;
        }

        public string GetApiName()
        {
            return "device.product.setOffline";
        }

        public string GetMethod()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {
            // The map holds just this one key, so nothing else about the product is sent.
            return new DYDictionary {{"product_id", product_id}};
        }
    }
}
