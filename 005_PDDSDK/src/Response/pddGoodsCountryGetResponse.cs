using System.Collections.Generic;
using Newtonsoft.Json;

namespace PDDSDK.Response
{
    /// <summary>
    /// pdd.goods.country.get 返回
    /// </summary>
    public class pddGoodsCountryGetResponse : PDDResponse
    {
        [JsonProperty("goods_country_get_response")]
        public goods_country_get_responseValue goods_country_get_response { get; set; }
    }

    public class goods_country_get_responseValue
    {
        /// <summary>
        /// 国家地区列表
        /// </summary>
        [JsonProperty("country_list")]
        public IList<countryInfo> countryInfoList { get; set; }
    }

    public class countryInfo
    {
        [JsonProperty("country_id")]
        public string country_id { get; set; }

        [JsonProperty("country_name")]
        public string country_name { get; set; }
    }
}
