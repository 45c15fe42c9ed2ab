/*
 * Describes one plan commission query request: it returns a fixed API name string and the POST and
 * FORM literals, and it builds the same two parameters in two map shapes. The first map is a
 * string map built through KSDictionary, and the second is an object map that keeps the raw
 * values.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using Newtonsoft.Json.Linq;

using Newtonsoft.Json;
using KSSDK.Common;
using KSSDK.Response.Distribution;

namespace KSSDK.Request.Distribution
{
    ///<summary>
    ///分销计划内全部佣金明细查询
    ///</summary>
    public class OpenDistributionPlanCommissionQueryRequest : IKSRequest<OpenDistributionPlanCommissionQueryResponse>
    {
        public long PlanId { get; set; }

        public string Pcursor { get; set; }


        public string GetApiName()
        {
            return "kwai.openDistributionPlanCommissionQuery";
        }

        public string GetMethod() 
        {
            return "POST";
        }

        public string GetOrPost() 
        {
            return "FORM";
        }

        /// <summary>
        /// Keys are the capitalized property names, unlike the camelCase keys in the other
        /// requests, and a PlanId left at its default of 0 is still added.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            KSDictionary parameters = new KSDictionary();
            parameters.Add("PlanId", this.PlanId);
            parameters.Add("Pcursor", this.Pcursor);
            return parameters;
        }

        public IDictionary<string, object> GetParametersForObj()
        {
            IDictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("PlanId", this.PlanId);
            parameters.Add("Pcursor", this.Pcursor);
            return parameters;
        }
    }
}
