/*
 * Response to a plan query; Json.NET reads the JSON "data" object into one DistributePlanView.
 */
using KSSDK.Common;
using Newtonsoft.Json;

namespace KSSDK.Response.Distribution
{
    public class OpenDistributionPlanQueryResponse : KSResponse
    {
        /// <summary>
        /// data
        /// 
        /// @olindex 4
        /// </summary>
        [JsonProperty("data")]
        public DistributePlanView Data { get; set; }
    }
}
