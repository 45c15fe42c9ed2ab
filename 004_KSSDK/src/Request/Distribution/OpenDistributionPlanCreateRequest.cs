/*
 * Describes the call that creates a promotion plan, and the SDK reads its API name, method name,
 * HTTP verb and parameters through the IKSRequest members. Callers set a plan type and fill the
 * nested parameter object that matches it. Each nested object that is set is turned into a JSON
 * string and stored under its own property name. The two parameter methods build the same keys,
 * one into a KSDictionary and one into a plain object dictionary.
 */
using KSSDK.Common;
using KSSDK.Response.Distribution;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace KSSDK.Request.Distribution
{
    /// <summary>
    /// 快手商家推广计划创建（API接口）
    /// </summary>
    public class OpenDistributionPlanCreateRequest : IKSRequest<OpenDistributionPlanCreateResponse>
    {
        /// <summary>计划类型 1：普通计划（默认可不传计划类型） 2：专属计划 3：定向计划 1差异化可选。</summary>
        public string PlanCreateType { get; set; }

        /// <summary>
        /// 普通计划参数
        /// (PlanCreateType为1时必传)
        /// </summary>
        public ItemNormalPlanParam NormalPlanParam { get; set; }

        /// <summary>
        /// 专属计划参数
        /// (PlanCreateType为2时必传)
        /// </summary>
        public ItemExclusivePlanParam ExclusivePlanParam { get; set; }

        /// <summary>
        /// 定向计划参数
        /// (PlanCreateType为3时必传)
        /// </summary>
        public ItemExclusivePlanParam OrientationPlanParam { get; set; }
        public string GetApiName()
        {
            return ("uop.distribution.plan.create");
        }

        public string GetMethod()
        {
            return ("kuaishou.uop.distribution.plan.create");
        }

        public string GetOrPost()
        {
            return ("POST");
        }

        /// <summary>
        /// Keys come from nameof, so renaming a property changes the parameter name sent. Nothing
        /// here checks that the object set matches PlanCreateType: every non-null object is sent,
        /// so setting two objects sends both.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            KSDictionary paramDict = new KSDictionary();

            // Added without a null check, unlike the nested objects below.
            paramDict.Add(nameof(PlanCreateType), PlanCreateType);

            if (NormalPlanParam != null)
            {
                // Example: commissionRate 10 and itemIds [5, 6] give the string
                // {"commissionRate":10,"itemIds":[5,6]} under default Json.NET settings, and a
                // null itemIds list is written as null inside that JSON.
                paramDict.Add(nameof(NormalPlanParam), JsonConvert.SerializeObject(NormalPlanParam));
            }

            if (ExclusivePlanParam != null)
            {
                paramDict.Add(nameof(ExclusivePlanParam), JsonConvert.SerializeObject(ExclusivePlanParam));
            }

            if (OrientationPlanParam != null)
            {
                // OrientationPlanParam is typed as the exclusive-plan shape, so its JSON also
                // carries promoterIds.
                paramDict.Add(nameof(OrientationPlanParam), JsonConvert.SerializeObject(OrientationPlanParam));
            }
            return paramDict;
        }

        /// <summary>
        /// Mirrors GetParameters key for key. An unset PlanCreateType is stored here as a null
        /// value, and the nested objects stay JSON strings rather than objects.
        /// </summary>
        public IDictionary<string, object> GetParametersForObj()
        {
            IDictionary<string, object> paramDict = new Dictionary<string, object>();

            paramDict.Add(nameof(PlanCreateType), PlanCreateType);

            if (NormalPlanParam != null)
            {
                paramDict.Add(nameof(NormalPlanParam), JsonConvert.SerializeObject(NormalPlanParam));
            }

            if (ExclusivePlanParam != null)
            {
                paramDict.Add(nameof(ExclusivePlanParam), JsonConvert.SerializeObject(ExclusivePlanParam));
            }

            if (OrientationPlanParam != null)
            {
                paramDict.Add(nameof(OrientationPlanParam), JsonConvert.SerializeObject(OrientationPlanParam));
            }
            return paramDict;
        }
    }

    /// <summary>
    /// 普通计划参数
    /// </summary>
    public class ItemNormalPlanParam
    {
        /// <summary>佣金比例</summary>
        public int commissionRate { get; set; }

        /// <summary>商品id列表</summary>
        public IList<long> itemIds { get; set; }
    }

    /// <summary>
    /// 专属计划参数
    /// </summary>
    public class ItemExclusivePlanParam : ItemNormalPlanParam
    {
        /// <summary>达人id列表</summary>
        public IList<long> promoterIds { get; set; }
    }
}
