/*
 * Builds a GET request for pdd.order.search from receiver details and an optional creation-time
 * window. GetParameters always adds the receiver name and phone. It adds each time bound only when
 * that bound was set, converting it through PDDUtil.ConvertDateTimeInt.
 */
using CommonUtil;
using PDDSDK.Response;
using PDDSDK.Util;
using System;
using System.Collections.Generic;

namespace PDDSDK.Request
{
    public class PddOrderSearchOrderRequest : IPDDRequest<PddOrderSearchOrderResponse>
    {
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime End_created_at { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime Start_created_at { get; set; }

        /// <summary>
        /// 收货人
        /// </summary>
        public string Receiver_name { get; set; }

        /// <summary>
        /// 手机
        /// </summary>
        public string Receiver_phone { get; set; }

        public string GetApiName()
        {
            return "pdd.order.search";
        }

        public string GetMethod()
        {
            return "GET";
        }

        public IDictionary<string, string> GetParameters()
        {
            PDDDictionary parameters = new PDDDictionary();

            // The receiver fields are added even when null, so both keys are present in every
            // call.
            parameters.Add("receiver_phone", this.Receiver_phone);
            parameters.Add("receiver_name", this.Receiver_name);
            // An unset DateTime equals DateTime.MinValue and fails this test, so leaving
            // Start_created_at at its default leaves start_created_at out entirely; End_created_at
            // follows the same rule on its own.
            if (this.Start_created_at > DateTime.MinValue)
            {
                parameters.Add("start_created_at", PDDUtil.ConvertDateTimeInt(this.Start_created_at));
            }
            if (this.End_created_at > DateTime.MinValue)
            {
                parameters.Add("end_created_at", PDDUtil.ConvertDateTimeInt(this.End_created_at));
            }
            return parameters;
        }
    }
}
