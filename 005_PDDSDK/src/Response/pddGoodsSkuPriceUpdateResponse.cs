/*
 * Holds the reply to a SKU price update, with the success flag nested under its wrapper key.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    public class pddGoodsSkuPriceUpdateResponse : PDDResponse
    {
        [JsonProperty("goods_update_sku_price_response")]
        public goods_update_sku_price_response goods_update_sku_price_response
        {
            get;
            set;
        }

    }

    public class goods_update_sku_price_response
    {
        [JsonProperty("is_success")]
        public string is_success
        {
            get;
            set;
        }
    }
}
