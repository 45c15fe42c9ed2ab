/*
 * Builds a paged order-list query for the "pdd.order.list.get" API, sent by POST. GetParameters
 * turns the properties into a PDDDictionary, clamps the paging values on the object itself, and
 * leaves out confirm-time bounds that are unset or too early.
 */
using CommonUtil;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using PDDSDK;
using PDDSDK.Request;
using PDDSDK.Response;
using PDDSDK.Util;
using System;
using System.Collections.Generic;

namespace PDDSDK.Request
{
    /// <summary>
    /// 获取订单列表
    /// </summary>
    public class PddOrderListGetRequest : IPDDRequest<PddOrderListGetResponse>
    {
        ///<summary>
        ///页数，默认是1
        ///</summary>
        public int Page { get; set; }

        ///<summary>
        ///每页大小，默认是100，最大100
        ///</summary>
        public int PageSize { get; set; }

        ///<summary>
        ///订单状态（1:待发货 2:已发货)
        ///</summary>
        public int OrderStatus { get; set; }

        ///<summary>
        ///是否是售后订单 默认0 否 1是
        ///</summary>
        public int Refund_Status { get; set; }

        ///<summary>
        ///订单类型 0:一般 1:预售 2:秒杀 3:大额单
        ///</summary>
        public string Trade_Type { get; set; }

        ///<summary>
        ///确认订单时间段的开始时间，格式为Unix时间戳
        ///</summary>
        public DateTime Start_Confirm_At { get; set; }

        ///<summary>
        ///确认订单时间段的结束时间，格式为Unix时间戳
        ///</summary>
        public DateTime End_Confirm_At { get; set; }
        ///<summary>
        ///use_has_next，默认false，如果传true，则返回has_next标志，如果传false，则返回total_count
        ///</summary>
        public bool Use_Has_Next { get; set; }
        public string GetApiName()
        {
            return "pdd.order.list.get";
        }

        public string GetMethod()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {

            PDDDictionary parameters = new PDDDictionary();
            parameters.Add("order_status", OrderStatus);
            parameters.Add("trade_type", Trade_Type);
            // A Page below 1, such as 0 when it was never set, is rewritten to 1. The property
            // itself changes, so the caller sees the clamped value after this call.
            if (Page < 1)
            {
                Page = 1;
            }
            // A PageSize outside 1..100 becomes 100. For example, 0 and 150 both become 100, while
            // 50 stays 50.
            if (PageSize > 100 || PageSize <= 0)
            {
                PageSize = 100;
            }

            parameters.Add("page", Page);
            parameters.Add("page_size", PageSize);
            parameters.Add("refund_status", Refund_Status);
            // The start bound is sent only when it is not the default DateTime and is later than
            // the 1900-1-1 cutoff. Otherwise the key is omitted, so an unset Start_Confirm_At adds
            // no filter.
            if (Start_Confirm_At.ToString("yyyy-MM-dd HH:mm:ss") != "0001-01-01 00:00:00" && Start_Confirm_At > DataConvert.ToDateTime("1900-1-1 00:00:00"))
                parameters.Add("start_confirm_at", Util.PDDUtil.ConvertDateTimeInt(this.Start_Confirm_At));
            // The end bound follows the same rule but is checked on its own, so either bound can
            // be sent without the other.
            if (End_Confirm_At.ToString("yyyy-MM-dd HH:mm:ss") != "0001-01-01 00:00:00" && End_Confirm_At > DataConvert.ToDateTime("1900-1-1 00:00:00"))
                parameters.Add("end_confirm_at", Util.PDDUtil.ConvertDateTimeInt(this.End_Confirm_At));

            // use_has_next is always sent, even when it is false.
            parameters.Add("use_has_next", Use_Has_Next);

            return parameters;
        }
    }
}
