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
    /// [RPC][服务平台] 推送订单列表
    /// </summary>
    public class PddVasOrderSearchRequest : IPDDRequest<PddVasOrderSearchResponse>
    {

        ///<summary>
        ///订单状态 11=已发货
        ///</summary>
        public string OrderStatus { get; set; }

        ///<summary>
        ///商家编码
        ///</summary>
        public string SkuId { get; set; }

        ///<summary>
        ///平台订单号
        ///</summary>
        public string OrderSn { get; set; }

        ///<summary>
        ///平台商家编号
        ///</summary>
        public string MallId { get; set; }

        ///<summary>
        ///创建时间 开始 时间格式：yyyy-MM-dd HH:mm:ss
        ///</summary>
        public string CreateTimeStart { get; set; }

        ///<summary>
        ///创建时间 结束 时间格式：yyyy-MM-dd HH:mm:ss
        ///</summary>
        public string CreateTimeEnd { get; set; }

        ///<summary>
        ///付款时间 开始 时间格式：yyyy-MM-dd HH:mm:ss
        ///</summary>
        public string PayTimeStart { get; set; }

        ///<summary>
        ///付款时间 结束 时间格式：yyyy-MM-dd HH:mm:ss
        ///</summary>
        public string PayTimeEnd { get; set; }

        ///<summary>
        ///页码
        ///</summary>
        public int Page { get; set; }

        ///<summary>
        ///每页大小，最大30
        ///</summary>
        public int PageSize { get; set; }

        ///<summary>
        ///退款订单 0 不是退款订单 1 是退款订单
        ///</summary>
        public string RefundStatus { get; set; }
        /// <summary>
        /// Request for the "pdd.vas.order.search" method.
        /// </summary>
        public string GetApiName()
        {
            return "pdd.vas.order.search";
        }

        public string GetMethod()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {

            // All keys are sent, including unset string filters and a Page or PageSize of 0.
            // Unlike the order list request, there is no clamping here, so the page size limit of
            // 30 and the yyyy-MM-dd HH:mm:ss time format must be handled by the caller.
            return new PDDDictionary(){
            {"order_status", OrderStatus},
            {"sku_id", SkuId},
            {"order_sn", OrderSn},
            {"mall_id", MallId},
            {"create_time_start", CreateTimeStart},
            {"create_time_end", CreateTimeEnd},
            {"pay_time_start", PayTimeStart},
            {"pay_time_end", PayTimeEnd},
            {"page", Page},
            {"page_size", PageSize},
            {"refund_status", RefundStatus},
        };
        }
    }
}
