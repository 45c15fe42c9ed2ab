/*
 * Subscribes a waybill to trace notifications through pdd.logistics.isv.trace.notify.sub, sending
 * the carrier code, contact and tracking number by POST.
 */
using System.Collections.Generic;
using PDDSDK.Response;
namespace PDDSDK.Request
{
    public class PddLogisticsIsvTraceNotifySubRequest:IPDDRequest<PddLogisticsIsvTraceNotifySubResponse>
    {
        /// <summary>
        /// 物流公司简码
        /// </summary>
        public string ShipCode { get; set; }
        /// <summary>
        /// 物流公司官网或物流公司工单电话
        /// </summary>
        public string Tel { get; set; }
        /// <summary>
        /// 物流单号
        /// </summary>
        public string TrackNo { get; set; }
        public string GetApiName()
        {
            return "pdd.logistics.isv.trace.notify.sub";
        }

        public string GetMethod()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {
            // Keys are sent exactly as written here and follow their own style (ship_code beside
            // Tel and TrackNo), so renaming a property never changes the wire key, and an unset
            // property goes in as null.
            return new PDDDictionary()
            {
                {"ship_code",ShipCode},
                {"Tel",Tel},
                 {"TrackNo",TrackNo}
            };
        }
    }
}
