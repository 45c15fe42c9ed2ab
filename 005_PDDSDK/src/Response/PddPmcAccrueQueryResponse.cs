using Newtonsoft.Json;

namespace PDDSDK.Response
{
    /// <summary>
    /// 拼多多响应:批量日均余额
    /// </summary>
    public class PddPmcAccrueQueryResponse: PDDResponse
    {
        /// <summary>
        /// 消息体
        /// </summary>
        [JsonProperty(PropertyName = "pmc_accrue_query_response")]
        public PmcNumGetTesponse PmcNumGetTesponse { get ; set ; }
    }

    /// <summary>
    /// Bound to the "pmc_accrue_query_response" key of the batch daily-balance reply, so this
    /// type only receives data when the reply carries that name. The number is read as a 64-bit
    /// integer.
    /// </summary>
    public class PmcNumGetTesponse
    {
        /// <summary>
        /// 返回批量日均余额
        /// </summary>
        [JsonProperty(PropertyName = "number")]
        public long Number { get; set; }
    }

}
