/*
 * Maps the JSON reply of the recommend-category call onto typed classes with Newtonsoft.Json. The
 * data object holds a categoryDetails list, and each entry pairs a category_detail object with an
 * integer qualification_status.
 */
using DYXDSDK.Common;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DYSDK.Response.Product
{
    /// <summary>
    /// Inherits the shared reply fields from DYResponse. Data stays null when the JSON has no data
    /// key.
    /// </summary>
    public class GetRecommendCategoryResponse : DYResponse
    {
        /// <summary>
    /// success：成功
    /// unauthorized：请求没有权限
    /// invalid _param：参数错误
    /// auth_status_invalid：商家资质过期、未完成
    /// 异常调用的话返回结果为空
    /// </summary>
        [JsonProperty("data")]
        public CategoryDetailData Data { get; set; }
    }
    
    public class CategoryDetailData
    {
        /// <summary>
        /// 商品类目详情
        /// </summary>
        [JsonProperty("categoryDetails")]
        public IList<CategoryDetailInfo> categoryDetails { get; set; }
    }

    /// <summary>
    /// qualification_status is an int, so a missing key deserializes to 0, not null.
    /// </summary>
    public class CategoryDetailInfo
    {
        /// <summary>
        /// 类目信息
        /// </summary>
        [JsonProperty("category_detail")]
        public CategoryDetail category_detail { get; set; }

        /// <summary>
        /// 商家的资质状态
        /// </summary>
        [JsonProperty("qualification_status")]
        public int qualification_status { get; set; }
    }
}
