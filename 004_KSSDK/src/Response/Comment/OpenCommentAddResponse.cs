/*
 * Models the JSON reply to adding a comment or a reply: the inherited KSResponse fields plus a
 * data object.
 */
using System;

using KSSDK.Common;
using Newtonsoft.Json;

namespace KSSDK.Response.Comment
{
    /// <summary>
    /// 评论/回复
    /// </summary>
    public class OpenCommentAddResponse : KSResponse
    {
        /// <summary>
        /// 响应数据
        /// </summary>
        [JsonProperty("data")]
        public CommentData Data { get; set; }
    }

    /// <summary>
    /// Holds the new comment's ID as a 64-bit integer, so IDs beyond the Int32 range still
    /// deserialize.
    /// </summary>
    public class CommentData
    {
        /// <summary>
        /// 评论ID
        /// </summary>
        [JsonProperty("commentId")]
        public Int64 CommentId { get; set; }
    }
}
