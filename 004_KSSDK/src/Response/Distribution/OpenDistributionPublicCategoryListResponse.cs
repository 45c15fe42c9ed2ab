/*
 * Category list response; Json.NET fills Data from the JSON "data" array, one
 * DistributeWholeCategoryViewData per element, and Data stays null when the field is absent.
 */
using KSSDK.Common;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace KSSDK.Response.Distribution
{
    public class OpenDistributionPublicCategoryListResponse : KSResponse
    {
        /// <summary>
        /// 享V类目列表
        /// 
        /// @olindex 4
        /// </summary>
        [JsonProperty("data")]
        public IList<DistributeWholeCategoryViewData> Data { get; set; }
    }
}
