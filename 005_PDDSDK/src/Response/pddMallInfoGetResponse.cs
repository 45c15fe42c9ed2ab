/*
 * Maps the shop info reply. The mall_info_get_response object is read into a type that holds the
 * logo, shop name and description as strings.
 */
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    public class pddMallInfoGetResponse : PDDResponse
    {
        /// <summary>
        /// The property is named goods_relation_add_response, but the attribute binds it to the
        /// mall_info_get_response key. The JSON key, not the property name, decides what fills it.
        /// </summary>
        [JsonProperty("mall_info_get_response")]
        public mall_info_get_response goods_relation_add_response { get; set; }

    }

    public class mall_info_get_response
    {
        /// <summary>
        /// logo
        /// </summary>
        [JsonProperty("logo")]
        public string logo { get; set; }

        [JsonProperty("mall_name")]
        public string mall_name { get; set; }

        [JsonProperty("mall_desc")]
        public string mall_desc { get; set; }
    }
}
