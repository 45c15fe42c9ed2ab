/*
 * Describes one POST call to shopx.waybill.apply.new that carries a single caller-built string of
 * waybill applications, exposed through the API name, verb and parameter map.
 */
using DYXDSDK.Common;
using DYSDK.Response.Logistics;
using System.Collections.Generic;

namespace DYSDK.Request.Logistics
{
    /// <summary>
    /// 获取物流单
    /// 获取物流单
    /// </summary>
    public class LogisticsWaybillApplyRequest : IDYRequest<LogisticsWaybillApplyResponse>
    {
        /// <summary>
        /// 批量获取物流单号
        /// </summary>
        public string waybill_applies { get; set; }

        #region IDYRequest Members

        public string GetApiName()
        {
            return "shopx.waybill.apply.new";
        }
        public string GetMethod()
        {
            return "POST";
        }
        public IDictionary<string, string> GetParameters()
        {
            // waybill_applies is sent exactly as set; unlike the list-valued material requests,
            // nothing here serializes it, so the caller must supply the final text.
            return new DYDictionary
            {
              {"waybill_applies" ,waybill_applies}
            };
        }
        #endregion
    }
}
