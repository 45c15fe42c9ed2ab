/*
 * Describes a cloud-security batch order tracking call for the PDDSDK request interface. The class
 * supplies the API name and the POST method. It passes EventType and OrderEvents through unchanged
 * as string parameters. The generic argument ties the call to its own response type.
 */
using System.Collections.Generic;
using PDDSDK.Response;

namespace PDDSDK.Request
{
    /// <summary>
    /// 拼多多接口：拼多多云安全批量订单轨迹记录。
    /// </summary>
    public class PddCloudSecurityEventTrackingBatchOrderRequest : IPDDRequest<PddCloudSecurityEventTrackingBatchOrderResponse>
    {
        /// <summary>
        /// 操作历史类型：Confirm 确认订单，Pay 支付，Create 创建。
        /// </summary>
        public string EventType { get; set; }

        /// <summary>
        /// 订单列表，为JSON数组，数组里面每个JSON结构分别是：oid 订单ID；
        /// </summary>
        public string OrderEvents { get; set; }

        /// <summary>
        /// Fixed method name that the platform uses to route this call.
        /// </summary>
        public string GetApiName()
        {
            return "pdd.cloud.security.event.tracking.batch.order";
        }

        public string GetMethod()
        {
            return "POST";
        }

        /// <summary>
        /// Both values are sent as given, with no validation. OrderEvents is expected to be a JSON
        /// array in text form.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            //添加协议级请求参数
            return new PDDDictionary(){
                { "EventType",this.EventType},
                { "OrderEvents",this.OrderEvents}
            };
        }
    }
}
