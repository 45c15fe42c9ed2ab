/*
 * Builds the pdd.logistics.online.send call that ships an order: the caller fills in the waybill,
 * carrier ID, order number, address ID, type and Feature, and GetParameters turns them into one
 * POST parameter map.
 */
using System.Collections.Generic;
using PDDSDK.Response;
namespace PDDSDK.Request
{
    public class PddLogisticsOnlineSendRequest:IPDDRequest<PddLogisticsOnlineSendResponse>
    {
        /// <summary>
        /// 物流运单号
        /// </summary>
        public string  TrackingNumber { get; set; }
        /// <summary>
        /// 物流公司名称(需要入对应的物流ID)
        /// </summary>
        public string LogisticsId { get; set; }
        /// <summary>
        /// 拼多多订单编号
        /// </summary>
        public string OrderSn { get; set; }
        /// <summary>
        /// 子母件关系发货时需要--元单地址ID
        /// </summary>
        public string RefundAddressId { get; set; }
        /// <summary>
        /// 物流类型, 1: 自填, 2: 在线物流
        /// </summary>
        public string type { get; set; }
        /// <summary>
        /// 废弃字段, 填"-1"
        /// </summary>
        public string Feature { get; set; }
        public string GetApiName()
        {
            return "pdd.logistics.online.send";
        }
        public string GetMethod()
        {
            return "POST";
        }
        public IDictionary<string, string> GetParameters()
        {
            // Only tracking_number and order_sn use snake_case keys, while the rest reuse the
            // property names, so each key string must match what the endpoint expects; every value
            // is a string, so unset properties are passed to PDDDictionary as null.
            return new PDDDictionary()
            {
                {"tracking_number",TrackingNumber },
                {"LogisticsId",LogisticsId},
                {"order_sn",OrderSn},
                {"RefundAddressId",RefundAddressId},
                {"Feature",Feature},
                {"type",type},

            };
        }
    }
}
