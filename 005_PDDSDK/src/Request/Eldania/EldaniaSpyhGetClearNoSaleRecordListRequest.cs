/*
 * Describes one paged query to pdd.eldania.spyh.getClearNoSaleRecordList for the records of a
 * single goods item in a mall, bounded by start and end time strings, with the response typed as
 * EldaniaSpyhGetClearNoSaleRecordListResponse.
 */
using PDDSDK.Response.Eldania;
using System.Collections.Generic;

namespace PDDSDK.Request.Eldania
{
    public class EldaniaSpyhGetClearNoSaleRecordListRequest : IPDDRequest<EldaniaSpyhGetClearNoSaleRecordListResponse>
    {
		/// <summary>
		/// 商品ID
		/// </summary>
        public long GoodId { get; set; }
		/// <summary>
		/// 开始时间
		/// </summary>
        public string StartTime { get; set; }
		/// <summary>
		/// 结束时间
		/// </summary>
        public string EndTime { get; set; }
		/// <summary>
		/// 第几页，从1开始
		/// </summary>
        public int Page { get; set; }
		/// <summary>
		/// 每页大小，范围1~100
		/// </summary>
        public int PageSize { get; set; }
		/// <summary>
		/// 店铺ID
		/// </summary>
        public long MallId { get; set; }
        public string GetApiName()
        {
            return "pdd.eldania.spyh.getClearNoSaleRecordList";
        }

        public string GetMethod()
        {
            return "bytepp";
        }

        /// <summary>
        /// Uses the same paging and time keys as the list request but filters by goodId instead of
        /// status. Nothing is validated, so an unset GoodId is sent as 0 and page values outside
        /// the documented ranges reach the API unchanged.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            var parameters = new PDDDictionary();
            parameters.Add("goodId", this.GoodId);
            parameters.Add("startTime", this.StartTime);
            parameters.Add("endTime", this.EndTime);
            parameters.Add("page", this.Page);
            parameters.Add("pageSize", this.PageSize);
            parameters.Add("mallId", this.MallId);
            return parameters;
        }
    }
}
