/*
 * Builds a paged brand-list request for a shop. PageSize and PageNum are its only inputs, sent as
 * page_size and page_num, while the method name and HTTP verb are fixed strings.
 */
using KSSDK.Common;
using KSSDK.Response;
using System.Collections.Generic;

namespace KSSDK.Request
{
    public class OpenShopBrandPageGetRequest : IKSRequest<OpenShopBrandPageGetResponse>
    {
        public int PageSize { get; set; }
        public int PageNum { get; set; }


        public string GetApiName()
        {
            return "jinritemai.open.shop.brand.page.get";
        }

        public string GetMethod()
        {
            return "jinritemai.open.shop.brand.page.get";
        }




        public string GetOrPost()
        {
            return "POST";
        }
    

        /// <summary>
        /// Both paging fields default to 0 when left unset and are passed on unchanged.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {

            return new KSDictionary(){
{ "page_size",this.PageSize},
{ "page_num",this.PageNum}
};
        }

        public IDictionary<string, object> GetParametersForObj()
        {
            return new Dictionary<string, object>(){
{ "page_size",this.PageSize},
{ "page_num",this.PageNum}
};
        }
    }
}
