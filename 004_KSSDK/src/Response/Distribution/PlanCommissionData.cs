/*
 * Holds the commission query result: a list of DistributePlanCommissionView records plus the
 * Pcursor string. Both are read by their JsonProperty names.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace KSSDK.Response.Distribution
{
    public class PlanCommissionData
    {
        /// <summary>
        /// Pcursor
        /// 
        /// @olindex 1
        /// </summary>
        [JsonProperty("pcursor")]
        public string Pcursor { get; set; }
        /// <summary>
        /// planCommissions
        /// 
        /// @olindex 2
        /// </summary>
        [JsonProperty("planCommissions")]
        public IList<DistributePlanCommissionView> PlanCommissions { get; set; }
    }
}
