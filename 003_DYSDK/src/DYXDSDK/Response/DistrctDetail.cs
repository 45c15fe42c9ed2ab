/*
 * Pairs a region's string id with its name; ReturnAddress holds one each for province, city, town
 * and street.
 */
using Newtonsoft.Json;

namespace DYXDSDK.Response
{
    public class DistrctDetail
    {
        /// <summary>
        /// 抖音的省市区ID
        /// </summary>
        [JsonProperty("id")]
        public string id { get; set; } 
        /// <summary>
        /// 省市区的名字
        /// </summary>
        [JsonProperty("name")]
        public string name { get; set; } 
    }
}
