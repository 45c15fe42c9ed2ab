/*
 * Describes one paged query to pdd.eldania.spyh.getClearNoSaleList that filters clearance tasks
 * for one mall by status and a time window. The SDK reads the API name, the method value and the
 * parameters through IPDDRequest.
 */
using PDDSDK.Response.Eldania;
using System.Collections.Generic;

namespace PDDSDK.Request.Eldania
{
    public class EldaniaSpyhGetClearNoSaleListRequest : IPDDRequest<EldaniaSpyhGetClearNoSaleListResponse>
    {
		/// <summary>
		/// 状态：0:未开始,1：已提交,2：清理中,3：清理完成,5:清理终止,9：已删除
		/// </summary>
        public int Status { get; set; }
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
            return "pdd.eldania.spyh.getClearNoSaleList";
        }

        public string GetMethod()
        {
            return "bytepp";
        }

        /// <summary>
        /// The documented page and size limits are not enforced here, so Page = 0 or PageSize = 500
        /// is passed through unchanged. StartTime and EndTime are plain strings and go out exactly
        /// as the caller formatted them.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            var parameters = new PDDDictionary();
            parameters.Add("status", this.Status);
            parameters.Add("startTime", this.StartTime);
            parameters.Add("endTime", this.EndTime);
            parameters.Add("page", this.Page);
            parameters.Add("pageSize", this.PageSize);
            parameters.Add("mallId", this.MallId);
            return parameters;
        }
    }
}
