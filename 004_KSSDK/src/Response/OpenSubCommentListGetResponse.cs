/*
 * Deserialization shape for the sub-comment list reply: "data" becomes one SubCommentInfo, which
 * adds nothing to ItemCommentBaseInfo.
 */
using Newtonsoft.Json;
using KSSDK.Common;

namespace KSSDK.Response
{
    namespace Comment
    {
        public class OpenSubCommentListGetResponse: KSResponse
        {
            /// 查询评论的二级评价列表
            [JsonProperty("data")]
            public SubCommentInfo Data
            {
                set;
                get;
            }
        }
    }
}
