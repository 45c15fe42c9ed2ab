/*
 * Describes the reply that lists custom areas. The top class maps a "result" object, and its
 * "datas" list holds one entry for each custom area. Unlike the other top-level classes in this
 * folder, it does not extend PDDResponse and has no outer wrapper key. It therefore matches JSON
 * whose top level directly contains "result".
 */
using System.Collections.Generic;
using Newtonsoft.Json;
namespace PDDSDK.Response.dzmd
{
    /// <summary>
    /// 根响应体
    /// </summary>
    public class pdd_cloudprint_customares_get_response
    {
        /// <summary>
        /// 返回自定义面单集合
        /// </summary>
        [JsonProperty("result")]
        public pdd_cloudprint_customares_get_response_result Result { get; set; }
    }


    /// <summary>
    /// 查询同一用户下的自定义面单
    /// </summary>
    public class pdd_cloudprint_customares_get_response_result
    {
        /// <summary>
        /// 返回自定义面单集合
        /// </summary>
        [JsonProperty("datas")]
        public IList<pdd_cloudprint_customares_get_response_result_datas> Datas { get; set; }

    }

    /// <summary>
    /// All three fields are strings, so a numeric custom_area_id is read as text, and any key that
    /// is missing leaves its field null.
    /// </summary>
    public class pdd_cloudprint_customares_get_response_result_datas
    {
        /// <summary>
        /// 自定义面单ID
        /// </summary>
        [JsonProperty("custom_area_id")]
        public string custom_area_id { get; set; }
        /// <summary>
        /// 自定义面单名称
        /// </summary>
        [JsonProperty("custom_area_name")]
        public string custom_area_name { get; set; }
        /// <summary>
        /// 自定义面单URL
        /// </summary>
        [JsonProperty("custom_area_url")]
        public string custom_area_url { get; set; }
    }

}
