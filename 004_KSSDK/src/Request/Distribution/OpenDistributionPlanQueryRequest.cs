/*
 * Describes the call that looks up the plans for one product by its id. It is sent with GET, and
 * the id is its only parameter.
 */
using KSSDK.Common;
using KSSDK.Response.Distribution;
using System.Collections.Generic;

namespace KSSDK.Request.Distribution
{
    /// <summary>
    /// 商家查询指定商品计划（API接口）
    /// </summary>
    public class OpenDistributionPlanQueryRequest : IKSRequest<OpenDistributionPlanQueryResponse>
    {
        /// <summary>商品id</summary>
        public long ItemId { get; set; }
        public string GetApiName()
        {
            return ("uop.distribution.plan.query");
        }

        public string GetMethod()
        {
            return ("kuaishou.uop.distribution.plan.query");
        }

        public string GetOrPost()
        {
            return ("GET");
        }

        public IDictionary<string, string> GetParameters()
        {
            // ItemId is passed in its long form. How KSDictionary stores it as a string is decided
            // by that class.
            return new KSDictionary { { nameof(ItemId), ItemId } };
        }

        public IDictionary<string, object> GetParametersForObj()
        {
            // ItemId is a non-nullable long, so an id that was never set still goes out here as
            // the key ItemId with the value 0.
            return new Dictionary<string, object> { { nameof(ItemId), ItemId } };
        }
    }
}
