/*
 * Describes one call to pdd.eldania.timing.task.goods.update that names a mall, a task, the task's
 * source and the goods to remove, with the response typed as EldaniaTimingTaskGoodsUpdateResponse.
 */
using PDDSDK.Response.Eldania;
using System.Collections.Generic;

namespace PDDSDK.Request.Eldania
{
    public class EldaniaTimingTaskGoodsUpdateRequest : IPDDRequest<EldaniaTimingTaskGoodsUpdateResponse>
    {
		/// <summary>
		/// 店铺ID
		/// </summary>
        public long MallId { get; set; }
		/// <summary>
		/// 0:轻松推全店推广 1:普惠计划 2:301补贴活动
		/// </summary>
        public int Source { get; set; }
		/// <summary>
		/// 任务Id
		/// </summary>
        public long TaskId { get; set; }
		/// <summary>
		/// 删除的商品
		/// </summary>
        public string GoodIds { get; set; }
        public string GetApiName()
        {
            return "pdd.eldania.timing.task.goods.update";
        }

        public string GetMethod()
        {
            return "bytepp";
        }

        /// <summary>
        /// Source is sent as given, with no check against the three listed values.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            var parameters = new PDDDictionary();
            parameters.Add("mallId", this.MallId);
            parameters.Add("source", this.Source);
            parameters.Add("taskId", this.TaskId);
            parameters.Add("goodIds", this.GoodIds);
            return parameters;
        }
    }
}
