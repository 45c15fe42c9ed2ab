using RedBookSDK.Common;
using RedBookSDK.Response.Product;
using System.Collections.Generic;

namespace RedBookSDK.Request.Product
{
    /// <summary>
    /// 分页查询商品列表 product.searchItemList
    /// </summary>
    public class ProductSearchItemListRequest : IRedBookRequest<ProductSearchItemListResponse>
    {
        public int PageNo { get; set; }

        public int PageSize { get; set; }

        public string GetMethod()
        {
            return "product.searchItemList";
        }

        public IDictionary<string, object> GetParameters()
        {
            return new Dictionary<string, object>
            {
                { "pageNo", PageNo },
                { "pageSize", PageSize }
            };
        }
    }
}
