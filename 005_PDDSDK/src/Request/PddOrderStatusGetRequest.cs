/*
 * Builds a request for the "pdd.order.status.get" API, sent by POST, that looks up the status of
 * orders by their order numbers.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using PDDSDK;
using PDDSDK.Request;
using PDDSDK.Response;
using PDDSDK.Util;
using System.Collections.Generic;

namespace PDDSDK.Request
{
    /// <summary>
    /// 获取订单状态
    /// </summary>
    public class PddOrderStatusGetRequest : IPDDRequest<PddOrderStatusGetResponse>
    {

        ///<summary>
        ///拼多多平台订单号json列表,最多支持20个，按照数组格式，如["160895565792693","161084415726587"]
        ///</summary>
        public string Order_Sns { get; set; }
        public string GetApiName()
        {
            return "pdd.order.status.get";
        }

        public string GetMethod()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {

            // Order_Sns is passed as one string, exactly as given. Its JSON form and its item
            // count are not checked here.
            return new PDDDictionary(){
            {"order_sns", Order_Sns},
        };
        }
    }
}
