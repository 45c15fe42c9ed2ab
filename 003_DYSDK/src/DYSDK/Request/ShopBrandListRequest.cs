/*
 * Lists the shop's brands through open.shop.brand.list.get. The call takes no parameters, so
 * GetParameters returns a new empty DYDictionary each time.
 */
using DYXDSDK.Common;
using DYSDK.Response;
using System.Collections.Generic;


namespace DYSDK.Request
{
    public class ShopBrandListRequest : IDYRequest<ShopBrandListResponse>
    {
        public string GetApiName()
        {
            return "open.shop.brand.list.get";
        }

        public string GetMethod()
        {
            return "get";
        }
        public IDictionary<string, string> GetParameters()
        {
            return new DYDictionary();
        }
    }


}
