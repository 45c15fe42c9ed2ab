/*
 * Describes the call that changes an existing promotion plan. UpdateType chooses between a status
 * change and a commission change, and callers fill the nested object that matches. PlanId and
 * UpdateType are always added as top-level values. Each nested object that is not null is sent as
 * a JSON string under its property name. Both parameter methods produce the same keys, and nothing
 * checks that the nested object agrees with UpdateType or PlanId.
 */
using KSSDK.Common;
using KSSDK.Response.Distribution;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace KSSDK.Request.Distribution
{
    /// <summary>
    /// 快手商家推广计划修改（API接口）
    /// </summary>
    public class OpenDistributionPlanUpdateRequest : IKSRequest<OpenDistributionPlanUpdateResponse>
    {
        /// <summary>推广计划id</summary>
        public string PlanId { get; set; }

        /// <summary>修改类型 STATUS：修改计划状态 COMMISSION_RATE：修改佣金比例</summary>
        public string UpdateType { get; set; }

        /// <summary>修改计划状态对象</summary>
        public UpdatePlanStatusParam UpdatePlanStatusParam { get; set; }

        /// <summary>修改通用计划佣金比例对象</summary>
        public UpdateNormalCommissionParam UpdateNormalCommissionParam { get; set; }

        /// <summary>修改定向计划佣金比例对象</summary>
        public UpdateOrientationCommissionParam UpdateOrientationCommissionParam { get; set; }

        public string GetApiName()
        {
            return ("uop.distribution.plan.update");
        }

        public string GetMethod()
        {
            return ("kuaishou.uop.distribution.plan.update");
        }

        public string GetOrPost()
        {
            return ("POST");
        }

        public IDictionary<string, string> GetParameters()
        {
            KSDictionary paramDict = new KSDictionary();
            // UpdateType and PlanId are added with no null check. A request missing either still
            // builds, and any failure comes from the remote call.
            paramDict.Add(nameof(UpdateType), UpdateType);
            paramDict.Add(nameof(PlanId), PlanId);
            // Only non-null objects are sent, so a caller that sets both a status object and a
            // commission object sends both.
            if (UpdatePlanStatusParam != null)
            {
                // Example: UpdateType "STATUS", PlanId "123" and a status object with planId 123
                // and status 2 add {"planId":123,"status":2} under default Json.NET settings. The
                // nested planId is a long while the top-level PlanId is a string, so both must be
                // filled.
                paramDict.Add(nameof(UpdatePlanStatusParam), JsonConvert.SerializeObject(UpdatePlanStatusParam));
            }

            if (UpdateNormalCommissionParam != null)
            {
                paramDict.Add(nameof(UpdateNormalCommissionParam), JsonConvert.SerializeObject(UpdateNormalCommissionParam));
            }

            if (UpdateOrientationCommissionParam != null)
            {
                // The orientation object names its id commissionId rather than planId, so its JSON
                // carries that key instead.
                paramDict.Add(nameof(UpdateOrientationCommissionParam), JsonConvert.SerializeObject(UpdateOrientationCommissionParam));
            }
            return paramDict;
        }

        /// <summary>
        /// Builds the same keys as GetParameters. In a plain Dictionary a null UpdateType or PlanId
        /// is stored as a null value, and nested objects stay JSON strings.
        /// </summary>
        public IDictionary<string, object> GetParametersForObj()
        {
            IDictionary<string, object> paramDict = new Dictionary<string, object>();
            paramDict.Add(nameof(UpdateType), UpdateType);
            paramDict.Add(nameof(PlanId), PlanId);
            if (UpdatePlanStatusParam != null)
            {
                paramDict.Add(nameof(UpdatePlanStatusParam), JsonConvert.SerializeObject(UpdatePlanStatusParam));
            }

            if (UpdateNormalCommissionParam != null)
            {
                paramDict.Add(nameof(UpdateNormalCommissionParam), JsonConvert.SerializeObject(UpdateNormalCommissionParam));
            }

            if (UpdateOrientationCommissionParam != null)
            {
                paramDict.Add(nameof(UpdateOrientationCommissionParam), JsonConvert.SerializeObject(UpdateOrientationCommissionParam));
            }
            return paramDict;
        }
    }
    /// <summary>
    /// 修改计划状态对象
    /// </summary>
    public class UpdatePlanStatusParam
    {
        /// <summary>推广计划id </summary>
        public long planId { get; set; }

        /// <summary>计划修改后状态，1:开启 2:暂停 3:终止</summary>
        public int status { get; set; }
    }

    /// <summary>
    /// 修改通用计划佣金比例对象
    /// </summary>
    public class UpdateNormalCommissionParam
    {
        /// <summary>计划ID </summary>
        public long planId { get; set; }

        /// <summary>修改后佣金比例 </summary>
        public int commissionRate { get; set; }
    }

    /// <summary>
    /// 修改定向计划佣金比例对象
    /// </summary>
    public class UpdateOrientationCommissionParam
    {
        /// <summary>计划ID </summary>
        public long commissionId { get; set; }

        /// <summary>修改后佣金比例 </summary>
        public int commissionRate { get; set; }
    }
}
