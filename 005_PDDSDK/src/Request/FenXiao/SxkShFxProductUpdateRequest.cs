/*
 * Builds the parameter set for a POST call to pdd.sxk.sh.fx.product.update from three properties:
 * a string of product ids, an int operation state and a supplier member id. GetParameters reads
 * them into a new dictionary at call time, so they must be set before it runs.
 */
using System.Collections.Generic;
using System;
namespace PDDSDK.Request.FenXiao
{
    /// <summary>
    /// 批量处理取消关联/作废商品
    /// </summary>
    public class SxkShFxProductUpdateRequest : IPDDRequest<Response.FenXiao.EldaniaShFxProductUpdateResponse>
    {
        /// <summary>
        /// 云仓商品id序列
        /// </summary>
        public string ProductIds { get; set; }

        /// <summary>
        /// 操作类型
        /// </summary>
        public int State { get; set; }

        /// <summary>
        /// 供货商ID
        /// </summary>
        public string MemberId { get; set; }
        /// <summary>
        /// 接口名称
        /// <para>实际的值：pdd.sxk.sh.fx.product.update</para>
        /// </summary>
        public string GetApiName()
        {
            return "pdd.sxk.sh.fx.product.update";
        }

        /// <summary>
        /// HTTP协议的方法：POST
        /// </summary>
        public string GetMethod()
        {
            return "POST";
        }

        /// <summary>
        /// 参数集合
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            // A fresh dictionary is made on each call, so repeated calls never share or accumulate
            // entries.
            IDictionary<string, string> parameters = new Dictionary<string, string>();

			parameters.Add("product_ids", this.ProductIds);
			// State is an int, so it is turned into its decimal text; for example, State = 3
			// becomes "3".
			parameters.Add("state", Convert.ToString(this.State));
			parameters.Add("member_id", this.MemberId);

            return parameters;
        }

    }
}
