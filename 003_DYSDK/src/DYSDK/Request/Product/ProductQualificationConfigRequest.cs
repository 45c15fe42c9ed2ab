/*
 * Requests the qualification configuration for one product category by category ID, using GET. The
 * only input is a numeric category ID, held as a long and sent under the "category_id" key.
 */
using System.Collections.Generic;
using DYSDK.Response.Product;
using DYXDSDK.Common;

namespace DYSDK.Request.Product
{
    public class ProductQualificationConfigRequest : IDYRequest<ProductQualificationConfigResponse>
    {
        /// <summary>
        /// A long defaults to 0, so an unset category ID is sent as 0.
        /// </summary>
        private long _category_id;

        /// <summary>
        /// 
        ///	类目ID: 必填,类型Int64:	"类目ID"
        /// </summary>
        public long Category_id
        {
            get => _category_id;
            set => _category_id = value;
        }

        public string GetApiName()
        {
            return "device.product.qualification.config";
        }

        public string GetMethod()
        {
            return "GET";
        }

        public IDictionary<string, string> GetParameters()
        {
            // Category_id is passed to DYDictionary as a long, not converted to a string at this
            // point.
            return new DYDictionary {{"category_id", Category_id}};
        }
    }
}
