/*
 * Describes one paged query of service-market orders. Seven settable properties are copied under
 * snake_case keys into either a KSDictionary or an object dictionary. The remaining methods supply
 * the fixed endpoint name and the HTTP verb.
 */
using KSSDK.Common;
using KSSDK.Response;
using System.Collections.Generic;

namespace KSSDK.Request
{
    public class OpenServiceMarketOrderListRequest : IKSRequest<OpenServiceMarketOrderListResponse>
    {
        public long StartTime { get; set; }
        public long EndTime { get; set; }
        public int QueryType { get; set; }
        public int Status { get; set; }
        public int PageSize { get; set; }
        public int PageNum { get; set; }
        public string BuyerOpenId { get; set; }


        public string GetApiName()
        {
            return "jinritemai.open.service.market.order.list";
        }

        public string GetMethod()
        {
            return "jinritemai.open.service.market.order.list";
        }




        public string GetOrPost()
        {
            return "POST";
        }
    

        /// <summary>
        /// Each collection-initializer entry calls KSDictionary's Add with a long, int or string
        /// value, so it must have overloads that accept those types. Properties left unset are
        /// still sent, as 0 or null.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {

            return new KSDictionary(){
{ "start_time",this.StartTime},{ "end_time",this.EndTime},{ "query_type",this.QueryType},{ "status",this.Status},{ "page_size",this.PageSize},{ "page_num",this.PageNum},{ "buyer_open_id",this.BuyerOpenId}
};
        }

        /// <summary>
        /// This uses the same seven keys, but the values stay boxed as their own types instead of
        /// going through KSDictionary.
        /// </summary>
        public IDictionary<string, object> GetParametersForObj()
        {
            return new Dictionary<string, object>(){
{ "start_time",this.StartTime},
{ "end_time",this.EndTime},
{ "query_type",this.QueryType},
{ "status",this.Status},
{ "page_size",this.PageSize},
{ "page_num",this.PageNum},
{ "buyer_open_id",this.BuyerOpenId}
};
        }
    }
}
