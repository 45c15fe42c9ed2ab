/*
 * Response to a plan commission query; Json.NET fills Data from the JSON "data" object.
 */
using KSSDK.Common;
using Newtonsoft.Json;

namespace KSSDK.Response.Distribution
{
    public class OpenDistributionPlanCommissionQueryResponse : KSResponse
    {
        /// <summary>
        /// data
        /// 
        /// @olindex 4
        /// </summary>
        [JsonProperty("data")]
        public PlanCommissionData Data { get; set; }
    }
}
