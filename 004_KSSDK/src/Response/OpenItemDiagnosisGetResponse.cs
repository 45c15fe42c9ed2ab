/*
 * Models an item-diagnosis reply. OpenItemDiagnosisGetResponse wraps data that Newtonsoft.Json
 * reads into GetOpenApiItemDiagnosisResultResponse, which holds the item's id, title, diagnosis
 * value, suggestion count and list of detail entries.
 */
using System.Collections.Generic;
using KSSDK.Common;
using Newtonsoft.Json;

namespace KSSDK.Response
{
    /// <summary>
    /// 获取商品诊断结果
    /// </summary>
    public class OpenItemDiagnosisGetResponse : KSResponse
    {
        /// <summary>
        /// 返回数据
        /// </summary>
        [JsonProperty("data")]
        public GetOpenApiItemDiagnosisResultResponse Data { get; set; }
    }

    /// <summary>
    /// Every scalar here, counts included, is a string as sent. The detail list binds to the JSON
    /// key spelled dignosisDetailContents, so respelling that attribute would stop the list from
    /// being filled.
    /// </summary>
    public class GetOpenApiItemDiagnosisResultResponse
    {
        /// <summary>
        /// 商品ID
        /// </summary>
        [JsonProperty("itemId")]
        public string itemId { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        [JsonProperty("itemTitle")]
        public string itemTitle { get; set; }

        /// <summary>
        /// 诊断值
        /// </summary>
        [JsonProperty("diagnosisValue")]
        public string diagnosisValue { get; set; }

        /// <summary>
        /// 建议总数
        /// </summary>
        [JsonProperty("suggestionCount")]
        public string suggestionCount { get; set; }

        /// <summary>
        /// 商品诊断详情
        /// </summary>
        [JsonProperty("dignosisDetailContents")]
        public IList<OpenApiDiagnosisDetailContent> dignosisDetailContents { get; set; }
    }
}
