using RedBookSDK.Common;
using RedBookSDK.Response.Product;
using System.Collections.Generic;

namespace RedBookSDK.Request.Product
{
    /// <summary>
    /// 查询商品详情及其规格 product.getItemInfo
    /// </summary>
    public class ProductGetItemInfoRequest : IRedBookRequest<ProductGetItemInfoResponse>
    {
        public string ItemId { get; set; }

        public int PageNo { get; set; }

        public int PageSize { get; set; }

        public string GetMethod()
        {
            return "product.getItemInfo";
        }

        public IDictionary<string, object> GetParameters()
        {
            return new Dictionary<string, object>
            {
                { "itemId", ItemId },
                { "pageNo", PageNo },
                { "pageSize", PageSize }
            };
        }
    }
}
