using System;
using System.Collections.Generic;

using Newtonsoft.Json;

namespace KSSDK.Response.Distribution
{
    /// <summary>
    /// 完整商品类目
    /// </summary>
    public class DistributeWholeCategoryViewData
    {
        /// <summary>
        /// 类目ID
        /// </summary>
        [JsonProperty("categoryId")]
        public string categoryId { get; set; }

        /// <summary>
        /// 类目名称
        /// </summary>
        [JsonProperty("categoryName")]
        public string categoryName { get; set; }

        /// <summary>
        /// 父类目
        /// </summary>
        [JsonProperty("categoryPid")]
        public string categoryPid { get; set; }

        /// <summary>
        /// 排序号
        /// </summary>
        [JsonProperty("sortNum")]
        public Int64 sortNum { get; set; }

        /// <summary>
        /// 类目禁用文案
        /// </summary>
        [JsonProperty("disabledMsg")]
        public string disabledMsg { get; set; }

        /// <summary>
        /// 是否禁用
        /// </summary>
        [JsonProperty("disabled")]
        public bool sortdisabledNum { get; set; }

        /// <summary>
        /// 子类目集合
        /// </summary>
        [JsonProperty("childCategory")]
        public IList<DistributeWholeCategoryViewData> childCategory { get; set; }
    }
}
