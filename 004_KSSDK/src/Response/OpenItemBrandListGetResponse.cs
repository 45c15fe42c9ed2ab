/*
 * Models one page of brand property values. OpenItemBrandListGetResponse wraps a data object that
 * Newtonsoft.Json reads into BrandPropValueDtoListResponse, which carries paging counters, the
 * property id and a list of BrandPropValueDto entries.
 */
using System.Collections.Generic;
using KSSDK.Common;
using Newtonsoft.Json;

namespace KSSDK.Response
{
    /// <summary>
    /// 获取品牌属性值
    /// </summary>
    public class OpenItemBrandListGetResponse : KSResponse
    {
        /// <summary>
        /// 返回数据
        /// </summary>
        [JsonProperty("data")]
        public BrandPropValueDtoListResponse Data { get; set; }
    }

    /// <summary>
    /// Cursor and Total are read straight from the reply. The list binds to the singular JSON key
    /// propValueDto even though the property is named PropValueDtoList, so changing that attribute
    /// would leave the list empty.
    /// </summary>
    public class BrandPropValueDtoListResponse
    {
        /// <summary>
        /// 当前游标
        /// </summary>
        [JsonProperty("cursor")]
        public int Cursor { get; set; }

        /// <summary>
        /// 总数量
        /// </summary>
        [JsonProperty("total")]
        public int Total { get; set; }

        /// <summary>
        /// 属性id
        /// </summary>
        [JsonProperty("propId")]
        public long PropId { get; set; }

        /// <summary>
        /// 属性值
        /// </summary>
        [JsonProperty("propValueDto")]
        public IList<BrandPropValueDto> PropValueDtoList { get; set; }
    }

    /// <summary>
    /// The value id and its name are both strings, unlike the long PropId on the enclosing page.
    /// </summary>
    public class BrandPropValueDto
    {
        /// <summary>
        /// 属性类型id
        /// </summary>
        [JsonProperty("propValueId")]
        public string PropValueId { get; set; }


        /// <summary>
        /// 属性名称
        /// </summary>
        [JsonProperty("propValue")]
        public string PropValue { get; set; }
    }
}
