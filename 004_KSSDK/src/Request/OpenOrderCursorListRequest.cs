/*
 * Describes a store.order.cursor.list request, a cursor-paged order listing over a time window.
 * Unlike the item requests, its inputs are public fields with PascalCase names, and both parameter
 * methods map them to camelCase keys such as beginTime and orderViewStatus. It asks for the get
 * verb and takes its mode from GetCursorRequestMode. Every field is sent each time, including ones
 * the caller never set.
 */
using System;
using System.Collections.Generic;

using KSSDK.Common;
using KSSDK.Response;

namespace KSSDK.Request
{
      public partial class OpenOrderCursorListRequest : IKSRequest<KSSDK.Response.OpenOrderCursorListResponse>
      {
            /// <summary>
            ///  起始时间，时间戳（秒级）。当订单查询方式为按支付时间查询时，取值范围是，当前时间往前推90天；当订单查询方式为下单时间查询时，取值范围是，当前时间往前推365天
            /// </summary>
            public long BeginTime             ;            /// <summary>
            ///  结束时间，时间戳（秒级）。开始时间和结束时间间隔最大值为90天
            /// </summary>
            public long EndTime             ;            /// <summary>
            ///  推广类型，0 所有来源，1联盟推广，2自卖商品
            /// </summary>
            public int CpsType             ;            /// <summary>
            ///  分页大小（1~50）
            /// </summary>
            public int PageSize             ;            /// <summary>
            ///  订单结果排序方式，1 下单时间降序， 2 下单时间升序
            /// </summary>
            public int Sort             ;            /// <summary>
            ///  订单查询方式，0 按支付时间查询，1 按下单时间查询
            /// </summary>
            public int QueryType             ;            /// <summary>
            ///  订单展示状态 0：全部订单，1：待发货订单，2：待付款订单，101：待服务订单
            /// </summary>
            public int OrderViewStatus             ;            /// <summary>
            ///  分页游标
            /// </summary>
            public string Cursor             ;            public string GetApiName()
            {
                  return "store.order.cursor.list";
            }

            public string GetMethod() 
            {
                  return "get";
            }

            /// <summary>
            /// Uses GetCursorRequestMode instead of GetDefaultRequestMode, unlike every other
            /// request in this group.
            /// </summary>
            public string GetOrPost()
            {
            return this.GetCursorRequestMode();
            }

            /// <summary>
            /// All eight keys are added every time. An untouched numeric field goes out as 0, which
            /// is a documented choice for CpsType, QueryType and OrderViewStatus; 0 lies outside
            /// the documented 1–2 for Sort and 1–50 for PageSize.
            /// </summary>
            public IDictionary<string, string> GetParameters()
            {
                KSDictionary kwDics = new KSDictionary();  
			// Times are seconds, not milliseconds. For example, a 90-day window is EndTime -
			// BeginTime = 90 × 86,400 = 7,776,000.
			kwDics.Add("beginTime", this.BeginTime);            
			kwDics.Add("endTime", this.EndTime);            
			kwDics.Add("cpsType", this.CpsType);            
			kwDics.Add("pageSize", this.PageSize);            
			kwDics.Add("sort", this.Sort);            
			kwDics.Add("queryType", this.QueryType);            
			kwDics.Add("orderViewStatus", this.OrderViewStatus);            
			// Cursor is the only reference-typed field, so it is the only value here that can be
			// null, and it is added even then.
			kwDics.Add("cursor", this.Cursor);            
                  return kwDics;
            }


            public IDictionary<string, object> GetParametersForObj()
            {
                IDictionary<string, object> kwDicsObj = new Dictionary<string, object>();
                // Numbers are boxed as their own types, so beginTime stays a long here.
                // GetParameters instead hands it to a KSDictionary Add overload.
                kwDicsObj.Add("beginTime", this.BeginTime);
                kwDicsObj.Add("endTime", this.EndTime);
                kwDicsObj.Add("cpsType", this.CpsType);
                kwDicsObj.Add("pageSize", this.PageSize);
                kwDicsObj.Add("sort", this.Sort);
                kwDicsObj.Add("queryType", this.QueryType);
                kwDicsObj.Add("orderViewStatus", this.OrderViewStatus);
                kwDicsObj.Add("cursor", this.Cursor);
                return kwDicsObj;
            }
            		
      }
}
