/*
 * Holds the reply to a goods quantity update, exposing a single success flag under a nested
 * wrapper object.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    public class pddGoodsQuantityUpdateResponse : PDDResponse
    {
        [JsonProperty("goods_quantity_update_response")]
        public PddGoodsQuantityUpdateResponseSub open_api_response
        {
            get;
            set;
        }
    }

    public class PddGoodsQuantityUpdateResponseSub
    {
        [JsonProperty("is_success")]
        public bool isSuccess
        {
            get;
            set;
        }
    }
}
