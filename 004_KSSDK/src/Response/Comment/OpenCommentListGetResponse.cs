/*
 * Models the JSON reply to a comment query: the inherited KSResponse fields plus a data object
 * with a total count, a hit count and a list of root comments.
 */
using System;
using System.Collections.Generic;

using KSSDK.Common;
using Newtonsoft.Json;

namespace KSSDK.Response.Comment
{
    /// <summary>
    /// 评论查询接口
    /// </summary>
    public class OpenCommentListGetResponse : KSResponse
    {
        /// <summary>
        /// 响应数据
        /// </summary>
        [JsonProperty("data")]
        public CommentDataRes Data { get; set; }
    }

    /// <summary>
    /// Total and Hits are read as separate counters from the JSON. RootComment has no initializer,
    /// so it stays null when the reply omits rootComment; check it before iterating.
    /// </summary>
    public class CommentDataRes
    {
        /// <summary>
        /// 评论总数
        /// </summary>
        [JsonProperty("total")]
        public Int64 Total { get; set; }
        /// <summary>
        /// 命中数
        /// </summary>
        [JsonProperty("hits")]
        public Int64 Hits { get; set; }
        /// <summary>
        /// 评论的数组(返回的数组长度取决于入参的成功数)
        /// </summary>
        [JsonProperty("rootComment")]
        public IList<ItemCommentBaseInfo> RootComment { get; set; }

    }
}
