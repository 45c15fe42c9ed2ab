/*
 * Maps a category property value search reply from JSON. The response wraps a data object that
 * holds a match count, a numeric next-page cursor and a list of value id and name pairs, each
 * bound to its key by a Newtonsoft JsonProperty name.
 */
using KSSDK.Common;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace KSSDK.Response
{
    public class OpenItemCategoryPropValueSearchResponse : KSResponse
    {
        [JsonProperty(PropertyName = "data")]
        public SearchCategoryPropValueResponseParam data { get; set; }
    }

    /// <summary>
    /// If a key is missing from the JSON, total and cursor stay at 0 and propValues stays null,
    /// because none of them has an initializer.
    /// </summary>
    public class SearchCategoryPropValueResponseParam
    {
        /// <summary>
        /// 符合条件属性数量
        /// </summary>
        [JsonProperty(PropertyName = "total")]
        public long total { get; set; }

        /// <summary>
        /// 下一页游标
        /// </summary>
        [JsonProperty(PropertyName = "cursor")]
        public long cursor { get; set; }

        /// <summary>
        /// 属性列表
        /// </summary>
        [JsonProperty(PropertyName = "propValues")]
        public IList<CategoryPropValueParam> propValues { get; set; }
    }

    public class CategoryPropValueParam
    {
        /// <summary>
        /// 类目属性值id
        /// </summary>
        [JsonProperty(PropertyName = "propValueId")]
        public string propValueId { get; set; }

        /// <summary>
        /// 类目属性值名称
        /// </summary>
        [JsonProperty(PropertyName = "propValue")]
        public string propValue { get; set; }
    }
}
