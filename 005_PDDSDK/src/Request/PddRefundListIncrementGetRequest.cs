/*
 * Builds the query for pdd.refund.list.increment.get, which lists after-sales records by status,
 * type, update window and page. GetParameters always sends status, type, page and page size. It
 * adds each update-time bound only when its DateTime passes a filter, and converts accepted values
 * with PDDUtil.ConvertDateTimeInt.
 */
using PDDSDK.Response;
using PDDSDK.Util;
using System;
using System.Collections.Generic;
using CommonUtil;

namespace PDDSDK.Request
{
    /// <summary>
    /// pdd.refund.list.increment.get
    /// </summary>
    public class PddRefundListIncrementGetRequest : IPDDRequest<PddRefundListIncrementGetResponse>
    {
        /// <summary>
        /// 售后状态-1：买家取消退款 0：待商家处理 1：退款成功 2：待用户处理 3：待用户输入退货信息 4：已发货 5：坐席拒绝 6：成功关闭 7：提交成功 8：用户确认
        /// 售后状态每次只能传一个，为空时返回所有售后状态的售后列表
        /// </summary>
        public int AfterSalesStatus { get; set; }

        /// <summary>
        /// 售后类型0:退款 1:退货退款 2:补寄 不填获取所有类型售后单
        /// </summary>
        public int AfterSalesType { get; set; }

        /// <summary>
        /// 开始更新时间，数据类型为int,精确到秒，为UTC的Unixtimestamp格式
        /// 起止时间必须同时存在，start_updated_at & end_updated_at
        /// </summary>
        public DateTime StartUpdatedAt { get; set; }

        /// <summary>
        /// 结束更新时间，数据类型为int，精确到秒，为UTC的Unixtimestamp格式
        /// 起止时间必须同时存在，start_updated_at & end_updated_at
        /// end_updated_at - start_updated_at<=7*24小时
        /// </summary>
        public DateTime EndUpdatedAt { get; set; }

        /// <summary>
        /// 页码
        /// </summary>
        public int Page { get; set; }

        /// <summary>
        /// 每页里面商品数量，最大为50
        /// </summary>
        public int PageSize { get; set; }

        public string GetApiName()
        {
            return "pdd.refund.list.increment.get";
        }

        public string GetMethod() { return "upload"; }

        public IDictionary<string, string> GetParameters()
        {
            PDDDictionary param = new PDDDictionary();
            // Both ints are sent even when never set, so an untouched request carries 0 for status
            // and for type.
            param.Add("after_sales_status", AfterSalesStatus);
            param.Add("after_sales_type", AfterSalesType);
            // A value is dropped if it formats exactly as "1970-01-01 08:00:00" or is not later
            // than the date parsed from "1900-01-01 08:00:00". An unset property is
            // default(DateTime), 0001-01-01 00:00:00, which fails the second test, so the key is
            // left out.
            if (StartUpdatedAt.ToString("yyyy-MM-dd HH:mm:ss") != "1970-01-01 08:00:00" && StartUpdatedAt > DataConvert.ToDateTime("1900-01-01 08:00:00"))
            {
                param.Add("start_updated_at", PDDUtil.ConvertDateTimeInt(this.StartUpdatedAt));
            }
            // The same filter as the start bound is applied separately here, so one bound can be
            // sent without the other.
            if (EndUpdatedAt.ToString("yyyy-MM-dd HH:mm:ss") != "1970-01-01 08:00:00" && EndUpdatedAt > DataConvert.ToDateTime("1900-01-01 08:00:00"))
            {
                param.Add("end_updated_at", PDDUtil.ConvertDateTimeInt(this.EndUpdatedAt));
            }
            param.Add("page", this.Page);
            param.Add("page_size", this.PageSize);
            return param;
        }
    }
}
