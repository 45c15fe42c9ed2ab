/*
 * Describes one POST call to shopx.logistics.shopNetsite.list, keyed by a single logistics company
 * code that the caller sets before the client reads the API name, verb and parameters.
 */
using DYXDSDK.Common;
using DYSDK.Response.Logistics;
using System.Collections.Generic;

namespace DYSDK.Request.Logistics
{
    /// <summary>
    /// 查询网点列表
    /// 存在网点get转post的需求，因此对网点接口做一层封装
    /// </summary>
    public class LogisticsListShopNetsiteRequest : IDYRequest<LogisticsListShopNetsiteResponse>
    {
        /// <summary>
        /// 物流公司code，不能为空(ZJS表示宅急送)
        /// </summary>
        public string logistics_code { get; set; }

        #region IDYRequest Members

        public string GetApiName()
        {
            return "shopx.logistics.shopNetsite.list";
        }
        public string GetMethod()
        {
            return "POST";
        }
        public IDictionary<string, string> GetParameters()
        {
            // logistics_code is not validated here, even though its documentation says it must not
            // be empty; a null or empty code is passed straight through.
            return new DYDictionary
            {
              {"logistics_code" ,logistics_code}
            };
        }
        #endregion
    }
}
