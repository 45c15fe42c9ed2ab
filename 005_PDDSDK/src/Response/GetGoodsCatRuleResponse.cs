/*
 * Turns a JSON reply into typed objects: Newtonsoft.Json reads the outer object's
 * cat_rule_get_response key into GetCatRuleResponse. Each of that object's five properties takes
 * one rule section, matched by its snake_case key, and stays null when the key is absent.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    public class GetGoodsCatRuleResponse : PDDResponse
    {
        [JsonProperty("cat_rule_get_response")]
        public GetCatRuleResponse Response { get; set; }
    }

    public class GetCatRuleResponse
    {
        [JsonProperty("goods_service_rule")]
        public GoodsServiceRule GoodsServiceRule { get; set; }
        [JsonProperty("goods_sku_rule")]
        public GoodsSkuRule GoodsSkuRule { get; set; }
        [JsonProperty("spu_rule")]
        public SpuRule SpuRule { get; set; }
        [JsonProperty("goods_properties_rule")]
        public GoodsPropertiesRule GoodsPropertiesRule { get; set; }
        [JsonProperty("two_pieces_discount_rule")]
        public TwoPiecesDiscountRule TwoPiecesDiscountRule { get; set; }
    }
}
