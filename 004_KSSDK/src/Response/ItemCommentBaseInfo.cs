/*
 * Deserialization shape for one product comment, which Json.NET fills through the JsonProperty
 * names rather than the C# property names. Ids, scores and times are non-nullable value types, so
 * a key missing from the JSON leaves 0 or false. A JSON null for any of them makes Json.NET throw
 * instead. Some flags arrive as strings rather than numbers or booleans: cheatStatus, for example,
 * holds "0" or "1" as text. Strings and the three lists stay null when their keys are absent.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace KSSDK.Response
{
    namespace Comment
    {
        /// <summary>
        /// SubCommentInfo derives from this class without adding members, so the sub-comment list
        /// reply is read into exactly these fields. All times stay raw Int64 values with no
        /// conversion to DateTime, so any unit or time zone handling falls to callers.
        /// ReplyToCommentId and RootCommentId default to 0 when absent. The property reportStatus
        /// is lowercase unlike its siblings, but its JSON key comes from the attribute. Renaming it
        /// breaks only C# callers, not the mapping. ImageUrl, VideoId and VideoCoverImageUrl are
        /// independent lists that nothing here ties together by index.
        /// </summary>
        public class ItemCommentBaseInfo
        {
            /// 评论id
            [JsonProperty("commentId")]
            public Int64 CommentId { get; set; }
            /// 商品id
            [JsonProperty("itemId")]
            public Int64 ItemId { get; set; }
            /// 商品SKUid
            [JsonProperty("itemSkuId")]
            public Int64 ItemSkuId { get; set; }
            /// 订单id
            [JsonProperty("orderId")]
            public Int64 OrderId { get; set; }
            /// 订单商品id
            [JsonProperty("orderProductId")]
            public Int64 OrderProductId { get; set; }
            /// 文字内容
            [JsonProperty("content")]
            public String Content { get; set; }
            /// 上级评论id
            [JsonProperty("replyToCommentId")]
            public Int64 ReplyToCommentId { get; set; }
            /// 二级评论时对应一级评论的id
            [JsonProperty("rootCommentId")]
            public Int64 RootCommentId { get; set; }
            /// 机审结果，audited-通过，rejected-评价内容不通过，content-评价内容待机审
            [JsonProperty("auditStatus")]
            public String AuditStatus { get; set; }
            /// 评价投诉状态，notComplain-评价未被投诉，complainIng-评价被投诉-未审核
            [JsonProperty("complainStatus")]
            public String ComplainStatus { get; set; }
            /// 评价举报状态， 'notReport': 未被举报, 'unreported': 被举报暂未处理
            [JsonProperty("reportStatus")]
            public String reportStatus { get; set; }
            /// 作弊评价（买家评价可见）， 0--不是作弊评价, 1--是作弊评价
            [JsonProperty("cheatStatus")]
            public String CheatStatus { get; set; }
            /// 是否生效 True生效，False不生效
            [JsonProperty("valid")]
            public Boolean Valid { get; set; }
            /// 点赞状态,(false,true)->(未点赞，已点赞)
            [JsonProperty("liked")]
            public Boolean Liked { get; set; }
            /// 是否回复,(false，true)->(未回复，已回复)
            [JsonProperty("replied")]
            public Boolean Replied { get; set; }
            /// 商品状态：false：未追评true:追评
            [JsonProperty("attached")]
            public Boolean Attached { get; set; }
            /// 是否匿名
            [JsonProperty("anonymous")]
            public Boolean Anonymous { get; set; }
            /// 是否为系统默认评论
            [JsonProperty("auto")]
            public Boolean Auto { get; set; }
            /// 商家是否回复
            [JsonProperty("sellerReply")]
            public Boolean SellerReply { get; set; }
            /// 用户对物流评分
            [JsonProperty("creditScore")]
            public Int32 CreditScore { get; set; }
            /// 用户对服务评分
            [JsonProperty("serviceScore")]
            public Int32 ServiceScore { get; set; }
            /// 用户对商品质量评分
            [JsonProperty("qualityScore")]
            public Int32 QualityScore { get; set; }
            /// 用户对发货速度评分
            [JsonProperty("logisticsScore")]
            public Int32 LogisticsScore { get; set; }
            /// 图片list
            [JsonProperty("imageUrl")]
            public IList<string> ImageUrl { get; set; }
            /// 视频ID
            [JsonProperty("videoId")]
            public IList<Int64> VideoId { get; set; }
            /// 视频封面S3链接
            [JsonProperty("videoCoverImageUrl")]
            public IList<String> VideoCoverImageUrl { get; set; }

            /// 发表时间
            [JsonProperty("createTime")]
            public Int64 CreateTime { get; set; }
            ///追评时间
            [JsonProperty("attachedTime")]
            public Int64 AttachedTime { get; set; }
            ///修改时间
            [JsonProperty("updateTime")]
            public Int64 UpdateTime { get; set; }

            /// 评论来源
            [JsonProperty("sourceType")]
            public Int32 SourceType { get; set; }
            /// showId,0--非直播评论，>0表示举办该直播的showId(评价发表可见)
            [JsonProperty("showId")]
            public Int64 ShowId { get; set; }
            /// 0--供货方可见，大于0表示供货方可以查询到订单的截止时间 （时间戳)
            [JsonProperty("supplyExpireTime")]
            public Int64 SupplyExpireTime { get; set; }
        }
    }
}
