/*
 * Pre-checks an order's shipment details with pdd.open.logistics.precheck, passing the order
 * number, carrier code and waybill number by POST.
 */
using System.Collections.Generic;
using PDDSDK.Response;
namespace PDDSDK.Request
{
    public class PddOpenLogisticsPreCheckRequest:IPDDRequest<PddOpenLogisticsPreCheckResponse>
    {
        /// <summary>
        /// 订单编号
        /// </summary>
        public string  order_sn { get; set; }
        /// <summary>
        /// 物流公司编码
        /// </summary>
        public string ship_code { get; set; }
        /// <summary>
        /// 运单号
        /// </summary>
        public string tracking_number { get; set; }
        public string GetApiName()
        {
            return "pdd.open.logistics.precheck";
        }

        public string GetMethod()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {
            // Each key matches its property name exactly, so these snake_case properties map
            // one-to-one onto the wire parameters; an unset property is passed on as null.
            return new PDDDictionary()
            {
                {"order_sn",order_sn },
                {"ship_code",ship_code},
                 {"tracking_number",tracking_number}
            };
        }
    }
}
